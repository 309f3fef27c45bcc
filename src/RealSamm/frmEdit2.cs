/*
 * Dialog for one wire: public boxes for both end coordinates, a manual division count, a feed with
 * two values and a load with two values, which the caller fills and reads back itself. OK and
 * Cancel only set DialogResult. The constructor relabels the axes in millimetres and starts every
 * optional box empty and disabled. The check box handlers enable a group and reset its text when
 * it changes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RealSamm
{
    /// <summary>
    /// frmEdit の概括の説明です。
    /// </summary>
    public class frmEdit2 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Public so the caller can set and read them directly.
        /// </summary>
        public System.Windows.Forms.Label lblX;
        public System.Windows.Forms.Label lblY;
        public System.Windows.Forms.Label lblZ;
        public System.Windows.Forms.TextBox txtX1;
        public System.Windows.Forms.TextBox txtY1;
        public System.Windows.Forms.TextBox txtZ1;
        public System.Windows.Forms.TextBox txtX2;
        public System.Windows.Forms.TextBox txtY2;
        public System.Windows.Forms.TextBox txtZ2;
        public System.Windows.Forms.CheckBox chkDiv;
        public System.Windows.Forms.TextBox txtDiv;
        public System.Windows.Forms.CheckBox chkFeed;
        public System.Windows.Forms.TextBox txtFeed0;
        public System.Windows.Forms.TextBox txtFeed1;
        public System.Windows.Forms.CheckBox chkLoad;
        public System.Windows.Forms.TextBox txtLoad0;
        public System.Windows.Forms.TextBox txtLoad1;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblSeg;
        private System.Windows.Forms.Label lblFeed;
        private System.Windows.Forms.Label lblV;
        private System.Windows.Forms.Label lblF;
        private System.Windows.Forms.Label lblLoad;
        private System.Windows.Forms.Label lblR;
        private System.Windows.Forms.Label lblL;
        private System.Windows.Forms.Label lblC;
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.Container components = null;

        public frmEdit2()
        {
            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();

            // Replaces the designer's metre labels; a caller may overwrite them again.
            lblX.Text = "X[mm]";
            lblY.Text = "Y[mm]";
            lblZ.Text = "Z[mm]";

            chkDiv.Checked = false;
            txtDiv.Enabled = false;
            txtDiv.Text = "";

            chkFeed.Checked = false;
            txtFeed0.Enabled = false;
            txtFeed0.Text = "";
            txtFeed1.Enabled = false;
            txtFeed1.Text = "";

            chkLoad.Checked = false;
            txtLoad0.Enabled = false;
            txtLoad0.Text = "";
            txtLoad1.Enabled = false;
            txtLoad1.Text = "";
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
            this.lblX = new System.Windows.Forms.Label();
            this.lblY = new System.Windows.Forms.Label();
            this.lblZ = new System.Windows.Forms.Label();
            this.lblFeed = new System.Windows.Forms.Label();
            this.lblLoad = new System.Windows.Forms.Label();
            this.lblSeg = new System.Windows.Forms.Label();
            this.lblV = new System.Windows.Forms.Label();
            this.chkDiv = new System.Windows.Forms.CheckBox();
            this.chkFeed = new System.Windows.Forms.CheckBox();
            this.lblF = new System.Windows.Forms.Label();
            this.lblR = new System.Windows.Forms.Label();
            this.lblL = new System.Windows.Forms.Label();
            this.lblC = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.chkLoad = new System.Windows.Forms.CheckBox();
            this.txtDiv = new System.Windows.Forms.TextBox();
            this.txtFeed0 = new System.Windows.Forms.TextBox();
            this.txtLoad0 = new System.Windows.Forms.TextBox();
            this.txtZ2 = new System.Windows.Forms.TextBox();
            this.txtY2 = new System.Windows.Forms.TextBox();
            this.txtX2 = new System.Windows.Forms.TextBox();
            this.txtZ1 = new System.Windows.Forms.TextBox();
            this.txtY1 = new System.Windows.Forms.TextBox();
            this.txtX1 = new System.Windows.Forms.TextBox();
            this.txtLoad1 = new System.Windows.Forms.TextBox();
            this.txtFeed1 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lblX
            // 
            this.lblX.Location = new System.Drawing.Point(56, 56);
            this.lblX.Name = "lblX";
            this.lblX.Size = new System.Drawing.Size(112, 16);
            this.lblX.TabIndex = 1;
            this.lblX.Text = "X[m]";
            this.lblX.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblY
            // 
            this.lblY.Location = new System.Drawing.Point(168, 56);
            this.lblY.Name = "lblY";
            this.lblY.Size = new System.Drawing.Size(112, 16);
            this.lblY.TabIndex = 2;
            this.lblY.Text = "Y[m]";
            this.lblY.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblZ
            // 
            this.lblZ.Location = new System.Drawing.Point(280, 56);
            this.lblZ.Name = "lblZ";
            this.lblZ.Size = new System.Drawing.Size(112, 16);
            this.lblZ.TabIndex = 3;
            this.lblZ.Text = "Z[m]";
            this.lblZ.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblFeed
            // 
            this.lblFeed.Location = new System.Drawing.Point(136, 120);
            this.lblFeed.Name = "lblFeed";
            this.lblFeed.Size = new System.Drawing.Size(16, 16);
            this.lblFeed.TabIndex = 6;
            this.lblFeed.Text = "E";
            this.lblFeed.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLoad
            // 
            this.lblLoad.Location = new System.Drawing.Point(248, 120);
            this.lblLoad.Name = "lblLoad";
            this.lblLoad.Size = new System.Drawing.Size(16, 16);
            this.lblLoad.TabIndex = 13;
            this.lblLoad.Text = "Z";
            this.lblLoad.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSeg
            // 
            this.lblSeg.Location = new System.Drawing.Point(24, 112);
            this.lblSeg.Name = "lblSeg";
            this.lblSeg.Size = new System.Drawing.Size(72, 16);
            this.lblSeg.TabIndex = 4;
            this.lblSeg.Text = "分割数";
            this.lblSeg.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblV
            // 
            this.lblV.Location = new System.Drawing.Point(360, 120);
            this.lblV.Name = "lblV";
            this.lblV.Size = new System.Drawing.Size(32, 16);
            this.lblV.TabIndex = 10;
            this.lblV.Text = "[V]";
            this.lblV.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkDiv
            // 
            this.chkDiv.Location = new System.Drawing.Point(168, 112);
            this.chkDiv.Name = "chkDiv";
            this.chkDiv.Size = new System.Drawing.Size(112, 24);
            this.chkDiv.TabIndex = 5;
            this.chkDiv.Text = "手動設定";
            this.chkDiv.Click += new System.EventHandler(this.chk_Click);
            // 
            // chkFeed
            // 
            this.chkFeed.Location = new System.Drawing.Point(168, 136);
            this.chkFeed.Name = "chkFeed";
            this.chkFeed.Size = new System.Drawing.Size(176, 24);
            this.chkFeed.TabIndex = 6;
            this.chkFeed.Text = "給電点/電圧[複素]";
            this.chkFeed.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // lblF
            // 
            this.lblF.Location = new System.Drawing.Point(168, 120);
            this.lblF.Name = "lblF";
            this.lblF.Size = new System.Drawing.Size(16, 16);
            this.lblF.TabIndex = 8;
            this.lblF.Text = "F";
            this.lblF.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblR
            // 
            this.lblR.Location = new System.Drawing.Point(224, 152);
            this.lblR.Name = "lblR";
            this.lblR.Size = new System.Drawing.Size(16, 16);
            this.lblR.TabIndex = 11;
            this.lblR.Text = "R";
            this.lblR.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblL
            // 
            this.lblL.Location = new System.Drawing.Point(256, 152);
            this.lblL.Name = "lblL";
            this.lblL.Size = new System.Drawing.Size(16, 16);
            this.lblL.TabIndex = 12;
            this.lblL.Text = "L";
            this.lblL.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblC
            // 
            this.lblC.Location = new System.Drawing.Point(288, 152);
            this.lblC.Name = "lblC";
            this.lblC.Size = new System.Drawing.Size(16, 16);
            this.lblC.TabIndex = 13;
            this.lblC.Text = "C";
            this.lblC.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(296, 192);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(88, 32);
            this.btnOK.TabIndex = 15;
            this.btnOK.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(400, 192);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(88, 32);
            this.btnCancel.TabIndex = 16;
            this.btnCancel.Text = "キャンセル";
            // 
            // chkLoad
            // 
            this.chkLoad.Location = new System.Drawing.Point(168, 152);
            this.chkLoad.Name = "chkLoad";
            this.chkLoad.Size = new System.Drawing.Size(176, 24);
            this.chkLoad.TabIndex = 7;
            this.chkLoad.Text = "負荷/RLCインピーダンス[複素]";
            this.chkLoad.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // txtDiv
            // 
            this.txtDiv.Location = new System.Drawing.Point(96, 112);
            this.txtDiv.Name = "txtDiv";
            this.txtDiv.Size = new System.Drawing.Size(72, 19);
            this.txtDiv.TabIndex = 4;
            this.txtDiv.Text = "";
            this.txtDiv.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtFeed0
            // 
            this.txtFeed0.Location = new System.Drawing.Point(152, 120);
            this.txtFeed0.Name = "txtFeed0";
            this.txtFeed0.Size = new System.Drawing.Size(80, 19);
            this.txtFeed0.TabIndex = 8;
            this.txtFeed0.Text = "";
            this.txtFeed0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtLoad0
            // 
            this.txtLoad0.Location = new System.Drawing.Point(232, 152);
            this.txtLoad0.Name = "txtLoad0";
            this.txtLoad0.Size = new System.Drawing.Size(56, 19);
            this.txtLoad0.TabIndex = 11;
            this.txtLoad0.Text = "";
            this.txtLoad0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtZ2
            // 
            this.txtZ2.Location = new System.Drawing.Point(296, 88);
            this.txtZ2.Name = "txtZ2";
            this.txtZ2.Size = new System.Drawing.Size(96, 19);
            this.txtZ2.TabIndex = 3;
            this.txtZ2.Text = "";
            this.txtZ2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtY2
            // 
            this.txtY2.Location = new System.Drawing.Point(184, 88);
            this.txtY2.Name = "txtY2";
            this.txtY2.Size = new System.Drawing.Size(96, 19);
            this.txtY2.TabIndex = 2;
            this.txtY2.Text = "";
            this.txtY2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtX2
            // 
            this.txtX2.Location = new System.Drawing.Point(72, 88);
            this.txtX2.Name = "txtX2";
            this.txtX2.Size = new System.Drawing.Size(96, 19);
            this.txtX2.TabIndex = 1;
            this.txtX2.Text = "";
            this.txtX2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtZ1
            // 
            this.txtZ1.Location = new System.Drawing.Point(296, 72);
            this.txtZ1.Name = "txtZ1";
            this.txtZ1.Size = new System.Drawing.Size(96, 19);
            this.txtZ1.TabIndex = 3;
            this.txtZ1.Text = "";
            this.txtZ1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtY1
            // 
            this.txtY1.Location = new System.Drawing.Point(184, 72);
            this.txtY1.Name = "txtY1";
            this.txtY1.Size = new System.Drawing.Size(96, 19);
            this.txtY1.TabIndex = 2;
            this.txtY1.Text = "";
            this.txtY1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtX1
            // 
            this.txtX1.Location = new System.Drawing.Point(72, 72);
            this.txtX1.Name = "txtX1";
            this.txtX1.Size = new System.Drawing.Size(96, 19);
            this.txtX1.TabIndex = 1;
            this.txtX1.Text = "";
            this.txtX1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtLoad1
            // 
            this.txtLoad1.Location = new System.Drawing.Point(292, 152);
            this.txtLoad1.Name = "txtLoad1";
            this.txtLoad1.Size = new System.Drawing.Size(56, 19);
            this.txtLoad1.TabIndex = 14;
            this.txtLoad1.Text = "";
            this.txtLoad1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtFeed1
            // 
            this.txtFeed1.Location = new System.Drawing.Point(152, 136);
            this.txtFeed1.Name = "txtFeed1";
            this.txtFeed1.Size = new System.Drawing.Size(80, 19);
            this.txtFeed1.TabIndex = 9;
            this.txtFeed1.Text = "";
            this.txtFeed1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // frmEdit
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
            this.ClientSize = new System.Drawing.Size(482, 231);
            this.Controls.Add(this.lblC);
            this.Controls.Add(this.lblL);
            this.Controls.Add(this.lblR);
            this.Controls.Add(this.lblF);
            this.Controls.Add(this.txtFeed1);
            this.Controls.Add(this.txtLoad1);
            this.Controls.Add(this.txtX1);
            this.Controls.Add(this.txtY1);
            this.Controls.Add(this.txtZ1);
            this.Controls.Add(this.txtX2);
            this.Controls.Add(this.txtY2);
            this.Controls.Add(this.txtZ2);
            this.Controls.Add(this.txtLoad0);
            this.Controls.Add(this.txtFeed0);
            this.Controls.Add(this.txtDiv);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblV);
            this.Controls.Add(this.lblLoad);
            this.Controls.Add(this.lblFeed);
            this.Controls.Add(this.lblZ);
            this.Controls.Add(this.lblY);
            this.Controls.Add(this.lblX);
            this.Controls.Add(this.lblSeg);
            this.Controls.Add(this.chkLoad);
            this.Controls.Add(this.chkFeed);
            this.Controls.Add(this.chkDiv);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Location = new System.Drawing.Point(8, 8);
            this.Name = "frmEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "編集";
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Runs on Click, not on CheckedChanged, so only a click on the box clears and enables
        /// txtDiv; setting Checked in code leaves the box as it was.
        /// </summary>
        private void chk_Click(object sender, System.EventArgs e)
        {
            txtDiv.Text = "";
            txtDiv.Enabled = chkDiv.Checked;
        }

        /// <summary>
        /// Shared by the feed and load boxes; only the group whose box changed has its values reset.
        /// </summary>
        private void chk_CheckedChanged(object sender, System.EventArgs e)
        {
            bool iflg;

            // Both groups are re-enabled from their boxes on every call; text is reset only for
            // the sender, so changing the load keeps typed feed values.
            iflg = chkFeed.Checked;

            if(sender==chkFeed) txtFeed1.Text = "0";
            txtFeed1.Enabled = iflg;
            lblF.Enabled = iflg;
            // Checking the feed fills in 1 and 0; unchecking empties the first value and keeps 0
            // in the second.
            if(sender==chkFeed) txtFeed0.Text = ((iflg) ? "1" : "");
            txtFeed0.Enabled = iflg;
            lblFeed.Enabled = iflg;
            lblV.Enabled = iflg;

            iflg = chkLoad.Checked;

            // The load pair is emptied on either change; lblL and lblC are not touched.
            if(sender==chkLoad) txtLoad1.Text = "";
            txtLoad1.Enabled = iflg;
            lblR.Enabled = iflg;
            if(sender==chkLoad) txtLoad0.Text = "";
            txtLoad0.Enabled = iflg;
            lblLoad.Enabled = iflg;
        }
    }
}
