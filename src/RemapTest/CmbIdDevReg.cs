/*
 * Holds one device row with its input and output rows, an id, a register number, a bit number and
 * a display text. All are plain read-write properties with no logic or checks.
 */
using System;

namespace Rensatix.RemapTest
{
    public class CmbIdDevReg
    {
        private Rensatix.Selrovo.SelrovoRow_Device _dev;



        public Rensatix.Selrovo.SelrovoRow_Device Dev
        {
            get { return _dev; }
            set { _dev = value; }
        }

        private Rensatix.Selrovo.SelrovoRow_DevInput _devIn;

        public Rensatix.Selrovo.SelrovoRow_DevInput DevIn
        {
            get { return _devIn; }
            set { _devIn = value; }
        }

        private Rensatix.Selrovo.SelrovoRow_DevOutput _devOut;

        public Rensatix.Selrovo.SelrovoRow_DevOutput DevOut
        {
            get { return _devOut; }
            set { _devOut = value; }
        }
        
        private Int32 _id;

        /// <summary>
        /// The r-prefixed properties wrap the fields _id, _reg and _bit, and accept any Int32,
        /// including negative values.
        /// </summary>
        public Int32 rId
        {
            get { return _id; }
            set { _id = value; }
        }

        private Int32 _reg;

        public Int32 rReg
        {
            get { return _reg; }
            set { _reg = value; }
        }

        private Int32 _bit;

        public Int32 rBit
        {
            get { return _bit; }
            set { _bit = value; }
        }

        private String _text;

        /// <summary>
        /// Stored exactly as given, and null is accepted.
        /// </summary>
        public String Text
        {
            get { return _text; }
            set { _text = value; }
        }


    }
}
