using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace RealSamm.Tests
{
    // Jobs 8 to 10: the view, drawing a wire, selecting and moving.
    public class ViewTests
    {
        static MouseEventArgs M(PointF p, int clicks = 1)
        {
            return new MouseEventArgs(MouseButtons.Left, clicks, (int)Math.Round(p.X), (int)Math.Round(p.Y), 0);
        }

        // The pixel of a point (metres) in a projection view.
        static PointF Px(Ui ui, double x, double y)
        {
            Size s = ui.Get<PictureBox>("picGeom").ClientSize;
            double g = ui.Get<double>("Gfctr");
            return new PointF((float)(s.Width / 2.0 + x * g), (float)(s.Height / 2.0 - y * g));
        }

        static void Mouse(Ui ui, string what, MouseEventArgs e)
        {
            ui.Call("picGeom_" + what, ui.Get<PictureBox>("picGeom"), e);
        }

        // Paints the view as its Paint handler does and counts grid pixels.
        static int Grey(Ui ui)
        {
            PictureBox pic = ui.Get<PictureBox>("picGeom");
            using (Bitmap b = new Bitmap(pic.ClientSize.Width, pic.ClientSize.Height))
            {
                using (Graphics g = Graphics.FromImage(b)) ui.Call("draw", g);
                int n = 0;
                for (int y = 0; y < b.Height; y += 3)
                    if (b.GetPixel(b.Width / 2 + 7, y).ToArgb() == Color.LightGray.ToArgb()) n++;
                return n;
            }
        }

        [Fact]
        public void RotatesZoomsTogglesAndLooksAlongAnAxis()
        {
            using (Ui ui = new Ui(Ui.Example))
            {
                Mouse(ui, "MouseDown", M(new PointF(5, 5)));
                Mouse(ui, "MouseMove", M(new PointF(25, 5)));
                Mouse(ui, "MouseUp", M(new PointF(25, 5)));
                Assert.True(ui.Get<double>("Phi") < 30.0);

                ui.Call("mouseWheel", ui.Form, new MouseEventArgs(MouseButtons.None, 0, 0, 0, 120));
                double g = ui.Get<double>("Gfctr");
                Assert.Equal(1.1, ui.Get<double>("Zoom"), 9);
                ui.Click("menuZoomOut");
                Assert.Equal(g / Math.Sqrt(2.0), ui.Get<double>("Gfctr"), 6);

                Assert.Equal(0, Grey(ui));
                ui.Click("btnX");
                Assert.Equal(1, ui.Get<int>("iXYZ"));
                Assert.Equal(90.0, ui.Get<double>("Theta"));
                Assert.Equal(0.0, ui.Get<double>("Phi"));
                Assert.True(Grey(ui) > 10);
                ui.Click("menuMesh");
                Assert.False(ui.Get<MenuItem>("menuMesh").Checked);
                Assert.Equal(0, Grey(ui));
                ui.Click("btnX");
                Assert.Equal(0, ui.Get<int>("iXYZ"));
            }
        }

        [Fact]
        public void TwoClicksInAViewDrawASnappedWire()
        {
            using (Ui ui = new Ui())
            {
                ui.Click("btnZ");
                ui.Click("btnInput");
                Mouse(ui, "MouseDown", M(Px(ui, 0.11, -0.01)));
                Mouse(ui, "MouseMove", M(Px(ui, 0.2, 0.19)));
                Assert.Equal(0.2, ui.W(0, "x2"), 9);
                Assert.Equal(0.2, ui.W(0, "y2"), 9);
                Mouse(ui, "MouseDown", M(Px(ui, 0.31, 0.39)));
                Assert.Equal(1, ui.Get<int>("NWire"));
                Assert.Equal(0.1, ui.W(0, "x1"), 9);
                Assert.Equal(0.0, ui.W(0, "y1"), 9);
                Assert.Equal(0.3, ui.W(0, "x2"), 9);
                Assert.Equal(0.4, ui.W(0, "y2"), 9);
                Assert.Equal(0.0, ui.W(0, "z2"), 9);
                Assert.Equal(1, ui.Get<NumericUpDown>("nudNum").Value);
            }
        }

        [Fact]
        public void AClickPicksAWireOrAnEndAndADragMovesItByGridSteps()
        {
            using (Ui ui = new Ui(Ui.Example))
            {
                ui.Click("btnY");
                Grey(ui);
                Mouse(ui, "MouseDown", M(Px(ui, 0.0, 0.1)));
                Assert.Equal(3, ui.W<int>(0, "select"));
                Mouse(ui, "MouseMove", M(Px(ui, 0.12, 0.1)));
                Mouse(ui, "MouseUp", M(Px(ui, 0.12, 0.1)));
                Assert.Equal(0.1, ui.W(0, "x1"), 9);
                Assert.Equal(0.1, ui.W(0, "x2"), 9);

                Grey(ui);
                Mouse(ui, "MouseDown", M(Px(ui, 0.1, 0.25)));
                Assert.Equal(2, ui.W<int>(0, "select"));
                Mouse(ui, "MouseMove", M(Px(ui, 0.1, 0.35)));
                Mouse(ui, "MouseUp", M(Px(ui, 0.1, 0.35)));
                Assert.Equal(-0.25, ui.W(0, "z1"), 9);
                Assert.Equal(0.35, ui.W(0, "z2"), 9);

                ui.Answer(Ui.Cancel);
                Grey(ui);
                Mouse(ui, "MouseDown", M(Px(ui, 0.1, 0.0), 2));
                Assert.StartsWith("編集 データ番号=1", ui.Shown[0]);
            }
        }
    }
}
