using System;
using System.Threading.Tasks;
using RALLAZO;
using Xunit;

namespace QS1RServer.Tests
{
    // RALLAZO's qscomm as a client gets it from the running server over .NET Remoting.
    public partial class ServerTests
    {
        // qscomm's reads wait for the server to set a value
        static T Within<T>(Func<T> read)
        {
            var t = Task.Run(read);
            Assert.True(t.Wait(5000));
            return t.Result;
        }

        [Fact]
        public void QSCommReachesTheSettingsAndTakesCommands()
        {
            // tuned through qscomm to the carrier
            using (var server = new Server("", true, "QS1R_CARRIER_HZ", "7100000").Ready())
            {
                server.WaitFor("RALLAZO qscomm published");
                var qs = (qscomm)Activator.GetObject(typeof(qscomm), "tcp://127.0.0.1:55671/qscomm");
                qs.FrequencyCH0 = 7100000;
                qs.MainVolume = 0.3f;
                Assert.Equal("7100000.000;", server.Prompt("r:freqch0[]"));
                Assert.Equal("0.30,0.30;", server.Prompt("r:volume[]"));
                Assert.Equal(7100000f, qs.FrequencyCH0);

                qs.Command = "w:start[]";
                Assert.Equal("OK;", Within(() => qs.Response));
                Assert.Equal("1;", server.Prompt("r:start[]"));
                Assert.InRange(Within(() => qs.SMeterInstantaneous), -60f, 0f);   // the -26 dBFS carrier
                Assert.Equal(2 * 2048, Within(() => qs.SpectrumBuffer).Length);
            }
        }
    }
}
