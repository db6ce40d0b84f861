using Utility;
using Xunit;

namespace ServoSuite.Tests
{
    public class ReadwriteOperationTests
    {
        [Fact]
        public void BitFieldWriteKeepsNeighboursAndReadsBack()
        {
            short word = unchecked((short)0xFF0F);
            short written = ReadwriteOperation.BitWrite(5, word, 4, 3);
            Assert.Equal(unchecked((short)0xFF5F), written);
            Assert.Equal(5, ReadwriteOperation.BitRead(written, 4, 3));
            Assert.Equal(0xF, ReadwriteOperation.BitRead(written, 0, 4));
        }

        [Fact]
        public void PulsePairsCombineBinaryForListedPairsAndDecimalOtherwise()
        {
            Assert.Equal(0x0012_3456, ReadwriteOperation.ReadPulseParas("P0-34～P0-35", 0x12, 0x3456));
            Assert.Equal(123456, ReadwriteOperation.ReadPulseParas("P0-10～P0-11", 12, 3456));
        }
    }
}
