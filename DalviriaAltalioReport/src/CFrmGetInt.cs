/*
 * Asks for one integer within the range given to the constructor, and shows that range beside the
 * input box. OK closes the form with DialogResult.OK only when the box's Verify call succeeds, and
 * Cancel closes it without any check. The caller reads IntValue afterwards and can set the prompt
 * text through IntLabel.
 */
using System;
using System.Windows.Forms;

namespace Dalviria.Altalio.Report
{
	/// <summary>
	/// 範囲内の整数を 1 つ尋ねるダイアログです。範囲外の数では OK が効かず、数は近い方の境界に直ります。
	/// </summary>
	public class CFrmGetInt : Form
	{
		private System.Windows.Forms.Label lblInt;
		private System.Windows.Forms.Label lblRange;
		private KtNumericTextBox ktntbInt;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;

		public CFrmGetInt(int iValue, int iMinimum, int iMaximum)
		{
			InitializeComponent();
			ktntbInt.Maximum = iMaximum;
			ktntbInt.Minimum = iMinimum;
			ktntbInt.IntValue = iValue;
			lblRange.Text = "(" + iMinimum + " 〜 " + iMaximum + ")";
		}

		public string IntLabel
		{
			get { return lblInt.Text; }
			set { lblInt.Text = value; }
		}

		public int IntValue
		{
			get { return ktntbInt.IntValue; }
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			// The OK button does not validate the box on focus, so Verify sees the typed number.
			if (ktntbInt.Verify())
			{
				// Setting DialogResult closes a form shown with ShowDialog. When Verify fails,
				// nothing is set and the dialog stays open.
				DialogResult = DialogResult.OK;
			}
		}

		#region Windows フォーム デザイナで生成されたコード
		private void InitializeComponent()
		{
			this.lblInt = new System.Windows.Forms.Label();
			this.lblRange = new System.Windows.Forms.Label();
			this.ktntbInt = new Dalviria.Altalio.KtNumericTextBox();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblInt
			// 
			this.lblInt.AutoSize = true;
			this.lblInt.Location = new System.Drawing.Point(12, 15);
			this.lblInt.Name = "lblInt";
			this.lblInt.Size = new System.Drawing.Size(90, 12);
			this.lblInt.TabIndex = 0;
			// 
			// ktntbInt
			// 
			this.ktntbInt.Location = new System.Drawing.Point(108, 12);
			this.ktntbInt.Name = "ktntbInt";
			this.ktntbInt.Size = new System.Drawing.Size(50, 19);
			this.ktntbInt.TabIndex = 1;
			// 
			// lblRange
			// 
			this.lblRange.AutoSize = true;
			this.lblRange.Location = new System.Drawing.Point(164, 15);
			this.lblRange.Name = "lblRange";
			this.lblRange.Size = new System.Drawing.Size(80, 12);
			this.lblRange.TabIndex = 2;
			// 
			// btnOk
			// 
			this.btnOk.CausesValidation = false;
			this.btnOk.Location = new System.Drawing.Point(88, 44);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 3;
			this.btnOk.Text = "OK";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.CausesValidation = false;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(169, 44);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "キャンセル";
			// 
			// CFrmGetInt
			// 
			this.AcceptButton = this.btnOk;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(256, 80);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.lblRange);
			this.Controls.Add(this.ktntbInt);
			this.Controls.Add(this.lblInt);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CFrmGetInt";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
		}
		#endregion
	}
}
