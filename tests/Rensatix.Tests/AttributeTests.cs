using Rensatix.Attributes;
using Xunit;

namespace Rensatix.Tests
{
    public class AttributeTests
    {
        [ValueMinValue(0L), ValueMaxValue(0xfde8L)]
        public int LongLimited { get; set; }

        [Fact]
        public void LongLiteralLimitsReachTheValueControls()
        {
            var pi = typeof(AttributeTests).GetProperty("LongLimited");
            var max = (ValueMaxValueAttribute)pi.GetCustomAttributes(typeof(ValueMaxValueAttribute), true)[0];
            Assert.Equal(65000, max.MaxValue);
        }
    }
}
