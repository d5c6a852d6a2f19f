using QS1RServer;
using Xunit;

namespace QS1RServer.Tests
{
    public class CmdTests
    {
        [Theory]
        // RW upper case, name and value lower case (the client sends "USB", the server matches "usb")
        [InlineData(" w:Mode[USB]\r\n", "W", "mode", "usb", 0f, 0)]
        // a float's text under Mono, as the client sends a span
        [InlineData("w:specbandwidth[1E+07]", "W", "specbandwidth", "1e+07", 1e7f, 10000000)]
        // a fraction rounds for the integer commands; a list stays text
        [InlineData("w:setvhf[1234.56]", "W", "setvhf", "1234.56", 1234.56f, 1235)]
        [InlineData("w:volume[0.5,0.5]", "W", "volume", "0.5,0.5", 0f, 0)]
        [InlineData("r:ver[]", "R", "ver", "", 0f, 0)]
        [InlineData("r:ver", "R", "ver", "", 0f, 0)]
        public void ParsesReadsAndWrites(string line, string rw, string name, string svalue, float fvalue, int ivalue)
        {
            CMD c = CMD.ProcessCMD(line);
            Assert.Equal(rw, c.RW);
            Assert.Equal(name, c.cmd);
            Assert.Equal(svalue, c.svalue);
            Assert.Equal(fvalue, c.fvalue);
            Assert.Equal(ivalue, c.ivalue);
        }

        [Theory]
        [InlineData(null)]   // Console.ReadLine at the end of the input
        [InlineData("hello")]
        public void ANullOrMalformedLineIsNoCommand(string line)
        {
            CMD c = CMD.ProcessCMD(line);
            Assert.Equal("", c.RW);
            Assert.Equal("", c.cmd);
        }
    }
}
