/*
 * Dialog for entering one line segment: start and end coordinates in metres, an optional division
 * count, an optional feed point with voltage and phase, and an optional lumped constant with R and
 * X. OK and Cancel set the DialogResult and answer Enter and Esc. Each check box enables its own
 * text boxes, which start disabled.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace RealSamm
{
	/// <summary>
	/// frmEdit の概要の説明です。
	/// </summary>
	public class frmEdit : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnNote;
		private System.Windows.Forms.GroupBox grpCoord;
		/// <summary>
		/// Public, so code outside the form can set and read the entered values directly.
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
		private System.Windows.Forms.GroupBox grpDiv;
		public System.Windows.Forms.TextBox txtDiv;
		private System.Windows.Forms.Label lblDiv;
		public System.Windows.Forms.CheckBox chkDiv;
		private System.Windows.Forms.GroupBox grpFeed;
		private System.Windows.Forms.GroupBox grpLoad;
		public System.Windows.Forms.CheckBox chkFeed;
		public System.Windows.Forms.CheckBox chkLoad;
		public System.Windows.Forms.TextBox txtFeed0;
		public System.Windows.Forms.TextBox txtFeed1;
		public System.Windows.Forms.TextBox txtLoad0;
		public System.Windows.Forms.TextBox txtLoad1;
		private System.Windows.Forms.Label lblFeed0;
		private System.Windows.Forms.Label lblFeed1;
		private System.Windows.Forms.Label lblLoad0;
		private System.Windows.Forms.Label lblLoad1;
		private System.Windows.Forms.Label lblP2;
		private System.Windows.Forms.Label lblP1;
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmEdit()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the components container is released here; the child controls are disposed
			// through base.Dispose.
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
			this.btnNote = new System.Windows.Forms.Button();
			this.grpCoord = new System.Windows.Forms.GroupBox();
			this.txtX1 = new System.Windows.Forms.TextBox();
			this.lblX = new System.Windows.Forms.Label();
			this.lblY = new System.Windows.Forms.Label();
			this.lblZ = new System.Windows.Forms.Label();
			this.lblP2 = new System.Windows.Forms.Label();
			this.lblP1 = new System.Windows.Forms.Label();
			this.txtY1 = new System.Windows.Forms.TextBox();
			this.txtZ1 = new System.Windows.Forms.TextBox();
			this.txtX2 = new System.Windows.Forms.TextBox();
			this.txtY2 = new System.Windows.Forms.TextBox();
			this.txtZ2 = new System.Windows.Forms.TextBox();
			this.grpDiv = new System.Windows.Forms.GroupBox();
			this.txtDiv = new System.Windows.Forms.TextBox();
			this.lblDiv = new System.Windows.Forms.Label();
			this.chkDiv = new System.Windows.Forms.CheckBox();
			this.grpFeed = new System.Windows.Forms.GroupBox();
			this.txtFeed1 = new System.Windows.Forms.TextBox();
			this.txtFeed0 = new System.Windows.Forms.TextBox();
			this.lblFeed1 = new System.Windows.Forms.Label();
			this.lblFeed0 = new System.Windows.Forms.Label();
			this.chkFeed = new System.Windows.Forms.CheckBox();
			this.grpLoad = new System.Windows.Forms.GroupBox();
			this.chkLoad = new System.Windows.Forms.CheckBox();
			this.lblLoad0 = new System.Windows.Forms.Label();
			this.lblLoad1 = new System.Windows.Forms.Label();
			this.txtLoad0 = new System.Windows.Forms.TextBox();
			this.txtLoad1 = new System.Windows.Forms.TextBox();
			this.grpCoord.SuspendLayout();
			this.grpDiv.SuspendLayout();
			this.grpFeed.SuspendLayout();
			this.grpLoad.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(344, 88);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 32);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "OK";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(344, 128);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 32);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "キャンセル";
			// 
			// btnNote
			// 
			this.btnNote.Location = new System.Drawing.Point(368, 176);
			this.btnNote.Name = "btnNote";
			this.btnNote.Size = new System.Drawing.Size(24, 24);
			this.btnNote.TabIndex = 2;
			this.btnNote.Text = "注";
			this.btnNote.Click += new System.EventHandler(this.btnNote_Click);
			// 
			// grpCoord
			// 
			this.grpCoord.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.txtX1,
																					this.lblX,
																					this.lblY,
																					this.lblZ,
																					this.lblP2,
																					this.lblP1,
																					this.txtY1,
																					this.txtZ1,
																					this.txtX2,
																					this.txtY2,
																					this.txtZ2});
			this.grpCoord.Location = new System.Drawing.Point(16, 16);
			this.grpCoord.Name = "grpCoord";
			this.grpCoord.Size = new System.Drawing.Size(264, 96);
			this.grpCoord.TabIndex = 3;
			this.grpCoord.TabStop = false;
			this.grpCoord.Text = "座標";
			// 
			// txtX1
			// 
			this.txtX1.Location = new System.Drawing.Point(64, 40);
			this.txtX1.Name = "txtX1";
			this.txtX1.Size = new System.Drawing.Size(56, 19);
			this.txtX1.TabIndex = 1;
			this.txtX1.Text = "0";
			this.txtX1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblX
			// 
			this.lblX.AutoSize = true;
			this.lblX.Location = new System.Drawing.Point(80, 24);
			this.lblX.Name = "lblX";
			this.lblX.Size = new System.Drawing.Size(29, 15);
			this.lblX.TabIndex = 0;
			this.lblX.Text = "X[m]";
			// 
			// lblY
			// 
			this.lblY.AutoSize = true;
			this.lblY.Location = new System.Drawing.Point(144, 24);
			this.lblY.Name = "lblY";
			this.lblY.Size = new System.Drawing.Size(29, 15);
			this.lblY.TabIndex = 0;
			this.lblY.Text = "Y[m]";
			// 
			// lblZ
			// 
			this.lblZ.AutoSize = true;
			this.lblZ.Location = new System.Drawing.Point(208, 24);
			this.lblZ.Name = "lblZ";
			this.lblZ.Size = new System.Drawing.Size(29, 15);
			this.lblZ.TabIndex = 0;
			this.lblZ.Text = "Z[m]";
			// 
			// lblP2
			// 
			this.lblP2.AutoSize = true;
			this.lblP2.Location = new System.Drawing.Point(24, 64);
			this.lblP2.Name = "lblP2";
			this.lblP2.Size = new System.Drawing.Size(29, 15);
			this.lblP2.TabIndex = 0;
			this.lblP2.Text = "終点";
			// 
			// lblP1
			// 
			this.lblP1.AutoSize = true;
			this.lblP1.Location = new System.Drawing.Point(24, 40);
			this.lblP1.Name = "lblP1";
			this.lblP1.Size = new System.Drawing.Size(29, 15);
			this.lblP1.TabIndex = 0;
			this.lblP1.Text = "始点";
			// 
			// txtY1
			// 
			this.txtY1.Location = new System.Drawing.Point(128, 40);
			this.txtY1.Name = "txtY1";
			this.txtY1.Size = new System.Drawing.Size(56, 19);
			this.txtY1.TabIndex = 2;
			this.txtY1.Text = "0";
			this.txtY1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txtZ1
			// 
			this.txtZ1.Location = new System.Drawing.Point(192, 40);
			this.txtZ1.Name = "txtZ1";
			this.txtZ1.Size = new System.Drawing.Size(56, 19);
			this.txtZ1.TabIndex = 3;
			this.txtZ1.Text = "0";
			this.txtZ1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txtX2
			// 
			this.txtX2.Location = new System.Drawing.Point(64, 64);
			this.txtX2.Name = "txtX2";
			this.txtX2.Size = new System.Drawing.Size(56, 19);
			this.txtX2.TabIndex = 4;
			this.txtX2.Text = "0";
			this.txtX2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txtY2
			// 
			this.txtY2.Location = new System.Drawing.Point(128, 64);
			this.txtY2.Name = "txtY2";
			this.txtY2.Size = new System.Drawing.Size(56, 19);
			this.txtY2.TabIndex = 5;
			this.txtY2.Text = "0";
			this.txtY2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txtZ2
			// 
			this.txtZ2.Location = new System.Drawing.Point(192, 64);
			this.txtZ2.Name = "txtZ2";
			this.txtZ2.Size = new System.Drawing.Size(56, 19);
			this.txtZ2.TabIndex = 6;
			this.txtZ2.Text = "0";
			this.txtZ2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// grpDiv
			// 
			this.grpDiv.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.txtDiv,
																				 this.lblDiv,
																				 this.chkDiv});
			this.grpDiv.Location = new System.Drawing.Point(296, 16);
			this.grpDiv.Name = "grpDiv";
			this.grpDiv.Size = new System.Drawing.Size(144, 56);
			this.grpDiv.TabIndex = 4;
			this.grpDiv.TabStop = false;
			// 
			// txtDiv
			// 
			this.txtDiv.Enabled = false;
			this.txtDiv.Location = new System.Drawing.Point(72, 24);
			this.txtDiv.Name = "txtDiv";
			this.txtDiv.Size = new System.Drawing.Size(56, 19);
			this.txtDiv.TabIndex = 2;
			this.txtDiv.Text = "1";
			this.txtDiv.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblDiv
			// 
			this.lblDiv.AutoSize = true;
			this.lblDiv.Location = new System.Drawing.Point(16, 28);
			this.lblDiv.Name = "lblDiv";
			this.lblDiv.Size = new System.Drawing.Size(42, 15);
			this.lblDiv.TabIndex = 0;
			this.lblDiv.Text = "分割数";
			// 
			// chkDiv
			// 
			this.chkDiv.Location = new System.Drawing.Point(8, 0);
			this.chkDiv.Name = "chkDiv";
			this.chkDiv.Size = new System.Drawing.Size(120, 16);
			this.chkDiv.TabIndex = 1;
			this.chkDiv.Text = "分割数を指定する";
			this.chkDiv.CheckedChanged += new System.EventHandler(this.chkDiv_CheckedChanged);
			// 
			// grpFeed
			// 
			this.grpFeed.Controls.AddRange(new System.Windows.Forms.Control[] {
																				  this.txtFeed1,
																				  this.txtFeed0,
																				  this.lblFeed1,
																				  this.lblFeed0,
																				  this.chkFeed});
			this.grpFeed.Location = new System.Drawing.Point(16, 120);
			this.grpFeed.Name = "grpFeed";
			this.grpFeed.Size = new System.Drawing.Size(144, 80);
			this.grpFeed.TabIndex = 5;
			this.grpFeed.TabStop = false;
			// 
			// txtFeed1
			// 
			this.txtFeed1.Enabled = false;
			this.txtFeed1.Location = new System.Drawing.Point(72, 48);
			this.txtFeed1.Name = "txtFeed1";
			this.txtFeed1.Size = new System.Drawing.Size(56, 19);
			this.txtFeed1.TabIndex = 3;
			this.txtFeed1.Text = "0";
			this.txtFeed1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txtFeed0
			// 
			this.txtFeed0.Enabled = false;
			this.txtFeed0.Location = new System.Drawing.Point(72, 24);
			this.txtFeed0.Name = "txtFeed0";
			this.txtFeed0.Size = new System.Drawing.Size(56, 19);
			this.txtFeed0.TabIndex = 2;
			this.txtFeed0.Text = "1";
			this.txtFeed0.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblFeed1
			// 
			this.lblFeed1.AutoSize = true;
			this.lblFeed1.Location = new System.Drawing.Point(16, 52);
			this.lblFeed1.Name = "lblFeed1";
			this.lblFeed1.Size = new System.Drawing.Size(50, 15);
			this.lblFeed1.TabIndex = 0;
			this.lblFeed1.Text = "位相[度]";
			// 
			// lblFeed0
			// 
			this.lblFeed0.AutoSize = true;
			this.lblFeed0.Location = new System.Drawing.Point(16, 28);
			this.lblFeed0.Name = "lblFeed0";
			this.lblFeed0.Size = new System.Drawing.Size(45, 15);
			this.lblFeed0.TabIndex = 0;
			this.lblFeed0.Text = "電圧[V]";
			// 
			// chkFeed
			// 
			this.chkFeed.Location = new System.Drawing.Point(8, 0);
			this.chkFeed.Name = "chkFeed";
			this.chkFeed.Size = new System.Drawing.Size(64, 16);
			this.chkFeed.TabIndex = 1;
			this.chkFeed.Text = "給電点";
			this.chkFeed.CheckedChanged += new System.EventHandler(this.chkFeed_CheckedChanged);
			// 
			// grpLoad
			// 
			this.grpLoad.Controls.AddRange(new System.Windows.Forms.Control[] {
																				  this.chkLoad,
																				  this.lblLoad0,
																				  this.lblLoad1,
																				  this.txtLoad0,
																				  this.txtLoad1});
			this.grpLoad.Location = new System.Drawing.Point(176, 120);
			this.grpLoad.Name = "grpLoad";
			this.grpLoad.Size = new System.Drawing.Size(128, 80);
			this.grpLoad.TabIndex = 6;
			this.grpLoad.TabStop = false;
			// 
			// chkLoad
			// 
			this.chkLoad.Location = new System.Drawing.Point(8, 0);
			this.chkLoad.Name = "chkLoad";
			this.chkLoad.Size = new System.Drawing.Size(80, 16);
			this.chkLoad.TabIndex = 1;
			this.chkLoad.Text = "集中定数";
			this.chkLoad.CheckedChanged += new System.EventHandler(this.chkLoad_CheckedChanged);
			// 
			// lblLoad0
			// 
			this.lblLoad0.AutoSize = true;
			this.lblLoad0.Location = new System.Drawing.Point(16, 28);
			this.lblLoad0.Name = "lblLoad0";
			this.lblLoad0.Size = new System.Drawing.Size(33, 15);
			this.lblLoad0.TabIndex = 0;
			this.lblLoad0.Text = "R[Ω]";
			// 
			// lblLoad1
			// 
			this.lblLoad1.AutoSize = true;
			this.lblLoad1.Location = new System.Drawing.Point(16, 52);
			this.lblLoad1.Name = "lblLoad1";
			this.lblLoad1.Size = new System.Drawing.Size(33, 15);
			this.lblLoad1.TabIndex = 0;
			this.lblLoad1.Text = "X[Ω]";
			// 
			// txtLoad0
			// 
			this.txtLoad0.Enabled = false;
			this.txtLoad0.Location = new System.Drawing.Point(56, 24);
			this.txtLoad0.Name = "txtLoad0";
			this.txtLoad0.Size = new System.Drawing.Size(56, 19);
			this.txtLoad0.TabIndex = 2;
			this.txtLoad0.Text = "0";
			this.txtLoad0.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txtLoad1
			// 
			this.txtLoad1.Enabled = false;
			this.txtLoad1.Location = new System.Drawing.Point(56, 48);
			this.txtLoad1.Name = "txtLoad1";
			this.txtLoad1.Size = new System.Drawing.Size(56, 19);
			this.txtLoad1.TabIndex = 3;
			this.txtLoad1.Text = "0";
			this.txtLoad1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// frmEdit
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(456, 214);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.grpLoad,
																		  this.grpFeed,
																		  this.grpDiv,
																		  this.grpCoord,
																		  this.btnNote,
																		  this.btnCancel,
																		  this.btnOK});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmEdit";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "編集";
			this.grpCoord.ResumeLayout(false);
			this.grpDiv.ResumeLayout(false);
			this.grpFeed.ResumeLayout(false);
			this.grpLoad.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void btnNote_Click(object sender, System.EventArgs e)
		{
			string str;
			// The help text says several things. With division off, the divisions-per-wavelength
			// setting applies. The feed point and lumped constant sit on the segment's centre
			// element, nearer the start when the count is even. Feed voltage is positive from
			// start to end.
			str = "[分割数を指定する]がOFFのときは、[その他データ編集]の[分割数/波長]が適用されます。\n通常OFFでかまいません。";
			str = str + "\n\n[給電点]または[集中定数]を設定するには、それぞれをONにしてパラメータを代入します。\n給電点と集中定数の位置は線分の中心要素になります。(分割数が偶数のときは始点寄り)";
			str = str + "\n[給電点]、[集中定数]はそれぞれ赤、緑で表示されます。";
			str = str + "\n給電点の電圧の向きは始点から終点方向に正とします。\n給電点が複数あるときは向きと電圧と位相に注意して下さい。";
			MessageBox.Show(str, "説明", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		/// <summary>
		/// Unchecking only disables the boxes and keeps their text, so chkFeed.Checked, not the
		/// text, tells whether a feed point is set.
		/// </summary>
		private void chkFeed_CheckedChanged(object sender, System.EventArgs e)
		{
			txtFeed0.Enabled = txtFeed1.Enabled = chkFeed.Checked;
		}

		private void chkLoad_CheckedChanged(object sender, System.EventArgs e)
		{
			txtLoad0.Enabled = txtLoad1.Enabled = chkLoad.Checked;
		}

		/// <summary>
		/// The same pattern applies to the division count; txtDiv starts disabled with the value 1.
		/// </summary>
		private void chkDiv_CheckedChanged(object sender, System.EventArgs e)
		{
			txtDiv.Enabled = chkDiv.Checked;
		}
	}
}
