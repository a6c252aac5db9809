/*
 * Edits one program setting. The constructor copies appData.Excel.AllEntrants into a checkbox, and
 * DialogToOption writes the checkbox back into that same CAppData object. Nothing changes until
 * the caller calls DialogToOption.
 */
using System.Windows.Forms;

namespace Dalviria.Altalio.Report
{
	/// <summary>
	/// オプションダイアログ: プログラムの設定 (CAppData) を編集します。OK の後 DialogToOption で設定に戻します。
	/// </summary>
	public class COptionDlg : Form
	{
		private readonly CAppData m_appData;
		private System.Windows.Forms.CheckBox chkExcelAllEntrants;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;

		public COptionDlg(CAppData appData)
		{
			InitializeComponent();
			m_appData = appData;
			chkExcelAllEntrants.Checked = appData.Excel.AllEntrants;
		}

		public void DialogToOption()
		{
			m_appData.Excel.AllEntrants = chkExcelAllEntrants.Checked;
		}

		#region Windows フォーム デザイナで生成されたコード
		private void InitializeComponent()
		{
			this.chkExcelAllEntrants = new System.Windows.Forms.CheckBox();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// chkExcelAllEntrants
			// 
			this.chkExcelAllEntrants.Location = new System.Drawing.Point(12, 12);
			this.chkExcelAllEntrants.Name = "chkExcelAllEntrants";
			this.chkExcelAllEntrants.Size = new System.Drawing.Size(280, 20);
			this.chkExcelAllEntrants.TabIndex = 0;
			this.chkExcelAllEntrants.Text = "Excel出力: 全エントリーを出力する";
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(136, 44);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 1;
			this.btnOk.Text = "OK";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(217, 44);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "キャンセル";
			// 
			// COptionDlg
			// 
			this.AcceptButton = this.btnOk;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(304, 80);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.chkExcelAllEntrants);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "COptionDlg";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "オプション";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
