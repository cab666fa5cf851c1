/*
 * Collection of slot modules, plus a static catalogue that returns a new array with one fresh
 * instance of each of three slot types on every call.
 */
using System.Collections.Generic;
using System.Linq;
using Rensatix.Tools;
using Rensatix.Devices;
using Rensatix.Interfaces;
using Rensatix.Resources;

namespace Rensatix.Elements
{
    public class SlotCollection : CollectionBaseEvent<SlotBase>
    {
        public static SlotBase[] GetList()
        {
            List<SlotBase> sbl = new List<SlotBase>()
            {
                new Slot200M230(),
                new Slot2G230(),
                new Slot2G040(),
            };

            return sbl.ToArray();
        }
    }
}
