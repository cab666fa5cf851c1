using System;

namespace Rensatix.Attributes
{
    // Ports (even, odd or both) on which a PPX property is shown
    public class ValueEvenOdd : Attribute
    {
        public enum eEvenOdd { Both, Even, Odd }

        private eEvenOdd evenOdd;

        public ValueEvenOdd(eEvenOdd e)
        {
            EvenOdd = e;
        }

        public eEvenOdd EvenOdd
        {
            get { return evenOdd; }
            set { evenOdd = value; }
        }
    }
}
