using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace RealSamm.Tests
{
    // Jobs 11 to 14: the edit dialog, delete, other data and the settings dialog.
    public class EditTests
    {
        static Func<Form, DialogResult> Edit(Action<frmEdit> fill)
        {
            return f => { fill((frmEdit)f); return DialogResult.OK; };
        }

        static Func<Form, DialogResult> Misc(Action<frmMisc> fill)
        {
            return f => { fill((frmMisc)f); return DialogResult.OK; };
        }

        // Clicks every help button of a dialog and returns the messages shown.
        static string Help(Ui ui, Form dlg)
        {
            int n = ui.Shown.Count;
            foreach (Control c in Controls(dlg))
            {
                if (c is Button && c.Text.StartsWith("注"))
                {
                    ui.Answer(Ui.Ok);
                    typeof(Button).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { EventArgs.Empty });
                }
            }
            return string.Join("\n", ui.Shown.GetRange(n, ui.Shown.Count - n));
        }

        static System.Collections.Generic.IEnumerable<Control> Controls(Control p)
        {
            foreach (Control c in p.Controls)
            {
                yield return c;
                foreach (Control k in Controls(c)) yield return k;
            }
        }

        [Fact]
        public void EditSetsCoordinatesCountFeedAndLoad()
        {
            using (Ui ui = new Ui(Ui.Example))
            {
                ui.Answer(Edit(d =>
                {
                    d.txtZ2.Text = "0.3";
                    d.txtDiv.Text = "7";
                    d.txtFeed0.Text = "2";
                    d.txtFeed1.Text = "90";
                    d.chkLoad.Checked = true;
                    d.txtLoad0.Text = "50";
                    d.txtLoad1.Text = "-20";
                }));
                ui.Click("btnEdit");
                Assert.Equal(0.3, ui.W(0, "z2"));
                Assert.Equal(7, ui.W<int>(0, "div"));
                Assert.Equal(90, ui.W(0, "feed", 1));
                Assert.True(ui.W<bool>(0, "iload"));
                Assert.Equal(-20, ui.W(0, "load", 1));
            }
            using (frmEdit2 d = new frmEdit2())
            {
                d.chkFeed.Checked = true;
                d.txtFeed0.Text = "2";
                d.chkLoad.Checked = true;
                Assert.Equal("2", d.txtFeed0.Text);
                d.txtLoad0.Text = "50";
                d.chkFeed.Checked = false;
                Assert.Equal("50", d.txtLoad0.Text);
            }
        }

        [Fact]
        public void EditRefusesAZeroVoltageAndACountBelowOne()
        {
            using (Ui ui = new Ui(Ui.Example))
            {
                ui.Answer(Edit(d => d.txtFeed0.Text = "0"), Ui.Ok, Edit(d => d.txtDiv.Text = "0"), Ui.Ok);
                ui.Click("btnEdit");
                ui.Click("btnEdit");
                Assert.StartsWith("[編集]エラー|電圧 = 0", ui.Shown[1]);
                Assert.StartsWith("[編集]エラー|分割数 <= 0", ui.Shown[3]);
                Assert.Equal(1, ui.W(0, "feed", 0));
                Assert.Equal(11, ui.W<int>(0, "div"));
                using (frmEdit d = new frmEdit())
                    Assert.Contains("始点寄り", Help(ui, d));
            }
        }

        [Fact]
        public void DeleteRemovesTheNumberedWireAfterOk()
        {
            string path = SolverTests.Model("3.0E+8,0,0", "0,0", "0,0,-0.1,0,0,0.1,0,1,1,0,0,0,0",
                "0,1,0,0,1,1,0,0,0,0,0,0,0", "0,2,0,0,2,1,0,0,0,0,0,0,0");
            using (Ui ui = new Ui(path))
            {
                ui.Get<NumericUpDown>("nudNum").Value = 2;
                ui.Answer(Ui.Cancel);
                ui.Click("btnDel");
                Assert.Equal(3, ui.Get<int>("NWire"));
                ui.Answer(Ui.Ok);
                ui.Click("btnDel");
                Assert.Equal(2, ui.Get<int>("NWire"));
                Assert.Equal(2.0, ui.W(1, "y1"));
                Assert.Equal(2, ui.Get<NumericUpDown>("nudNum").Maximum);
            }
        }

        [Fact]
        public void OtherDataSetsTheModelAndRefusesBadValues()
        {
            using (Ui ui = new Ui(Ui.Example))
            {
                ui.Answer(Misc(d =>
                {
                    d.txtTitle.Text = "loop";
                    d.txtCFreq.Text = "150";
                    d.txtWFreq.Text = "20";
                    d.txtFreqDiv.Text = "5";
                    d.chkGround.Checked = true;
                    d.txtGround.Text = "0.5";
                    d.txtRadius.Text = "0.002";
                    d.txtDiv.Text = "20";
                }));
                ui.Click("btnMisc");
                Assert.Equal("loop", ui.Get<string>("Title"));
                Assert.Equal(1.5e8, ui.Get<double>("CFreq"), 3);
                Assert.Equal(2.0e7, ui.Get<double>("WFreq"), 3);
                Assert.Equal(6, ui.Get<int>("NFdiv"));
                Assert.True(ui.Get<bool>("IGround"));
                Assert.Equal(0.5, ui.Get<double>("ZGround"));
                Assert.Equal(0.002, ui.Get<double>("Radius"));
                Assert.Equal(20, ui.Get<int>("NEdiv"));

                ui.Answer(Misc(d => d.txtWFreq.Text = "400"), Ui.Ok, Misc(d => { d.txtWFreq.Text = "20"; d.txtRadius.Text = "-1"; }), Ui.Ok);
                ui.Click("btnMisc");
                ui.Click("btnMisc");
                Assert.StartsWith("[その他データ編集]エラー|周波数幅が大き過ぎます。", ui.Shown[2]);
                Assert.StartsWith("[その他データ編集]エラー|ワイヤ半径 <= 0", ui.Shown[4]);
                Assert.Equal(0.002, ui.Get<double>("Radius"));
                using (frmMisc d = new frmMisc())
                    Assert.Equal(4, Help(ui, d).Split(new[] { "説明|[" }, StringSplitOptions.None).Length - 1);
            }
            using (frmMisc2 d = new frmMisc2())
                foreach (Control c in new Control[] { d.txtCFreq, d.txtFreqDiv, d.txtGround, d.txtRadius, d.txtDiv })
                    Assert.True(c.Parent != null && c.Parent.ClientRectangle.Contains(c.Bounds), c.Name);
        }

        [Fact]
        public void SettingsDialogSetsUnitsAndScalesAndRemembersItsTab()
        {
            using (Ui ui = new Ui(Ui.Example))
            {
                ui.Answer(f =>
                {
                    frmSetting d = (frmSetting)f;
                    d.rbn1_Freq1.Checked = true;
                    d.rbn1_Coord0.Checked = true;
                    d.cbo1_Unit.SelectedIndex = 3;
                    d.chk2_Scale.Checked = false;
                    d.txt2_Min.Text = "-30";
                    d.rbn2_Comp1.Checked = true;
                    d.rbn2_Unit1.Checked = true;
                    d.txt2_Pat.Text = "72";
                    d.chk3_2.Checked = false;
                    d.txt3_Max2.Text = "-5";
                    d.txt3_Z0.Text = "75";
                    Ui.Get<TabControl>(d, "tabControl").SelectedIndex = 2;
                    return DialogResult.OK;
                });
                ui.Click("menuSetting");
                Assert.Equal(1, ui.Get<int>("FreqUnit"));
                Assert.Equal(0, ui.Get<int>("CoordUnit"));
                Assert.Equal(3, ui.Get<int>("Precision"));
                Assert.False(ui.Get<bool>("Rauto"));
                Assert.Equal(-30.0, ui.Get<double>("Rmin"));
                Assert.True(ui.Get<bool>("Axis"));
                Assert.True(ui.Get<bool>("dBd"));
                Assert.Equal(72, ui.Get<int>("NPdiv"));
                Assert.False(ui.Get<bool[]>("Fauto")[2]);
                Assert.Equal(-5.0, ui.Get<double[]>("Ymax")[2]);
                Assert.Equal(75.0, ui.Get<double>("Z0"));

                ui.Answer(f => { ((frmSetting)f).txt3_Z0.Text = "0"; return DialogResult.OK; }, Ui.Ok);
                ui.Click("menuSetting");
                Assert.StartsWith("[設定]エラー|周波数特性 : Z0 <= 0", ui.Shown[2]);
                using (frmSetting d = new frmSetting())
                {
                    Assert.Equal(2, Ui.Get<TabControl>(d, "tabControl").SelectedIndex);
                    Assert.Equal(4, Help(ui, d).Split(new[] { "説明|" }, StringSplitOptions.None).Length - 1);
                }
            }
        }
    }
}
