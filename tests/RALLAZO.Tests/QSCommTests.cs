/*
 * Checks qscomm as a one-shot handoff between threads: each of its five properties blocks a reader
 * until a value is set, and one read takes each set value. The first test starts the readers
 * before any set, then sets all five from another thread. The second test checks that a later read
 * waits for the next set.
 */
using System.Threading;
using System.Threading.Tasks;
using RALLAZO;
using Xunit;

namespace RALLAZO.Tests
{
    public class QSCommTests
    {
        [Fact]
        public void ValuesSetOnOneThreadReachAReaderOnAnother()
        {
            var comm = new qscomm(4);
            var spectrum = Task.Run(() => comm.SpectrumBuffer);
            var inst = Task.Run(() => comm.SMeterInstantaneous);
            var avg = Task.Run(() => comm.SMeterAverage);
            var command = Task.Run(() => comm.Command);
            var response = Task.Run(() => comm.Response);
            // The readers get 200 ms to start, so any that returned without a set value would show
            // as completed.
            Thread.Sleep(200);
            // Every read waits until a value is set.
            Assert.False(spectrum.IsCompleted || inst.IsCompleted || avg.IsCompleted || command.IsCompleted || response.IsCompleted);

            var buffer = new float[] { 1f, 2f, 3f, 4f };
            new Thread(() =>
            {
                comm.SpectrumBuffer = buffer;
                comm.SMeterInstantaneous = -73.5f;
                comm.SMeterAverage = -80f;
                comm.Command = "r:ver[]";
                comm.Response = "OK;";
            }).Start();

            Assert.Same(buffer, spectrum.Result);
            Assert.Equal(-73.5f, inst.Result);
            Assert.Equal(-80f, avg.Result);
            Assert.Equal("r:ver[]", command.Result);
            Assert.Equal("OK;", response.Result);
        }

        [Fact]
        public void EachSetIsReadOnce()
        {
            var comm = new qscomm();
            comm.Command = "w:start[]";
            Assert.Equal("w:start[]", comm.Command);
            var again = Task.Run(() => comm.Command);
            // The first read used up the value, so this one is still waiting after 200 ms.
            Assert.False(again.Wait(200));
            comm.Command = "w:stop[]";
            Assert.Equal("w:stop[]", again.Result);
        }
    }
}
