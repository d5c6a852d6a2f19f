using System;
using Xunit;
using static SDRMAXII.Tests.ClientServerFixture;

namespace SDRMAXII.Tests
{
    /// <summary>The rules that tuning and the filter rest on, on a FormMain that is not connected.</summary>
    public sealed class RulesTests : IDisposable
    {
        readonly ClientFiles files = new ClientFiles();
        readonly FormMain form = new FormMain();

        public void Dispose()
        {
            form.Dispose();
            files.Dispose();
        }

        [Fact]
        public void FilterEdgesFollowTheMode()
        {
            form.ServerSpecSampleRate = 62500;
            // a preset width: around the carrier, above it, or below it (10 Hz clear of it); in SPEC the
            // span shown (here +-25 kHz), within 20 kHz
            foreach (var c in new[] { (ModulationMode.AM, -2700, 2700), (ModulationMode.CWU, -2700, 2700), (ModulationMode.USB, 10, 2700),
                (ModulationMode.DIGU, 10, 2700), (ModulationMode.LSB, -2700, -10), (ModulationMode.DIGL, -2700, -10), (ModulationMode.SPEC, -20000, 20000) })
            {
                form.ModulationMode = c.Item1;
                form.FilterChange(-2700);
                Assert.Equal((c.Item2, c.Item3), (form.MainRxFilterLow, form.MainRxFilterHigh));
            }
            // dragged edges: kept on the mode's side of the carrier, at least 10 Hz apart, within 20 kHz
            foreach (var c in new[] { (ModulationMode.LSB, -3000, 500, -3000, 0), (ModulationMode.USB, -100, 5, 0, 10),
                (ModulationMode.AM, 300, -300, 0, 10), (ModulationMode.DSB, -25000, 30000, -20000, 20000) })
            {
                form.ModulationMode = c.Item1;
                form.UpdateFilters(c.Item2, c.Item3);
                Assert.Equal((c.Item4, c.Item5), (form.MainRxFilterLow, form.MainRxFilterHigh));
            }
        }

        [Fact]
        public void PanadapterPixelsAndFrequenciesMapOntoEachOther()
        {
            int width = Get<System.Windows.Forms.PictureBox>(form, "pbPana").Width;
            Func<double, double> hz = x => (double)Call(form, "PixelToHz", x);
            Func<double, int> pixel = f => (int)Call(form, "HzToPixel", f);
            foreach (var c in new[] { (62500f, 1f, 25000), (62500f, 4f, 6250), (2500000f, 2f, 500000) })
            {
                // 80 % of the spectrum's span, divided by the zoom, across the panadapter's width
                form.ServerSpecSampleRate = c.Item1;
                form.Zoom = c.Item2;
                Assert.Equal((-c.Item3, c.Item3), (hz(0), hz(width)));
                Assert.Equal(0, hz(width / 2.0));
                foreach (int x in new[] { 0, 1, width / 3, width - 1, width })
                    Assert.Equal(x, pixel(hz(x)));
                Assert.Equal(width / 2, pixel(0));
            }
        }
    }
}
