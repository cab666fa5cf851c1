/*
 * Per-port trap settings for V50 on top of TrapTableBaseConfig. It holds boolean switches for link
 * and for ingress and egress totals going over or under a limit, plus the two limit values. All
 * properties keep their values in the base store through ReadProperty and WriteProperty, each
 * keyed by a lambda naming the property.
 */
using System.Linq.Expressions;
using Rensatix.Attributes;

namespace Rensatix.Devices
{
    public class PortTrapTableConfigV50 : TrapTableBaseConfig
    {
        public bool Link
        {
            get { return (bool)ReadProperty(() => Link); }
            set { WriteProperty(() => Link, value); }
        }

        public bool TotalIngressOverLimit
        {
            get { return (bool)ReadProperty(() => TotalIngressOverLimit); }
            set { WriteProperty(() => TotalIngressOverLimit, value); }
        }

        public bool TotalIngressUnderLimit
        {
            get { return (bool)ReadProperty(() => TotalIngressUnderLimit); }
            set { WriteProperty(() => TotalIngressUnderLimit, value); }
        }

        /// <summary>
        /// The range is 0 to 125000000 in steps of 125000, which gives 1000 steps, so 125000000 is
        /// reached exactly at step 1000.
        /// </summary>
        [ValueMinValue(0), ValueMaxValue(125000000), ValueIncValue(125000)]
        public int TotalIngressLimit
        {
            get { return (int)ReadProperty(() => TotalIngressLimit); }
            set { WriteProperty(() => TotalIngressLimit, value); }
        }

        public bool TotalEgressOverLimit
        {
            get { return (bool)ReadProperty(() => TotalEgressOverLimit); }
            set { WriteProperty(() => TotalEgressOverLimit, value); }
        }

        public bool TotalEgressUnderLimit
        {
            get { return (bool)ReadProperty(() => TotalEgressUnderLimit); }
            set { WriteProperty(() => TotalEgressUnderLimit, value); }
        }

        /// <summary>
        /// Uses the same range and step as TotalIngressLimit, so both limits lie on the same
        /// 1000-step grid.
        /// </summary>
        [ValueMinValue(0), ValueMaxValue(125000000), ValueIncValue(125000)]
        public int TotalEgressLimit
        {
            get { return (int)ReadProperty(() => TotalEgressLimit); }
            set { WriteProperty(() => TotalEgressLimit, value); }
        }

    }
}
