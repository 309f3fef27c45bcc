/*
 * A modal settings dialog that collects several kinds of values: unit choices, radiation-pattern
 * scale options, scale ranges for four frequency-characteristic graphs, and a reference impedance.
 * Its controls are public fields, so the caller presets them before showing the dialog and reads
 * them back afterwards. OK and Cancel close the dialog only through each button's DialogResult.
 * Each "auto" check box has a handler that enables or disables the matching manual range boxes.
 * The constructor runs every handler once so the enabled states match the initial check marks.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace RealSamm
{
	/// <summary>
	/// frmSetting の概括の説明です。
	/// </summary>
	public class frmSetting2 : System.Windows.Forms.Form
	{
		/// <summary>
		/// These are public so the owning form can read and write the values directly; nothing in
		/// this class parses or checks their text.
		/// </summary>
		public System.Windows.Forms.RadioButton rbn1_Freq0;
		public System.Windows.Forms.RadioButton rbn1_Freq1;
		public System.Windows.Forms.RadioButton rbn1_Coord0;
		public System.Windows.Forms.RadioButton rbn1_Coord1;
		public System.Windows.Forms.ComboBox cbo1_Unit;
		public System.Windows.Forms.CheckBox chk2_Scale;
		public System.Windows.Forms.TextBox txt2_Min;
		public System.Windows.Forms.TextBox txt2_Max;
		public System.Windows.Forms.TextBox txt2_Div;
		public System.Windows.Forms.RadioButton rbn2_Comp0;
		public System.Windows.Forms.RadioButton rbn2_Comp1;
		public System.Windows.Forms.RadioButton rbn2_Unit0;
		public System.Windows.Forms.RadioButton rbn2_Unit1;
		public System.Windows.Forms.TextBox txt2_Pat;
		public System.Windows.Forms.CheckBox chk3_0;
		public System.Windows.Forms.TextBox txt3_Min0;
		public System.Windows.Forms.TextBox txt3_Max0;
        public System.Windows.Forms.TextBox txt3_Div0;
        public System.Windows.Forms.CheckBox chk3_1;
        public System.Windows.Forms.TextBox txt3_Min1;
        public System.Windows.Forms.TextBox txt3_Max1;
        public System.Windows.Forms.TextBox txt3_Div1;
        public System.Windows.Forms.CheckBox chk3_2;
        public System.Windows.Forms.TextBox txt3_Min2;
        public System.Windows.Forms.TextBox txt3_Max2;
        public System.Windows.Forms.TextBox txt3_Div2;
        public System.Windows.Forms.CheckBox chk3_3;
        public System.Windows.Forms.TextBox txt3_Min3;
        public System.Windows.Forms.TextBox txt3_Max3;
        public System.Windows.Forms.TextBox txt3_Div3;
        public System.Windows.Forms.TextBox txt3_Z0;
        public System.Windows.Forms.GroupBox grp1;
		public System.Windows.Forms.GroupBox grp2;
		public System.Windows.Forms.GroupBox grp3;
		/// <summary>
		/// No click handlers are attached; the DialogResult set on each button is what ends the
		/// modal dialog.
		/// </summary>
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.GroupBox grp1_Freq;
        private System.Windows.Forms.GroupBox grp1_Coord;
        private System.Windows.Forms.Label lbl1_Unit;
        private System.Windows.Forms.GroupBox grp2_Comp;
        private System.Windows.Forms.GroupBox grp2_Unit;
        private System.Windows.Forms.Label lbl2_Pat;
		private System.Windows.Forms.Label lbl3_0;
		private System.Windows.Forms.Label lbl3_1;
		private System.Windows.Forms.Label lbl3_2;
		private System.Windows.Forms.Label lbl3_3;
		private System.Windows.Forms.Label lbl0_Z0;
		private System.Windows.Forms.Label lbl3_Z0;
		private System.Windows.Forms.Label lbl3_Z0Unit;
		private System.Windows.Forms.Label lbl2_Div;
		private System.Windows.Forms.Label lbl3_Max;
		private System.Windows.Forms.Label lbl3_Min;
		private System.Windows.Forms.Label lbl1_Note;
		/// <summary>
		/// This spinner is hidden and ranges from 0 to 4, starting at 1; no code in this class
		/// reads it.
		/// </summary>
		private System.Windows.Forms.NumericUpDown nud2_Div;
		private System.Windows.Forms.Label lbl2_Rmax;
		private System.Windows.Forms.Label lbl2_Rmin;
		private System.Windows.Forms.ColumnHeader ch3_0;
		private System.Windows.Forms.Label lbl2_Dummy;
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmSetting2()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

            // InitializeComponent sets Checked to true before it subscribes CheckedChanged, so no
            // event fires there. These calls apply the initial enabled states instead. The
            // handlers ignore the null sender and read their own check box.
            chk2_Scale_CheckedChanged(null, System.EventArgs.Empty);
            chk3_0_CheckedChanged(null, System.EventArgs.Empty);
            chk3_1_CheckedChanged(null, System.EventArgs.Empty);
            chk3_2_CheckedChanged(null, System.EventArgs.Empty);
            chk3_3_CheckedChanged(null, System.EventArgs.Empty);
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Child components are released only on an explicit Dispose call; the base class is
			// disposed in both cases.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            this.grp1 = new System.Windows.Forms.GroupBox();
            this.grp1_Coord = new System.Windows.Forms.GroupBox();
            this.rbn1_Coord1 = new System.Windows.Forms.RadioButton();
            this.rbn1_Coord0 = new System.Windows.Forms.RadioButton();
            this.grp1_Freq = new System.Windows.Forms.GroupBox();
            this.rbn1_Freq1 = new System.Windows.Forms.RadioButton();
            this.rbn1_Freq0 = new System.Windows.Forms.RadioButton();
            this.lbl1_Note = new System.Windows.Forms.Label();
            this.lbl1_Unit = new System.Windows.Forms.Label();
            this.cbo1_Unit = new System.Windows.Forms.ComboBox();
            this.grp2 = new System.Windows.Forms.GroupBox();
            this.lbl2_Pat = new System.Windows.Forms.Label();
            this.txt2_Pat = new System.Windows.Forms.TextBox();
            this.grp2_Unit = new System.Windows.Forms.GroupBox();
            this.rbn2_Unit1 = new System.Windows.Forms.RadioButton();
            this.rbn2_Unit0 = new System.Windows.Forms.RadioButton();
            this.grp2_Comp = new System.Windows.Forms.GroupBox();
            this.rbn2_Comp1 = new System.Windows.Forms.RadioButton();
            this.rbn2_Comp0 = new System.Windows.Forms.RadioButton();
            this.chk2_Scale = new System.Windows.Forms.CheckBox();
            this.lbl2_Div = new System.Windows.Forms.Label();
            this.txt2_Max = new System.Windows.Forms.TextBox();
            this.txt2_Min = new System.Windows.Forms.TextBox();
            this.lbl2_Rmax = new System.Windows.Forms.Label();
            this.lbl2_Rmin = new System.Windows.Forms.Label();
            this.txt2_Div = new System.Windows.Forms.TextBox();
            this.grp3 = new System.Windows.Forms.GroupBox();
            this.txt3_Z0 = new System.Windows.Forms.TextBox();
            this.lbl3_Z0Unit = new System.Windows.Forms.Label();
            this.lbl3_Z0 = new System.Windows.Forms.Label();
            this.lbl0_Z0 = new System.Windows.Forms.Label();
            this.txt3_Div0 = new System.Windows.Forms.TextBox();
            this.txt3_Max0 = new System.Windows.Forms.TextBox();
            this.txt3_Min0 = new System.Windows.Forms.TextBox();
            this.txt3_Div3 = new System.Windows.Forms.TextBox();
            this.txt3_Max3 = new System.Windows.Forms.TextBox();
            this.txt3_Min3 = new System.Windows.Forms.TextBox();
            this.txt3_Div2 = new System.Windows.Forms.TextBox();
            this.txt3_Max2 = new System.Windows.Forms.TextBox();
            this.txt3_Min2 = new System.Windows.Forms.TextBox();
            this.txt3_Div1 = new System.Windows.Forms.TextBox();
            this.txt3_Max1 = new System.Windows.Forms.TextBox();
            this.txt3_Min1 = new System.Windows.Forms.TextBox();
            this.chk3_3 = new System.Windows.Forms.CheckBox();
            this.chk3_2 = new System.Windows.Forms.CheckBox();
            this.chk3_1 = new System.Windows.Forms.CheckBox();
            this.chk3_0 = new System.Windows.Forms.CheckBox();
            this.lbl3_3 = new System.Windows.Forms.Label();
            this.lbl3_2 = new System.Windows.Forms.Label();
            this.lbl3_1 = new System.Windows.Forms.Label();
            this.lbl3_0 = new System.Windows.Forms.Label();
            this.lbl3_Max = new System.Windows.Forms.Label();
            this.lbl3_Min = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.nud2_Div = new System.Windows.Forms.NumericUpDown();
            this.ch3_0 = new System.Windows.Forms.ColumnHeader();
            this.lbl2_Dummy = new System.Windows.Forms.Label();
            this.grp1.SuspendLayout();
            this.grp1_Coord.SuspendLayout();
            this.grp1_Freq.SuspendLayout();
            this.grp2.SuspendLayout();
            this.grp2_Unit.SuspendLayout();
            this.grp2_Comp.SuspendLayout();
            this.grp3.SuspendLayout();
            this.SuspendLayout();
            // 
            // grp1
            // 
            this.grp1.Controls.Add(this.grp1_Coord);
            this.grp1.Controls.Add(this.grp1_Freq);
            this.grp1.Controls.Add(this.lbl1_Note);
            this.grp1.Controls.Add(this.lbl1_Unit);
            this.grp1.Controls.Add(this.cbo1_Unit);
            this.grp1.Location = new System.Drawing.Point(24, 8);
            this.grp1.Name = "grp1";
            this.grp1.Size = new System.Drawing.Size(344, 152);
            this.grp1.TabIndex = 6;
            this.grp1.TabStop = false;
            this.grp1.Text = "単位";
            // 
            // grp1_Coord
            // 
            this.grp1_Coord.Controls.Add(this.rbn1_Coord1);
            this.grp1_Coord.Controls.Add(this.rbn1_Coord0);
            this.grp1_Coord.Location = new System.Drawing.Point(176, 24);
            this.grp1_Coord.Name = "grp1_Coord";
            this.grp1_Coord.Size = new System.Drawing.Size(152, 80);
            this.grp1_Coord.TabIndex = 4;
            this.grp1_Coord.TabStop = false;
            this.grp1_Coord.Text = "座標";
            // 
            // rbn1_Coord1
            // 
            this.rbn1_Coord1.Location = new System.Drawing.Point(16, 48);
            this.rbn1_Coord1.Name = "rbn1_Coord1";
            this.rbn1_Coord1.Size = new System.Drawing.Size(120, 24);
            this.rbn1_Coord1.TabIndex = 1;
            this.rbn1_Coord1.Text = "[m]";
            // 
            // rbn1_Coord0
            // 
            this.rbn1_Coord0.Location = new System.Drawing.Point(16, 24);
            this.rbn1_Coord0.Name = "rbn1_Coord0";
            this.rbn1_Coord0.Size = new System.Drawing.Size(120, 24);
            this.rbn1_Coord0.TabIndex = 0;
            this.rbn1_Coord0.Text = "[mm]";
            // 
            // grp1_Freq
            // 
            this.grp1_Freq.Controls.Add(this.rbn1_Freq1);
            this.grp1_Freq.Controls.Add(this.rbn1_Freq0);
            this.grp1_Freq.Location = new System.Drawing.Point(16, 24);
            this.grp1_Freq.Name = "grp1_Freq";
            this.grp1_Freq.Size = new System.Drawing.Size(152, 80);
            this.grp1_Freq.TabIndex = 3;
            this.grp1_Freq.TabStop = false;
            this.grp1_Freq.Text = "周波数";
            // 
            // rbn1_Freq1
            // 
            this.rbn1_Freq1.Location = new System.Drawing.Point(16, 56);
            this.rbn1_Freq1.Name = "rbn1_Freq1";
            this.rbn1_Freq1.Size = new System.Drawing.Size(120, 16);
            this.rbn1_Freq1.TabIndex = 1;
            this.rbn1_Freq1.Text = "[GHz]";
            // 
            // rbn1_Freq0
            // 
            this.rbn1_Freq0.Location = new System.Drawing.Point(16, 32);
            this.rbn1_Freq0.Name = "rbn1_Freq0";
            this.rbn1_Freq0.Size = new System.Drawing.Size(120, 16);
            this.rbn1_Freq0.TabIndex = 0;
            this.rbn1_Freq0.Text = "[MHz]";
            // 
            // lbl1_Note
            // 
            this.lbl1_Note.Location = new System.Drawing.Point(72, 112);
            this.lbl1_Note.Name = "lbl1_Note";
            this.lbl1_Note.Size = new System.Drawing.Size(264, 32);
            this.lbl1_Note.TabIndex = 0;
            this.lbl1_Note.Text = "※計算済みのデータは別の単位に変換しません。データを変更して再計算すると、新し" +
                "い単位でデータが書き込まれます。";
            this.lbl1_Note.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl1_Unit
            // 
            this.lbl1_Unit.Location = new System.Drawing.Point(48, 16);
            this.lbl1_Unit.Name = "lbl1_Unit";
            this.lbl1_Unit.Size = new System.Drawing.Size(128, 16);
            this.lbl1_Unit.TabIndex = 1;
            this.lbl1_Unit.Text = "パレットピッチ[mm]";
            this.lbl1_Unit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbo1_Unit
            // 
            this.cbo1_Unit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo1_Unit.Items.AddRange(new object[] {
                                                           "0.0001",
                                                           "0.0002",
                                                           "0.0005",
                                                           "0.001",
                                                           "0.002",
                                                           "0.005",
                                                           "0.01",
                                                           "0.02",
                                                           "0.05",
                                                           "0.1",
                                                           "0.2",
                                                           "0.5",
                                                           "1"});
            this.cbo1_Unit.Location = new System.Drawing.Point(168, 16);
            this.cbo1_Unit.MaxDropDownItems = 13;
            this.cbo1_Unit.Name = "cbo1_Unit";
            this.cbo1_Unit.Size = new System.Drawing.Size(112, 20);
            this.cbo1_Unit.TabIndex = 0;
            // 
            // grp2
            // 
            this.grp2.Controls.Add(this.lbl2_Dummy);
            this.grp2.Controls.Add(this.nud2_Div);
            this.grp2.Controls.Add(this.lbl2_Pat);
            this.grp2.Controls.Add(this.txt2_Pat);
            this.grp2.Controls.Add(this.grp2_Unit);
            this.grp2.Controls.Add(this.grp2_Comp);
            this.grp2.Controls.Add(this.chk2_Scale);
            this.grp2.Controls.Add(this.lbl2_Div);
            this.grp2.Controls.Add(this.txt2_Max);
            this.grp2.Controls.Add(this.txt2_Min);
            this.grp2.Controls.Add(this.lbl2_Rmax);
            this.grp2.Controls.Add(this.lbl2_Rmin);
            this.grp2.Controls.Add(this.txt2_Div);
            this.grp2.Location = new System.Drawing.Point(24, 176);
            this.grp2.Name = "grp2";
            this.grp2.Size = new System.Drawing.Size(344, 152);
            this.grp2.TabIndex = 7;
            this.grp2.TabStop = false;
            this.grp2.Text = "放射パターン";
            // 
            // lbl2_Pat
            // 
            this.lbl2_Pat.Location = new System.Drawing.Point(48, 128);
            this.lbl2_Pat.Name = "lbl2_Pat";
            this.lbl2_Pat.Size = new System.Drawing.Size(128, 16);
            this.lbl2_Pat.TabIndex = 1;
            this.lbl2_Pat.Text = "角度分割数";
            this.lbl2_Pat.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt2_Pat
            // 
            this.txt2_Pat.Location = new System.Drawing.Point(184, 128);
            this.txt2_Pat.Name = "txt2_Pat";
            this.txt2_Pat.Size = new System.Drawing.Size(128, 19);
            this.txt2_Pat.TabIndex = 0;
            this.txt2_Pat.Text = "36";
            this.txt2_Pat.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // grp2_Unit
            // 
            this.grp2_Unit.Controls.Add(this.rbn2_Unit1);
            this.grp2_Unit.Controls.Add(this.rbn2_Unit0);
            this.grp2_Unit.Location = new System.Drawing.Point(176, 48);
            this.grp2_Unit.Name = "grp2_Unit";
            this.grp2_Unit.Size = new System.Drawing.Size(152, 72);
            this.grp2_Unit.TabIndex = 5;
            this.grp2_Unit.TabStop = false;
            this.grp2_Unit.Text = "単位";
            // 
            // rbn2_Unit1
            // 
            this.rbn2_Unit1.Location = new System.Drawing.Point(16, 48);
            this.rbn2_Unit1.Name = "rbn2_Unit1";
            this.rbn2_Unit1.Size = new System.Drawing.Size(120, 16);
            this.rbn2_Unit1.TabIndex = 1;
            this.rbn2_Unit1.Text = "[dBd]";
            // 
            // rbn2_Unit0
            // 
            this.rbn2_Unit0.Location = new System.Drawing.Point(16, 24);
            this.rbn2_Unit0.Name = "rbn2_Unit0";
            this.rbn2_Unit0.Size = new System.Drawing.Size(120, 16);
            this.rbn2_Unit0.TabIndex = 0;
            this.rbn2_Unit0.Text = "[dBi]";
            // 
            // grp2_Comp
            // 
            this.grp2_Comp.Controls.Add(this.rbn2_Comp1);
            this.grp2_Comp.Controls.Add(this.rbn2_Comp0);
            this.grp2_Comp.Location = new System.Drawing.Point(16, 48);
            this.grp2_Comp.Name = "grp2_Comp";
            this.grp2_Comp.Size = new System.Drawing.Size(152, 72);
            this.grp2_Comp.TabIndex = 4;
            this.grp2_Comp.TabStop = false;
            this.grp2_Comp.Text = "成分";
            // 
            // rbn2_Comp1
            // 
            this.rbn2_Comp1.Location = new System.Drawing.Point(16, 40);
            this.rbn2_Comp1.Name = "rbn2_Comp1";
            this.rbn2_Comp1.Size = new System.Drawing.Size(120, 24);
            this.rbn2_Comp1.TabIndex = 1;
            this.rbn2_Comp1.Text = "主軸/副軸";
            // 
            // rbn2_Comp0
            // 
            this.rbn2_Comp0.Location = new System.Drawing.Point(16, 16);
            this.rbn2_Comp0.Name = "rbn2_Comp0";
            this.rbn2_Comp0.Size = new System.Drawing.Size(120, 24);
            this.rbn2_Comp0.TabIndex = 0;
            this.rbn2_Comp0.Text = "Eθ/Eφ";
            // 
            // chk2_Scale
            // 
            this.chk2_Scale.Checked = true;
            this.chk2_Scale.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk2_Scale.Location = new System.Drawing.Point(24, 24);
            this.chk2_Scale.Name = "chk2_Scale";
            this.chk2_Scale.Size = new System.Drawing.Size(176, 24);
            this.chk2_Scale.TabIndex = 3;
            this.chk2_Scale.Text = "自動設定";
            this.chk2_Scale.CheckedChanged += new System.EventHandler(this.chk2_Scale_CheckedChanged);
            // 
            // lbl2_Div
            // 
            this.lbl2_Div.Location = new System.Drawing.Point(336, 96);
            this.lbl2_Div.Name = "lbl2_Div";
            this.lbl2_Div.Size = new System.Drawing.Size(40, 16);
            this.lbl2_Div.TabIndex = 2;
            this.lbl2_Div.Text = "目盛";
            this.lbl2_Div.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txt2_Max
            // 
            this.txt2_Max.Location = new System.Drawing.Point(416, 96);
            this.txt2_Max.Name = "txt2_Max";
            this.txt2_Max.Size = new System.Drawing.Size(88, 19);
            this.txt2_Max.TabIndex = 0;
            this.txt2_Max.Text = "10";
            this.txt2_Max.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txt2_Min
            // 
            this.txt2_Min.Location = new System.Drawing.Point(504, 96);
            this.txt2_Min.Name = "txt2_Min";
            this.txt2_Min.Size = new System.Drawing.Size(88, 19);
            this.txt2_Min.TabIndex = 0;
            this.txt2_Min.Text = "-20";
            this.txt2_Min.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbl2_Rmax
            // 
            this.lbl2_Rmax.Location = new System.Drawing.Point(42, 96);
            this.lbl2_Rmax.Name = "lbl2_Rmax";
            this.lbl2_Rmax.Size = new System.Drawing.Size(134, 16);
            this.lbl2_Rmax.TabIndex = 1;
            this.lbl2_Rmax.Text = "R最大値/最大値[dB]";
            this.lbl2_Rmax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl2_Rmin
            // 
            this.lbl2_Rmin.Location = new System.Drawing.Point(333, 98);
            this.lbl2_Rmin.Name = "lbl2_Rmin";
            this.lbl2_Rmin.Size = new System.Drawing.Size(48, 16);
            this.lbl2_Rmin.TabIndex = 1;
            this.lbl2_Rmin.Text = "最小値";
            this.lbl2_Rmin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txt2_Div
            // 
            this.txt2_Div.Location = new System.Drawing.Point(184, 96);
            this.txt2_Div.Name = "txt2_Div";
            this.txt2_Div.Size = new System.Drawing.Size(128, 19);
            this.txt2_Div.TabIndex = 0;
            this.txt2_Div.Text = "6";
            this.txt2_Div.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // grp3
            // 
            this.grp3.Controls.Add(this.txt3_Z0);
            this.grp3.Controls.Add(this.lbl3_Z0Unit);
            this.grp3.Controls.Add(this.lbl3_Z0);
            this.grp3.Controls.Add(this.lbl0_Z0);
            this.grp3.Controls.Add(this.txt3_Div0);
            this.grp3.Controls.Add(this.txt3_Max0);
            this.grp3.Controls.Add(this.txt3_Min0);
            this.grp3.Controls.Add(this.txt3_Div3);
            this.grp3.Controls.Add(this.txt3_Max3);
            this.grp3.Controls.Add(this.txt3_Min3);
            this.grp3.Controls.Add(this.txt3_Div2);
            this.grp3.Controls.Add(this.txt3_Max2);
            this.grp3.Controls.Add(this.txt3_Min2);
            this.grp3.Controls.Add(this.txt3_Div1);
            this.grp3.Controls.Add(this.txt3_Max1);
            this.grp3.Controls.Add(this.txt3_Min1);
            this.grp3.Controls.Add(this.chk3_3);
            this.grp3.Controls.Add(this.chk3_2);
            this.grp3.Controls.Add(this.chk3_1);
            this.grp3.Controls.Add(this.chk3_0);
            this.grp3.Controls.Add(this.lbl3_3);
            this.grp3.Controls.Add(this.lbl3_2);
            this.grp3.Controls.Add(this.lbl3_1);
            this.grp3.Controls.Add(this.lbl3_0);
            this.grp3.Controls.Add(this.lbl3_Max);
            this.grp3.Controls.Add(this.lbl3_Min);
            this.grp3.Location = new System.Drawing.Point(24, 336);
            this.grp3.Name = "grp3";
            this.grp3.Size = new System.Drawing.Size(664, 160);
            this.grp3.TabIndex = 8;
            this.grp3.TabStop = false;
            this.grp3.Text = "周波数特性";
            // 
            // txt3_Z0
            // 
            this.txt3_Z0.Location = new System.Drawing.Point(200, 128);
            this.txt3_Z0.Name = "txt3_Z0";
            this.txt3_Z0.Size = new System.Drawing.Size(128, 19);
            this.txt3_Z0.TabIndex = 6;
            this.txt3_Z0.Text = "50";
            this.txt3_Z0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbl3_Z0Unit
            // 
            this.lbl3_Z0Unit.Location = new System.Drawing.Point(328, 128);
            this.lbl3_Z0Unit.Name = "lbl3_Z0Unit";
            this.lbl3_Z0Unit.Size = new System.Drawing.Size(24, 16);
            this.lbl3_Z0Unit.TabIndex = 3;
            this.lbl3_Z0Unit.Text = "Ω";
            this.lbl3_Z0Unit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl3_Z0
            // 
            this.lbl3_Z0.Location = new System.Drawing.Point(136, 128);
            this.lbl3_Z0.Name = "lbl3_Z0";
            this.lbl3_Z0.Size = new System.Drawing.Size(56, 16);
            this.lbl3_Z0.TabIndex = 1;
            this.lbl3_Z0.Text = "Z0";
            this.lbl3_Z0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl0_Z0
            // 
            this.lbl0_Z0.Location = new System.Drawing.Point(32, 128);
            this.lbl0_Z0.Name = "lbl0_Z0";
            this.lbl0_Z0.Size = new System.Drawing.Size(80, 16);
            this.lbl0_Z0.TabIndex = 5;
            this.lbl0_Z0.Text = "基準インピーダンス";
            this.lbl0_Z0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt3_Div0
            // 
            this.txt3_Div0.Location = new System.Drawing.Point(520, 40);
            this.txt3_Div0.Name = "txt3_Div0";
            this.txt3_Div0.Size = new System.Drawing.Size(128, 19);
            this.txt3_Div0.TabIndex = 0;
            this.txt3_Div0.Text = "6";
            this.txt3_Div0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txt3_Max0
            // 
            this.txt3_Max0.Location = new System.Drawing.Point(360, 40);
            this.txt3_Max0.Name = "txt3_Max0";
            this.txt3_Max0.Size = new System.Drawing.Size(128, 19);
            this.txt3_Max0.TabIndex = 0;
            this.txt3_Max0.Text = "300";
            this.txt3_Max0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txt3_Min0
            // 
            this.txt3_Min0.Location = new System.Drawing.Point(200, 40);
            this.txt3_Min0.Name = "txt3_Min0";
            this.txt3_Min0.Size = new System.Drawing.Size(128, 19);
            this.txt3_Min0.TabIndex = 0;
            this.txt3_Min0.Text = "-300";
            this.txt3_Min0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txt3_Div3
            // 
            this.txt3_Div3.Location = new System.Drawing.Point(520, 100);
            this.txt3_Div3.Name = "txt3_Div3";
            this.txt3_Div3.Size = new System.Drawing.Size(128, 19);
            this.txt3_Div3.TabIndex = 0;
            this.txt3_Div3.Text = "9";
            this.txt3_Div3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txt3_Max3
            // 
            this.txt3_Max3.Location = new System.Drawing.Point(360, 100);
            this.txt3_Max3.Name = "txt3_Max3";
            this.txt3_Max3.Size = new System.Drawing.Size(128, 19);
            this.txt3_Max3.TabIndex = 0;
            this.txt3_Max3.Text = "10";
            this.txt3_Max3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txt3_Min3
            // 
            this.txt3_Min3.Location = new System.Drawing.Point(200, 100);
            this.txt3_Min3.Name = "txt3_Min3";
            this.txt3_Min3.Size = new System.Drawing.Size(128, 19);
            this.txt3_Min3.TabIndex = 0;
            this.txt3_Min3.Text = "1";
            this.txt3_Min3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txt3_Div2
            // 
            this.txt3_Div2.Location = new System.Drawing.Point(520, 80);
            this.txt3_Div2.Name = "txt3_Div2";
            this.txt3_Div2.Size = new System.Drawing.Size(128, 19);
            this.txt3_Div2.TabIndex = 0;
            this.txt3_Div2.Text = "4";
            this.txt3_Div2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txt3_Max2
            // 
            this.txt3_Max2.Location = new System.Drawing.Point(360, 80);
            this.txt3_Max2.Name = "txt3_Max2";
            this.txt3_Max2.Size = new System.Drawing.Size(128, 19);
            this.txt3_Max2.TabIndex = 0;
            this.txt3_Max2.Text = "0";
            this.txt3_Max2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txt3_Min2
            // 
            this.txt3_Min2.Location = new System.Drawing.Point(200, 80);
            this.txt3_Min2.Name = "txt3_Min2";
            this.txt3_Min2.Size = new System.Drawing.Size(128, 19);
            this.txt3_Min2.TabIndex = 0;
            this.txt3_Min2.Text = "-20";
            this.txt3_Min2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txt3_Div1
            // 
            this.txt3_Div1.Location = new System.Drawing.Point(520, 60);
            this.txt3_Div1.Name = "txt3_Div1";
            this.txt3_Div1.Size = new System.Drawing.Size(128, 19);
            this.txt3_Div1.TabIndex = 0;
            this.txt3_Div1.Text = "6";
            this.txt3_Div1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txt3_Max1
            // 
            this.txt3_Max1.Location = new System.Drawing.Point(360, 60);
            this.txt3_Max1.Name = "txt3_Max1";
            this.txt3_Max1.Size = new System.Drawing.Size(128, 19);
            this.txt3_Max1.TabIndex = 0;
            this.txt3_Max1.Text = "30";
            this.txt3_Max1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txt3_Min1
            // 
            this.txt3_Min1.Location = new System.Drawing.Point(200, 60);
            this.txt3_Min1.Name = "txt3_Min1";
            this.txt3_Min1.Size = new System.Drawing.Size(128, 19);
            this.txt3_Min1.TabIndex = 0;
            this.txt3_Min1.Text = "-30";
            this.txt3_Min1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // chk3_3
            // 
            this.chk3_3.Checked = true;
            this.chk3_3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk3_3.Location = new System.Drawing.Point(8, 100);
            this.chk3_3.Name = "chk3_3";
            this.chk3_3.Size = new System.Drawing.Size(184, 16);
            this.chk3_3.TabIndex = 4;
            this.chk3_3.Text = "自動設定";
            this.chk3_3.CheckedChanged += new System.EventHandler(this.chk3_3_CheckedChanged);
            // 
            // chk3_2
            // 
            this.chk3_2.Checked = true;
            this.chk3_2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk3_2.Location = new System.Drawing.Point(8, 80);
            this.chk3_2.Name = "chk3_2";
            this.chk3_2.Size = new System.Drawing.Size(184, 16);
            this.chk3_2.TabIndex = 4;
            this.chk3_2.Text = "自動設定";
            this.chk3_2.CheckedChanged += new System.EventHandler(this.chk3_2_CheckedChanged);
            // 
            // chk3_1
            // 
            this.chk3_1.Checked = true;
            this.chk3_1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk3_1.Location = new System.Drawing.Point(8, 60);
            this.chk3_1.Name = "chk3_1";
            this.chk3_1.Size = new System.Drawing.Size(184, 16);
            this.chk3_1.TabIndex = 4;
            this.chk3_1.Text = "自動設定";
            this.chk3_1.CheckedChanged += new System.EventHandler(this.chk3_1_CheckedChanged);
            // 
            // chk3_0
            // 
            this.chk3_0.Checked = true;
            this.chk3_0.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk3_0.Location = new System.Drawing.Point(8, 40);
            this.chk3_0.Name = "chk3_0";
            this.chk3_0.Size = new System.Drawing.Size(184, 16);
            this.chk3_0.TabIndex = 4;
            this.chk3_0.Text = "自動設定";
            this.chk3_0.CheckedChanged += new System.EventHandler(this.chk3_0_CheckedChanged);
            // 
            // lbl3_3
            // 
            this.lbl3_3.Location = new System.Drawing.Point(8, 100);
            this.lbl3_3.Name = "lbl3_3";
            this.lbl3_3.Size = new System.Drawing.Size(184, 16);
            this.lbl3_3.TabIndex = 5;
            this.lbl3_3.Text = "直線の最大値[m]および最大/最小値[度]成分のCO確認点数注";
            this.lbl3_3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl3_2
            // 
            this.lbl3_2.Location = new System.Drawing.Point(8, 80);
            this.lbl3_2.Name = "lbl3_2";
            this.lbl3_2.Size = new System.Drawing.Size(192, 16);
            this.lbl3_2.TabIndex = 5;
            this.lbl3_2.Text = "X軸比∞/0[dB]のCO確認点数注";
            this.lbl3_2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl3_1
            // 
            this.lbl3_1.Location = new System.Drawing.Point(8, 60);
            this.lbl3_1.Name = "lbl3_1";
            this.lbl3_1.Size = new System.Drawing.Size(192, 16);
            this.lbl3_1.TabIndex = 5;
            this.lbl3_1.Text = "反射損[dB]のCO確認点数注";
            this.lbl3_1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl3_0
            // 
            this.lbl3_0.Location = new System.Drawing.Point(8, 40);
            this.lbl3_0.Name = "lbl3_0";
            this.lbl3_0.Size = new System.Drawing.Size(192, 16);
            this.lbl3_0.TabIndex = 5;
            this.lbl3_0.Text = "入力アドミッタンス->入力インピーダンス[Ω]のCO確認点数注";
            this.lbl3_0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl3_Max
            // 
            this.lbl3_Max.Location = new System.Drawing.Point(360, 16);
            this.lbl3_Max.Name = "lbl3_Max";
            this.lbl3_Max.Size = new System.Drawing.Size(128, 16);
            this.lbl3_Max.TabIndex = 3;
            this.lbl3_Max.Text = "最大値";
            this.lbl3_Max.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl3_Min
            // 
            this.lbl3_Min.Location = new System.Drawing.Point(200, 16);
            this.lbl3_Min.Name = "lbl3_Min";
            this.lbl3_Min.Size = new System.Drawing.Size(128, 16);
            this.lbl3_Min.TabIndex = 3;
            this.lbl3_Min.Text = "最小値";
            this.lbl3_Min.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(504, 512);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(88, 32);
            this.btnOK.TabIndex = 9;
            this.btnOK.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(600, 512);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(88, 32);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "キャンセル";
            // 
            // nud2_Div
            // 
            this.nud2_Div.Location = new System.Drawing.Point(336, 128);
            this.nud2_Div.Maximum = new System.Decimal(new int[] {
                                                                     4,
                                                                     0,
                                                                     0,
                                                                     0});
            this.nud2_Div.Name = "nud2_Div";
            this.nud2_Div.Size = new System.Drawing.Size(56, 19);
            this.nud2_Div.TabIndex = 4;
            this.nud2_Div.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nud2_Div.Value = new System.Decimal(new int[] {
                                                                   1,
                                                                   0,
                                                                   0,
                                                                   0});
            this.nud2_Div.Visible = false;
            // 
            // ch3_0
            // 
            this.ch3_0.Text = "";
            this.ch3_0.Width = 8;
            // 
            // lbl2_Dummy
            // 
            this.lbl2_Dummy.Location = new System.Drawing.Point(384, 120);
            this.lbl2_Dummy.Name = "lbl2_Dummy";
            this.lbl2_Dummy.Size = new System.Drawing.Size(88, 16);
            this.lbl2_Dummy.TabIndex = 2;
            this.lbl2_Dummy.Text = "CO指示点数";
            this.lbl2_Dummy.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl2_Dummy.Visible = false;
            // 
            // frmSetting
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
            this.ClientSize = new System.Drawing.Size(712, 557);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grp3);
            this.Controls.Add(this.grp2);
            this.Controls.Add(this.grp1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Location = new System.Drawing.Point(8, 8);
            this.Name = "frmSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "設定";
            this.grp1.ResumeLayout(false);
            this.grp1_Coord.ResumeLayout(false);
            this.grp1_Freq.ResumeLayout(false);
            this.grp2.ResumeLayout(false);
            this.grp2_Unit.ResumeLayout(false);
            this.grp2_Comp.ResumeLayout(false);
            this.grp3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

        /// <summary>
        /// When automatic scaling is checked, the min and max boxes and their labels are disabled
        /// and the divisions box is enabled; unchecking reverses all of these. Every run, including
        /// the constructor's, rewrites min to -20 and max to 10. A caller's preset values therefore
        /// last only until the box is toggled.
        /// </summary>
        private void chk2_Scale_CheckedChanged(object sender, System.EventArgs e)
        {
            bool iflg;


            iflg = chk2_Scale.Checked;

            txt2_Min.Text = "-20";
            txt2_Min.Enabled = !iflg;
            lbl2_Rmin.Enabled = !iflg;
            txt2_Max.Text = "10";
            txt2_Max.Enabled = !iflg;
            lbl2_Rmax.Enabled = !iflg;
            txt2_Div.Enabled = iflg;

        }

        /// <summary>
        /// A check means an automatic range, so this row's minimum, maximum and divisions boxes are
        /// disabled; unchecking enables them. Their text is left untouched.
        /// </summary>
        private void chk3_0_CheckedChanged(object sender, System.EventArgs e)
        {
            bool iflg;


            iflg = chk3_0.Checked;

            txt3_Min0.Enabled = !iflg;
            txt3_Max0.Enabled = !iflg;
            txt3_Div0.Enabled = !iflg;

        }

        /// <summary>
        /// The second row follows the same rule; each check box affects only its own three boxes.
        /// </summary>
        private void chk3_1_CheckedChanged(object sender, System.EventArgs e)
        {
            bool iflg;


            iflg = chk3_1.Checked;

            txt3_Min1.Enabled = !iflg;
            txt3_Max1.Enabled = !iflg;
            txt3_Div1.Enabled = !iflg;

        }

        private void chk3_2_CheckedChanged(object sender, System.EventArgs e)
        {
            bool iflg;


            iflg = chk3_2.Checked;

            txt3_Min2.Enabled = !iflg;
            txt3_Max2.Enabled = !iflg;
            txt3_Div2.Enabled = !iflg;

        }

        /// <summary>
        /// The fourth and last row follows the same rule as the rows above.
        /// </summary>
        private void chk3_3_CheckedChanged(object sender, System.EventArgs e)
        {
            bool iflg;


            iflg = chk3_3.Checked;

            txt3_Min3.Enabled = !iflg;
            txt3_Max3.Enabled = !iflg;
            txt3_Div3.Enabled = !iflg;

        }
	}
}
