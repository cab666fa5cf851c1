/*
 * Describes a one-port variant of Device200MRSE6. It reports a single port named P5, mapped to 5.
 * After the base setup it drops the ring configuration, and from version 40 also the ring trap
 * table. Remap input and output sources are fixed lists that contain no ring input and do not
 * change with Version.
 */
using Rensatix.RemapTest;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Rensatix.Devices
{
    class Device200MRSE4 : Device200MRSE6
    {
        public Device200MRSE4()
        {

        }

        public Device200MRSE4(int v)
            : base(v)
        {

        }

        public Device200MRSE4(int v, string con)
            : base(v, con)
        {

        }

        public Device200MRSE4(int v, Connection con)
            : base(v, con)
        {

        }

        protected override void InitConfig()
        {
            base.InitConfig();

            // Single throws unless base.InitConfig left exactly one RingIxnerenConfig, so the base
            // setup must have created one.
            Configs.Remove(Configs.OfType<RingIxnerenConfig>().Single());

            if (Version >= 40)
            {
                Configs.Remove(Configs.OfType<RingTrapTableConfig>().Single());
            }
        }

        /// <summary>
        /// This override replaces the base list for every Version. There is no Version &gt;= 50
        /// branch and no Ring input, so the counts never follow Configs.
        /// </summary>
        protected override void Rem_UpdateInput(List<Rem_Input_Config> ri)
        {
            ri.Add(new Rem_Input_Config(new Rem_InputNormal(), 2));
            ri.Add(new Rem_Input_Config(new Rem_InputEzs(), 2));
            ri.Add(new Rem_Input_Config(new Rem_InputEthBin(), 0));
            ri.Add(new Rem_Input_Config(new Rem_InputExpcBin(), 0));
            ri.Add(new Rem_Input_Config(new Rem_InputWdg(), 8));
            ri.Add(new Rem_Input_Config(new Rem_InputExpc(), 0));
        }

        protected override void Rem_UpdateOutput(List<Rem_Output_Config> ro)
        {
            ro.Add(new Rem_Output_Config(new Rem_OutputNormal(), 1));
            ro.Add(new Rem_Output_Config(new Rem_OutputCamera(), 8));
            ro.Add(new Rem_Output_Config(new Rem_OutputEthBin(), 0));
            ro.Add(new Rem_Output_Config(new Rem_OutputExpcBin(), 0));
            ro.Add(new Rem_Output_Config(new Rem_OutputEmail(), 0));
            ro.Add(new Rem_Output_Config(new Rem_OutputExpc(), 0));
        }

        public override int TotalPorts
        {
            get
            {
                return 1;
            }
        }


        protected override string[] PortNames
        {
            get
            {
                string[] tmp = new string[] { "P5" };
                return tmp;
            }
        }

        /// <summary>
        /// Parallel to PortNames: index 0 is P5 and is passed on as 5.
        /// </summary>
        protected override int[] PortRemap
        {
            get
            {
                int[] tmp = new int[]
                {
                    5
                };

                return tmp;
            }
        }
    }

}
