/*
 * Tabbed settings dialog with three pages: units and grid spacing; radiation pattern scale,
 * components, dB reference and angle divisions; and a scale row for each of four frequency plots
 * plus Z0. The caller fills and reads the public controls itself; OK and Cancel only close with a
 * DialogResult, also bound to Enter and Escape. Each automatic-scale box disables its minimum,
 * maximum and division boxes while checked. The last selected tab is kept in a static field, so
 * the next dialog opened in the same process starts on it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace RealSamm
{
	public class frmSetting : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.GroupBox grp1_Freq;
		private System.Windows.Forms.GroupBox grp1_Coord;
		private System.Windows.Forms.Label lbl1_Unit;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.GroupBox grp2_Scale;
		private System.Windows.Forms.Label lbl2_Min;
		private System.Windows.Forms.Label lbl2_Max;
		private System.Windows.Forms.Label lbl2_Div;
		private System.Windows.Forms.GroupBox grp2_Comp;
		private System.Windows.Forms.GroupBox grp2_Unit;
		private System.Windows.Forms.Button btn2_Note0;
		private System.Windows.Forms.Button btn2_Note1;
		private System.Windows.Forms.Label lbl2_Pat;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.GroupBox grp3_Scale;
		private System.Windows.Forms.Label lbl3_0;
		private System.Windows.Forms.Label lbl3_1;
		private System.Windows.Forms.Label lbl3_2;
		private System.Windows.Forms.Label lbl3_3;
		private System.Windows.Forms.Label lbl3_Div;
		private System.Windows.Forms.Label lbl3_Max;
		private System.Windows.Forms.Label lbl3_Min;
		private System.Windows.Forms.GroupBox grp3_Z0;
		private System.Windows.Forms.Button btn3_Note0;
		/// <summary>
		/// Pairs of radio buttons, the first of each standing for 0: MHz or GHz, mm or m.
		/// </summary>
		public System.Windows.Forms.RadioButton rbn1_Freq0;
		public System.Windows.Forms.RadioButton rbn1_Freq1;
		public System.Windows.Forms.RadioButton rbn1_Coord0;
		public System.Windows.Forms.RadioButton rbn1_Coord1;
		/// <summary>
		/// Thirteen spacings from 0.1 mm to 1 m; SelectedIndex is used directly as the grid index,
		/// so the list must keep this order.
		/// </summary>
		public System.Windows.Forms.ComboBox cbo1_Unit;
		/// <summary>
		/// Radiation pattern scale in dB; its boxes start disabled because this box starts checked.
		/// </summary>
		public System.Windows.Forms.CheckBox chk2_Scale;
		public System.Windows.Forms.TextBox txt2_Min;
		public System.Windows.Forms.TextBox txt2_Max;
		public System.Windows.Forms.TextBox txt2_Div;
		public System.Windows.Forms.RadioButton rbn2_Comp0;
		public System.Windows.Forms.RadioButton rbn2_Comp1;
		public System.Windows.Forms.RadioButton rbn2_Unit1;
		public System.Windows.Forms.TextBox txt2_Pat;
		/// <summary>
		/// Rows 0 to 3 are input impedance, input admittance, return loss and VSWR, the same index
		/// used for Fauto, Ymin, Ymax and NYdiv.
		/// </summary>
		public System.Windows.Forms.CheckBox chk3_0;
		public System.Windows.Forms.CheckBox chk3_1;
		public System.Windows.Forms.CheckBox chk3_2;
		public System.Windows.Forms.CheckBox chk3_3;
		public System.Windows.Forms.TextBox txt3_Div0;
		public System.Windows.Forms.TextBox txt3_Max0;
		public System.Windows.Forms.TextBox txt3_Min0;
		public System.Windows.Forms.TextBox txt3_Div1;
		public System.Windows.Forms.TextBox txt3_Max1;
		public System.Windows.Forms.TextBox txt3_Min1;
		public System.Windows.Forms.TextBox txt3_Div2;
		public System.Windows.Forms.TextBox txt3_Max2;
		public System.Windows.Forms.TextBox txt3_Min2;
		public System.Windows.Forms.TextBox txt3_Div3;
		public System.Windows.Forms.TextBox txt3_Max3;
		public System.Windows.Forms.TextBox txt3_Min3;
		public System.Windows.Forms.TextBox txt3_Z0;
		public System.Windows.Forms.RadioButton rbn2_Unit0;
		private System.Windows.Forms.Button btn2_Note2;

		//前回のタブ番号
		private static int TabNum=0;

		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The tab is restored only after InitializeComponent has created the tab control; TabNum
		/// starts at 0.
		/// </summary>
		public frmSetting()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			//前回のタブを選択
			tabControl.SelectedIndex=TabNum;
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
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
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.cbo1_Unit = new System.Windows.Forms.ComboBox();
			this.grp1_Coord = new System.Windows.Forms.GroupBox();
			this.rbn1_Coord1 = new System.Windows.Forms.RadioButton();
			this.rbn1_Coord0 = new System.Windows.Forms.RadioButton();
			this.grp1_Freq = new System.Windows.Forms.GroupBox();
			this.rbn1_Freq1 = new System.Windows.Forms.RadioButton();
			this.rbn1_Freq0 = new System.Windows.Forms.RadioButton();
			this.lbl1_Unit = new System.Windows.Forms.Label();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.btn2_Note2 = new System.Windows.Forms.Button();
			this.txt2_Pat = new System.Windows.Forms.TextBox();
			this.lbl2_Pat = new System.Windows.Forms.Label();
			this.grp2_Unit = new System.Windows.Forms.GroupBox();
			this.btn2_Note1 = new System.Windows.Forms.Button();
			this.rbn2_Unit1 = new System.Windows.Forms.RadioButton();
			this.rbn2_Unit0 = new System.Windows.Forms.RadioButton();
			this.grp2_Comp = new System.Windows.Forms.GroupBox();
			this.btn2_Note0 = new System.Windows.Forms.Button();
			this.rbn2_Comp1 = new System.Windows.Forms.RadioButton();
			this.rbn2_Comp0 = new System.Windows.Forms.RadioButton();
			this.grp2_Scale = new System.Windows.Forms.GroupBox();
			this.txt2_Div = new System.Windows.Forms.TextBox();
			this.txt2_Max = new System.Windows.Forms.TextBox();
			this.txt2_Min = new System.Windows.Forms.TextBox();
			this.lbl2_Div = new System.Windows.Forms.Label();
			this.lbl2_Max = new System.Windows.Forms.Label();
			this.lbl2_Min = new System.Windows.Forms.Label();
			this.chk2_Scale = new System.Windows.Forms.CheckBox();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.btn3_Note0 = new System.Windows.Forms.Button();
			this.grp3_Z0 = new System.Windows.Forms.GroupBox();
			this.txt3_Z0 = new System.Windows.Forms.TextBox();
			this.grp3_Scale = new System.Windows.Forms.GroupBox();
			this.lbl3_3 = new System.Windows.Forms.Label();
			this.txt3_Div3 = new System.Windows.Forms.TextBox();
			this.txt3_Max3 = new System.Windows.Forms.TextBox();
			this.txt3_Min3 = new System.Windows.Forms.TextBox();
			this.chk3_3 = new System.Windows.Forms.CheckBox();
			this.lbl3_2 = new System.Windows.Forms.Label();
			this.txt3_Div2 = new System.Windows.Forms.TextBox();
			this.txt3_Max2 = new System.Windows.Forms.TextBox();
			this.txt3_Min2 = new System.Windows.Forms.TextBox();
			this.chk3_2 = new System.Windows.Forms.CheckBox();
			this.lbl3_1 = new System.Windows.Forms.Label();
			this.txt3_Div1 = new System.Windows.Forms.TextBox();
			this.txt3_Max1 = new System.Windows.Forms.TextBox();
			this.txt3_Min1 = new System.Windows.Forms.TextBox();
			this.chk3_1 = new System.Windows.Forms.CheckBox();
			this.lbl3_0 = new System.Windows.Forms.Label();
			this.txt3_Div0 = new System.Windows.Forms.TextBox();
			this.txt3_Max0 = new System.Windows.Forms.TextBox();
			this.txt3_Min0 = new System.Windows.Forms.TextBox();
			this.lbl3_Div = new System.Windows.Forms.Label();
			this.lbl3_Max = new System.Windows.Forms.Label();
			this.lbl3_Min = new System.Windows.Forms.Label();
			this.chk3_0 = new System.Windows.Forms.CheckBox();
			this.tabControl.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.grp1_Coord.SuspendLayout();
			this.grp1_Freq.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.grp2_Unit.SuspendLayout();
			this.grp2_Comp.SuspendLayout();
			this.grp2_Scale.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.grp3_Z0.SuspendLayout();
			this.grp3_Scale.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(136, 224);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(88, 32);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "OK";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(264, 224);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(88, 32);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "キャンセル";
			// 
			// tabControl
			// 
			this.tabControl.Controls.Add(this.tabPage1);
			this.tabControl.Controls.Add(this.tabPage2);
			this.tabControl.Controls.Add(this.tabPage3);
			this.tabControl.Location = new System.Drawing.Point(16, 16);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(504, 192);
			this.tabControl.TabIndex = 2;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.cbo1_Unit);
			this.tabPage1.Controls.Add(this.grp1_Coord);
			this.tabPage1.Controls.Add(this.grp1_Freq);
			this.tabPage1.Controls.Add(this.lbl1_Unit);
			this.tabPage1.Location = new System.Drawing.Point(4, 21);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Size = new System.Drawing.Size(496, 167);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "環境";
			// 
			// cbo1_Unit
			// 
			this.cbo1_Unit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbo1_Unit.Items.AddRange(new object[] {
														   "0.1mm",
														   "0.2mm",
														   "0.5mm",
														   "1mm",
														   "2mm",
														   "5mm",
														   "10mm",
														   "20mm",
														   "50mm",
														   "100mm",
														   "200mm",
														   "500mm",
														   "1m"});
			this.cbo1_Unit.Location = new System.Drawing.Point(232, 40);
			this.cbo1_Unit.MaxDropDownItems = 13;
			this.cbo1_Unit.Name = "cbo1_Unit";
			this.cbo1_Unit.Size = new System.Drawing.Size(80, 20);
			this.cbo1_Unit.TabIndex = 3;
			// 
			// grp1_Coord
			// 
			this.grp1_Coord.Controls.Add(this.rbn1_Coord1);
			this.grp1_Coord.Controls.Add(this.rbn1_Coord0);
			this.grp1_Coord.Location = new System.Drawing.Point(128, 16);
			this.grp1_Coord.Name = "grp1_Coord";
			this.grp1_Coord.Size = new System.Drawing.Size(88, 80);
			this.grp1_Coord.TabIndex = 1;
			this.grp1_Coord.TabStop = false;
			this.grp1_Coord.Text = "座標単位";
			// 
			// rbn1_Coord1
			// 
			this.rbn1_Coord1.Checked = true;
			this.rbn1_Coord1.Location = new System.Drawing.Point(16, 48);
			this.rbn1_Coord1.Name = "rbn1_Coord1";
			this.rbn1_Coord1.Size = new System.Drawing.Size(40, 16);
			this.rbn1_Coord1.TabIndex = 1;
			this.rbn1_Coord1.TabStop = true;
			this.rbn1_Coord1.Text = "m";
			// 
			// rbn1_Coord0
			// 
			this.rbn1_Coord0.Location = new System.Drawing.Point(16, 24);
			this.rbn1_Coord0.Name = "rbn1_Coord0";
			this.rbn1_Coord0.Size = new System.Drawing.Size(48, 16);
			this.rbn1_Coord0.TabIndex = 0;
			this.rbn1_Coord0.Text = "mm";
			// 
			// grp1_Freq
			// 
			this.grp1_Freq.Controls.Add(this.rbn1_Freq1);
			this.grp1_Freq.Controls.Add(this.rbn1_Freq0);
			this.grp1_Freq.Location = new System.Drawing.Point(24, 16);
			this.grp1_Freq.Name = "grp1_Freq";
			this.grp1_Freq.Size = new System.Drawing.Size(88, 80);
			this.grp1_Freq.TabIndex = 0;
			this.grp1_Freq.TabStop = false;
			this.grp1_Freq.Text = "周波数単位";
			// 
			// rbn1_Freq1
			// 
			this.rbn1_Freq1.Location = new System.Drawing.Point(16, 48);
			this.rbn1_Freq1.Name = "rbn1_Freq1";
			this.rbn1_Freq1.Size = new System.Drawing.Size(56, 16);
			this.rbn1_Freq1.TabIndex = 1;
			this.rbn1_Freq1.Text = "GHz";
			// 
			// rbn1_Freq0
			// 
			this.rbn1_Freq0.Checked = true;
			this.rbn1_Freq0.Location = new System.Drawing.Point(16, 24);
			this.rbn1_Freq0.Name = "rbn1_Freq0";
			this.rbn1_Freq0.Size = new System.Drawing.Size(56, 16);
			this.rbn1_Freq0.TabIndex = 0;
			this.rbn1_Freq0.TabStop = true;
			this.rbn1_Freq0.Text = "MHz";
			// 
			// lbl1_Unit
			// 
			this.lbl1_Unit.AutoSize = true;
			this.lbl1_Unit.Location = new System.Drawing.Point(232, 24);
			this.lbl1_Unit.Name = "lbl1_Unit";
			this.lbl1_Unit.Size = new System.Drawing.Size(63, 15);
			this.lbl1_Unit.TabIndex = 2;
			this.lbl1_Unit.Text = "メッシュ間隔";
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.btn2_Note2);
			this.tabPage2.Controls.Add(this.txt2_Pat);
			this.tabPage2.Controls.Add(this.lbl2_Pat);
			this.tabPage2.Controls.Add(this.grp2_Unit);
			this.tabPage2.Controls.Add(this.grp2_Comp);
			this.tabPage2.Controls.Add(this.grp2_Scale);
			this.tabPage2.Location = new System.Drawing.Point(4, 21);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Size = new System.Drawing.Size(496, 167);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "放射パターン";
			// 
			// btn2_Note2
			// 
			this.btn2_Note2.Location = new System.Drawing.Point(424, 16);
			this.btn2_Note2.Name = "btn2_Note2";
			this.btn2_Note2.Size = new System.Drawing.Size(24, 24);
			this.btn2_Note2.TabIndex = 5;
			this.btn2_Note2.Text = "注";
			this.btn2_Note2.Click += new System.EventHandler(this.Note_Click);
			// 
			// txt2_Pat
			// 
			this.txt2_Pat.Location = new System.Drawing.Point(96, 128);
			this.txt2_Pat.Name = "txt2_Pat";
			this.txt2_Pat.Size = new System.Drawing.Size(40, 19);
			this.txt2_Pat.TabIndex = 4;
			this.txt2_Pat.Text = "36";
			this.txt2_Pat.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lbl2_Pat
			// 
			this.lbl2_Pat.AutoSize = true;
			this.lbl2_Pat.Location = new System.Drawing.Point(24, 132);
			this.lbl2_Pat.Name = "lbl2_Pat";
			this.lbl2_Pat.Size = new System.Drawing.Size(66, 15);
			this.lbl2_Pat.TabIndex = 3;
			this.lbl2_Pat.Text = "角度分割数";
			// 
			// grp2_Unit
			// 
			this.grp2_Unit.Controls.Add(this.btn2_Note1);
			this.grp2_Unit.Controls.Add(this.rbn2_Unit1);
			this.grp2_Unit.Controls.Add(this.rbn2_Unit0);
			this.grp2_Unit.Location = new System.Drawing.Point(320, 8);
			this.grp2_Unit.Name = "grp2_Unit";
			this.grp2_Unit.Size = new System.Drawing.Size(80, 104);
			this.grp2_Unit.TabIndex = 2;
			this.grp2_Unit.TabStop = false;
			this.grp2_Unit.Text = "単位";
			// 
			// btn2_Note1
			// 
			this.btn2_Note1.Location = new System.Drawing.Point(24, 72);
			this.btn2_Note1.Name = "btn2_Note1";
			this.btn2_Note1.Size = new System.Drawing.Size(24, 24);
			this.btn2_Note1.TabIndex = 2;
			this.btn2_Note1.Text = "注";
			this.btn2_Note1.Click += new System.EventHandler(this.Note_Click);
			// 
			// rbn2_Unit1
			// 
			this.rbn2_Unit1.Location = new System.Drawing.Point(16, 48);
			this.rbn2_Unit1.Name = "rbn2_Unit1";
			this.rbn2_Unit1.Size = new System.Drawing.Size(48, 16);
			this.rbn2_Unit1.TabIndex = 1;
			this.rbn2_Unit1.Text = "dBd";
			// 
			// rbn2_Unit0
			// 
			this.rbn2_Unit0.Checked = true;
			this.rbn2_Unit0.Location = new System.Drawing.Point(16, 24);
			this.rbn2_Unit0.Name = "rbn2_Unit0";
			this.rbn2_Unit0.Size = new System.Drawing.Size(48, 16);
			this.rbn2_Unit0.TabIndex = 0;
			this.rbn2_Unit0.TabStop = true;
			this.rbn2_Unit0.Text = "dBi";
			// 
			// grp2_Comp
			// 
			this.grp2_Comp.Controls.Add(this.btn2_Note0);
			this.grp2_Comp.Controls.Add(this.rbn2_Comp1);
			this.grp2_Comp.Controls.Add(this.rbn2_Comp0);
			this.grp2_Comp.Location = new System.Drawing.Point(200, 8);
			this.grp2_Comp.Name = "grp2_Comp";
			this.grp2_Comp.Size = new System.Drawing.Size(104, 104);
			this.grp2_Comp.TabIndex = 1;
			this.grp2_Comp.TabStop = false;
			this.grp2_Comp.Text = "成分";
			// 
			// btn2_Note0
			// 
			this.btn2_Note0.Location = new System.Drawing.Point(40, 72);
			this.btn2_Note0.Name = "btn2_Note0";
			this.btn2_Note0.Size = new System.Drawing.Size(24, 24);
			this.btn2_Note0.TabIndex = 2;
			this.btn2_Note0.Text = "注";
			this.btn2_Note0.Click += new System.EventHandler(this.Note_Click);
			// 
			// rbn2_Comp1
			// 
			this.rbn2_Comp1.Location = new System.Drawing.Point(16, 48);
			this.rbn2_Comp1.Name = "rbn2_Comp1";
			this.rbn2_Comp1.Size = new System.Drawing.Size(80, 16);
			this.rbn2_Comp1.TabIndex = 1;
			this.rbn2_Comp1.Text = "主軸・副軸";
			// 
			// rbn2_Comp0
			// 
			this.rbn2_Comp0.Checked = true;
			this.rbn2_Comp0.Location = new System.Drawing.Point(16, 24);
			this.rbn2_Comp0.Name = "rbn2_Comp0";
			this.rbn2_Comp0.Size = new System.Drawing.Size(80, 16);
			this.rbn2_Comp0.TabIndex = 0;
			this.rbn2_Comp0.TabStop = true;
			this.rbn2_Comp0.Text = "θ・φ成分";
			// 
			// grp2_Scale
			// 
			this.grp2_Scale.Controls.Add(this.txt2_Div);
			this.grp2_Scale.Controls.Add(this.txt2_Max);
			this.grp2_Scale.Controls.Add(this.txt2_Min);
			this.grp2_Scale.Controls.Add(this.lbl2_Div);
			this.grp2_Scale.Controls.Add(this.lbl2_Max);
			this.grp2_Scale.Controls.Add(this.lbl2_Min);
			this.grp2_Scale.Controls.Add(this.chk2_Scale);
			this.grp2_Scale.Location = new System.Drawing.Point(16, 8);
			this.grp2_Scale.Name = "grp2_Scale";
			this.grp2_Scale.Size = new System.Drawing.Size(168, 104);
			this.grp2_Scale.TabIndex = 0;
			this.grp2_Scale.TabStop = false;
			this.grp2_Scale.Text = "スケール[dB]";
			// 
			// txt2_Div
			// 
			this.txt2_Div.Enabled = false;
			this.txt2_Div.Location = new System.Drawing.Point(112, 64);
			this.txt2_Div.Name = "txt2_Div";
			this.txt2_Div.Size = new System.Drawing.Size(40, 19);
			this.txt2_Div.TabIndex = 6;
			this.txt2_Div.Text = "6";
			this.txt2_Div.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txt2_Max
			// 
			this.txt2_Max.Enabled = false;
			this.txt2_Max.Location = new System.Drawing.Point(64, 64);
			this.txt2_Max.Name = "txt2_Max";
			this.txt2_Max.Size = new System.Drawing.Size(40, 19);
			this.txt2_Max.TabIndex = 5;
			this.txt2_Max.Text = "10";
			this.txt2_Max.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txt2_Min
			// 
			this.txt2_Min.Enabled = false;
			this.txt2_Min.Location = new System.Drawing.Point(16, 64);
			this.txt2_Min.Name = "txt2_Min";
			this.txt2_Min.Size = new System.Drawing.Size(40, 19);
			this.txt2_Min.TabIndex = 4;
			this.txt2_Min.Text = "-20";
			this.txt2_Min.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lbl2_Div
			// 
			this.lbl2_Div.AutoSize = true;
			this.lbl2_Div.Location = new System.Drawing.Point(112, 48);
			this.lbl2_Div.Name = "lbl2_Div";
			this.lbl2_Div.Size = new System.Drawing.Size(42, 15);
			this.lbl2_Div.TabIndex = 3;
			this.lbl2_Div.Text = "分割数";
			// 
			// lbl2_Max
			// 
			this.lbl2_Max.AutoSize = true;
			this.lbl2_Max.Location = new System.Drawing.Point(72, 48);
			this.lbl2_Max.Name = "lbl2_Max";
			this.lbl2_Max.Size = new System.Drawing.Size(29, 15);
			this.lbl2_Max.TabIndex = 2;
			this.lbl2_Max.Text = "最大";
			// 
			// lbl2_Min
			// 
			this.lbl2_Min.AutoSize = true;
			this.lbl2_Min.Location = new System.Drawing.Point(24, 48);
			this.lbl2_Min.Name = "lbl2_Min";
			this.lbl2_Min.Size = new System.Drawing.Size(29, 15);
			this.lbl2_Min.TabIndex = 1;
			this.lbl2_Min.Text = "最小";
			// 
			// chk2_Scale
			// 
			this.chk2_Scale.Checked = true;
			this.chk2_Scale.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chk2_Scale.Location = new System.Drawing.Point(16, 24);
			this.chk2_Scale.Name = "chk2_Scale";
			this.chk2_Scale.Size = new System.Drawing.Size(88, 16);
			this.chk2_Scale.TabIndex = 0;
			this.chk2_Scale.Text = "自動スケール";
			this.chk2_Scale.CheckedChanged += new System.EventHandler(this.chk2_Scale_CheckedChanged);
			// 
			// tabPage3
			// 
			this.tabPage3.Controls.Add(this.btn3_Note0);
			this.tabPage3.Controls.Add(this.grp3_Z0);
			this.tabPage3.Controls.Add(this.grp3_Scale);
			this.tabPage3.Location = new System.Drawing.Point(4, 21);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Size = new System.Drawing.Size(496, 167);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "周波数特性";
			// 
			// btn3_Note0
			// 
			this.btn3_Note0.Location = new System.Drawing.Point(440, 24);
			this.btn3_Note0.Name = "btn3_Note0";
			this.btn3_Note0.Size = new System.Drawing.Size(24, 24);
			this.btn3_Note0.TabIndex = 1;
			this.btn3_Note0.Text = "注";
			this.btn3_Note0.Click += new System.EventHandler(this.Note_Click);
			// 
			// grp3_Z0
			// 
			this.grp3_Z0.Controls.Add(this.txt3_Z0);
			this.grp3_Z0.Location = new System.Drawing.Point(400, 88);
			this.grp3_Z0.Name = "grp3_Z0";
			this.grp3_Z0.Size = new System.Drawing.Size(80, 56);
			this.grp3_Z0.TabIndex = 2;
			this.grp3_Z0.TabStop = false;
			this.grp3_Z0.Text = "Z0[Ω]";
			// 
			// txt3_Z0
			// 
			this.txt3_Z0.Location = new System.Drawing.Point(16, 24);
			this.txt3_Z0.Name = "txt3_Z0";
			this.txt3_Z0.Size = new System.Drawing.Size(48, 19);
			this.txt3_Z0.TabIndex = 0;
			this.txt3_Z0.Text = "50";
			this.txt3_Z0.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// grp3_Scale
			// 
			this.grp3_Scale.Controls.Add(this.lbl3_3);
			this.grp3_Scale.Controls.Add(this.txt3_Div3);
			this.grp3_Scale.Controls.Add(this.txt3_Max3);
			this.grp3_Scale.Controls.Add(this.txt3_Min3);
			this.grp3_Scale.Controls.Add(this.chk3_3);
			this.grp3_Scale.Controls.Add(this.lbl3_2);
			this.grp3_Scale.Controls.Add(this.txt3_Div2);
			this.grp3_Scale.Controls.Add(this.txt3_Max2);
			this.grp3_Scale.Controls.Add(this.txt3_Min2);
			this.grp3_Scale.Controls.Add(this.chk3_2);
			this.grp3_Scale.Controls.Add(this.lbl3_1);
			this.grp3_Scale.Controls.Add(this.txt3_Div1);
			this.grp3_Scale.Controls.Add(this.txt3_Max1);
			this.grp3_Scale.Controls.Add(this.txt3_Min1);
			this.grp3_Scale.Controls.Add(this.chk3_1);
			this.grp3_Scale.Controls.Add(this.lbl3_0);
			this.grp3_Scale.Controls.Add(this.txt3_Div0);
			this.grp3_Scale.Controls.Add(this.txt3_Max0);
			this.grp3_Scale.Controls.Add(this.txt3_Min0);
			this.grp3_Scale.Controls.Add(this.lbl3_Div);
			this.grp3_Scale.Controls.Add(this.lbl3_Max);
			this.grp3_Scale.Controls.Add(this.lbl3_Min);
			this.grp3_Scale.Controls.Add(this.chk3_0);
			this.grp3_Scale.Location = new System.Drawing.Point(16, 8);
			this.grp3_Scale.Name = "grp3_Scale";
			this.grp3_Scale.Size = new System.Drawing.Size(376, 144);
			this.grp3_Scale.TabIndex = 0;
			this.grp3_Scale.TabStop = false;
			this.grp3_Scale.Text = "スケール";
			// 
			// lbl3_3
			// 
			this.lbl3_3.AutoSize = true;
			this.lbl3_3.Location = new System.Drawing.Point(16, 112);
			this.lbl3_3.Name = "lbl3_3";
			this.lbl3_3.Size = new System.Drawing.Size(37, 15);
			this.lbl3_3.TabIndex = 18;
			this.lbl3_3.Text = "VSWR";
			// 
			// txt3_Div3
			// 
			this.txt3_Div3.Enabled = false;
			this.txt3_Div3.Location = new System.Drawing.Point(320, 112);
			this.txt3_Div3.Name = "txt3_Div3";
			this.txt3_Div3.Size = new System.Drawing.Size(40, 19);
			this.txt3_Div3.TabIndex = 22;
			this.txt3_Div3.Text = "9";
			this.txt3_Div3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txt3_Max3
			// 
			this.txt3_Max3.Enabled = false;
			this.txt3_Max3.Location = new System.Drawing.Point(264, 112);
			this.txt3_Max3.Name = "txt3_Max3";
			this.txt3_Max3.Size = new System.Drawing.Size(48, 19);
			this.txt3_Max3.TabIndex = 21;
			this.txt3_Max3.Text = "10";
			this.txt3_Max3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txt3_Min3
			// 
			this.txt3_Min3.Enabled = false;
			this.txt3_Min3.Location = new System.Drawing.Point(208, 112);
			this.txt3_Min3.Name = "txt3_Min3";
			this.txt3_Min3.Size = new System.Drawing.Size(48, 19);
			this.txt3_Min3.TabIndex = 20;
			this.txt3_Min3.Text = "1";
			this.txt3_Min3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// chk3_3
			// 
			this.chk3_3.Checked = true;
			this.chk3_3.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chk3_3.Location = new System.Drawing.Point(144, 112);
			this.chk3_3.Name = "chk3_3";
			this.chk3_3.Size = new System.Drawing.Size(48, 16);
			this.chk3_3.TabIndex = 19;
			this.chk3_3.Text = "自動";
			this.chk3_3.CheckedChanged += new System.EventHandler(this.chk3_3_CheckedChanged);
			// 
			// lbl3_2
			// 
			this.lbl3_2.AutoSize = true;
			this.lbl3_2.Location = new System.Drawing.Point(16, 88);
			this.lbl3_2.Name = "lbl3_2";
			this.lbl3_2.Size = new System.Drawing.Size(76, 15);
			this.lbl3_2.TabIndex = 13;
			this.lbl3_2.Text = "反射損失[dB]";
			// 
			// txt3_Div2
			// 
			this.txt3_Div2.Enabled = false;
			this.txt3_Div2.Location = new System.Drawing.Point(320, 88);
			this.txt3_Div2.Name = "txt3_Div2";
			this.txt3_Div2.Size = new System.Drawing.Size(40, 19);
			this.txt3_Div2.TabIndex = 17;
			this.txt3_Div2.Text = "6";
			this.txt3_Div2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txt3_Max2
			// 
			this.txt3_Max2.Enabled = false;
			this.txt3_Max2.Location = new System.Drawing.Point(264, 88);
			this.txt3_Max2.Name = "txt3_Max2";
			this.txt3_Max2.Size = new System.Drawing.Size(48, 19);
			this.txt3_Max2.TabIndex = 16;
			this.txt3_Max2.Text = "0";
			this.txt3_Max2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txt3_Min2
			// 
			this.txt3_Min2.Enabled = false;
			this.txt3_Min2.Location = new System.Drawing.Point(208, 88);
			this.txt3_Min2.Name = "txt3_Min2";
			this.txt3_Min2.Size = new System.Drawing.Size(48, 19);
			this.txt3_Min2.TabIndex = 15;
			this.txt3_Min2.Text = "-30";
			this.txt3_Min2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// chk3_2
			// 
			this.chk3_2.Checked = true;
			this.chk3_2.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chk3_2.Location = new System.Drawing.Point(144, 88);
			this.chk3_2.Name = "chk3_2";
			this.chk3_2.Size = new System.Drawing.Size(48, 16);
			this.chk3_2.TabIndex = 14;
			this.chk3_2.Text = "自動";
			this.chk3_2.CheckedChanged += new System.EventHandler(this.chk3_2_CheckedChanged);
			// 
			// lbl3_1
			// 
			this.lbl3_1.AutoSize = true;
			this.lbl3_1.Location = new System.Drawing.Point(16, 64);
			this.lbl3_1.Name = "lbl3_1";
			this.lbl3_1.Size = new System.Drawing.Size(114, 15);
			this.lbl3_1.TabIndex = 8;
			this.lbl3_1.Text = "入力アドミッタンス[mS]";
			// 
			// txt3_Div1
			// 
			this.txt3_Div1.Enabled = false;
			this.txt3_Div1.Location = new System.Drawing.Point(320, 64);
			this.txt3_Div1.Name = "txt3_Div1";
			this.txt3_Div1.Size = new System.Drawing.Size(40, 19);
			this.txt3_Div1.TabIndex = 12;
			this.txt3_Div1.Text = "6";
			this.txt3_Div1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txt3_Max1
			// 
			this.txt3_Max1.Enabled = false;
			this.txt3_Max1.Location = new System.Drawing.Point(264, 64);
			this.txt3_Max1.Name = "txt3_Max1";
			this.txt3_Max1.Size = new System.Drawing.Size(48, 19);
			this.txt3_Max1.TabIndex = 11;
			this.txt3_Max1.Text = "30";
			this.txt3_Max1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txt3_Min1
			// 
			this.txt3_Min1.Enabled = false;
			this.txt3_Min1.Location = new System.Drawing.Point(208, 64);
			this.txt3_Min1.Name = "txt3_Min1";
			this.txt3_Min1.Size = new System.Drawing.Size(48, 19);
			this.txt3_Min1.TabIndex = 10;
			this.txt3_Min1.Text = "-30";
			this.txt3_Min1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// chk3_1
			// 
			this.chk3_1.Checked = true;
			this.chk3_1.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chk3_1.Location = new System.Drawing.Point(144, 64);
			this.chk3_1.Name = "chk3_1";
			this.chk3_1.Size = new System.Drawing.Size(48, 16);
			this.chk3_1.TabIndex = 9;
			this.chk3_1.Text = "自動";
			this.chk3_1.CheckedChanged += new System.EventHandler(this.chk3_1_CheckedChanged);
			// 
			// lbl3_0
			// 
			this.lbl3_0.AutoSize = true;
			this.lbl3_0.Location = new System.Drawing.Point(16, 40);
			this.lbl3_0.Name = "lbl3_0";
			this.lbl3_0.Size = new System.Drawing.Size(115, 15);
			this.lbl3_0.TabIndex = 3;
			this.lbl3_0.Text = "入力インピーダンス[Ω]";
			// 
			// txt3_Div0
			// 
			this.txt3_Div0.Enabled = false;
			this.txt3_Div0.Location = new System.Drawing.Point(320, 40);
			this.txt3_Div0.Name = "txt3_Div0";
			this.txt3_Div0.Size = new System.Drawing.Size(40, 19);
			this.txt3_Div0.TabIndex = 7;
			this.txt3_Div0.Text = "6";
			this.txt3_Div0.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txt3_Max0
			// 
			this.txt3_Max0.Enabled = false;
			this.txt3_Max0.Location = new System.Drawing.Point(264, 40);
			this.txt3_Max0.Name = "txt3_Max0";
			this.txt3_Max0.Size = new System.Drawing.Size(48, 19);
			this.txt3_Max0.TabIndex = 6;
			this.txt3_Max0.Text = "300";
			this.txt3_Max0.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txt3_Min0
			// 
			this.txt3_Min0.Enabled = false;
			this.txt3_Min0.Location = new System.Drawing.Point(208, 40);
			this.txt3_Min0.Name = "txt3_Min0";
			this.txt3_Min0.Size = new System.Drawing.Size(48, 19);
			this.txt3_Min0.TabIndex = 5;
			this.txt3_Min0.Text = "-300";
			this.txt3_Min0.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lbl3_Div
			// 
			this.lbl3_Div.AutoSize = true;
			this.lbl3_Div.Location = new System.Drawing.Point(320, 24);
			this.lbl3_Div.Name = "lbl3_Div";
			this.lbl3_Div.Size = new System.Drawing.Size(42, 15);
			this.lbl3_Div.TabIndex = 2;
			this.lbl3_Div.Text = "分割数";
			// 
			// lbl3_Max
			// 
			this.lbl3_Max.AutoSize = true;
			this.lbl3_Max.Location = new System.Drawing.Point(272, 24);
			this.lbl3_Max.Name = "lbl3_Max";
			this.lbl3_Max.Size = new System.Drawing.Size(29, 15);
			this.lbl3_Max.TabIndex = 1;
			this.lbl3_Max.Text = "最大";
			// 
			// lbl3_Min
			// 
			this.lbl3_Min.AutoSize = true;
			this.lbl3_Min.Location = new System.Drawing.Point(216, 24);
			this.lbl3_Min.Name = "lbl3_Min";
			this.lbl3_Min.Size = new System.Drawing.Size(29, 15);
			this.lbl3_Min.TabIndex = 0;
			this.lbl3_Min.Text = "最小";
			// 
			// chk3_0
			// 
			this.chk3_0.Checked = true;
			this.chk3_0.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chk3_0.Location = new System.Drawing.Point(144, 40);
			this.chk3_0.Name = "chk3_0";
			this.chk3_0.Size = new System.Drawing.Size(48, 16);
			this.chk3_0.TabIndex = 4;
			this.chk3_0.Text = "自動";
			this.chk3_0.CheckedChanged += new System.EventHandler(this.chk3_0_CheckedChanged);
			// 
			// frmSetting
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(538, 272);
			this.Controls.Add(this.tabControl);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmSetting";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "設定";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmSetting_Closing);
			this.tabControl.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.grp1_Coord.ResumeLayout(false);
			this.grp1_Freq.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.grp2_Unit.ResumeLayout(false);
			this.grp2_Comp.ResumeLayout(false);
			this.grp2_Scale.ResumeLayout(false);
			this.tabPage3.ResumeLayout(false);
			this.grp3_Z0.ResumeLayout(false);
			this.grp3_Scale.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		//閉じる
		private void frmSetting_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			//前回のタブ番号を記録
			TabNum=tabControl.SelectedIndex;
		}

		//自動スケール
		private void chk2_Scale_CheckedChanged(object sender, System.EventArgs e)
		{
			// A caller clearing the box in code also fires this, enabling the manual boxes.
			txt2_Min.Enabled=txt2_Max.Enabled=txt2_Div.Enabled=!chk2_Scale.Checked;
		}

		//スケール
		private void chk3_0_CheckedChanged(object sender, System.EventArgs e)
		{
			// The same rule applies per frequency row; row 0 is impedance.
			txt3_Min0.Enabled=txt3_Max0.Enabled=txt3_Div0.Enabled=!chk3_0.Checked;
		}
		private void chk3_1_CheckedChanged(object sender, System.EventArgs e)
		{
			txt3_Min1.Enabled=txt3_Max1.Enabled=txt3_Div1.Enabled=!chk3_1.Checked;
		}
		private void chk3_2_CheckedChanged(object sender, System.EventArgs e)
		{
			txt3_Min2.Enabled=txt3_Max2.Enabled=txt3_Div2.Enabled=!chk3_2.Checked;
		}
		private void chk3_3_CheckedChanged(object sender, System.EventArgs e)
		{
			txt3_Min3.Enabled=txt3_Max3.Enabled=txt3_Div3.Enabled=!chk3_3.Checked;
		}

		//説明
		private void Note_Click(object sender, System.EventArgs e)
		{
			// One handler serves four note buttons; the message is chosen by sender, and any other
			// sender shows an empty message.
			string mes="";
			if(sender==btn2_Note0)
			{
				mes="[θ・φ成分]は垂直・水平成分です。\n[主軸・副軸]は楕円偏波の主軸・副軸で、その差が軸比です。";
			}
			else if(sender==btn2_Note1)
			{
				mes="[dBi]は絶対利得です。(無指向性アンテナが0dBi)\n[dBd]は半波長ダイポールアンテナ(2.15dBi)との差です。";
			}
			else if(sender==btn2_Note2)
			{
				mes="放射パターンの[X面][Y面][Z面]はそれぞれX,Y,Z軸に垂直な面です。\n周波数を掃引したときの放射パターンは中心周波数のものです。";
			}
			else if(sender==btn3_Note0)
			{
				// The formulas shown match the admittance, reflection, return loss and VSWR
				// written to the CSV log.
				mes="スケールの[自動]をOFFにすると[最小][最大][分割数]が入力可能になります。"
					+"\n反射損失とVSWRの計算のために給電線の特性インピーダンスZ0[Ω]を入力して下さい。"
					+"\nZin = Rin + jXin"
					+"\nYin = Gin + jBin = 1/Zin"
					+"\nΓ = |Zin-Z0|/|Zin+Z0|"
					+"\n反射損失 = 20log10(Γ)"
					+"\nVSWR = (1+Γ)/(1-Γ)";
			}
			MessageBox.Show(mes, "説明", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
	}
}
