/*
 * A fixed-size modal dialog that collects miscellaneous calculation settings: a title, a frequency
 * with an optional sweep width and division count, an optional ground-plane height, a wire radius,
 * and divisions per wavelength. The input controls are public so that outside code can fill them
 * before showing the dialog and read them afterwards. OK and Cancel carry DialogResult values, so
 * ShowDialog returns the user's choice. Two check-box handlers enable dependent fields, and the
 * four note buttons share one handler that shows help text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RealSamm
{
	/// <summary>
	/// その他データ
	/// </summary>
	public class frmMisc : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox grpGround;
		private System.Windows.Forms.GroupBox grpDiv;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Label lblFreqDiv;
		private System.Windows.Forms.Button btnNote0;
		private System.Windows.Forms.Button btnNote1;
		private System.Windows.Forms.Button btnNote2;
		private System.Windows.Forms.Button btnNote3;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		public System.Windows.Forms.GroupBox grpFreq;			// モジュールでアクセスされるために
		public System.Windows.Forms.GroupBox grpRadius;			// Public
		public System.Windows.Forms.Label lblCFreq;
		public System.Windows.Forms.Label lblWFreq;
		public System.Windows.Forms.Label lblGround;
		public System.Windows.Forms.TextBox txtTitle;
		public System.Windows.Forms.CheckBox chkFreq;
		public System.Windows.Forms.TextBox txtCFreq;
		public System.Windows.Forms.TextBox txtWFreq;
		public System.Windows.Forms.TextBox txtFreqDiv;
		public System.Windows.Forms.CheckBox chkGround;
		public System.Windows.Forms.TextBox txtGround;
		public System.Windows.Forms.TextBox txtRadius;
		public System.Windows.Forms.TextBox txtDiv;
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;
				
		public frmMisc()
		{
			InitializeComponent();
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
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            this.lblTitle = new System.Windows.Forms.Label();
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.grpFreq = new System.Windows.Forms.GroupBox();
            this.txtFreqDiv = new System.Windows.Forms.TextBox();
            this.lblFreqDiv = new System.Windows.Forms.Label();
            this.txtWFreq = new System.Windows.Forms.TextBox();
            this.lblWFreq = new System.Windows.Forms.Label();
            this.btnNote0 = new System.Windows.Forms.Button();
            this.chkFreq = new System.Windows.Forms.CheckBox();
            this.txtCFreq = new System.Windows.Forms.TextBox();
            this.lblCFreq = new System.Windows.Forms.Label();
            this.grpGround = new System.Windows.Forms.GroupBox();
            this.btnNote1 = new System.Windows.Forms.Button();
            this.chkGround = new System.Windows.Forms.CheckBox();
            this.txtGround = new System.Windows.Forms.TextBox();
            this.lblGround = new System.Windows.Forms.Label();
            this.grpRadius = new System.Windows.Forms.GroupBox();
            this.btnNote2 = new System.Windows.Forms.Button();
            this.txtRadius = new System.Windows.Forms.TextBox();
            this.grpDiv = new System.Windows.Forms.GroupBox();
            this.btnNote3 = new System.Windows.Forms.Button();
            this.txtDiv = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grpFreq.SuspendLayout();
            this.grpGround.SuspendLayout();
            this.grpRadius.SuspendLayout();
            this.grpDiv.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(16, 16);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(41, 15);
            this.lblTitle.TabIndex = 2;
            this.lblTitle.Text = "タイトル";
            // 
            // txtTitle
            // 
            this.txtTitle.Location = new System.Drawing.Point(16, 32);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(160, 19);
            this.txtTitle.TabIndex = 3;
            this.txtTitle.Text = "";
            // 
            // grpFreq
            // 
            this.grpFreq.Controls.Add(this.txtFreqDiv);
            this.grpFreq.Controls.Add(this.lblFreqDiv);
            this.grpFreq.Controls.Add(this.txtWFreq);
            this.grpFreq.Controls.Add(this.lblWFreq);
            this.grpFreq.Controls.Add(this.btnNote0);
            this.grpFreq.Controls.Add(this.chkFreq);
            this.grpFreq.Controls.Add(this.txtCFreq);
            this.grpFreq.Controls.Add(this.lblCFreq);
            this.grpFreq.Location = new System.Drawing.Point(16, 64);
            this.grpFreq.Name = "grpFreq";
            this.grpFreq.Size = new System.Drawing.Size(160, 152);
            this.grpFreq.TabIndex = 4;
            this.grpFreq.TabStop = false;
            this.grpFreq.Text = "周波数[MHz]";
            // 
            // txtFreqDiv
            // 
            this.txtFreqDiv.Enabled = false;
            this.txtFreqDiv.Location = new System.Drawing.Point(88, 120);
            this.txtFreqDiv.Name = "txtFreqDiv";
            this.txtFreqDiv.Size = new System.Drawing.Size(40, 19);
            this.txtFreqDiv.TabIndex = 7;
            this.txtFreqDiv.Text = "0";
            this.txtFreqDiv.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblFreqDiv
            // 
            this.lblFreqDiv.AutoSize = true;
            this.lblFreqDiv.Location = new System.Drawing.Point(40, 124);
            this.lblFreqDiv.Name = "lblFreqDiv";
            this.lblFreqDiv.Size = new System.Drawing.Size(42, 15);
            this.lblFreqDiv.TabIndex = 6;
            this.lblFreqDiv.Text = "分割数";
            // 
            // txtWFreq
            // 
            this.txtWFreq.Enabled = false;
            this.txtWFreq.Location = new System.Drawing.Point(88, 88);
            this.txtWFreq.Name = "txtWFreq";
            this.txtWFreq.Size = new System.Drawing.Size(56, 19);
            this.txtWFreq.TabIndex = 5;
            this.txtWFreq.Text = "0";
            this.txtWFreq.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblWFreq
            // 
            this.lblWFreq.AutoSize = true;
            this.lblWFreq.Location = new System.Drawing.Point(24, 92);
            this.lblWFreq.Name = "lblWFreq";
            this.lblWFreq.Size = new System.Drawing.Size(54, 15);
            this.lblWFreq.TabIndex = 4;
            this.lblWFreq.Text = "周波数幅";
            // 
            // btnNote0
            // 
            this.btnNote0.Location = new System.Drawing.Point(96, 56);
            this.btnNote0.Name = "btnNote0";
            this.btnNote0.Size = new System.Drawing.Size(24, 24);
            this.btnNote0.TabIndex = 3;
            this.btnNote0.Text = "注";
            this.btnNote0.Click += new System.EventHandler(this.Note_Click);
            // 
            // chkFreq
            // 
            this.chkFreq.Location = new System.Drawing.Point(16, 56);
            this.chkFreq.Name = "chkFreq";
            this.chkFreq.Size = new System.Drawing.Size(72, 16);
            this.chkFreq.TabIndex = 2;
            this.chkFreq.Text = "掃引する";
            this.chkFreq.CheckedChanged += new System.EventHandler(this.chkFreq_CheckedChanged);
            // 
            // txtCFreq
            // 
            this.txtCFreq.Location = new System.Drawing.Point(88, 24);
            this.txtCFreq.Name = "txtCFreq";
            this.txtCFreq.Size = new System.Drawing.Size(56, 19);
            this.txtCFreq.TabIndex = 1;
            this.txtCFreq.Text = "300";
            this.txtCFreq.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblCFreq
            // 
            this.lblCFreq.AutoSize = true;
            this.lblCFreq.Location = new System.Drawing.Point(16, 28);
            this.lblCFreq.Name = "lblCFreq";
            this.lblCFreq.Size = new System.Drawing.Size(42, 15);
            this.lblCFreq.TabIndex = 0;
            this.lblCFreq.Text = "周波数";
            // 
            // grpGround
            // 
            this.grpGround.Controls.Add(this.btnNote1);
            this.grpGround.Controls.Add(this.chkGround);
            this.grpGround.Controls.Add(this.txtGround);
            this.grpGround.Controls.Add(this.lblGround);
            this.grpGround.Location = new System.Drawing.Point(192, 16);
            this.grpGround.Name = "grpGround";
            this.grpGround.Size = new System.Drawing.Size(168, 56);
            this.grpGround.TabIndex = 5;
            this.grpGround.TabStop = false;
            // 
            // btnNote1
            // 
            this.btnNote1.Location = new System.Drawing.Point(128, 20);
            this.btnNote1.Name = "btnNote1";
            this.btnNote1.Size = new System.Drawing.Size(24, 24);
            this.btnNote1.TabIndex = 3;
            this.btnNote1.Text = "注";
            this.btnNote1.Click += new System.EventHandler(this.Note_Click);
            // 
            // chkGround
            // 
            this.chkGround.Location = new System.Drawing.Point(8, 0);
            this.chkGround.Name = "chkGround";
            this.chkGround.Size = new System.Drawing.Size(80, 16);
            this.chkGround.TabIndex = 0;
            this.chkGround.Text = "グランド板";
            this.chkGround.CheckedChanged += new System.EventHandler(this.chkGround_CheckedChanged);
            // 
            // txtGround
            // 
            this.txtGround.Enabled = false;
            this.txtGround.Location = new System.Drawing.Point(64, 24);
            this.txtGround.Name = "txtGround";
            this.txtGround.Size = new System.Drawing.Size(56, 19);
            this.txtGround.TabIndex = 2;
            this.txtGround.Text = "0";
            this.txtGround.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblGround
            // 
            this.lblGround.AutoSize = true;
            this.lblGround.Location = new System.Drawing.Point(8, 28);
            this.lblGround.Name = "lblGround";
            this.lblGround.Size = new System.Drawing.Size(43, 15);
            this.lblGround.TabIndex = 1;
            this.lblGround.Text = "高さ[m]";
            // 
            // grpRadius
            // 
            this.grpRadius.Controls.Add(this.btnNote2);
            this.grpRadius.Controls.Add(this.txtRadius);
            this.grpRadius.Location = new System.Drawing.Point(192, 88);
            this.grpRadius.Name = "grpRadius";
            this.grpRadius.Size = new System.Drawing.Size(168, 56);
            this.grpRadius.TabIndex = 6;
            this.grpRadius.TabStop = false;
            this.grpRadius.Text = "ワイヤ半径[m]";
            // 
            // btnNote2
            // 
            this.btnNote2.Location = new System.Drawing.Point(128, 20);
            this.btnNote2.Name = "btnNote2";
            this.btnNote2.Size = new System.Drawing.Size(24, 24);
            this.btnNote2.TabIndex = 1;
            this.btnNote2.Text = "注";
            this.btnNote2.Click += new System.EventHandler(this.Note_Click);
            // 
            // txtRadius
            // 
            this.txtRadius.Location = new System.Drawing.Point(64, 24);
            this.txtRadius.Name = "txtRadius";
            this.txtRadius.Size = new System.Drawing.Size(56, 19);
            this.txtRadius.TabIndex = 0;
            this.txtRadius.Text = "1";
            this.txtRadius.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // grpDiv
            // 
            this.grpDiv.Controls.Add(this.btnNote3);
            this.grpDiv.Controls.Add(this.txtDiv);
            this.grpDiv.Location = new System.Drawing.Point(192, 160);
            this.grpDiv.Name = "grpDiv";
            this.grpDiv.Size = new System.Drawing.Size(168, 56);
            this.grpDiv.TabIndex = 7;
            this.grpDiv.TabStop = false;
            this.grpDiv.Text = "分割数/波長";
            // 
            // btnNote3
            // 
            this.btnNote3.Location = new System.Drawing.Point(128, 20);
            this.btnNote3.Name = "btnNote3";
            this.btnNote3.Size = new System.Drawing.Size(24, 24);
            this.btnNote3.TabIndex = 1;
            this.btnNote3.Text = "注";
            this.btnNote3.Click += new System.EventHandler(this.Note_Click);
            // 
            // txtDiv
            // 
            this.txtDiv.Location = new System.Drawing.Point(64, 24);
            this.txtDiv.Name = "txtDiv";
            this.txtDiv.Size = new System.Drawing.Size(56, 19);
            this.txtDiv.TabIndex = 0;
            this.txtDiv.Text = "10";
            this.txtDiv.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(96, 232);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(72, 32);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(200, 232);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(72, 32);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "キャンセル";
            // 
            // frmMisc
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(378, 280);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grpDiv);
            this.Controls.Add(this.grpRadius);
            this.Controls.Add(this.grpGround);
            this.Controls.Add(this.grpFreq);
            this.Controls.Add(this.txtTitle);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMisc";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "その他データ";
            this.grpFreq.ResumeLayout(false);
            this.grpGround.ResumeLayout(false);
            this.grpRadius.ResumeLayout(false);
            this.grpDiv.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

		private void chkFreq_CheckedChanged(object sender, System.EventArgs e)
		{
			// Sweep width and division count start disabled in InitializeComponent, which matches
			// the unchecked default. They stay editable only while sweeping is on.
			txtWFreq.Enabled = txtFreqDiv.Enabled = chkFreq.Checked;
			// When sweeping, the single frequency acts as the centre of the range, so both
			// captions switch to centre-frequency wording.
			lblCFreq.Text = (!chkFreq.Checked)? "周波数" : "中心周波数";
			grpDiv.Text = (!chkFreq.Checked)? "分割数/波長" : "分割数/中心波長";
		}

		private void chkGround_CheckedChanged(object sender, System.EventArgs e)
		{
			// The height box starts disabled and follows the check box, like the sweep fields.
			txtGround.Enabled = chkGround.Checked;
		}

		/// <summary>
		/// All four note buttons share this handler, and sender is compared by reference to pick
		/// the text.
		/// </summary>
		private void Note_Click(object sender, System.EventArgs e)
		{
			// If sender matches none of the four buttons, this empty string is shown.
			string Mess = "";
			
			if(sender == btnNote0){
				Mess = "[掃引する]\n\n複数の周波数の計算をするには、[掃引する]をONにして、" +
					"\n[周波数幅]と[分割数](偶数)を入力します。";
			}else if(sender == btnNote1){
				Mess = "[グランド板]\n\nグランド板を設定するには、[グランド板]をONにして" +
					"\n[高さ](原点より下の場合は負)を入力します。" +
					"\nグランド板は無限に広い完全導体と仮定します。";
			}else if(sender == btnNote2){
				Mess = "[ワイヤ半径]\n\nワイヤ半径は(分割された)要素長の1/3以下であることが必要です。" +
					"\nこれより太くすると計算精度が下がります。(モーメント法の性質上)";
			}else if(sender == btnNote3){
				Mess = "[分割数/波長]\n\n(中心)波長当りの要素分割数を指定します。" +
				  "\n通常10程度を代入します。" +
				  "\n個別に分割数を指定しないすべてのデータに適用されます。";
			}

			MessageBox.Show(Mess, "説明", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
	}
}
