/*
 * Builds a MultiEnums over an array sized to PortNames, naming each entry from PortNames and
 * setting every value to Vlan6097Membership.NotMember. WriteObject sends nothing.
 */
using System;
using System.Collections.Generic;

namespace Rensatix.Devices
{
    public class PgmTest2 : PgmProtocol
    {
        protected string[] PortNames;
        protected int[] PortCount;

        public PgmTest2(string[] pnames,
            int[] pc)
        {
            PortNames = pnames;
            PortCount = pc;
        }

        protected override object ReadObject()
        {
            Enum[] e = new Enum[PortNames.Length];

            MultiEnums me = new MultiEnums(e);

            // Holds slot*8 + member indices. For example, PortCount {2,3} gives 0, 1, 8, 9 and 10.
            List<int> num = new List<int>();

            for (int iterations = 0; iterations < PortCount.Length; iterations++)
            {
                for (int memberloop = 0; memberloop < PortCount[iterations]; memberloop++)
                {
                    num.Add((iterations * 8) + memberloop);
                }
            }

            // num and PortNames are indexed by the same position, so each needs at least me.Count
            // entries, or indexing throws.
            for (int iterations = 0; iterations < me.Count; iterations++)
            {
                int i = num[iterations];

                me[iterations].Name = PortNames[iterations];
                me[iterations].Value = Vlan6097Membership.NotMember;
            }

            return me;
        }

        protected override void WriteObject(object o)
        {
        }
    }
}
