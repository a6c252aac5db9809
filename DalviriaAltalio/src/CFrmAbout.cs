/*
 * Shows a fixed-size about dialog with the software name and version. The constructor builds the
 * controls and then fills in the title and both labels; the OK button is both the accept and the
 * cancel button, so Enter and Esc each close the dialog with DialogResult.OK.
 */
using System;
using System.Windows.Forms;

namespace Dalviria.Altalio
{
	/// <summary>
	/// バージョン情報ダイアログ: ソフトウェア名とバージョンを表示します。
	/// </summary>
	public class CFrmAbout : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblSoftwareName;
		private System.Windows.Forms.Label lblVersion;
		private System.Windows.Forms.Button btnOk;

		public CFrmAbout(string strSoftwareName, string strVersion)
		{
			// Must run first: the labels are null until InitializeComponent creates them.
			InitializeComponent();

			Text = strSoftwareName + " のバージョン情報";
			lblSoftwareName.Text = strSoftwareName;
			lblVersion.Text = "Version " + strVersion;
		}

		#region Windows フォーム デザイナで生成されたコード
		private void InitializeComponent()
		{
			this.lblSoftwareName = new System.Windows.Forms.Label();
			this.lblVersion = new System.Windows.Forms.Label();
			this.btnOk = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblSoftwareName
			// 
			this.lblSoftwareName.Location = new System.Drawing.Point(16, 16);
			this.lblSoftwareName.Name = "lblSoftwareName";
			this.lblSoftwareName.Size = new System.Drawing.Size(248, 20);
			this.lblSoftwareName.TabIndex = 0;
			// 
			// lblVersion
			// 
			this.lblVersion.Location = new System.Drawing.Point(16, 44);
			this.lblVersion.Name = "lblVersion";
			this.lblVersion.Size = new System.Drawing.Size(248, 20);
			this.lblVersion.TabIndex = 1;
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(100, 76);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 2;
			this.btnOk.Text = "OK";
			// 
			// CFrmAbout
			// 
			this.AcceptButton = this.btnOk;
			this.CancelButton = this.btnOk;
			this.ClientSize = new System.Drawing.Size(280, 112);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.lblVersion);
			this.Controls.Add(this.lblSoftwareName);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CFrmAbout";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
		}
		#endregion
	}
}
