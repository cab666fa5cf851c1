using System;

namespace Rensatix.Devices
{
    public class MultiEnum: ICloneable
    {
        Enum ze;
        string zh;

        public Enum Value
        {
            get { return ze; }
            set { ze = value; }
        }
        public string Name
        {
            get { return zh; }
            set { zh = value; }
        }

        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
