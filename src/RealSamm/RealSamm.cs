/*
 * Main window that holds a list of straight wires, lets the user draw, drag and edit them in a
 * rotatable or axis-aligned view, stores them in text files and hands them to a MOM object for
 * computing. The Wire array may be longer than NWire; entries past NWire are spares. Each paint
 * runs Projection, which writes screen positions into every wire, and the mouse handlers hit-test
 * against those positions, so selection follows what was last drawn. Calculation rebuilds the MOM
 * object and PostProc refreshes the plots; closing writes view and plot settings to RealSamm.env
 * and recent files to RealSamm.hst beside the executable.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
using System.IO;
using System.Diagnostics;


namespace RealSamm
{
	/// <summary>
	/// Form1 の概要の説明です。
	/// </summary>
    public partial class RealSamm : System.Windows.Forms.Form
    {
// 拡張
#pragma warning disable 414
        MOM mom = null; //	MoM オブジェクト

        private int iXYZ = 0;   // 0:回転モード　1:射影X面　2:射影Y面　3:射影Z面

        /// <summary>
        /// View angles in degrees for rotation mode; dragging keeps Theta in 0..180 and wraps Phi
        /// into 0..360, and the X, Y and Z buttons set fixed pairs.
        /// </summary>
        private double Theta = 60.0;
        private double Phi = 30.0;
        private double Zoom = 1.0;
        /// <summary>
        /// Pixels per metre, recomputed as Zoom*Aeff*min(width,height)/2 of picGeom's client area;
        /// for 232 by 200 at Zoom 1 that is 0.9*200/2 = 90.
        /// </summary>
        private double Gfctr = 1.0;

        /// <summary>
        /// Hold pixel positions while rotating, but snapped metres while dragging or drawing in a
        /// plane view.
        /// </summary>
        private double Xold;
        private double Yold;

        /// <summary>
        /// Centre frequency and sweep width in Hz; NFdiv 0 means a single frequency, and the status
        /// bar counts NFdiv+1 frequencies.
        /// </summary>
        private double CFreq = 3.0E8;
        private double WFreq = 0.0;
        private int NFdiv = 0;

        private int NCalc = 0;

        private string Title = "";

        private bool InputMode = false;
        /// <summary>
        /// MouseClick is false before the first click of a new wire in input mode and true between
        /// its two clicks; MouseDrag lasts from a press to the next release.
        /// </summary>
        private bool MouseDrag = false;
        private bool MouseClick = false;
        /// <summary>
        /// Result of the last nearest call; a drag in a plane view moves wires only while it is
        /// true.
        /// </summary>
        private bool ISelected = false;

        /// <summary>
        /// Count of wires in use; entries of Wire past this index are spare objects reused by the
        /// next drawn wire.
        /// </summary>
        private int NWire = 0;
        private Wire[] Wire;
        private double Xpos;
        private double Ypos;
        /// <summary>
        /// ID1 picks the pattern plane 0..2 and ID2 the frequency plot 0..3; both are stored in
        /// RealSamm.env.
        /// </summary>
        private int ID1 = 0;
        private bool Rauto = true;
        private double Rmin = -20.0;
        private double Rmax = 10.0;
        private int NRdiv = 6;
        private bool Axis = false;
        private bool dBd = false;
        private int NPdiv = 36;
        private int ID2 = 0;
        /// <summary>
        /// One entry per frequency plot, in the order of btnPlot2's cycle and of the settings rows:
        /// impedance, admittance, return loss, VSWR.
        /// </summary>
        private bool[] Fauto = {true, true, true, true};
        private double[] Ymin = {-300.0, -30.0, -20.0, 1.0};
        private double[] Ymax = {300.0, 30.0, 0.0, 10.0};
        private int[] NYdiv = {6, 6, 4, 9};
        /// <summary>
        /// Reference impedance in ohms for the reflection coefficient written by menuLog.
        /// </summary>
        private double Z0 = 50.0;

        private bool IGround = false;
        private double ZGround = 0.0;
        /// <summary>
        /// Static so Main can set it from the command line before the form exists.
        /// </summary>
        private static string FileName = "";
        private double Radius = 1.0E-3;
        /// <summary>
        /// Elements per wavelength, used when a wire's own div is 0; PlotWire divides the wire
        /// length by wavelength/NEdiv.
        /// </summary>
        private int NEdiv = 10;
        private const double DTOR = Math.PI / 180.0;
        private const double CVEL = 2.997925E8;
        /// <summary>
        /// Share of half the smaller picture side that one metre spans at Zoom 1.
        /// </summary>
        private const double Aeff = 0.9;
        /// <summary>
        /// FreqUnit 0 shows MHz and 1 GHz; CoordUnit 0 shows mm and 1 m; Precision indexes the
        /// 13-step grid table of getPrecision.
        /// </summary>
        private int FreqUnit = 0;
        private int CoordUnit = 1;
        private int Precision = 8;

        private FileHistory fileHistory;
        private System.Windows.Forms.MenuItem[] menuHistory = new System.Windows.Forms.MenuItem[6];
        private string Hstpath = "";
// 拡張

        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
		private System.Windows.Forms.MainMenu mainMenu;
		private System.Windows.Forms.MenuItem menuFile;
		private System.Windows.Forms.MenuItem menuView;
        private System.Windows.Forms.MenuItem menuNew;
		private System.Windows.Forms.MenuItem menuOpen;
		private System.Windows.Forms.MenuItem menuSaveAs;
		private System.Windows.Forms.MenuItem menuSave;
        private System.Windows.Forms.MenuItem menuExit;
        private System.Windows.Forms.MenuItem menuTool;
        private System.Windows.Forms.MenuItem menuHelp;
		private System.Windows.Forms.PictureBox picPlot1;
		private System.Windows.Forms.PictureBox picPlot2;
		private System.Windows.Forms.Panel pnlControl;
		private System.Windows.Forms.StatusBar statusBar;
		private System.Windows.Forms.Button btnPlot1;
		private System.Windows.Forms.Button btnPlot2;
		private System.Windows.Forms.GroupBox grpEdit;
		private System.Windows.Forms.GroupBox grpComp;
		private System.Windows.Forms.Button btnMisc;
		private System.Windows.Forms.Label lblNum;
        private System.Windows.Forms.NumericUpDown nudNum;
		private System.Windows.Forms.Button btnDel;
		private System.Windows.Forms.CheckBox chkAuto;
		private System.Windows.Forms.Button btnNote0;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.PictureBox picGeom;
		private System.Windows.Forms.Panel pnlXYZ;
		private System.Windows.Forms.Button btnX;
		private System.Windows.Forms.Button btnY;
		private System.Windows.Forms.Button btnZ;
		private System.Windows.Forms.Button btnInput;
		private System.Windows.Forms.StatusBarPanel sbp2;
		private System.Windows.Forms.StatusBarPanel sbp3;
		private System.Windows.Forms.StatusBarPanel sbp1;
		private System.Windows.Forms.MenuItem menuNum;
		private System.Windows.Forms.MenuItem menuDiv;
		private System.Windows.Forms.MenuItem menuMesh;
		private System.Windows.Forms.MenuItem menuAxis;
		private System.Windows.Forms.MenuItem menuSep2;
		private System.Windows.Forms.MenuItem menuSep3;
		private System.Windows.Forms.MenuItem menuSep1;
		private System.Windows.Forms.MenuItem menuZoomIn;
		private System.Windows.Forms.MenuItem menuZoomOut;
		private System.Windows.Forms.MenuItem menuVersion;
		private System.Windows.Forms.Button btnCalc;
		private System.Windows.Forms.Button btnEdit;
		private System.Windows.Forms.MenuItem menuSetting;
		private System.Windows.Forms.MenuItem menuLog;
		private System.Windows.Forms.MenuItem menuReadme;
        private System.Windows.Forms.StatusBarPanel sbp5;
        private System.Windows.Forms.StatusBarPanel sbp6;
        private System.Windows.Forms.StatusBarPanel sbp7;
        private System.Windows.Forms.StatusBarPanel sbp4;
        private System.Windows.Forms.MenuItem menuHistory5;
        private System.Windows.Forms.MenuItem menuHistory4;
        private System.Windows.Forms.MenuItem menuHistory3;
        private System.Windows.Forms.MenuItem menuHistory2;
        private System.Windows.Forms.MenuItem menuHistory1;
        private System.Windows.Forms.MenuItem menuHistory0;
        private System.Windows.Forms.MenuItem menuSep4;
        /// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Order matters: init needs the designer controls, readEnv restores size and settings, and
		/// the history menu is attached before a command-line file is opened, since openFile pushes
		/// onto it.
		/// </summary>
		public RealSamm()
		{
			//
			// Windows フォーム デザイナ サポートに必要です
			//
			InitializeComponent();
			AutoScale = false;

			init();
			readEnv();

			Hstpath = System.Windows.Forms.Application.StartupPath + @"\RealSamm.hst";
			// readHistory replaces the limit 6 with the count stored in the file, and its pushes
			// reach no menu item yet because none is attached.
			fileHistory = new FileHistory(Hstpath, 6);
			fileHistory.add(menuHistory0);
			fileHistory.add(menuHistory1);
			fileHistory.add(menuHistory2);
			fileHistory.add(menuHistory3);
			fileHistory.add(menuHistory4);
			fileHistory.add(menuHistory5);
			// Item 0 is filled with the newest path once all six items are attached.
			fileHistory.showMenu();

			if(FileName != "")
				openFile(FileName);
		}
        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        protected override void Dispose( bool disposing )
        {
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
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(RealSamm));
            this.btnPlot2 = new System.Windows.Forms.Button();
            this.btnPlot1 = new System.Windows.Forms.Button();
            this.pnlControl = new System.Windows.Forms.Panel();
            this.grpComp = new System.Windows.Forms.GroupBox();
            this.btnNote0 = new System.Windows.Forms.Button();
            this.chkAuto = new System.Windows.Forms.CheckBox();
            this.btnCalc = new System.Windows.Forms.Button();
            this.grpEdit = new System.Windows.Forms.GroupBox();
            this.btnEdit = new System.Windows.Forms.Button();
            this.nudNum = new System.Windows.Forms.NumericUpDown();
            this.lblNum = new System.Windows.Forms.Label();
            this.btnMisc = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.picPlot1 = new System.Windows.Forms.PictureBox();
            this.picPlot2 = new System.Windows.Forms.PictureBox();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.mainMenu = new System.Windows.Forms.MainMenu();
            this.menuFile = new System.Windows.Forms.MenuItem();
            this.menuNew = new System.Windows.Forms.MenuItem();
            this.menuOpen = new System.Windows.Forms.MenuItem();
            this.menuSave = new System.Windows.Forms.MenuItem();
            this.menuSaveAs = new System.Windows.Forms.MenuItem();
            this.menuSep1 = new System.Windows.Forms.MenuItem();
            this.menuHistory0 = new System.Windows.Forms.MenuItem();
            this.menuHistory1 = new System.Windows.Forms.MenuItem();
            this.menuHistory2 = new System.Windows.Forms.MenuItem();
            this.menuHistory3 = new System.Windows.Forms.MenuItem();
            this.menuHistory4 = new System.Windows.Forms.MenuItem();
            this.menuHistory5 = new System.Windows.Forms.MenuItem();
            this.menuSep2 = new System.Windows.Forms.MenuItem();
            this.menuExit = new System.Windows.Forms.MenuItem();
            this.menuView = new System.Windows.Forms.MenuItem();
            this.menuNum = new System.Windows.Forms.MenuItem();
            this.menuDiv = new System.Windows.Forms.MenuItem();
            this.menuMesh = new System.Windows.Forms.MenuItem();
            this.menuAxis = new System.Windows.Forms.MenuItem();
            this.menuSep3 = new System.Windows.Forms.MenuItem();
            this.menuZoomIn = new System.Windows.Forms.MenuItem();
            this.menuZoomOut = new System.Windows.Forms.MenuItem();
            this.menuTool = new System.Windows.Forms.MenuItem();
            this.menuSetting = new System.Windows.Forms.MenuItem();
            this.menuLog = new System.Windows.Forms.MenuItem();
            this.menuHelp = new System.Windows.Forms.MenuItem();
            this.menuReadme = new System.Windows.Forms.MenuItem();
            this.menuVersion = new System.Windows.Forms.MenuItem();
            this.statusBar = new System.Windows.Forms.StatusBar();
            this.sbp1 = new System.Windows.Forms.StatusBarPanel();
            this.sbp2 = new System.Windows.Forms.StatusBarPanel();
            this.sbp3 = new System.Windows.Forms.StatusBarPanel();
            this.sbp4 = new System.Windows.Forms.StatusBarPanel();
            this.sbp5 = new System.Windows.Forms.StatusBarPanel();
            this.sbp6 = new System.Windows.Forms.StatusBarPanel();
            this.sbp7 = new System.Windows.Forms.StatusBarPanel();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.btnX = new System.Windows.Forms.Button();
            this.btnY = new System.Windows.Forms.Button();
            this.btnZ = new System.Windows.Forms.Button();
            this.btnInput = new System.Windows.Forms.Button();
            this.picGeom = new System.Windows.Forms.PictureBox();
            this.pnlXYZ = new System.Windows.Forms.Panel();
            this.menuSep4 = new System.Windows.Forms.MenuItem();
            this.pnlControl.SuspendLayout();
            this.grpComp.SuspendLayout();
            this.grpEdit.SuspendLayout();
            this.nudNum.BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbp1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbp2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbp3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbp4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbp5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbp6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbp7)).BeginInit();
            this.pnlXYZ.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnPlot2
            // 
            this.btnPlot2.Location = new System.Drawing.Point(288, 216);
            this.btnPlot2.Name = "btnPlot2";
            this.btnPlot2.Size = new System.Drawing.Size(24, 24);
            this.btnPlot2.TabIndex = 3;
            this.btnPlot2.Text = ">";
            this.toolTip.SetToolTip(this.btnPlot2, "入力インピーダンス->入力アドミッタンス->反射損失->VSWR");
            this.btnPlot2.Click += new System.EventHandler(this.btnPlot2_Click);
            // 
            // btnPlot1
            // 
            this.btnPlot1.Location = new System.Drawing.Point(288, 136);
            this.btnPlot1.Name = "btnPlot1";
            this.btnPlot1.Size = new System.Drawing.Size(24, 24);
            this.btnPlot1.TabIndex = 2;
            this.btnPlot1.Text = ">";
            this.toolTip.SetToolTip(this.btnPlot1, "X面->Y面->Z面");
            this.btnPlot1.Click += new System.EventHandler(this.btnPlot1_Click);
            // 
            // pnlControl
            // 
            this.pnlControl.Controls.Add(this.grpComp);
            this.pnlControl.Controls.Add(this.grpEdit);
            this.pnlControl.Location = new System.Drawing.Point(288, 0);
            this.pnlControl.Name = "pnlControl";
            this.pnlControl.Size = new System.Drawing.Size(336, 136);
            this.pnlControl.TabIndex = 1;
            // 
            // grpComp
            // 
            this.grpComp.Controls.Add(this.btnNote0);
            this.grpComp.Controls.Add(this.chkAuto);
            this.grpComp.Controls.Add(this.btnCalc);
            this.grpComp.Location = new System.Drawing.Point(192, 8);
            this.grpComp.Name = "grpComp";
            this.grpComp.Size = new System.Drawing.Size(136, 120);
            this.grpComp.TabIndex = 1;
            this.grpComp.TabStop = false;
            this.grpComp.Text = "計算";
            // 
            // btnNote0
            // 
            this.btnNote0.Location = new System.Drawing.Point(96, 24);
            this.btnNote0.Name = "btnNote0";
            this.btnNote0.Size = new System.Drawing.Size(24, 24);
            this.btnNote0.TabIndex = 1;
            this.btnNote0.Text = "注";
            this.btnNote0.Click += new System.EventHandler(this.btnNote0_Click);
            // 
            // chkAuto
            // 
            this.chkAuto.Location = new System.Drawing.Point(16, 24);
            this.chkAuto.Name = "chkAuto";
            this.chkAuto.Size = new System.Drawing.Size(80, 16);
            this.chkAuto.TabIndex = 0;
            this.chkAuto.Text = "自動計算";
            // 
            // btnCalc
            // 
            this.btnCalc.Location = new System.Drawing.Point(24, 64);
            this.btnCalc.Name = "btnCalc";
            this.btnCalc.Size = new System.Drawing.Size(88, 32);
            this.btnCalc.TabIndex = 2;
            this.btnCalc.Text = "計算(&C)";
            this.toolTip.SetToolTip(this.btnCalc, "計算を行います");
            this.btnCalc.Click += new System.EventHandler(this.btnCalc_Click);
            // 
            // grpEdit
            // 
            this.grpEdit.Controls.Add(this.btnEdit);
            this.grpEdit.Controls.Add(this.nudNum);
            this.grpEdit.Controls.Add(this.lblNum);
            this.grpEdit.Controls.Add(this.btnMisc);
            this.grpEdit.Controls.Add(this.btnDel);
            this.grpEdit.Location = new System.Drawing.Point(16, 8);
            this.grpEdit.Name = "grpEdit";
            this.grpEdit.Size = new System.Drawing.Size(168, 120);
            this.grpEdit.TabIndex = 0;
            this.grpEdit.TabStop = false;
            this.grpEdit.Text = "編集";
            // 
            // btnEdit
            // 
            this.btnEdit.Location = new System.Drawing.Point(16, 80);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(72, 24);
            this.btnEdit.TabIndex = 3;
            this.btnEdit.Text = "編集(&E)...";
            this.toolTip.SetToolTip(this.btnEdit, "指定されたデータを編集します");
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // nudNum
            // 
            this.nudNum.Location = new System.Drawing.Point(88, 56);
            this.nudNum.Maximum = new decimal(new int[] {
                                                            1,
                                                            0,
                                                            0,
                                                            0});
            this.nudNum.Minimum = new decimal(new int[] {
                                                            1,
                                                            0,
                                                            0,
                                                            0});
            this.nudNum.Name = "nudNum";
            this.nudNum.Size = new System.Drawing.Size(56, 19);
            this.nudNum.TabIndex = 2;
            this.nudNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudNum.Value = new decimal(new int[] {
                                                          1,
                                                          0,
                                                          0,
                                                          0});
            // 
            // lblNum
            // 
            this.lblNum.Location = new System.Drawing.Point(24, 60);
            this.lblNum.Name = "lblNum";
            this.lblNum.Size = new System.Drawing.Size(64, 16);
            this.lblNum.TabIndex = 1;
            this.lblNum.Text = "データ番号";
            // 
            // btnMisc
            // 
            this.btnMisc.Location = new System.Drawing.Point(16, 24);
            this.btnMisc.Name = "btnMisc";
            this.btnMisc.Size = new System.Drawing.Size(136, 24);
            this.btnMisc.TabIndex = 0;
            this.btnMisc.Text = "その他データ編集(&M)...";
            this.toolTip.SetToolTip(this.btnMisc, "その他のデータを編集します");
            this.btnMisc.Click += new System.EventHandler(this.btnMisc_Click);
            // 
            // btnDel
            // 
            this.btnDel.Location = new System.Drawing.Point(88, 80);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(64, 24);
            this.btnDel.TabIndex = 4;
            this.btnDel.Text = "削除(&D)";
            this.toolTip.SetToolTip(this.btnDel, "指定されたデータを削除します");
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // picPlot1
            // 
            this.picPlot1.BackColor = System.Drawing.Color.White;
            this.picPlot1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picPlot1.Location = new System.Drawing.Point(288, 136);
            this.picPlot1.Name = "picPlot1";
            this.picPlot1.Size = new System.Drawing.Size(336, 80);
            this.picPlot1.TabIndex = 0;
            this.picPlot1.TabStop = false;
            this.picPlot1.Paint += new System.Windows.Forms.PaintEventHandler(this.picPlot1_Paint);
            // 
            // picPlot2
            // 
            this.picPlot2.BackColor = System.Drawing.Color.White;
            this.picPlot2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picPlot2.Location = new System.Drawing.Point(288, 216);
            this.picPlot2.Name = "picPlot2";
            this.picPlot2.Size = new System.Drawing.Size(336, 80);
            this.picPlot2.TabIndex = 0;
            this.picPlot2.TabStop = false;
            this.picPlot2.Paint += new System.Windows.Forms.PaintEventHandler(this.picPlot2_Paint);
            // 
            // mainMenu
            // 
            this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                     this.menuFile,
                                                                                     this.menuView,
                                                                                     this.menuTool,
                                                                                     this.menuHelp});
            // 
            // menuFile
            // 
            this.menuFile.Index = 0;
            this.menuFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                     this.menuNew,
                                                                                     this.menuOpen,
                                                                                     this.menuSave,
                                                                                     this.menuSaveAs,
                                                                                     this.menuSep1,
                                                                                     this.menuHistory0,
                                                                                     this.menuHistory1,
                                                                                     this.menuHistory2,
                                                                                     this.menuHistory3,
                                                                                     this.menuHistory4,
                                                                                     this.menuHistory5,
                                                                                     this.menuSep2,
                                                                                     this.menuExit});
            this.menuFile.Text = "ファイル(&F)";
            // 
            // menuNew
            // 
            this.menuNew.Index = 0;
            this.menuNew.Text = "新規作成(&N)";
            this.menuNew.Click += new System.EventHandler(this.menuNew_Click);
            // 
            // menuOpen
            // 
            this.menuOpen.Index = 1;
            this.menuOpen.Text = "開く(&O)...";
            this.menuOpen.Click += new System.EventHandler(this.menuOpen_Click);
            // 
            // menuSave
            // 
            this.menuSave.Index = 2;
            this.menuSave.Shortcut = System.Windows.Forms.Shortcut.CtrlS;
            this.menuSave.Text = "上書き保存(&S)";
            this.menuSave.Click += new System.EventHandler(this.menuSave_Click);
            // 
            // menuSaveAs
            // 
            this.menuSaveAs.Index = 3;
            this.menuSaveAs.Text = "名前を付けて保存(&A)...";
            this.menuSaveAs.Click += new System.EventHandler(this.menuSaveAs_Click);
            // 
            // menuSep1
            // 
            this.menuSep1.Index = 4;
            this.menuSep1.Text = "-";
            // 
            // menuHistory0
            // 
            this.menuHistory0.Index = 5;
            this.menuHistory0.Text = "1";
            this.menuHistory0.Visible = false;
            this.menuHistory0.Click += new System.EventHandler(this.menuHistory0_Click);
            // 
            // menuHistory1
            // 
            this.menuHistory1.Index = 6;
            this.menuHistory1.Text = "2";
            this.menuHistory1.Visible = false;
            this.menuHistory1.Click += new System.EventHandler(this.menuHistory1_Click);
            // 
            // menuHistory2
            // 
            this.menuHistory2.Index = 7;
            this.menuHistory2.Text = "3";
            this.menuHistory2.Visible = false;
            this.menuHistory2.Click += new System.EventHandler(this.menuHistory2_Click);
            // 
            // menuHistory3
            // 
            this.menuHistory3.Index = 8;
            this.menuHistory3.Text = "4";
            this.menuHistory3.Visible = false;
            this.menuHistory3.Click += new System.EventHandler(this.menuHistory3_Click);
            // 
            // menuHistory4
            // 
            this.menuHistory4.Index = 9;
            this.menuHistory4.Text = "5";
            this.menuHistory4.Visible = false;
            this.menuHistory4.Click += new System.EventHandler(this.menuHistory4_Click);
            // 
            // menuHistory5
            // 
            this.menuHistory5.Index = 10;
            this.menuHistory5.Text = "6";
            this.menuHistory5.Visible = false;
            this.menuHistory5.Click += new System.EventHandler(this.menuHistory5_Click);
            // 
            // menuSep2
            // 
            this.menuSep2.Index = 11;
            this.menuSep2.Text = "-";
            // 
            // menuExit
            // 
            this.menuExit.Index = 12;
            this.menuExit.Text = "終了(&X)";
            this.menuExit.Click += new System.EventHandler(this.menuExit_Click);
            // 
            // menuView
            // 
            this.menuView.Index = 1;
            this.menuView.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                     this.menuNum,
                                                                                     this.menuDiv,
                                                                                     this.menuMesh,
                                                                                     this.menuAxis,
                                                                                     this.menuSep3,
                                                                                     this.menuZoomIn,
                                                                                     this.menuZoomOut});
            this.menuView.Text = "表示(&V)";
            // 
            // menuNum
            // 
            this.menuNum.Checked = true;
            this.menuNum.Index = 0;
            this.menuNum.Text = "データ番号(&N)";
            this.menuNum.Click += new System.EventHandler(this.View_Click);
            // 
            // menuDiv
            // 
            this.menuDiv.Checked = true;
            this.menuDiv.Index = 1;
            this.menuDiv.Text = "要素分割点(&D)";
            this.menuDiv.Click += new System.EventHandler(this.View_Click);
            // 
            // menuMesh
            // 
            this.menuMesh.Checked = true;
            this.menuMesh.Index = 2;
            this.menuMesh.Text = "メッシュ(&M)";
            this.menuMesh.Click += new System.EventHandler(this.View_Click);
            // 
            // menuAxis
            // 
            this.menuAxis.Checked = true;
            this.menuAxis.Index = 3;
            this.menuAxis.Text = "座標軸(&A)";
            this.menuAxis.Click += new System.EventHandler(this.View_Click);
            // 
            // menuSep3
            // 
            this.menuSep3.Index = 4;
            this.menuSep3.Text = "-";
            // 
            // menuZoomIn
            // 
            this.menuZoomIn.Index = 5;
            this.menuZoomIn.Text = "拡大(&Z)";
            this.menuZoomIn.Click += new System.EventHandler(this.Zoom_Click);
            // 
            // menuZoomOut
            // 
            this.menuZoomOut.Index = 6;
            this.menuZoomOut.Text = "縮小(&S)";
            this.menuZoomOut.Click += new System.EventHandler(this.Zoom_Click);
            // 
            // menuTool
            // 
            this.menuTool.Index = 2;
            this.menuTool.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                     this.menuSetting,
                                                                                     this.menuSep4,
                                                                                     this.menuLog});
            this.menuTool.Text = "ツール(&T)";
            // 
            // menuSetting
            // 
            this.menuSetting.Index = 0;
            this.menuSetting.Text = "設定(&S)...";
            this.menuSetting.Click += new System.EventHandler(this.menuSetting_Click);
            // 
            // menuLog
            // 
            this.menuLog.Index = 2;
            this.menuLog.Text = "計算結果数値確認(&L)";
            this.menuLog.Click += new System.EventHandler(this.menuLog_Click);
            // 
            // menuHelp
            // 
            this.menuHelp.Index = 3;
            this.menuHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                     this.menuReadme,
                                                                                     this.menuVersion});
            this.menuHelp.Text = "ヘルプ(&H)";
            // 
            // menuReadme
            // 
            this.menuReadme.Index = 0;
            this.menuReadme.Text = "READMEを開く(&R)";
            this.menuReadme.Click += new System.EventHandler(this.menuReadme_Click);
            // 
            // menuVersion
            // 
            this.menuVersion.Index = 1;
            this.menuVersion.Text = "バージョン(&V)";
            this.menuVersion.Click += new System.EventHandler(this.menuVersion_Click);
            // 
            // statusBar
            // 
            this.statusBar.Location = new System.Drawing.Point(0, 517);
            this.statusBar.Name = "statusBar";
            this.statusBar.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
                                                                                         this.sbp1,
                                                                                         this.sbp2,
                                                                                         this.sbp3,
                                                                                         this.sbp4,
                                                                                         this.sbp5,
                                                                                         this.sbp6,
                                                                                         this.sbp7});
            this.statusBar.ShowPanels = true;
            this.statusBar.Size = new System.Drawing.Size(760, 24);
            this.statusBar.TabIndex = 2;
            // 
            // sbp1
            // 
            this.sbp1.Width = 200;
            // 
            // sbp2
            // 
            this.sbp2.Text = "データ数=0";
            this.sbp2.Width = 80;
            // 
            // sbp3
            // 
            this.sbp3.Text = "給電点=0";
            this.sbp3.Width = 80;
            // 
            // sbp4
            // 
            this.sbp4.Text = "周波数=0";
            this.sbp4.Width = 80;
            // 
            // sbp5
            // 
            this.sbp5.Text = "要素数=0";
            this.sbp5.Width = 80;
            // 
            // sbp6
            // 
            this.sbp6.Text = "計算回数=0";
            // 
            // sbp7
            // 
            this.sbp7.Text = "計算時間[秒]=0";
            this.sbp7.Width = 130;
            // 
            // btnX
            // 
            this.btnX.BackColor = System.Drawing.Color.LightCyan;
            this.btnX.Location = new System.Drawing.Point(0, 0);
            this.btnX.Name = "btnX";
            this.btnX.Size = new System.Drawing.Size(24, 24);
            this.btnX.TabIndex = 0;
            this.btnX.Text = "&X";
            this.toolTip.SetToolTip(this.btnX, "ON:視点をX方向にします/OFF:射影を解除します");
            this.btnX.Click += new System.EventHandler(this.XYZ_Click);
            // 
            // btnY
            // 
            this.btnY.BackColor = System.Drawing.Color.LightCyan;
            this.btnY.Location = new System.Drawing.Point(24, 0);
            this.btnY.Name = "btnY";
            this.btnY.Size = new System.Drawing.Size(24, 24);
            this.btnY.TabIndex = 1;
            this.btnY.Text = "&Y";
            this.toolTip.SetToolTip(this.btnY, "ON:視点をY方向にします/OFF:射影を解除します");
            this.btnY.Click += new System.EventHandler(this.XYZ_Click);
            // 
            // btnZ
            // 
            this.btnZ.BackColor = System.Drawing.Color.LightCyan;
            this.btnZ.Location = new System.Drawing.Point(48, 0);
            this.btnZ.Name = "btnZ";
            this.btnZ.Size = new System.Drawing.Size(24, 24);
            this.btnZ.TabIndex = 2;
            this.btnZ.Text = "&Z";
            this.toolTip.SetToolTip(this.btnZ, "ON:視点をZ方向にします/OFF:射影を解除します");
            this.btnZ.Click += new System.EventHandler(this.XYZ_Click);
            // 
            // btnInput
            // 
            this.btnInput.BackColor = System.Drawing.Color.LightCyan;
            this.btnInput.Enabled = false;
            this.btnInput.Location = new System.Drawing.Point(80, 0);
            this.btnInput.Name = "btnInput";
            this.btnInput.Size = new System.Drawing.Size(48, 24);
            this.btnInput.TabIndex = 3;
            this.btnInput.Text = "入力";
            this.toolTip.SetToolTip(this.btnInput, "入力モードをON/OFFにします");
            this.btnInput.Click += new System.EventHandler(this.btnInput_Click);
            // 
            // picGeom
            // 
            this.picGeom.BackColor = System.Drawing.Color.White;
            this.picGeom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picGeom.Location = new System.Drawing.Point(0, 0);
            this.picGeom.Name = "picGeom";
            this.picGeom.Size = new System.Drawing.Size(232, 200);
            this.picGeom.TabIndex = 3;
            this.picGeom.TabStop = false;
            this.picGeom.Paint += new System.Windows.Forms.PaintEventHandler(this.picGeom_Paint);
            this.picGeom.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picGeom_MouseUp);
            this.picGeom.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picGeom_MouseMove);
            this.picGeom.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picGeom_MouseDown);
            // 
            // pnlXYZ
            // 
            this.pnlXYZ.BackColor = System.Drawing.Color.White;
            this.pnlXYZ.Controls.Add(this.btnX);
            this.pnlXYZ.Controls.Add(this.btnY);
            this.pnlXYZ.Controls.Add(this.btnZ);
            this.pnlXYZ.Controls.Add(this.btnInput);
            this.pnlXYZ.Location = new System.Drawing.Point(0, 0);
            this.pnlXYZ.Name = "pnlXYZ";
            this.pnlXYZ.Size = new System.Drawing.Size(128, 24);
            this.pnlXYZ.TabIndex = 4;
            // 
            // menuSep4
            // 
            this.menuSep4.Index = 1;
            this.menuSep4.Text = "-";
            // 
            // RealSamm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
            this.ClientSize = new System.Drawing.Size(760, 541);
            this.Controls.Add(this.pnlXYZ);
            this.Controls.Add(this.picGeom);
            this.Controls.Add(this.statusBar);
            this.Controls.Add(this.pnlControl);
            this.Controls.Add(this.btnPlot1);
            this.Controls.Add(this.btnPlot2);
            this.Controls.Add(this.picPlot2);
            this.Controls.Add(this.picPlot1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Menu = this.mainMenu;
            this.Name = "RealSamm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "REAL-SAMM";
            this.Resize += new System.EventHandler(this.RealSamm_Resize);
            this.Load += new System.EventHandler(this.RealSamm_Resize);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.RealSamm_Closing);
            this.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.mouseWheel);
            this.pnlControl.ResumeLayout(false);
            this.grpComp.ResumeLayout(false);
            this.grpEdit.ResumeLayout(false);
            this.nudNum.EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbp1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbp2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbp3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbp4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbp5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbp6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbp7)).EndInit();
            this.pnlXYZ.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// アプリケーションのメイン エントリ ポイントです。
		/// </summary>
		[STAThread]
		static void Main(string[] args) 
		{
			// Only a single argument is taken as a file path; any other count starts with an empty
			// model.
			if(args.Length == 1)
				FileName = args[0];

			System.Windows.Forms.Application.Run(new RealSamm());
		}

		/// <summary>
		/// 初期化
		/// </summary>
		private void init(){
			// Returns the model to one spare, unused wire and default frequency, ground and
			// radius, without touching view or plot settings; Save stays off until a file is
			// opened or saved under a name.
			mom = new MOM();

			NWire = 0;
			Wire = new Wire[1];
			Wire[0] = new Wire();
			menuSave.Enabled = false;

			Title = "";
			CFreq = 3.0E8;
			WFreq = 0.0;
			NFdiv = 0;

			IGround = false;
			ZGround = 0.0;
			Radius = 1.0E-3;
			NEdiv = 10;
			setCaption();

			picGeom.Invalidate();
			nudNum.Value = 1;
		}

		/// <summary>
		/// クライアント領域のサイズ変更時の処理
		/// </summary>
		private void RealSamm_Resize(object sender, System.EventArgs e)
		{
			// picGeom takes the width left of the control column and the plots split the height
			// below the control panel; with ClientSize 760x541 and a 24-pixel status bar, picGeom
			// is 424x517, picPlot1 starts at 136 with height 190 and picPlot2 starts at 326 with
			// height 191.
			picGeom.Width = picPlot1.Left =  picPlot2.Left = btnPlot1.Left = btnPlot2.Left =
								pnlControl.Left = this.ClientSize.Width-pnlControl.Width;
			picGeom.Height = this.ClientSize.Height-statusBar.Height;

			picPlot1.Top = btnPlot1.Top = pnlControl.Height;
			picPlot1.Height = (picGeom.Height-pnlControl.Height)/2;
			picPlot2.Top = btnPlot2.Top = picPlot1.Top+picPlot1.Height;
			picPlot2.Height = picGeom.Height-picPlot2.Top;

			int size_x = picGeom.ClientSize.Width;
			int size_y = picGeom.ClientSize.Height;
			// Also runs on Load, so Gfctr matches the size readEnv restored.
			Gfctr = Zoom*(Aeff*System.Math.Min(size_x, size_y))/2.0;

			picGeom.Invalidate();
			picPlot1.Invalidate();
			picPlot2.Invalidate();

		}

		/// <summary>
		/// Program End
		/// </summary>
		private void menuExit_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// [終了]ボタンクリック時の処理
		/// </summary>
		private void RealSamm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			string str;

			str = System.Windows.Forms.Application.ProductName+"を終了します。";
			// Cancelling keeps the window open, but the steps below still run, so settings and
			// history are written on every close request.
			if (System.Windows.Forms.MessageBox.Show(str, 
				System.Windows.Forms.Application.ProductName, 
				MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.Cancel){
				e.Cancel = true;
			}

			// Restored first so the Left, Top and size written by writeEnv are those of the normal
			// window.
			if(this.WindowState == FormWindowState.Minimized)
				this.WindowState = FormWindowState.Normal;

			writeEnv();

			fileHistory.writeHistory(Hstpath);
		}

		/// <summary>
		/// 描画処理
		/// </summary>
		private void picGeom_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			draw(e.Graphics);
		}

		/// <summary>
		/// X Y Z ボタンクリック時の処理
		/// </summary>
		private void XYZ_Click(object sender, System.EventArgs e)
		{
			Color Col0 = Color.LightCyan;
			Color Col1 = Color.Red;


			// Clicking the active axis button returns to rotation mode, turns input off and clears
			// endpoint selections (1 and 2), leaving a whole-wire selection (3).
			if((sender==btnX && iXYZ==1) ||
			   (sender==btnY && iXYZ==2) ||
			   (sender==btnZ && iXYZ==3)){
				iXYZ = 0;
				((Button)sender).BackColor = Col0;
				btnInput.BackColor = Col0;
				InputMode = btnInput.Enabled = false;
				for(int i=0; i<NWire; i++){
					if(Wire[i].select==1 || Wire[i].select==2)
						Wire[i].select = 0;
				}
			}
			else{
				// These angles show Y right and Z up for X, X right and Z up for Y, and X right
				// and Y up for Z, the same pairs picGeom_MouseDown and getPos use.
				if(sender==btnX){
					iXYZ = 1;
					Theta = 90.0;
					Phi = 0.0;
				}
				else if(sender==btnY){
					iXYZ = 2;
					Theta = 90.0;
					Phi = -90.0;
				}
				else if(sender==btnZ){
					iXYZ = 3;
					Theta = 0.0;
					Phi = -90.0;
				}
				btnX.BackColor = ((sender==btnX)?Col1:Col0);
				btnY.BackColor = ((sender==btnY)?Col1:Col0);
				btnZ.BackColor = ((sender==btnZ)?Col1:Col0);
				btnInput.Enabled = true;
			}
			picGeom.Invalidate();
		}

		/// <summary>
		/// [入力]ボタンクリック時の処理
		/// </summary>
		private void btnInput_Click(object sender, System.EventArgs e)
		{
			Color Col0 = Color.LightCyan;
			Color Col1 = Color.Red;
			int i;

			// Entering input mode clears every selection; leaving it keeps them.
			InputMode = !InputMode;
			btnInput.BackColor = ((InputMode==true)?Col1:Col0);

			if(InputMode==true){
				for(i=0; i<NWire; i++)
					Wire[i].select = 0;
				picGeom.Invalidate();
			}

		}

		/// <summary>
		/// 描画
		/// </summary>
		private void draw(Graphics g){

			// The mesh is drawn under the axes and the wires on top; the status bar is refreshed
			// on every paint.
			if(iXYZ>0 && menuMesh.Checked==true)
			    PlotMesh(g);

			if(menuAxis.Checked==true)
			    PlotAxis(g);

			PlotWire(g);

			setStatus();
		}

		/// <summary>
		/// 精度によるグリッド間隔[m]の取得
		/// </summary>
		private double getPrecision(){
			// Precision must stay in 0..12; the table follows the 13 entries of the settings combo
			// box, from 0.1 mm to 1 m.
			double[] gap = {1.0e-4, 2.0e-4, 5.0e-4, 1.0e-3, 2.0e-3, 5.0e-3,
							   1.0e-2, 2.0e-2, 5.0e-2, 1.0e-1, 2.0e-1, 5.0e-1, 1.0e0};

			return gap[Precision];
		}

		/// <summary>
		/// 射影面メッシュ描画
		/// </summary>
		private void PlotMesh(Graphics g){
			Pen penn = Pens.LightGray;
			Pen penb = Pens.Gray;
			Pen pen;
			int h = picGeom.ClientSize.Width;
			int v = picGeom.ClientSize.Height;
			// Pixel spacing of grid lines; for example 0.05 m at 90 pixels per metre gives 4.5
			// pixels.
			double del = getPrecision()*Gfctr;
			double x, y;

			int n1 = (int)(h/2.0/del);
			for(int i=-n1; i<=n1; i++){
				x = h/2.0+i*del;
				// Lines are counted from the centre, so the centre line and every fifth line from
				// it are drawn darker.
				pen = ((i%5==0)?penb:penn);
				g.DrawLine(pen, (float)x, 0, (float)x, v);
			}

			int n2 = (int)(v/2.0/del);
			for(int i=-n2; i<=n2; i++){
				y = v/2.0+i*del;
				pen = ((i%5==0)?penb:penn);
				g.DrawLine(pen, 0, (float)y, h, (float)y);
			}
		}	

		/// <summary>
		/// 射影
		/// </summary>
		private void Projection(){

			// cs, cc, ss and sc hold the sines and cosines of Theta and Phi; ab is the screen's
			// horizontal unit vector and cd its vertical one, both perpendicular to the view
			// direction.
			double cs = Math.Sin(Theta*DTOR);
			double cc = Math.Cos(Theta*DTOR);
			double ss = Math.Sin(Phi*DTOR);
			double sc = Math.Cos(Phi*DTOR);
			double[] ab = new double[3];
			double[] cd = new double[3];

			ab[0] = -ss;
			ab[1] = sc;
			ab[2] = 0;
			cd[0] = -cc*sc;
			cd[1] = -cc*ss;
			cd[2] = cs;

			int size_x = picGeom.ClientSize.Width;
			int size_y = picGeom.ClientSize.Height;
			double cx = size_x/2.0;
			double cy = size_y/2.0;

			for(int id=0; id<NWire; id++){

				// Screen y is subtracted because it grows downward; at Theta 90, Phi 0, Gfctr 90
				// and centre (116,100), the point (0, 0.1, 0.2) lands at (125, 82).
				Wire[id].proj[0,0] = cx+Gfctr*(ab[0]*Wire[id].x1+ab[1]*Wire[id].y1+ab[2]*Wire[id].z1);
				Wire[id].proj[0,1] = cy-Gfctr*(cd[0]*Wire[id].x1+cd[1]*Wire[id].y1+cd[2]*Wire[id].z1);
				Wire[id].proj[1,0] = cx+Gfctr*(ab[0]*Wire[id].x2+ab[1]*Wire[id].y2+ab[2]*Wire[id].z2);
				Wire[id].proj[1,1] = cy-Gfctr*(cd[0]*Wire[id].x2+cd[1]*Wire[id].y2+cd[2]*Wire[id].z2);
			}
		}

		/// <summary>
		/// 構造の描画
		/// </summary>
		private void PlotWire(Graphics g){

			Pen pen0 = Pens.Black;
			Pen pen1 = new Pen(Color.Blue, 2);
			Pen pen2 = new Pen(Color.Red, 2);
			Pen pen3 = new Pen(Color.Lime, 2);
			Pen pen4 = Pens.Gray;
			Pen pen5 = new Pen(Color.Red, 2);
			Pen pen;
			Brush brush = Brushes.DarkOrange;

			Projection();

			for(int id=0; id<NWire; id++){
				double x1 = Wire[id].proj[0,0];
				double y1 = Wire[id].proj[0,1];
				double x2 = Wire[id].proj[1,0];
				double y2 = Wire[id].proj[1,1];

				double d = System.Math.Sqrt((Wire[id].x1-Wire[id].x2)*(Wire[id].x1-Wire[id].x2)+
											(Wire[id].y1-Wire[id].y2)*(Wire[id].y1-Wire[id].y2)+
											(Wire[id].z1-Wire[id].z2)*(Wire[id].z1-Wire[id].z2));
				// Segment count: the wire's own div when set, else length over wavelength/NEdiv,
				// at least 1; at 300 MHz with NEdiv 10 a 0.5 m wire gives 5.
				int i2 = (Wire[id].div>0)?Wire[id].div:System.Math.Max((int)(d/(CVEL/CFreq/NEdiv)), 1);

				pen = (Wire[id].select==3)?pen1:pen0;
				g.DrawLine(pen,(float)x1, (float)y1, (float)x2, (float)y2);
				if(Wire[id].ifeed==true || Wire[id].iload==true){
					// Feed or load is marked on the middle segment using integer division: 5
					// segments give 0.4..0.6, the third one, and 4 segments give 0.25..0.5, the
					// second.
					double r1 = (double)((i2-1)/2)/i2;
					double r2 = (double)((i2-1)/2+1)/i2;
					pen = ((Wire[id].ifeed==true)?pen2:pen3);
					g.DrawLine(pen,(float)(x1+(x2-x1)*r1), (float)(y1+(y2-y1)*r1),
								   (float)(x1+(x2-x1)*r2), (float)(y1+(y2-y1)*r2));
				}
				if(menuNum.Checked==true)
					g.DrawString(String.Format("{0}", id+1), this.Font, brush, (float)((x1+x2)/2), (float)((y1+y2)/2-1.5*this.Font.Size));
				
				if(menuDiv.Checked==true){
					for(int i=0; i<=i2; i++){
						double size;
						// End squares are larger and turn red when that end is selected, 1 for the
						// start and 2 for the end.
						if(i==0 || i==i2){
							size = 3;
							pen = ((i==0 && Wire[id].select==1) || (i==i2 && Wire[id].select==2))?pen5:pen4;
						}
						else{
							size = 2;
							pen = pen4;
						}
						double r = (double)i/i2;
						PlotSquare(g, pen, (float)(x1+(x2-x1)*r), (float)(y1+(y2-y1)*r), (float)size);
					}
				}
			}

			g.DrawString(Title, this.Font, Brushes.Black, 140, 5);

			// Only the pens created here are disposed; Pens.Black and Pens.Gray are shared system
			// pens.
			pen1.Dispose();
			pen2.Dispose();
			pen3.Dispose();
			pen5.Dispose();
		}

		/// <summary>
		/// 正方形
		/// </summary>
		private void PlotSquare(Graphics g, Pen pen, float x, float y, float d){

			g.DrawLine(pen, x-d, y-d, x+d, y-d);
			g.DrawLine(pen, x+d, y-d, x+d, y+d);
			g.DrawLine(pen, x+d, y+d, x-d, y+d);
			g.DrawLine(pen, x-d, y+d, x-d, y-d);
  
		}

		/// <summary>
		/// 座標軸
		/// </summary>
		private void PlotAxis(Graphics g){
			Pen pen = Pens.Magenta;
			Brush brush = Brushes.Black;
			string str;
			double Fx, Fy, Lx, Ly;
			double x1=0, y1=0, z1=0, x2=0, y2=0, z2=0;
			int size_x = picGeom.ClientSize.Width;
			int size_y = picGeom.ClientSize.Height;
			// Gf leaves Zoom out, so the axes keep the same screen length at any zoom.
			double Gf = Gfctr/Zoom;
			double cx = size_x/2.0;
			double cy = size_y/2.0;

			double cs = System.Math.Sin(Theta*DTOR);
			double cc = System.Math.Cos(Theta*DTOR);
			double ss = System.Math.Sin(Phi*DTOR);
			double sc = System.Math.Cos(Phi*DTOR);
			double[] ab = new double[3];
			double[] cd = new double[3];

			ab[0] = -ss;
			ab[1] = sc;
			ab[2] = 0;
			cd[0] = -cc*sc;
			cd[1] = -cc*ss;
			cd[2] = cs;

			for(int i=0; i<3; i++){
				if(i==0){
					x1 = -1;
					y1 = 0;
					z1 = 0;
					x2 = 1;
					y2 = 0;
					z2 = 0;
					str = "X";
				}
				else if(i==1){
					x1 = 0;
					y1 = -1;
					z1 = 0;
					x2 = 0;
					y2 = 1;
					z2 = 0;
					str = "Y";
				}
				else{
					x1 = 0;
					y1 = 0;
					z1 = -1;
					x2 = 0;
					y2 = 0;
					z2 = 1;
					str = "Z";
				}

				Fx = cx+Gf*(ab[0]*x1+ab[1]*y1+ab[2]*z1);
				Fy = cy-Gf*(cd[0]*x1+cd[1]*y1+cd[2]*z1);
				Lx = cx+Gf*(ab[0]*x2+ab[1]*y2+ab[2]*z2);
				Ly = cy-Gf*(cd[0]*x2+cd[1]*y2+cd[2]*z2);
				g.DrawLine(pen, (float)Fx, (float)Fy, (float)Lx, (float)Ly);
				g.DrawString(str, this.Font, brush, (float)Lx, (float)Ly);
			}

			/* Draw Ground Plane */
			if(IGround == true){
				// h and d are already in pixels, so the corners below are not multiplied by Gfctr
				// again; the square keeps a fixed size while its height scales with zoom.
				double h = Gfctr*ZGround;
				double d = Gfctr/Zoom;
				for(int i=0; i<4; i++){
					if(i==0){
						x1 = -d;
						y1 = -d;
						x2 = d;
						y2 = -d;
					}
					else if(i==1){
						x1 = d;
						y1 = -d;
						x2 = d;
						y2 = d;
					}
					else if(i==2){
						x1 = d;
						y1 = d;
						x2 = -d;
						y2 = d;
					}
					else{
						x1 = -d;
						y1 = d;
						x2 = -d;
						y2 = -d;
					}
					Fx = cx+(ab[0]*x1+ab[1]*y1+ab[2]*h);
					Fy = cy-(cd[0]*x1+cd[1]*y1+cd[2]*h);
					Lx = cx+(ab[0]*x2+ab[1]*y2+ab[2]*h);
					Ly = cy-(cd[0]*x2+cd[1]*y2+cd[2]*h);
					g.DrawLine(pen, (float)Fx, (float)Fy, (float)Lx, (float)Ly);
				}
			}

		}

		/// <summary>
		/// マウス座標[m]の取得
		/// </summary>
		private void getPos(int ix, int iy, out double x, out double y){
			int size_x = picGeom.ClientSize.Width;
			int size_y = picGeom.ClientSize.Height;
			double gap;

			// Inverts the plane-view projection: the offset from the centre is divided by Gfctr,
			// with y flipped, then snapped to the grid; pixel 125 in a 232-wide area at Gfctr 90
			// gives 0.1 m, which stays 0.1 on a 0.05 grid.
			x = (ix-size_x/2.0)/Gfctr;
			y = -(iy-size_y/2.0)/Gfctr;

			gap = getPrecision();
			x = gap*Math.Round(x/gap);
			y = gap*Math.Round(y/gap);
		}

		/// <summary>
		/// 表示値の変更
		/// </summary>
		private void setStatus(){
			int i, k;
			string str, str1, str2, uni;
			double kuni;

			/* left panel */
			if(iXYZ==0){
				sbp1.Text = "回転モード： "+"θ[度]="+String.Format("{0}", (int)(Theta+0.5))+
								" φ[度]="+String.Format("{0}", (int)(Phi+0.5));
			}
			else{
				// The first name is the axis normal to the plane, followed by the horizontal and
				// vertical cursor coordinates in the chosen length unit.
				uni = ((CoordUnit==0)?"[mm]":"[m]");
				kuni = ((CoordUnit==0)?1000.0:1.0);
				if(iXYZ==1){
					str = "X";
					str1 = "Y";
					str2 = "Z";
				}
				else if(iXYZ==2){
					str = "Y";
					str1 = "X";
					str2 = "Z";
				}
				else{
					str = "Z";
					str1 = "X";
					str2 = "Y";
				}
				sbp1.Text = str+"面： "+str1+uni+String.Format("={0:F2}", Xpos*kuni)+
								" "+str2+uni+String.Format("={0:F2}", Ypos*kuni);
			}

			sbp2.Text = "データ数="+NWire;
			k=0;
			for(i=0; i<NWire; i++){
				if(Wire[i].ifeed==true)
					k++;
			}
			sbp3.Text = "給電点="+k;
			sbp4.Text = "周波数="+String.Format("{0}", NFdiv+1);
			// Element count of the current MOM object, which Calculation replaces.
			sbp5.Text = "要素数="+mom.NElement;
		}

		/// <summary>
		/// キャプションのセット
		/// </summary>
		private void setCaption(){

			// Shows the last folder and file name: C:\a\b\c\d.sam gives c\d.sam; with a single
			// backslash, as in C:\d.sam, the second search returns -1 and the whole path is shown.
			int n = FileName.LastIndexOf("\\");
			if(n<0){
				this.Text = System.Windows.Forms.Application.ProductName;
				return;
			}
			n = FileName.Substring(0, n).LastIndexOf("\\");
			this.Text = System.Windows.Forms.Application.ProductName+" "+FileName.Substring(n+1);

		}

		/// <summary>
		/// 新規作成ボタンクリック時の処理
		/// </summary>
		private void menuNew_Click(object sender, System.EventArgs e)
		{
			string str;

			str = "新規作成します。";
			if (System.Windows.Forms.MessageBox.Show(str, 
				System.Windows.Forms.Application.ProductName, 
				MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK){
				// FileName is cleared before init so that init's setCaption shows only the product
				// name.
				FileName = "";
				init();
			}
		}

		/// <summary>
		/// 開くボタンクリック時の処理
		/// </summary>
		private void menuOpen_Click(object sender, System.EventArgs e)
		{
			openFileDialog.Filter =
				"REAL-SAMMファイル (*.sam)|*.sam|すべてのファイル (*.*)|*.*";

			if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
				FileName = openFileDialog.FileName;
				openFile(FileName);
			}
		}

		/// <summary>
		/// ファイルヒストリクリック時の処理
		/// </summary>
		private void menuHistory0_Click(object sender, System.EventArgs e)
		{
			mnuHistory(0);
		}

		private void menuHistory1_Click(object sender, System.EventArgs e)
		{
			mnuHistory(1);
		}

		private void menuHistory2_Click(object sender, System.EventArgs e)
		{
			mnuHistory(2);
		}

		private void menuHistory3_Click(object sender, System.EventArgs e)
		{
			mnuHistory(3);
		}

		private void menuHistory4_Click(object sender, System.EventArgs e)
		{
			mnuHistory(4);
		}

		private void menuHistory5_Click(object sender, System.EventArgs e)
		{
			mnuHistory(5);
		}

		private void mnuHistory(int id){
			// Index 0 is the newest file; a null or missing path makes openFile return without
			// loading.
			FileName = fileHistory.getFileName(id);

			openFile(FileName);
		}

		/// <summary>
		/// 上書き保存ボタンクリック時の処理
		/// </summary>
		private void menuSave_Click(object sender, System.EventArgs e)
		{
			// Save is enabled only after a file was opened or saved under a name, so FileName
			// holds a path here.
			writeFile(FileName);
		}

		/// <summary>
		/// 名前を付けて保存ボタンクリック時の処理
		/// </summary>
		private void menuSaveAs_Click(object sender, System.EventArgs e)
		{
			saveFileDialog.Filter =
				"REAL-SAMMファイル (*.sam)|*.sam|すべてのファイル (*.*)|*.*";
			saveFileDialog.FileName = FileName;

			if (saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
				FileName = saveFileDialog.FileName;
				writeFile(FileName);
				setCaption();
				menuSave.Enabled = true;
				fileHistory.push(FileName);
			}
		}

		/// <summary>
		/// ファイルオープン
		/// </summary>
		private void openFile(string path)
		{
			// readFile reports its own parse errors, so a file that fails partway is still shown
			// and pushed onto the history.
			if(File.Exists(path)==false) return;

			readFile(path);
			setStatus();
			setCaption();

			menuSave.Enabled = true;
			// The number box keeps a maximum of at least 1 because its minimum is 1.
			nudNum.Maximum = System.Math.Max(NWire, 1);
			fileHistory.push(path);
			picGeom.Invalidate();
		}

		/// <summary>
		/// ファイルリード
		/// </summary>
		private void readFile(string path)
		{
			if(File.Exists(path)==false) return;

			StreamReader reader = null;
			int i;

			try{
				reader = new StreamReader(path, Encoding.Default);

				string buf;
				string[] str;

				buf = reader.ReadLine();
				// The header may be quoted or not; the second line picks the layout: 0,1 means
				// millimetres and MHz with 15 fields per wire, 1,0 means metres and Hz with 13.
				if(buf!="REAL-SAMM" && buf!="\"REAL-SAMM\"") throw new Exception("ファイル書式エラー");

				buf = reader.ReadLine();
				char[] delimiter = new char[1];
				delimiter[0] = ',';
				str = buf.Split(delimiter);
				if(str[0]=="0" && str[1]=="1"){
					Title = reader.ReadLine();

					// A count of 0 or less keeps the previous Wire array and reads no wire lines.
					NWire = Convert.ToInt32(reader.ReadLine());
					if(NWire>0){
						Wire = new Wire[NWire];
						for(i=0; i<NWire; i++){
							Wire[i] = new Wire();
							buf = reader.ReadLine();
							delimiter = new char[1];
							delimiter[0] = ',';
							str = buf.Split(delimiter);
							// A wire line with another field count keeps its default values but
							// still counts toward NWire.
							if(str.Length==15){
								Wire[i].x1 = Convert.ToDouble(str[2])*1.0E-3;
								Wire[i].y1 = Convert.ToDouble(str[3])*1.0E-3;
								Wire[i].z1 = Convert.ToDouble(str[4])*1.0E-3;
								Wire[i].x2 = Convert.ToDouble(str[5])*1.0E-3;
								Wire[i].y2 = Convert.ToDouble(str[6])*1.0E-3;
								Wire[i].z2 = Convert.ToDouble(str[7])*1.0E-3;
								Wire[i].div = Convert.ToInt32(str[8]);
								Wire[i].ifeed = (str[9]=="1")?true:false;
								Wire[i].feed[0] = Convert.ToDouble(str[10]);
								Wire[i].feed[1] = Convert.ToDouble(str[11]);
								Wire[i].iload = (str[12]=="1")?true:false;
								Wire[i].load[0] = Convert.ToDouble(str[13]);
								Wire[i].load[1] = Convert.ToDouble(str[14]);
							}
						}
					}

					buf = reader.ReadLine();
					delimiter = new char[1];
					delimiter[0] = ',';
					str = buf.Split(delimiter);
					CFreq = Convert.ToDouble(str[0])*1.0E6;
					WFreq = Convert.ToDouble(str[1])*1.0E6;
					NFdiv = Convert.ToInt32(str[2]);

					buf = reader.ReadLine();
					delimiter = new char[1];
					delimiter[0] = ',';
					str = buf.Split(delimiter);
					IGround = (str[0]=="1")?true:false;
					// Millimetres to metres, like the other lengths of this format.
					ZGround = Convert.ToDouble(str[1])*1.0E-3;

					Radius = Convert.ToDouble(reader.ReadLine())*1.0E-3;
					NEdiv = Convert.ToInt32(reader.ReadLine());
				}
				else if(str[0]=="1" && str[1]=="0"){
					Title = reader.ReadLine();

					NWire = Convert.ToInt32(reader.ReadLine());
					if(NWire>0){
						Wire = new Wire[NWire];
						for(i=0; i<NWire; i++){
							Wire[i] = new Wire();
							buf = reader.ReadLine();
							delimiter = new char[1];
							delimiter[0] = ',';
							str = buf.Split(delimiter);
							if(str.Length==13){
								Wire[i].x1 = Convert.ToDouble(str[0]);
								Wire[i].y1 = Convert.ToDouble(str[1]);
								Wire[i].z1 = Convert.ToDouble(str[2]);
								Wire[i].x2 = Convert.ToDouble(str[3]);
								Wire[i].y2 = Convert.ToDouble(str[4]);
								Wire[i].z2 = Convert.ToDouble(str[5]);
								Wire[i].div = Convert.ToInt32(str[6]);
								Wire[i].ifeed = (str[7]=="1")?true:false;
								Wire[i].feed[0] = Convert.ToDouble(str[8]);
								Wire[i].feed[1] = Convert.ToDouble(str[9]);
								Wire[i].iload = (str[10]=="1")?true:false;
								Wire[i].load[0] = Convert.ToDouble(str[11]);
								Wire[i].load[1] = Convert.ToDouble(str[12]);
							}
						}
					}

					buf = reader.ReadLine();
					delimiter = new char[1];
					delimiter[0] = ',';
					str = buf.Split(delimiter);
					CFreq = Convert.ToDouble(str[0]);
					WFreq = Convert.ToDouble(str[1]);
					NFdiv = Convert.ToInt32(str[2]);

					buf = reader.ReadLine();
					delimiter = new char[1];
					delimiter[0] = ',';
					str = buf.Split(delimiter);
					IGround = (str[0]=="1")?true:false;
					ZGround = Convert.ToDouble(str[1]);

					Radius = Convert.ToDouble(reader.ReadLine());
					NEdiv = Convert.ToInt32(reader.ReadLine());
				}
				else throw new Exception("ファイル書式エラー");

			}
			catch(Exception e){
				// A parse failure leaves the model partly loaded with the values read so far; wires
				// after the failing line are not counted and become spare entries.
				for(i=Wire.Length-1; i>=0 && Wire[i]==null; i--){
					Wire[i] = new Wire();
					NWire = System.Math.Min(NWire, i);
				}
				MessageBox.Show(e.Message, "入力エラー");
			}
			finally{
				if(reader != null) reader.Close();
			}

		}

		/// <summary>
		/// ファイルライト
		/// </summary>
		private void writeFile(string path)
		{
			StreamWriter writer = null;

			try{
				writer = new StreamWriter(path, false, Encoding.Default);

				Wire wr;
				Version ver = new Version(System.Windows.Forms.Application.ProductVersion);

				// readFile accepts the first line only as REAL-SAMM, quoted or not, and the second
				// only as 0,1 or 1,0, so this header must give one of them to be read back.
				writer.WriteLine(System.Windows.Forms.Application.ProductName);
				writer.WriteLine("{0},{1}", ver.Major, ver.Minor);

				writer.WriteLine(Title);

				writer.WriteLine("{0}", NWire);
				for(int i=0; i<NWire; i++){
					wr = Wire[i];
					// Values go out in metres and Hz, the layout readFile reads under the 1,0
					// header.
					writer.Write("{0},{1},{2},{3},{4},{5}", wr.x1, wr.y1, wr.z1, wr.x2, wr.y2, wr.z2);
					writer.Write(",{0}", wr.div);
					writer.Write(",{0},{1},{2}", (wr.ifeed==true)?1:0, wr.feed[0], wr.feed[1]);
					writer.Write(",{0},{1},{2}", (wr.iload==true)?1:0, wr.load[0], wr.load[1]);
					writer.WriteLine();
				}

				writer.WriteLine("{0:E},{1:E},{2}", CFreq, WFreq, NFdiv);
				writer.WriteLine("{0},{1}", (IGround==true)?1:0, ZGround);
				writer.WriteLine("{0}", Radius);
				writer.WriteLine("{0}", NEdiv);
			}
			catch(Exception e){
				MessageBox.Show(e.Message, "出力エラー");
			}
			finally{
				if(writer != null) writer.Close();
			}
		}

		private void picGeom_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			double x, y;

			// Input mode builds a wire from two clicks: the first creates it and sets the start,
			// the second sets the end; the coordinate normal to the view plane is set to 0.
			if(InputMode==true){
				//入力モード
				getPos(e.X, e.Y, out x, out y);
				if(MouseClick == false){
					NWire++;	// 最初のデータのみ
					// With no spare entry left the array grows by one; with Length 3 and NWire now
					// 4, a 4-element array receives the old references.
					if(NWire>Wire.Length){
						// 要素数を１つ増やし、コピー
						Wire[] new_W = new Wire[NWire];
						Wire.CopyTo(new_W,0);

						Wire = new_W;
						Wire[NWire-1] = new Wire();
					}

					Wire wr = Wire[NWire-1];
					if(iXYZ==1){
						wr.x1 = 0;
						wr.y1 = x;
						wr.z1 = y;
					}
					else if(iXYZ==2){
						wr.x1 = x;
						wr.y1 = 0;
						wr.z1 = y;
					}
					else if(iXYZ==3){
						wr.x1 = x;
						wr.y1 = y;
						wr.z1 = 0;
					}
				}
				else{
					Wire wr = Wire[NWire-1];
					if(iXYZ==1){
						wr.x2 = 0;
						wr.y2 = x;
						wr.z2 = y;
					}
					else if(iXYZ==2){
						wr.x2 = x;
						wr.y2 = 0;
						wr.z2 = y;
					}
					else if(iXYZ==3){
						wr.x2 = x;
						wr.y2 = y;
						wr.z2 = 0;
					}

					picGeom.Invalidate();
					// Maximum is assigned first, as the chained assignment runs right to left, so
					// Value never exceeds it.
					nudNum.Value = nudNum.Maximum = NWire;
				}
				MouseClick = !MouseClick;
			}
			else{
				// Outside input mode a press selects by hit test; a single press on a selection in
				// a plane view starts a move in snapped metres, and a double press opens the
				// editor.
				ISelected = nearest(e.X, e.Y);
				picGeom.Invalidate();
				if(ISelected==true){
					/* データ番号のセット */
					for(int id=0; id<NWire; id++){
						if(Wire[id].select==3){
							nudNum.Value = id+1;
							break;
						}
					}

					if(e.Clicks==1 && iXYZ>0){
						getPos(e.X, e.Y, out Xold, out Yold);
						MouseDrag = true;
					}
					else if(e.Clicks==2){
						//[編集]実行
						EditData();
					}
				}
				else{
					// In rotation mode a press on empty space starts rotating, with pixel
					// positions as the reference.
					if(iXYZ==0){
						/* 回転モード */
						Xold = e.X;
						Yold = e.Y;
						MouseDrag = true;
					}
				}
			}
		}

		private void picGeom_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			double xd, yd, gap;

			Wire wr;

			if(InputMode==true && MouseClick==true){
				//入力モード
				getPos(e.X, e.Y, out Xpos, out Ypos);
				setStatus();

				gap = getPrecision();
				// The end follows only after moving at least half a grid step from the last
				// applied point; chkAuto then recalculates on each step.
				if(System.Math.Abs(Xpos-Xold)>=gap/2.0 || System.Math.Abs(Ypos-Yold)>=gap/2.0){
					Xold = Xpos;
					Yold = Ypos;

					wr = Wire[NWire-1];
					if(iXYZ==1){
						wr.x2 = 0;
						wr.y2 = Xpos;
						wr.z2 = Ypos;
					}
					else if(iXYZ==2){
						wr.x2 = Xpos;
						wr.y2 = 0;
						wr.z2 = Ypos;
					}
					else if(iXYZ==3){
						wr.x2 = Xpos;
						wr.y2 = Ypos;
						wr.z2 = 0;
					}

					picGeom.Invalidate();
					if(chkAuto.Checked==true)
						Calculation();
				}
			}
			else{
				if(MouseDrag==true && iXYZ==0){
					// Degrees per pixel, 240 degrees across the larger side; for a 424-pixel width
					// that is about 0.57 per pixel.
					double fctr = 2.0*120.0/System.Math.Max(picGeom.ClientSize.Width, picGeom.ClientSize.Height);
					Theta -= fctr*(e.Y-Yold);
					Phi -= fctr*(e.X-Xold);
					// Theta is clamped at the poles and Phi is wrapped by one turn.
					if(Theta<0.0) Theta = 0.0;
					if(Theta>180.0) Theta = 180.0;
					if(Phi<0.0) Phi += 360.0;
					if(Phi>360.0) Phi -= 360.0;

					Xold = e.X;
					Yold = e.Y;
					picGeom.Invalidate();
				}

				if(iXYZ>0){
					getPos(e.X, e.Y, out Xpos, out Ypos);
					setStatus();

					// Select 1 moves the start, 2 the end and 3 both; nearest can flag ends of
					// several wires at once, so joined ends move together.
					if(MouseDrag==true && ISelected==true){
						xd = Xpos-Xold;
						yd = Ypos-Yold;
						gap = getPrecision();
						if(System.Math.Abs(xd)>=gap/2.0 || System.Math.Abs(yd)>=gap/2.0){
							Xold = Xpos;
							Yold = Ypos;

							for(int id=0; id<NWire; id++){
								wr = Wire[id];
								if(wr.select==1 || wr.select==3){
									if(iXYZ==1){
										wr.y1 += xd;
										wr.z1 += yd;
									}
									else if(iXYZ==2){
										wr.x1 += xd;
										wr.z1 += yd;
									}
									else if(iXYZ==3){
										wr.x1 += xd;
										wr.y1 += yd;
									}
								}
								if(wr.select==2 || wr.select==3){
									if(iXYZ==1){
										wr.y2 += xd;
										wr.z2 += yd;
									}
									else if(iXYZ==2){
										wr.x2 += xd;
										wr.z2 += yd;
									}
									else if(iXYZ==3){
										wr.x2 += xd;
										wr.y2 += yd;
									}
								}
							}
							picGeom.Invalidate();
							if(chkAuto.Checked==true)
								Calculation();
						}
					}
				}	
			}
		}

		private void picGeom_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			MouseDrag = false;
		}

		/// <summary>
		/// 拡大・縮小
		/// </summary>
		private void mouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Only the sign of dt matters: each wheel event scales Zoom by 11/10 or 10/11, then
			// Gfctr is recomputed as in the resize handler.
			int dt = e.Delta*SystemInformation.MouseWheelScrollLines/120;
			Zoom *= ((dt>0)?11.0/10.0:10.0/11.0);
			int size_x = picGeom.ClientSize.Width;
			int size_y = picGeom.ClientSize.Height;
			Gfctr = Zoom*(Aeff*System.Math.Min(size_x, size_y))/2.0;
			picGeom.Invalidate();
		}

		/// <summary>
		/// 表示メニュークリック時の処理
		/// </summary>
		private void View_Click(object sender, System.EventArgs e)
		{
			((MenuItem)sender).Checked = !((MenuItem)sender).Checked;
			picGeom.Invalidate();
		}

		/// <summary>
		/// ズーム
		/// </summary>
		private void Zoom_Click(object sender, System.EventArgs e)
		{
			// Steps are the square root of 2, so two steps double or halve the scale.
			double fctr = Math.Sqrt(2.0);
			if(sender==menuZoomIn)
				Zoom *= fctr;
			else if(sender==menuZoomOut)
				Zoom /= fctr;

			int size_x = picGeom.ClientSize.Width;
			int size_y = picGeom.ClientSize.Height;
			Gfctr = Zoom*(Aeff*System.Math.Min(size_x, size_y))/2.0;
			picGeom.Invalidate();
		}

		/// <summary>
		/// バージョン情報Ｄｌｇ
		/// </summary>
		private void menuVersion_Click(object sender, System.EventArgs e)
		{
			Version ver = new Version(System.Windows.Forms.Application.ProductVersion);
			string str = System.Windows.Forms.Application.ProductName+"\nVersion "+
							 ver.Major.ToString()+"."+ver.Minor.ToString()+
							 "\nCopyright (C) 2003-2005\nAll rights reserved.\nj.doe";
			MessageBox.Show(str, System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		/// <summary>
		/// [編集]ボタンクリック時の処理
		/// </summary>
		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			EditData();
		}

		private void EditData(){
			// nudNum is one-based; a number outside the wire list does nothing.
			int num = System.Convert.ToInt32(nudNum.Value)-1;

			if(num<0 || num>=NWire) return;

			// The dialog shows lengths in the chosen unit; with CoordUnit 0 a coordinate of 0.25 m
			// appears as 250 and is divided back on OK.
			double conv = ((CoordUnit==0)?1000.0:1.0);
			string unit = ((CoordUnit==0)?"[mm]":"[m]");

			frmEdit dlg = new frmEdit();
			dlg.lblX.Text = "X"+unit;
			dlg.lblY.Text = "Y"+unit;
			dlg.lblZ.Text = "Z"+unit;
			dlg.Text = "編集"+" データ番号="+String.Format("{0}", num+1);

			Wire wr = Wire[num];
			dlg.txtX1.Text = String.Format("{0}", wr.x1*conv);
			dlg.txtY1.Text = String.Format("{0}", wr.y1*conv);
			dlg.txtZ1.Text = String.Format("{0}", wr.z1*conv);
			dlg.txtX2.Text = String.Format("{0}", wr.x2*conv);
			dlg.txtY2.Text = String.Format("{0}", wr.y2*conv);
			dlg.txtZ2.Text = String.Format("{0}", wr.z2*conv);

			dlg.chkDiv.Checked = (wr.div>0);
			// div 0 means automatic division; the box then shows 1 with the check cleared.
			dlg.txtDiv.Text = ((wr.div>0)?wr.div.ToString():"1");

			dlg.chkFeed.Checked = wr.ifeed;
			if(wr.ifeed==true){
				dlg.txtFeed0.Text = wr.feed[0].ToString();
				dlg.txtFeed1.Text = wr.feed[1].ToString();
			}

			dlg.chkLoad.Checked = wr.iload;
			if(wr.iload==true){
				dlg.txtLoad0.Text = wr.load[0].ToString();
				dlg.txtLoad1.Text = wr.load[1].ToString();
			}

			if (dlg.ShowDialog() == DialogResult.OK) {
				try{
					// Values are stored as they are parsed, so an error partway leaves the earlier
					// fields changed.
					wr.x1 = Convert.ToDouble(dlg.txtX1.Text)/conv;
					wr.y1 = Convert.ToDouble(dlg.txtY1.Text)/conv;
					wr.z1 = Convert.ToDouble(dlg.txtZ1.Text)/conv;
					wr.x2 = Convert.ToDouble(dlg.txtX2.Text)/conv;
					wr.y2 = Convert.ToDouble(dlg.txtY2.Text)/conv;
					wr.z2 = Convert.ToDouble(dlg.txtZ2.Text)/conv;

					double dtmp;

					if(dlg.chkDiv.Checked==true){
						int itmp = Convert.ToInt32(dlg.txtDiv.Text);
						if(itmp<=0) throw new Exception("分割数 <= 0");
						wr.div = itmp;
					}
					else{
						wr.div = 0;
					}

					wr.ifeed = dlg.chkFeed.Checked;
					if(wr.ifeed==true){
						dtmp = Convert.ToDouble(dlg.txtFeed0.Text);
						if(dtmp==0) throw new Exception("電圧 = 0");
						wr.feed[0] = dtmp;
						wr.feed[1] = Convert.ToDouble(dlg.txtFeed1.Text);
					}

					wr.iload = dlg.chkLoad.Checked;
					if(wr.iload==true){
						wr.load[0] = Convert.ToDouble(dlg.txtLoad0.Text);
						wr.load[1] = Convert.ToDouble(dlg.txtLoad1.Text);
					}

					picGeom.Invalidate();
					if(chkAuto.Checked==true)
						Calculation();

				}
				catch(Exception ex){
					MessageBox.Show(ex.Message, "[編集]エラー",
						MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
			}
		}

		/// <summary>
		/// [削除]クリック時
		/// </summary>
		private void btnDel_Click(object sender, System.EventArgs e)
		{
			int num = System.Convert.ToInt32(nudNum.Value)-1;

			if(0<=num && num<NWire){
				string str;

				str = "データ番号="+nudNum.Value+" を削除します。";
				if (System.Windows.Forms.MessageBox.Show(str, "削除",
					MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == 
					System.Windows.Forms.DialogResult.OK){
					DeleteData(num);
				}

			}
		}

		private void DeleteData(int num){

			// The loop pairs each entry after num with the one before it through Copy; the slot at
			// the new count gets a fresh Wire and the array keeps its length, so the next drawn
			// wire reuses it.
			NWire--;
			for(int i=num; i<NWire; i++){
				Wire[i+1].Copy(Wire[i]);
			}
			Wire[NWire] = new Wire();

			// The maximum stays at least 1 to match the minimum.
			if(nudNum.Maximum>1)
				nudNum.Maximum--;

			picGeom.Invalidate();
			if(chkAuto.Checked==true) Calculation();
		}

		/// <summary>
		/// 最近接構造の選択
		/// </summary>
		/// <returns>おかれた位置に構造が存在するとき true : それ以外 false</returns>
		private bool nearest(float x, float y)
		{
			bool ans = false;
			double[,] p;
 
			for(int id=0; id<NWire; id++)
				Wire[id].select = 0;

			
			// In a plane view every wire whose start or end lies within 8 pixels by city-block
			// distance is marked, start before end, and the search ends there; rotation mode skips
			// straight to the line test.
			if(iXYZ>0){
				int flg;
				for(int id=0; id<NWire; id++){
					p = Wire[id].proj;
					flg = 0;
					if(System.Math.Abs(p[0,0]-x)+System.Math.Abs(p[0,1]-y)<8){
						flg = 1;
					}
					else if(System.Math.Abs(p[1,0]-x)+System.Math.Abs(p[1,1]-y)<8){
						flg = 2;
					}
					Wire[id].select = flg;
					if(flg>0) ans = true;
				}

				if(ans==true)
					return true;
			}

			/* 垂直距離 */
			double dx, dy, dd, dt;
			for(int id=0; id<NWire; id++){
				p = Wire[id].proj;
				dx = p[0,0]-p[1,0];
				dy = p[0,1]-p[1,1];
				dd = System.Math.Sqrt(dx*dx+dy*dy);

				// A wire that projects to a single point cannot be picked by the line test.
				if(dd>0.0){
					// dt is the distance to the line through both ends, from the cross product
					// over the length; a negative dot means the point lies inside the circle whose
					// diameter is the segment, so it sits between the ends. Only the first match
					// is marked.
					dt = System.Math.Abs((p[0,0]-x)*(p[1,1]-y)-(p[1,0]-x)*(p[0,1]-y))/dd;
					double dot = (p[0,0]-x)*(p[1,0]-x)+(p[0,1]-y)*(p[1,1]-y);

					if(dt<5.0 && dot<0.0){
						Wire[id].select = 3;

						ans = true;
						break;
					}
				}
			}

			return ans;
		}

		/// <summary>
		/// [その他データ編集]クリック時
		/// </summary>
		private void btnMisc_Click(object sender, System.EventArgs e)
		{
			// df turns Hz into MHz or GHz and dc turns metres into mm or m for display; input is
			// divided by them on OK.
			double df = ((FreqUnit==0)?1.0E-6:1.0E-9);
			double dc = ((CoordUnit==0)?1000.0:1.0);

			frmMisc dlg = new frmMisc();
			dlg.grpFreq.Text = "周波数"+((FreqUnit==0)?"[MHz]":"[GHz]");
			dlg.lblGround.Text = "高さ"+((CoordUnit==0)?"[mm]":"[m]");
			dlg.grpRadius.Text = "ワイヤ半径"+((CoordUnit==0)?"[mm]":"[m]");
			dlg.txtTitle.Text = Title;
			dlg.txtCFreq.Text = String.Format("{0}", CFreq*df);
			dlg.chkFreq.Checked = (NFdiv>0);
			if(dlg.chkFreq.Checked==true){
				dlg.txtWFreq.Text = String.Format("{0}", WFreq*df);
				dlg.txtFreqDiv.Text = NFdiv.ToString();
			}
			dlg.chkGround.Checked = IGround;
			if(dlg.chkGround.Checked==true){
				dlg.txtGround.Text = String.Format("{0}", ZGround*dc);
			}
			dlg.txtRadius.Text = String.Format("{0}", Radius*dc);
			dlg.txtDiv.Text = NEdiv.ToString();

			if (dlg.ShowDialog() == DialogResult.OK) {
				try{
					double dbl;
					int itmp;

					// Fields are assigned as they are checked, so a refused value leaves earlier
					// ones, such as Title, changed.
					Title = dlg.txtTitle.Text;
					dbl = Convert.ToDouble(dlg.txtCFreq.Text)/df;
					if(dbl<=0) throw new Exception("周波数 <= 0");
					CFreq = dbl;

					if(dlg.chkFreq.Checked==true){
						dbl = Convert.ToDouble(dlg.txtWFreq.Text)/df;
						if(dbl<0) throw new Exception("周波数幅 < 0");
						WFreq = dbl;

						itmp = Convert.ToInt32(dlg.txtFreqDiv.Text);
						if(itmp<=0) throw new Exception("周波数分割数 < 0");
						// Odd division counts are raised by one: 5 becomes 6.
						NFdiv = ((itmp%2)==0)?itmp:itmp+1;

						// The lowest swept frequency must stay above zero: 100 MHz with a width of
						// 250 gives -25 and is refused.
						if(CFreq-WFreq/2.0<=0) throw new Exception("周波数幅が大き過ぎます。");
					}
					else{
						WFreq = 0.0;
						NFdiv = 0;
					}

					IGround = dlg.chkGround.Checked;
					ZGround = ((dlg.chkGround.Checked==true)?(Convert.ToDouble(dlg.txtGround.Text)/dc):0.0);

					dbl = Convert.ToDouble(dlg.txtRadius.Text)/dc;
					if(dbl<=0) throw new Exception("ワイヤ半径 <= 0");
					Radius = dbl;

					itmp = Convert.ToInt32(dlg.txtDiv.Text);
					if(itmp<=0) throw new Exception("分割数/波長 <= 0");
					NEdiv = itmp;

					picGeom.Invalidate();
					if(chkAuto.Checked==true)
						Calculation();

				}
				catch(Exception ex){
					MessageBox.Show(ex.Message, "[その他データ編集]エラー",
						MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
			}
		}

		/// <summary>
		/// [設定]クリック時
		/// </summary>
		private void menuSetting_Click(object sender, System.EventArgs e)
		{
			frmSetting dlg = new frmSetting();

			// 単位
			dlg.rbn1_Freq0.Checked = (FreqUnit==0);
			dlg.rbn1_Freq1.Checked = (FreqUnit==1);
			dlg.rbn1_Coord0.Checked = (CoordUnit==0);
			dlg.rbn1_Coord1.Checked = (CoordUnit==1);
			// SelectedIndex equals Precision because the combo box lists the same 13 spacings as
			// getPrecision.
			dlg.cbo1_Unit.SelectedIndex = Precision;

			// 放射パターン
			dlg.chk2_Scale.Checked = Rauto;
			dlg.txt2_Min.Text = Rmin.ToString();
			dlg.txt2_Max.Text = Rmax.ToString();
			dlg.txt2_Div.Text = NRdiv.ToString();
			dlg.rbn2_Comp0.Checked = (Axis==false);
			dlg.rbn2_Comp1.Checked = (Axis==true);
			dlg.rbn2_Unit0.Checked = (dBd==false);
			dlg.rbn2_Unit1.Checked = (dBd==true);
			dlg.txt2_Pat.Text = NPdiv.ToString();

			// 周波数特性
			dlg.chk3_0.Checked = Fauto[0];
			dlg.txt3_Min0.Text = Ymin[0].ToString();
			dlg.txt3_Max0.Text = Ymax[0].ToString();
			dlg.txt3_Div0.Text = NYdiv[0].ToString();
			dlg.chk3_1.Checked = Fauto[1];
			dlg.txt3_Min1.Text = Ymin[1].ToString();
			dlg.txt3_Max1.Text = Ymax[1].ToString();
			dlg.txt3_Div1.Text = NYdiv[1].ToString();
			dlg.chk3_2.Checked = Fauto[2];
			dlg.txt3_Min2.Text = Ymin[2].ToString();
			dlg.txt3_Max2.Text = Ymax[2].ToString();
			dlg.txt3_Div2.Text = NYdiv[2].ToString();
			dlg.chk3_3.Checked = Fauto[3];
			dlg.txt3_Min3.Text = Ymin[3].ToString();
			dlg.txt3_Max3.Text = Ymax[3].ToString();
			dlg.txt3_Div3.Text = NYdiv[3].ToString();
			dlg.txt3_Z0.Text = Z0.ToString();

			if (dlg.ShowDialog() == DialogResult.OK) {
				try{
					int itmp;
					double dtmp;

					/* 単位 */
					FreqUnit = dlg.rbn1_Freq0.Checked==true?0:1;
					CoordUnit = dlg.rbn1_Coord0.Checked==true?0:1;
					Precision = dlg.cbo1_Unit.SelectedIndex;

					/* 放射パターン */
					Rauto = dlg.chk2_Scale.Checked;
					Rmin = Convert.ToDouble(dlg.txt2_Min.Text);
					Rmax = Convert.ToDouble(dlg.txt2_Max.Text);
					NRdiv = Convert.ToInt32(dlg.txt2_Div.Text);
					Axis = (dlg.rbn2_Comp1.Checked==true);
					dBd = (dlg.rbn2_Unit1.Checked==true);

					itmp = Convert.ToInt32(dlg.txt2_Pat.Text);
					if(itmp<=0) throw new Exception("放射パターン : 角度分割数 <= 0");
					NPdiv = itmp;

					/* 周波数特性 */
					Fauto[0] = dlg.chk3_0.Checked;
					Ymin[0] = Convert.ToDouble(dlg.txt3_Min0.Text);
					Ymax[0] = Convert.ToDouble(dlg.txt3_Max0.Text);
					NYdiv[0] = Convert.ToInt32(dlg.txt3_Div0.Text);

					Fauto[1] = dlg.chk3_1.Checked;
					Ymin[1] = Convert.ToDouble(dlg.txt3_Min1.Text);
					Ymax[1] = Convert.ToDouble(dlg.txt3_Max1.Text);
					NYdiv[1] = Convert.ToInt32(dlg.txt3_Div1.Text);

					Fauto[2] = dlg.chk3_2.Checked;
					Ymin[2] = Convert.ToDouble(dlg.txt3_Min2.Text);
					Ymax[2] = Convert.ToDouble(dlg.txt3_Max2.Text);
					NYdiv[2] = Convert.ToInt32(dlg.txt3_Div2.Text);

					Fauto[3] = dlg.chk3_3.Checked;
					Ymin[3] = Convert.ToDouble(dlg.txt3_Min3.Text);
					Ymax[3] = Convert.ToDouble(dlg.txt3_Max3.Text);
					NYdiv[3] = Convert.ToInt32(dlg.txt3_Div3.Text);

					dtmp = Convert.ToDouble(dlg.txt3_Z0.Text);
					if(dtmp<=0) throw new Exception("周波数特性 : Z0 <= 0");
					Z0 = dtmp;

					picGeom.Invalidate();
					// PostProc recomputes impedance and pattern from the existing solution with
					// the new NPdiv, without solving again.
					PostProc();

				}
				catch(Exception ex){
					MessageBox.Show(ex.Message, "[設定]エラー",
						MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
			}
		}

		/// <summary>
		/// 設定環境ファイル書き込み処理
		/// </summary>
		private void writeEnv()
		{
			// The line layout must match readEnv: product name, major,minor, window position and
			// size, zoom and angles, units, pattern settings led by ID1, then ID2, Z0 and four
			// groups of auto, min, max and divisions.
			string path = System.Windows.Forms.Application.StartupPath + @"\RealSamm.env";
			StreamWriter writer = null;

			try{
				writer = new StreamWriter(path);

				Version ver = new Version(System.Windows.Forms.Application.ProductVersion);

				writer.WriteLine(System.Windows.Forms.Application.ProductName);
				writer.WriteLine("{0},{1}", ver.Major, ver.Minor);

				writer.WriteLine("{0},{1},{2},{3}", Left, Top, ClientSize.Width, ClientSize.Height);
				writer.WriteLine("{0:F4},{1},{2}", Zoom, Theta, Phi);

				writer.WriteLine("{0},{1},{2}", FreqUnit, CoordUnit, Precision);
				writer.WriteLine("{0},{1},{2},{3},{4},{5},{6},{7}",
									ID1, NPdiv, (Rauto==true)?1:0, Rmin, Rmax, NRdiv, (Axis==true)?1:0, (dBd==true)?1:0);

				// The last line has 2 + 4*4 = 18 comma fields.
				writer.Write("{0},{1}", ID2, Z0);
				for(int i=0; i<4; i++){
					writer.Write(",{0},{1},{2},{3}", (Fauto[i]==true)?1:0, Ymin[i], Ymax[i], NYdiv[i]);
				}
				writer.WriteLine();
			}
			catch(Exception e){
				MessageBox.Show(e.Message, "エラー");
			}
			finally{
				if(writer != null) writer.Close();
			}
		}

		/// <summary>
		/// 設定環境ファイル読み込み処理
		/// </summary>
		private void readEnv()
		{
			string path = System.Windows.Forms.Application.StartupPath + @"\RealSamm.env";
			if(System.IO.File.Exists(path)==false) return;

			StreamReader reader = null;
			int i;

			try{
				reader = new StreamReader(path);

				string buf;
				string[] str;
				Version ver = new Version(System.Windows.Forms.Application.ProductVersion);

				buf = reader.ReadLine();
				// A file from another product or major.minor version is ignored and the defaults
				// stay; this return still closes the reader through finally.
				if(buf!=System.Windows.Forms.Application.ProductName) return;
				buf = reader.ReadLine();
				char[] delimiter = new char[1];
				delimiter[0] = ',';
				str = buf.Split(delimiter);
				if(str[0]!=ver.Major.ToString() || str[1]!=ver.Minor.ToString()) return;

				buf = reader.ReadLine();
				delimiter = new char[1];
				delimiter[0] = ',';
				str = buf.Split(delimiter);
				// Values are applied line by line, so a parse error keeps the earlier ones and
				// shows a message.
				Left = Convert.ToInt32(str[0]);
				Top = Convert.ToInt32(str[1]);
				ClientSize = new System.Drawing.Size(Convert.ToInt32(str[2]), Convert.ToInt32(str[3]));

				buf = reader.ReadLine();
				delimiter = new char[1];
				delimiter[0] = ',';
				str = buf.Split(delimiter);
				Zoom = Convert.ToDouble(str[0]);
				Theta = Convert.ToDouble(str[1]);
				Phi = Convert.ToDouble(str[2]);

				buf = reader.ReadLine();
				delimiter = new char[1];
				delimiter[0] = ',';
				str = buf.Split(delimiter);
				FreqUnit = Convert.ToInt32(str[0]);
				CoordUnit = Convert.ToInt32(str[1]);
				Precision = Convert.ToInt32(str[2]);

				buf = reader.ReadLine();
				delimiter = new char[1];
				delimiter[0] = ',';
				str = buf.Split(delimiter);
				ID1 = Convert.ToInt32(str[0]);
				NPdiv = Convert.ToInt32(str[1]);
				Rauto = (str[2]=="1");
				Rmin = Convert.ToDouble(str[3]);
				Rmax = Convert.ToDouble(str[4]);
				NRdiv = Convert.ToInt32(str[5]);
				Axis = (str[6]=="1");
				dBd = (str[7]=="1");

				buf = reader.ReadLine();
				delimiter = new char[1];
				delimiter[0] = ',';
				str = buf.Split(delimiter);
				ID2 = Convert.ToInt32(str[0]);
				Z0 = Convert.ToDouble(str[1]);
				for(i=0; i<4; i++){
					// Group i starts at field 2+i*4; for i = 3 that is fields 14 to 17.
					Fauto[i] = (str[2+i*4]=="1");
					Ymin[i] = Convert.ToDouble(str[3+i*4]);
					Ymax[i] = Convert.ToDouble(str[4+i*4]);
					NYdiv[i] = Convert.ToInt32(str[5+i*4]);
				}

			}
			catch(Exception e){
				MessageBox.Show(e.Message, "エラー");
			}
			finally{
				if(reader != null) reader.Close();
			}

		}

		/// <summary>
		/// [計算]クリック時の処理
		/// </summary>
		private void btnCalc_Click(object sender, System.EventArgs e)
		{
			Calculation();
		}

		/// <summary>
		///  計算
		/// </summary>
		private void Calculation()
		{
			// Rebuilds the MOM object on every run, passes division, radius, ground and a range
			// from CFreq-WFreq/2 (never below 0) to CFreq+WFreq/2, so 300 MHz with a 100 MHz width
			// gives 250 to 350 MHz; each wire is added as a feed, load or plain wire, and one with
			// both flags goes in as a feed.
			Wire wr;
			double gnd;
			int tickEnd, tick;

			/* clear */
			mom = new MOM();

			this.Cursor = Cursors.WaitCursor;

			// 分割数
			mom.Division = NEdiv;

			// ワイヤ半径
			mom.Radius = Radius;

			// 地面
			mom.Ground = IGround;
			
			// 周波数
			mom.setFreq(Math.Max(CFreq-WFreq/2.0, 0.0), CFreq+WFreq/2.0, NFdiv);


			// 構造を構成する要素の作成
			for(int id=0; id<NWire; id++){

				wr = Wire[id];
				// gnd is -ZGround with ground on and 0 otherwise; it is passed with every wire.
				gnd = (IGround)?-ZGround:0.0;

				if(wr.ifeed){
					mom.AddFeedUnit(1, wr.x1, wr.y1, wr.z1, wr.x2, wr.y2, wr.z2, 
										  wr.div, wr.feed[0], wr.feed[1],
										  Radius, 0.0, 0.0, gnd);
				}
				else if(wr.iload){
					mom.AddLoadUnit(1, wr.x1, wr.y1, wr.z1, wr.x2, wr.y2, wr.z2, 
										wr.div, wr.load[0], wr.load[1],
										Radius, 0.0, 0.0, gnd);
				}
				else{
					mom.AddWireUnit(1, wr.x1, wr.y1, wr.z1, wr.x2, wr.y2, wr.z2,
									wr.div, Radius, 0.0, 0.0, gnd);
				}
			}

			// Timing covers WireGrid and Solve, taken in TickCount milliseconds and shown as
			// seconds.
			tick = System.Environment.TickCount;

			// 電流分布関数と幾何関数
			mom.WireGrid();

			sbp5.Text = "要素数="+mom.NElement;
			// Without elements, frequencies or feeds the run stops after WireGrid: no solve, no
			// count and no plot refresh.
			if(mom.NElement<=0 || mom.NFreq<=0 || mom.NFeed<=0){
				this.Cursor = Cursors.Default;
				return;
			}

			// 係数行列の作成と係数行列方程式の求解
			mom.Solve();

			// 計算回数
			NCalc++;
			sbp6.Text = "計算回数="+NCalc;

			tickEnd = System.Environment.TickCount;
			sbp7.Text = "計算時間[秒]="+String.Format("{0:F2}", (tickEnd-tick)/1000.0);

			this.Cursor = Cursors.Default;

			PostProc();	// ポストプロセス

		}

		private void PostProc(){

			// Called after Calculation and after a settings change; it needs a solved model, so it
			// does nothing when any count is zero.
			if(mom.NElement<=0 || mom.NFreq<=0 || mom.NFeed<=0) return;

			// 入力インピーダンス
			mom.InputImpedance();

			// 放射パターン
			mom.Pattern(NPdiv);

			picPlot1.Invalidate();	// 放射パターン
			picPlot2.Invalidate();	// 周波数特性

		}

		/// <summary>
		/// 放射パターン plot 処理
		/// </summary>
		private void picPlot1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			PlotPattern(e.Graphics, ID1);
		}

		/// <summary>
		/// 周波数特性 plot 処理
		/// </summary>
		private void picPlot2_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			PlotFreq(e.Graphics, ID2);
		}

		/// <summary>
		/// 放射パターン[btnPlot1]クリック時の処理
		/// </summary>
		private void btnPlot1_Click(object sender, System.EventArgs e)
		{
			// Cycles 0, 1, 2, the X, Y and Z planes named in the tooltip.
			ID1 = ((ID1<2)?ID1+1:0);
			picPlot1.Invalidate();
		}

		/// <summary>
		/// 周波数特性[btnPlot2]クリック時の処理
		/// </summary>
		private void btnPlot2_Click(object sender, System.EventArgs e)
		{
			// Cycles 0..3 through the four plots in the tooltip order.
			ID2 = ((ID2<3)?ID2+1:0);
			picPlot2.Invalidate();
		}

		/// <summary>
		/// [自動計算]説明ダイアログ表示
		/// </summary>
		private void btnNote0_Click(object sender, System.EventArgs e)
		{
			string msg = "[自動計算]がONのときは、データが変更されたとき自動的に計算されます。\n" +
						 "[自動計算]がOFFのときは、[計算]ボタンをクリックすると計算が行われます。";
			MessageBox.Show(msg, "説明", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		/// <summary>
		/// READMEファイルオープン
		/// </summary>
		private void menuReadme_Click(object sender, System.EventArgs e)
		{
			// Opens README.TXT beside the executable in Notepad.
			string path = System.Windows.Forms.Application.StartupPath + @"\README.TXT";
			if(System.IO.File.Exists(path)==false){
				MessageBox.Show(path+"\nファイルが存在しません。", "エラー");
			}
			else{
				System.Diagnostics.Process.Start("notepad.exe", path);
			}
		}

		/// <summary>
		/// ログファイルオープン
		/// </summary>
		private void menuLog_Click(object sender, System.EventArgs e)
		{
			// Needs a solved model; the CSV beside the executable is overwritten and then opened
			// in Notepad, even when writing failed.
			if(mom.NFeed<=0 || mom.NFreq<=0 || mom.NElement<=0) return;

			string path = System.Windows.Forms.Application.StartupPath + @"\RealSamm.csv";
			StreamWriter writer = null;

			try{
				writer = new StreamWriter(path, false, Encoding.Default);

				// dBd values are the dBi values minus 2.15.
				double offset = (dBd==false)?0.0:2.15;

				writer.WriteLine("放射パターン"+((dBd==false)?"[dBi]":"[dBd]"));
				writer.WriteLine("角度[度], X面Eθ, X面Eφ, X面主軸, X面副軸, Y面Eθ, Y面Eφ, Y面主軸, Y面副軸, Z面Eθ, Z面Eφ, Z面主軸, Z面副軸");

				// NPdiv+1 rows include both 0 and 360 degrees; NPdiv 36 gives 37 rows in 10-degree
				// steps, each with 3 planes times 4 components.
				for(int i=0; i<=NPdiv; i++){
					writer.Write("{0:F1}", i*360.0/NPdiv);
					for(int j=0; j<3; j++){
						for(int k=0; k<4; k++){
							writer.Write(", {0:F3}", mom.GdB[j,k,i]-offset);
						}
					}
					writer.WriteLine();
				}
				writer.WriteLine();

				double Rf, Xf, Gf, Bf, RL, Gamma;
				string sf = ((FreqUnit==0)?"[MHz]":"[GHz]");
				double df = ((FreqUnit==0)?1.0E-6:1.0E-9);

				writer.WriteLine("周波数特性, Z0[Ω]={0}", Z0);
				writer.WriteLine("給電点番号, 周波数"+sf+", Rin[Ω], Xin[Ω], Gin[mS], Bin[mS], 反射損[dB], VSWR");
				for(int i=0; i<mom.NFeed; i++){
					for(int j=0; j<mom.NFreq; j++){

						Rf = mom.Rin[i,j];
						Xf = mom.Xin[i,j];
						// Admittance is 1/Z in mS: R 50 and X 50 give G 10 and B -10.
						Gf = Rf/(Rf*Rf+Xf*Xf)*1.0E3;
						Bf = -Xf/(Rf*Rf+Xf*Xf)*1.0E3;
						
						// Gamma is the magnitude of the reflection coefficient against Z0; example:
						// R=100, X=0, Z0=50 gives 1/3.
						Gamma = System.Math.Sqrt(((Rf-Z0)*(Rf-Z0)+Xf*Xf)/((Rf+Z0)*(Rf+Z0)+Xf*Xf));
						// Gamma is floored at 1e-6, so return loss never goes below -120 dB.
						RL = 20.0*System.Math.Log10(System.Math.Max(Gamma, 1.0E-6));

						// VSWR is (1+Gamma)/(1-Gamma); Gamma 1/3 gives 2.
						writer.WriteLine("{0}, {1:G6}, {2:F3}, {3:F3}, {4:F3}, {5:F3}, {6:F3}, {7:F3}",
							i+1, mom.Freq[j]*df, Rf, Xf, Gf, Bf, RL, (1.0+Gamma)/(1.0-Gamma));
					}
				}
			}
			catch(Exception ex){
				MessageBox.Show(ex.Message, "エラー");
			}
			finally{
				if(writer != null) writer.Close();
			}

			System.Diagnostics.Process.Start("notepad.exe", path);
		}
	}
}
