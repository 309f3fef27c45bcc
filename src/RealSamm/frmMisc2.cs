/*
 * Dialog for the remaining model data: title, centre frequency, optional sweep width and count,
 * optional ground height, wire radius and divisions per wavelength, all as public boxes the caller
 * fills and reads. The caller also sets the group and label texts for its units. Sweep and ground
 * boxes start disabled and follow their check boxes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace RealSamm
{
	/// <summary>
	/// frmMisc の概括の説明です。
	/// </summary>
	public class frmMisc2 : System.Windows.Forms.Form
	{
        public System.Windows.Forms.TextBox txtTitle;
        public System.Windows.Forms.TextBox txtCFreq;
        public System.Windows.Forms.CheckBox chkFreq;
        public System.Windows.Forms.TextBox txtWFreq;
        public System.Windows.Forms.TextBox txtFreqDiv;
        public System.Windows.Forms.CheckBox chkGround;
        public System.Windows.Forms.TextBox txtGround;
        public System.Windows.Forms.TextBox txtRadius;
        public System.Windows.Forms.TextBox txtDiv;
        public System.Windows.Forms.GroupBox grpFreq;
        public System.Windows.Forms.Label lblGround;
        public System.Windows.Forms.GroupBox grpRadius;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblCFreq;
        private System.Windows.Forms.Label lblWFreq;
        private System.Windows.Forms.Label lblFreqDiv;
        private System.Windows.Forms.Label lblDiv;
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.Container components = null;

		public frmMisc2()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

            txtWFreq.Enabled = false;
            txtFreqDiv.Enabled = false;
            txtGround.Enabled = false;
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
            this.lblCFreq = new System.Windows.Forms.Label();
            this.lblWFreq = new System.Windows.Forms.Label();
            this.lblFreqDiv = new System.Windows.Forms.Label();
            this.lblGround = new System.Windows.Forms.Label();
            this.grpRadius = new System.Windows.Forms.GroupBox();
            this.lblDiv = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.txtCFreq = new System.Windows.Forms.TextBox();
            this.chkFreq = new System.Windows.Forms.CheckBox();
            this.txtWFreq = new System.Windows.Forms.TextBox();
            this.txtFreqDiv = new System.Windows.Forms.TextBox();
            this.chkGround = new System.Windows.Forms.CheckBox();
            this.txtGround = new System.Windows.Forms.TextBox();
            this.txtRadius = new System.Windows.Forms.TextBox();
            this.txtDiv = new System.Windows.Forms.TextBox();
            this.grpFreq.SuspendLayout();
            this.grpRadius.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(24, 16);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(64, 16);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "タイトル";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtTitle
            // 
            this.txtTitle.Location = new System.Drawing.Point(96, 16);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(272, 19);
            this.txtTitle.TabIndex = 1;
            this.txtTitle.Text = "";            
            // 
            // grpFreq
            // 
            this.grpFreq.Controls.Add(this.lblCFreq);
            this.grpFreq.Controls.Add(this.txtCFreq);
            this.grpFreq.Controls.Add(this.chkFreq);
            this.grpFreq.Controls.Add(this.lblWFreq);
            this.grpFreq.Controls.Add(this.txtWFreq);
            this.grpFreq.Controls.Add(this.lblFreqDiv);
            this.grpFreq.Controls.Add(this.txtFreqDiv);
            this.grpFreq.Location = new System.Drawing.Point(40, 56);
            this.grpFreq.Name = "grpFreq";
            this.grpFreq.Size = new System.Drawing.Size(328, 100);
            this.grpFreq.TabIndex = 0;
            this.grpFreq.TabStop = false;
            this.grpFreq.Text = "周波数[MHz]";
            // 
            // lblCFreq
            // 
            this.lblCFreq.Location = new System.Drawing.Point(40, 24);
            this.lblCFreq.Name = "lblCFreq";
            this.lblCFreq.Size = new System.Drawing.Size(88, 16);
            this.lblCFreq.TabIndex = 1;
            this.lblCFreq.Text = "中心周波数";
            this.lblCFreq.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblWFreq
            // 
            this.lblWFreq.Location = new System.Drawing.Point(37, 48);
            this.lblWFreq.Name = "lblWFreq";
            this.lblWFreq.Size = new System.Drawing.Size(91, 16);
            this.lblWFreq.TabIndex = 3;
            this.lblWFreq.Text = "周波数幅";
            this.lblWFreq.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblFreqDiv
            // 
            this.lblFreqDiv.Location = new System.Drawing.Point(104, 72);
            this.lblFreqDiv.Name = "lblFreqDiv";
            this.lblFreqDiv.Size = new System.Drawing.Size(24, 16);
            this.lblFreqDiv.TabIndex = 5;
            this.lblFreqDiv.Text = "分";
            this.lblFreqDiv.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblGround
            // 
            this.lblGround.Location = new System.Drawing.Point(40, 40);
            this.lblGround.Name = "lblGround";
            this.lblGround.Size = new System.Drawing.Size(88, 16);
            this.lblGround.TabIndex = 4;
            this.lblGround.Text = "高さ[m]";
            this.lblGround.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // grpRadius
            // 
            this.grpRadius.Controls.Add(this.lblGround);
            this.grpRadius.Controls.Add(this.chkGround);
            this.grpRadius.Controls.Add(this.txtGround);
            this.grpRadius.Controls.Add(this.txtRadius);
            this.grpRadius.Controls.Add(this.lblDiv);
            this.grpRadius.Controls.Add(this.txtDiv);
            this.grpRadius.Location = new System.Drawing.Point(40, 160);
            this.grpRadius.Name = "grpRadius";
            this.grpRadius.Size = new System.Drawing.Size(328, 88);
            this.grpRadius.TabIndex = 6;
            this.grpRadius.TabStop = false;
            this.grpRadius.Text = "ワイヤ半径[mm]";
            // 
            // lblDiv
            // 
            this.lblDiv.Location = new System.Drawing.Point(40, 64);
            this.lblDiv.Name = "lblDiv";
            this.lblDiv.Size = new System.Drawing.Size(88, 16);
            this.lblDiv.TabIndex = 3;
            this.lblDiv.Text = "直線要素分割";
            this.lblDiv.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(200, 272);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(88, 32);
            this.btnOK.TabIndex = 11;
            this.btnOK.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(296, 272);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(88, 32);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "キャンセル";
            // 
            // txtCFreq
            // 
            this.txtCFreq.Location = new System.Drawing.Point(144, 24);
            this.txtCFreq.Name = "txtCFreq";
            this.txtCFreq.Size = new System.Drawing.Size(128, 19);
            this.txtCFreq.TabIndex = 2;
            this.txtCFreq.Text = "";
            this.txtCFreq.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // chkFreq
            // 
            this.chkFreq.Location = new System.Drawing.Point(24, 48);
            this.chkFreq.Name = "chkFreq";
            this.chkFreq.Size = new System.Drawing.Size(104, 24);
            this.chkFreq.TabIndex = 2;
            this.chkFreq.Text = "手動設定";
            this.chkFreq.CheckedChanged += new System.EventHandler(this.chkFreq_CheckedChanged);
            // 
            // txtWFreq
            // 
            this.txtWFreq.Location = new System.Drawing.Point(144, 48);
            this.txtWFreq.Name = "txtWFreq";
            this.txtWFreq.Size = new System.Drawing.Size(128, 19);
            this.txtWFreq.TabIndex = 4;
            this.txtWFreq.Text = "";
            this.txtWFreq.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtFreqDiv
            // 
            this.txtFreqDiv.Location = new System.Drawing.Point(144, 72);
            this.txtFreqDiv.Name = "txtFreqDiv";
            this.txtFreqDiv.Size = new System.Drawing.Size(128, 19);
            this.txtFreqDiv.TabIndex = 6;
            this.txtFreqDiv.Text = "";
            this.txtFreqDiv.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // chkGround
            // 
            this.chkGround.Location = new System.Drawing.Point(24, 16);
            this.chkGround.Name = "chkGround";
            this.chkGround.Size = new System.Drawing.Size(104, 24);
            this.chkGround.TabIndex = 1;
            this.chkGround.Text = "地面";
            this.chkGround.CheckedChanged += new System.EventHandler(this.chkGround_CheckedChanged);
            this.chkGround.Click += new System.EventHandler(this.chkGround_Click);
            // 
            // txtGround
            // 
            this.txtGround.Location = new System.Drawing.Point(144, 40);
            this.txtGround.Name = "txtGround";
            this.txtGround.Size = new System.Drawing.Size(128, 19);
            this.txtGround.TabIndex = 5;
            this.txtGround.Text = "";
            this.txtGround.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtRadius
            // 
            this.txtRadius.Location = new System.Drawing.Point(144, 16);
            this.txtRadius.Name = "txtRadius";
            this.txtRadius.Size = new System.Drawing.Size(128, 19);
            this.txtRadius.TabIndex = 1;
            this.txtRadius.Text = "";
            this.txtRadius.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtDiv
            // 
            this.txtDiv.Location = new System.Drawing.Point(144, 64);
            this.txtDiv.Name = "txtDiv";
            this.txtDiv.Size = new System.Drawing.Size(128, 19);
            this.txtDiv.TabIndex = 4;
            this.txtDiv.Text = "";
            this.txtDiv.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // frmMisc
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
            this.ClientSize = new System.Drawing.Size(402, 319);
            this.Controls.Add(this.grpRadius);
            this.Controls.Add(this.grpFreq);
            this.Controls.Add(this.txtTitle);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Location = new System.Drawing.Point(8, 8);
            this.Name = "frmMisc";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "その他データ編集";
            this.grpFreq.ResumeLayout(false);
            this.grpRadius.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

        /// <summary>
        /// Any change of the ground box empties the height; on a user click, Click runs after this
        /// handler and puts 0 in, while setting Checked in code leaves the box empty.
        /// </summary>
        private void chkGround_CheckedChanged(object sender, System.EventArgs e)
        {
            txtGround.Text = "";
            txtGround.Enabled = ((CheckBox)sender).Checked;         
        }

        private void chkFreq_CheckedChanged(object sender, System.EventArgs e)
        {
            bool iflg;
            iflg = chkFreq.Checked;
            // Every change resets the width to 0 and clears the count, so values must be written
            // after Checked is set.
            txtWFreq.Text = "0";
            txtWFreq.Enabled = iflg;
            lblWFreq.Enabled = iflg;
            txtFreqDiv.Text = "";
            txtFreqDiv.Enabled = iflg;
            lblFreqDiv.Enabled = iflg;
        }

        private void chkGround_Click(object sender, System.EventArgs e)
        {
            txtGround.Text="0";
            txtGround.Enabled = chkGround.Checked;         
        }
    }
}
