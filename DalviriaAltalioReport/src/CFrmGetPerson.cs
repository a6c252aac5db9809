/*
 * Edits a person's name and member number. The constructor copies an existing CPerson into the two
 * boxes, or leaves them blank on null. Person builds a new CPerson from the boxes each time it is
 * read, so the object passed in is never changed.
 */
using System.Windows.Forms;

namespace Dalviria.Altalio.Report
{
	/// <summary>
	/// 人 (氏名と会員番号) を編集するダイアログです。
	/// </summary>
	public class CFrmGetPerson : Form
	{
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.Label lblDalviriaNumber;
		private System.Windows.Forms.TextBox txtDalviriaNumber;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;

		public CFrmGetPerson(CPerson person)
		{
			InitializeComponent();
			if (person != null)
			{
				txtName.Text = person.Name;
				txtDalviriaNumber.Text = person.DalviriaNumber;
			}
		}

		/// <summary>ダイアログの内容から作った新しい CPerson。</summary>
		public CPerson Person
		{
			get { return new CPerson { Name = txtName.Text, DalviriaNumber = txtDalviriaNumber.Text }; }
		}

		#region Windows フォーム デザイナで生成されたコード
		private void InitializeComponent()
		{
			this.lblName = new System.Windows.Forms.Label();
			this.txtName = new System.Windows.Forms.TextBox();
			this.lblDalviriaNumber = new System.Windows.Forms.Label();
			this.txtDalviriaNumber = new System.Windows.Forms.TextBox();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblName
			// 
			this.lblName.AutoSize = true;
			this.lblName.Location = new System.Drawing.Point(12, 15);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(70, 12);
			this.lblName.TabIndex = 0;
			this.lblName.Text = "氏名";
			// 
			// txtName
			// 
			this.txtName.Location = new System.Drawing.Point(88, 12);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(160, 19);
			this.txtName.TabIndex = 1;
			// 
			// lblDalviriaNumber
			// 
			this.lblDalviriaNumber.AutoSize = true;
			this.lblDalviriaNumber.Location = new System.Drawing.Point(12, 43);
			this.lblDalviriaNumber.Name = "lblDalviriaNumber";
			this.lblDalviriaNumber.Size = new System.Drawing.Size(70, 12);
			this.lblDalviriaNumber.TabIndex = 2;
			this.lblDalviriaNumber.Text = "会員番号";
			// 
			// txtDalviriaNumber
			// 
			this.txtDalviriaNumber.Location = new System.Drawing.Point(88, 40);
			this.txtDalviriaNumber.Name = "txtDalviriaNumber";
			this.txtDalviriaNumber.Size = new System.Drawing.Size(100, 19);
			this.txtDalviriaNumber.TabIndex = 3;
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(92, 72);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 4;
			this.btnOk.Text = "OK";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(173, 72);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "キャンセル";
			// 
			// CFrmGetPerson
			// 
			this.AcceptButton = this.btnOk;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(260, 108);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.txtDalviriaNumber);
			this.Controls.Add(this.lblDalviriaNumber);
			this.Controls.Add(this.txtName);
			this.Controls.Add(this.lblName);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CFrmGetPerson";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "ディレクタ";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
