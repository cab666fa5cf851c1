/*
 * Narrows its parent device to a single port. It drops ring-related configs after the parent
 * builds its list and appends its own input and output entries to the remap test lists. The
 * overrides for port count, names and remap all describe the same one port.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace Rensatix.Devices
{
    class Device200MRSE5 : Device200MRSE6
    {
        public Device200MRSE5() : base() { }

        public Device200MRSE5(int v) : base(v) { }

        public Device200MRSE5(int v, string con) : base(v, con) { }

        public Device200MRSE5(int v, Connection con) : base(v, con) { }

        protected override void InitConfig()
        {
            // The parent must fill Configs first, since both removals below look up entries in it.
            base.InitConfig();

            // Single() throws if Configs holds no RingIxnerenConfig or more than one, so exactly
            // one must exist after base.InitConfig().
            Configs.Remove(Configs.OfType<RingIxnerenConfig>().Single());
            
            // From version 40 upward the ring trap table is dropped as well, again requiring
            // exactly one such entry.
            if ( (Version >= 40) )
            {
                Configs.Remove(Configs.OfType<RingTrapTableConfig>().Single());
            }
            
        }
        /// <summary>
        /// Appends six entries to the list it is handed without clearing it, in a fixed order; each
        /// pairs an input kind with an integer.
        /// </summary>
        protected override void Rem_UpdateInput(List<RemapTest.Rem_Input_Config> ri)
        {
            ri.Add(new RemapTest.Rem_Input_Config(new RemapTest.Rem_InputNormal(), 2));
            ri.Add(new RemapTest.Rem_Input_Config(new RemapTest.Rem_InputEzs(), 2));
            ri.Add(new RemapTest.Rem_Input_Config(new RemapTest.Rem_InputEthBin(), 0));
            ri.Add(new RemapTest.Rem_Input_Config(new RemapTest.Rem_InputExpcBin(), 0));
            ri.Add(new RemapTest.Rem_Input_Config(new RemapTest.Rem_InputWdg(), 8));
            ri.Add(new RemapTest.Rem_Input_Config(new RemapTest.Rem_InputExpc(), 0));
        }

        /// <summary>
        /// Fills the output list the same way, with six output kinds each paired with an integer.
        /// </summary>
        protected override void Rem_UpdateOutput(List<RemapTest.Rem_Output_Config> ro)
        {
            ro.Add(new RemapTest.Rem_Output_Config(new RemapTest.Rem_OutputNormal(), 1));
            ro.Add(new RemapTest.Rem_Output_Config(new RemapTest.Rem_OutputCamera(), 8));
            ro.Add(new RemapTest.Rem_Output_Config(new RemapTest.Rem_OutputEthBin(), 0));
            ro.Add(new RemapTest.Rem_Output_Config(new RemapTest.Rem_OutputExpcBin(), 0));
            ro.Add(new RemapTest.Rem_Output_Config(new RemapTest.Rem_OutputEmail(), 0));
            ro.Add(new RemapTest.Rem_Output_Config(new RemapTest.Rem_OutputExpc(), 0));
        }

        /// <summary>
        /// TotalPorts, PortNames and PortRemap agree on one port: logical port 0 is named P5 and
        /// remapped to 5.
        /// </summary>
        public override int TotalPorts
        {
            get
            {
                return 1;
            }
        }

        protected override string[] PortNames
        {
            get { return new string[] { "P5" }; }
        }

        protected override int[] PortRemap
        {
            get { return new int[] { 5 }; }
        }
    }
}
