/*
 * A DXF group-code pair whose code is always 0 and whose value is the entity name. The
 * parameterless constructor uses an empty name.
 */
using System.Windows;

namespace Rensatix.DXF
{
    class DxfGCEntity: DxfGC
    {
        public string Entity;


        public DxfGCEntity(string ent)
        {
            this.Entity = ent;
        }
        public DxfGCEntity()
            : this("")
        {

        }

        public override int Code
        {
            get
            {
                return 0;
            }
        }

        public override string Value
        {
            get
            {
                return string.Format("{0}", Entity);
            }
        }

    }
}
