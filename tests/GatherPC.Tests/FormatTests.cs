using Xunit;

namespace GatherPC.Tests
{
    public class FormatTests
    {
        [Fact]
        public void SizesAndSpeedsTakeTheLargestUnitThatKeepsOneOrMore()
        {
            Assert.Equal("512 bytes", Form1.formatSize(512, false));
            Assert.Equal("1.5 KB", Form1.formatSize(1536, false));
            Assert.Equal("16 GB", Form1.formatSize(17179869184, false));
            Assert.Equal("2 TB", Form1.formatSize(2199023255552, false));
            // The memory configuration section passes kilobytes.
            Assert.Equal("8 GB", Form1.formatSize(8388608, true));
            Assert.Equal("512 KB", Form1.formatSize(512, true));

            Assert.Equal("800 MHz", Form1.formatSpeed(800));
            Assert.Equal("2.4 GHz", Form1.formatSpeed(2400));
            Assert.Equal("3 GHz", Form1.formatSpeed(3000));
        }
    }
}
