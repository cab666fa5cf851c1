/*
 * Six decimal readings (minimum, maximum and average) for a primary and a secondary supply, each
 * stored through ReadProperty and WriteProperty keyed by the property expression.
 * CfgCreatorSupplySecPri binds them to PgmSupply codes 0x00 to 0x02 and 0x10 to 0x12 and turns the
 * read cache off.
 */
using System.Linq.Expressions;

namespace Rensatix.Devices
{
    public class SupplyPriSecStatus : SupplyBaseStatus
    {
        /// <summary>
        /// Getters unbox to decimal, so the stored value must be a boxed decimal and not another
        /// numeric type.
        /// </summary>
        public decimal PrimaryMin
        {
            get { return (decimal)ReadProperty(() => PrimaryMin); }
            set { WriteProperty(() => PrimaryMin, value); }
        }

        public decimal PrimaryMax
        {
            get { return (decimal)ReadProperty(() => PrimaryMax); }
            set { WriteProperty(() => PrimaryMax, value); }
        }

        public decimal PrimaryAvg
        {
            get { return (decimal)ReadProperty(() => PrimaryAvg); }
            set { WriteProperty(() => PrimaryAvg, value); }
        }

        public decimal SecondaryMin
        {
            get { return (decimal)ReadProperty(() => SecondaryMin); }
            set { WriteProperty(() => SecondaryMin, value); }
        }

        public decimal SecondaryMax
        {
            get { return (decimal)ReadProperty(() => SecondaryMax); }
            set { WriteProperty(() => SecondaryMax, value); }
        }

        public decimal SecondaryAvg
        {
            get { return (decimal)ReadProperty(() => SecondaryAvg); }
            set { WriteProperty(() => SecondaryAvg, value); }
        }

    }
}
