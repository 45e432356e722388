/*
 * Checks that UtilityHelper.VerisonCompare returns 1, 0 or -1 by comparing the dotted parts as
 * numbers and treating absent parts as zero.
 */
using CommonAutoUpdate;
using Xunit;

namespace Tests.AutoUpdate
{
    public class VersionCompareTests
    {
        [Fact]
        public void PartsCompareAsNumbersNotText()
        {
            // As numbers, 10 is greater than 9, although "10" sorts before "9" as text.
            Assert.Equal(1, UtilityHelper.VerisonCompare("1.0.10.0", "1.0.9.0"));
            Assert.Equal(-1, UtilityHelper.VerisonCompare("1.0.9.0", "1.0.10.0"));
        }

        [Fact]
        public void MissingPartsCountAsZero()
        {
            Assert.Equal(0, UtilityHelper.VerisonCompare("1.2", "1.2.0.0"));
            Assert.Equal(1, UtilityHelper.VerisonCompare("1.2.0.1", "1.2"));
        }
    }
}
