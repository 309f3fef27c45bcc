using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace RealSamm.Tests
{
    // Jobs 15 to 19: calculate, the two plots, the numbers file and help.
    public class CalcTests
    {
        static Ui Calculated()
        {
            Ui ui = new Ui(Ui.Example);
            ui.Click("btnCalc");
            return ui;
        }

        // Paints a plot box as its Paint handler does.
        static Bitmap Paint(Ui ui, string plot, int id)
        {
            PictureBox pic = ui.Get<PictureBox>(plot == "PlotPattern" ? "picPlot1" : "picPlot2");
            Bitmap b = new Bitmap(pic.ClientSize.Width, pic.ClientSize.Height);
            using (Graphics g = Graphics.FromImage(b))
            {
                g.Clear(Color.White);
                ui.Call(plot, g, id);
            }
            return b;
        }

        static int Count(Bitmap b, Color c)
        {
            int n = 0;
            for (int y = 0; y < b.Height; y++)
                for (int x = 0; x < b.Width; x++)
                    if (b.GetPixel(x, y).ToArgb() == c.ToArgb()) n++;
            return n;
        }

        // Whether a pixel of colour c lies within 2 pixels of (x, y).
        static bool Near(Bitmap b, double x, double y, Color c)
        {
            for (int dy = -2; dy <= 2; dy++)
                for (int dx = -2; dx <= 2; dx++)
                    if (b.GetPixel((int)Math.Round(x) + dx, (int)Math.Round(y) + dy).ToArgb() == c.ToArgb()) return true;
            return false;
        }

        [Fact]
        public void CalculateShowsCountsAndTimeAndAutoCalculatesOnChange()
        {
            using (Ui ui = Calculated())
            {
                Assert.Equal("要素数=11", ui.Get<StatusBarPanel>("sbp5").Text);
                Assert.Equal("計算回数=1", ui.Get<StatusBarPanel>("sbp6").Text);
                Assert.StartsWith("計算時間[秒]=", ui.Get<StatusBarPanel>("sbp7").Text);
                Assert.Equal(11, ui.Mom.NFreq);
                Assert.InRange(ui.Mom.Rin[0, 5], 80, 95);

                ui.Get<CheckBox>("chkAuto").Checked = true;
                ui.Answer(f => { ((frmEdit)f).txtZ2.Text = "0.2"; return DialogResult.OK; }, Ui.Ok);
                ui.Click("btnEdit");
                Assert.Equal("計算回数=2", ui.Get<StatusBarPanel>("sbp6").Text);
                ui.Click("btnNote0");
                Assert.Contains("[自動計算]がONのときは", ui.Shown[1]);
            }
        }

        [Fact]
        public void PatternPlanesAreAFigureEightAndACircle()
        {
            using (Ui ui = new Ui(Ui.Example))
            {
                using (Bitmap b = Paint(ui, "PlotPattern", 0))
                    Assert.Equal(0, Count(b, Color.Red));
                ui.Click("btnCalc");
                double g = ui.Mom.GdB[0, 0, 9];
                for (int id = 0; id < 3; id++)
                {
                    using (Bitmap b = Paint(ui, "PlotPattern", id))
                    {
                        float cx = b.Width / 2.0f, cy = b.Height / 2.0f + 6;
                        float rr = Math.Min(b.Width, b.Height) / 2.0f - 18;
                        // Auto scale: -20..10 in 6 steps of 5 dB, the top rounded up from the peak to 5.
                        double r = rr * (g + 25.0) / 30.0;
                        Assert.True(Near(b, cx + r, cy, Color.Red));
                        Assert.Equal(id == 2, Near(b, cx, cy - r, Color.Red));
                    }
                }
                ui.Set("Rauto", false);
                ui.Set("Rmin", -10.0);
                using (Bitmap b = Paint(ui, "PlotPattern", 2))
                {
                    float rr = Math.Min(b.Width, b.Height) / 2.0f - 18;
                    Assert.True(Near(b, b.Width / 2.0 - rr * (g + 10.0) / 20.0, b.Height / 2.0 + 6, Color.Red));
                }
            }
        }

        [Fact]
        public void FrequencyPlotsDrawTheirCurvesOnTheirScale()
        {
            using (Ui ui = new Ui(Ui.Example))
            {
                using (Bitmap b = Paint(ui, "PlotFreq", 0))
                    Assert.Equal(0, Count(b, Color.Red));
                ui.Click("btnCalc");
                for (int id = 0; id < 4; id++)
                {
                    using (Bitmap b = Paint(ui, "PlotFreq", id))
                    {
                        Assert.True(Count(b, Color.Red) > 100);
                        Assert.Equal(id < 2, Count(b, Color.Blue) > 100);
                    }
                }
                ui.Get<bool[]>("Fauto")[0] = false;
                ui.Get<double[]>("Ymin")[0] = 0.0;
                ui.Get<double[]>("Ymax")[0] = 200.0;
                using (Bitmap b = Paint(ui, "PlotFreq", 0))
                {
                    double top = 28, bottom = b.Height - 32;
                    Assert.True(Near(b, (44 + b.Width - 10) / 2.0, bottom - (bottom - top) * ui.Mom.Rin[0, 5] / 200.0, Color.Red));
                }
            }
        }

        [Fact]
        public void NumbersGoToTheCsvFile()
        {
            string path = Ui.Beside("RealSamm.csv");
            File.Delete(path);
            using (Ui ui = Calculated())
            {
                ui.Click("menuLog");
                string[] lines = File.ReadAllLines(path, System.Text.Encoding.Default);
                Assert.StartsWith("放射パターン[dBi]", lines[0].TrimStart('\uFEFF'));
                Assert.Equal(36 + 3, Array.IndexOf(lines, ""));
                Assert.StartsWith("給電点番号, 周波数[MHz], Rin[Ω], Xin[Ω]", lines[41]);
                Assert.Equal(11, lines.Length - 42);
                Assert.StartsWith("1, 300, ", lines[47]);
            }
        }

        [Fact]
        public void NumbersInGigahertzStayDistinctAndNoFrequencyWritesNothing()
        {
            string path = Ui.Beside("RealSamm.csv");
            File.Delete(path);
            using (Ui ui = SolverTests.Solved("3.0E+8,0,-1", "0,0", "0,0,-0.25,0,0,0.25,11,1,1,0,0,0,0"))
            {
                ui.Answer(Ui.Ok);
                ui.Click("menuLog");
                Assert.False(File.Exists(path));
                Assert.Empty(ui.Shown);
            }
            using (Ui ui = SolverTests.Solved("3.0E+8,6.0E+7,6", "0,0", "0,0,-0.25,0,0,0.25,11,1,1,0,0,0,0"))
            {
                ui.Set("FreqUnit", 1);
                ui.Click("menuLog");
                string[] lines = File.ReadAllLines(path, System.Text.Encoding.Default);
                for (int j = 0; j <= 6; j++)
                    Assert.StartsWith("1, " + (0.27 + 0.01 * j).ToString("G6") + ", ", lines[42 + j]);
            }
        }

        [Fact]
        public void HelpShowsTheReadmeOrSaysItIsMissingAndTheVersion()
        {
            string readme = Ui.Beside("README.TXT");
            File.Delete(readme);
            using (Ui ui = new Ui())
            {
                ui.Answer(Ui.Ok, Ui.Ok);
                ui.Click("menuReadme");
                Assert.Contains("ファイルが存在しません。", ui.Shown[0]);
                File.Copy(Path.Combine(Path.GetDirectoryName(Ui.Example), "..", "README.md"), readme);
                ui.Click("menuReadme");
                Assert.Single(ui.Shown);
                ui.Click("menuVersion");
                Assert.Contains("REAL-SAMM|REAL-SAMM\nVersion 1.0", ui.Shown[1]);
            }
            File.Delete(readme);
        }
    }
}
