/*
 * Shows or edits a sponsor. The constructor copies a CSponser into five text boxes and keeps its
 * representative, and the Sponser property builds a new CSponser from the boxes. With bEditable
 * false every text box becomes read-only and OK is disabled. The representative's member number
 * has no box and is carried over from the kept CPerson.
 */
using System.Windows.Forms;

namespace Dalviria.Altalio.Report
{
	/// <summary>
	/// 主催者を編集するダイアログです。bEditable が false なら見るだけです。
	/// </summary>
	public class CFrmSponser : Form
	{
		private System.Windows.Forms.Label lblOrganizationName;
		private System.Windows.Forms.TextBox txtOrganizationName;
		private System.Windows.Forms.Label lblOrganizationCode;
		private System.Windows.Forms.TextBox txtOrganizationCode;
		private System.Windows.Forms.Label lblRepresentative;
		private System.Windows.Forms.TextBox txtRepresentative;
		private System.Windows.Forms.Label lblMailAddress;
		private System.Windows.Forms.TextBox txtMailAddress;
		private System.Windows.Forms.Label lblPhoneNumber;
		private System.Windows.Forms.TextBox txtPhoneNumber;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
		/// <summary>
		/// The representative from the passed sponsor, or null. It is read only to supply the
		/// member number when Sponser is rebuilt.
		/// </summary>
		private readonly CPerson m_representative;

		public CFrmSponser(CSponser sponser, bool bEditable)
		{
			InitializeComponent();
			if (sponser != null)
			{
				txtOrganizationName.Text = sponser.OrganizationName;
				txtOrganizationCode.Text = sponser.OrganizationCode;
				m_representative = sponser.Representative;
				if (m_representative != null) txtRepresentative.Text = m_representative.Name;
				txtMailAddress.Text = sponser.MailAddress;
				txtPhoneNumber.Text = sponser.PhoneNumber;
			}
			// Only direct children of the form are visited, and every text box here is added
			// straight to Controls.
			foreach (Control control in Controls)
			{
				if (control is TextBox) ((TextBox)control).ReadOnly = !bEditable;
			}
			btnOk.Enabled = bEditable;
		}

		/// <summary>ダイアログの内容から作った新しい CSponser。代表者の会員番号は元のままです。</summary>
		public CSponser Sponser
		{
			get
			{
				CSponser sponser = new CSponser();
				sponser.OrganizationName = txtOrganizationName.Text;
				sponser.OrganizationCode = txtOrganizationCode.Text;
				// An empty representative box leaves Representative null, so CSponser.WriteFile
				// writes no Representative element for it.
				if (txtRepresentative.Text != "")
				{
					// The number comes from the kept representative, or is empty if there was
					// none, even when a different name has been typed.
					sponser.Representative = new CPerson { Name = txtRepresentative.Text, DalviriaNumber = m_representative != null ? m_representative.DalviriaNumber : "" };
				}
				sponser.MailAddress = txtMailAddress.Text;
				sponser.PhoneNumber = txtPhoneNumber.Text;
				return sponser;
			}
		}

		#region Windows フォーム デザイナで生成されたコード
		private void InitializeComponent()
		{
			this.lblOrganizationName = new System.Windows.Forms.Label();
			this.txtOrganizationName = new System.Windows.Forms.TextBox();
			this.lblOrganizationCode = new System.Windows.Forms.Label();
			this.txtOrganizationCode = new System.Windows.Forms.TextBox();
			this.lblRepresentative = new System.Windows.Forms.Label();
			this.txtRepresentative = new System.Windows.Forms.TextBox();
			this.lblMailAddress = new System.Windows.Forms.Label();
			this.txtMailAddress = new System.Windows.Forms.TextBox();
			this.lblPhoneNumber = new System.Windows.Forms.Label();
			this.txtPhoneNumber = new System.Windows.Forms.TextBox();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblOrganizationName
			// 
			this.lblOrganizationName.AutoSize = true;
			this.lblOrganizationName.Location = new System.Drawing.Point(12, 15);
			this.lblOrganizationName.Name = "lblOrganizationName";
			this.lblOrganizationName.Size = new System.Drawing.Size(90, 12);
			this.lblOrganizationName.TabIndex = 0;
			this.lblOrganizationName.Text = "団体名";
			// 
			// txtOrganizationName
			// 
			this.txtOrganizationName.Location = new System.Drawing.Point(108, 12);
			this.txtOrganizationName.Name = "txtOrganizationName";
			this.txtOrganizationName.Size = new System.Drawing.Size(220, 19);
			this.txtOrganizationName.TabIndex = 1;
			// 
			// lblOrganizationCode
			// 
			this.lblOrganizationCode.AutoSize = true;
			this.lblOrganizationCode.Location = new System.Drawing.Point(12, 43);
			this.lblOrganizationCode.Name = "lblOrganizationCode";
			this.lblOrganizationCode.Size = new System.Drawing.Size(90, 12);
			this.lblOrganizationCode.TabIndex = 2;
			this.lblOrganizationCode.Text = "団体コード";
			// 
			// txtOrganizationCode
			// 
			this.txtOrganizationCode.Location = new System.Drawing.Point(108, 40);
			this.txtOrganizationCode.Name = "txtOrganizationCode";
			this.txtOrganizationCode.Size = new System.Drawing.Size(220, 19);
			this.txtOrganizationCode.TabIndex = 3;
			// 
			// lblRepresentative
			// 
			this.lblRepresentative.AutoSize = true;
			this.lblRepresentative.Location = new System.Drawing.Point(12, 71);
			this.lblRepresentative.Name = "lblRepresentative";
			this.lblRepresentative.Size = new System.Drawing.Size(90, 12);
			this.lblRepresentative.TabIndex = 4;
			this.lblRepresentative.Text = "代表者";
			// 
			// txtRepresentative
			// 
			this.txtRepresentative.Location = new System.Drawing.Point(108, 68);
			this.txtRepresentative.Name = "txtRepresentative";
			this.txtRepresentative.Size = new System.Drawing.Size(220, 19);
			this.txtRepresentative.TabIndex = 5;
			// 
			// lblMailAddress
			// 
			this.lblMailAddress.AutoSize = true;
			this.lblMailAddress.Location = new System.Drawing.Point(12, 99);
			this.lblMailAddress.Name = "lblMailAddress";
			this.lblMailAddress.Size = new System.Drawing.Size(90, 12);
			this.lblMailAddress.TabIndex = 6;
			this.lblMailAddress.Text = "メールアドレス";
			// 
			// txtMailAddress
			// 
			this.txtMailAddress.Location = new System.Drawing.Point(108, 96);
			this.txtMailAddress.Name = "txtMailAddress";
			this.txtMailAddress.Size = new System.Drawing.Size(220, 19);
			this.txtMailAddress.TabIndex = 7;
			// 
			// lblPhoneNumber
			// 
			this.lblPhoneNumber.AutoSize = true;
			this.lblPhoneNumber.Location = new System.Drawing.Point(12, 127);
			this.lblPhoneNumber.Name = "lblPhoneNumber";
			this.lblPhoneNumber.Size = new System.Drawing.Size(90, 12);
			this.lblPhoneNumber.TabIndex = 8;
			this.lblPhoneNumber.Text = "電話番号";
			// 
			// txtPhoneNumber
			// 
			this.txtPhoneNumber.Location = new System.Drawing.Point(108, 124);
			this.txtPhoneNumber.Name = "txtPhoneNumber";
			this.txtPhoneNumber.Size = new System.Drawing.Size(220, 19);
			this.txtPhoneNumber.TabIndex = 9;
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(172, 156);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 10;
			this.btnOk.Text = "OK";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(253, 156);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 11;
			this.btnCancel.Text = "キャンセル";
			// 
			// CFrmSponser
			// 
			this.AcceptButton = this.btnOk;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(340, 192);
			this.Controls.Add(this.lblOrganizationName);
			this.Controls.Add(this.txtOrganizationName);
			this.Controls.Add(this.lblOrganizationCode);
			this.Controls.Add(this.txtOrganizationCode);
			this.Controls.Add(this.lblRepresentative);
			this.Controls.Add(this.txtRepresentative);
			this.Controls.Add(this.lblMailAddress);
			this.Controls.Add(this.txtMailAddress);
			this.Controls.Add(this.lblPhoneNumber);
			this.Controls.Add(this.txtPhoneNumber);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CFrmSponser";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "主催者";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
