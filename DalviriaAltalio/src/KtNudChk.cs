/*
 * A NumericUpDown paired with a "連動" checkbox and a read-only text box stacked in the same docked
 * area. Checking the box puts the stored link value in the text box and brings it in front. It
 * also sets the numeric box to that value. Unchecking brings the numeric box back to the front.
 * Value, Minimum and Maximum pass straight through to the numeric box as ints.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Dalviria.Altalio
{
	/// <summary>
	/// 数値アップダウン＋連チェックボックスコントロールクラス
	/// </summary>
	public class KtNudChk : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// 連結値
		/// </summary>
		private int m_iLnkValue;
		/// <summary>
		/// チェックボックスパネルコントロール
		/// </summary>
		private System.Windows.Forms.Panel panel;
		/// <summary>
		/// 連動チェックボックスコントロール
		/// </summary>
		private System.Windows.Forms.CheckBox chkLnk;
		/// <summary>
		/// 数値アップダウンコントロール
		/// </summary>
		private System.Windows.Forms.NumericUpDown nud;
		/// <summary>
		/// 連結値テキストボックスコントロール
		/// </summary>
		private System.Windows.Forms.TextBox textBox;

		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public KtNudChk()
		{
			// この呼び出しは Windows.Forms フォーム デザイナで必要です。
			InitializeComponent();

			m_iLnkValue = 0;
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region コンポーネント デザイナで生成されたコード
		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.panel = new System.Windows.Forms.Panel();
			this.chkLnk = new System.Windows.Forms.CheckBox();
			this.nud = new System.Windows.Forms.NumericUpDown();
			this.textBox = new System.Windows.Forms.TextBox();
			this.panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nud)).BeginInit();
			this.SuspendLayout();
			// 
			// panel
			// 
			this.panel.Controls.Add(this.chkLnk);
			this.panel.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel.Location = new System.Drawing.Point(64, 0);
			this.panel.Name = "panel";
			this.panel.Size = new System.Drawing.Size(64, 28);
			this.panel.TabIndex = 0;
			// 
			// chkLnk
			// 
			this.chkLnk.Dock = System.Windows.Forms.DockStyle.Right;
			this.chkLnk.Location = new System.Drawing.Point(8, 0);
			this.chkLnk.Name = "chkLnk";
			this.chkLnk.Size = new System.Drawing.Size(56, 28);
			this.chkLnk.TabIndex = 0;
			this.chkLnk.Text = "連動";
			this.chkLnk.CheckedChanged += new System.EventHandler(this.chkLnk_CheckedChanged);
			// 
			// nud
			// 
			this.nud.Dock = System.Windows.Forms.DockStyle.Fill;
			this.nud.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.nud.Location = new System.Drawing.Point(0, 0);
			this.nud.Name = "nud";
			this.nud.Size = new System.Drawing.Size(64, 28);
			this.nud.TabIndex = 0;
			// 
			// textBox
			// 
			this.textBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textBox.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.textBox.Location = new System.Drawing.Point(0, 0);
			this.textBox.Name = "textBox";
			this.textBox.ReadOnly = true;
			this.textBox.Size = new System.Drawing.Size(64, 28);
			this.textBox.TabIndex = 2;
			this.textBox.Text = "";
			// 
			// KtNudChk
			// 
			this.Controls.Add(this.nud);
			this.Controls.Add(this.textBox);
			this.Controls.Add(this.panel);
			this.Name = "KtNudChk";
			this.Size = new System.Drawing.Size(128, 28);
			this.panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nud)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// 連動チェックボックス チェックステータス変換処理
		/// </summary>
		/// <param name="sender">イベント作動オブジェクト</param>
		/// <param name="e">イベント引数</param>
		private void chkLnk_CheckedChanged(object sender, System.EventArgs e)
		{
			if(chkLnk.Checked == true)	{
				textBox.Text = m_iLnkValue.ToString();
				textBox.BringToFront();
				// NumericUpDown rejects a Value outside Minimum..Maximum with an exception, so
				// LinkValue must lie in that range before the box is checked.
				nud.Value = m_iLnkValue;
			}
			else	{
				nud.BringToFront();
			}
		}

		/// <summary>
		/// 連結値
		/// </summary>
		public int LinkValue{
			set{
				// Only stores the value; while already checked, the shown text and the numeric
				// value update on the next check.
				m_iLnkValue = value;
			}
			get{
				return m_iLnkValue;
			}
		}
		/// <summary> 
		/// 連動チェックボックス プロパティ
		/// </summary>
		public bool Checked	{
			set	{
				// While the checkbox is disabled, assignments are dropped silently, not queued.
				if(chkLnk.Enabled)	{
					chkLnk.Checked = value;
				}
			}
			get	{	
				return chkLnk.Checked;
			}
		}
		/// <summary>
		/// 数値アップダウンコントローラ プロパティ
		/// </summary>
		public NumericUpDown Nud
		{			
			get	{	
				return nud;
			}
		}
		/// <summary>
		/// 数値アップダウンコントローラ の数値 プロパティ
		/// </summary>
		public int Value	{
			set{
				nud.Value = value;
			}
			get	{	
				// The decimal is cast to int, dropping any fraction. The designer leaves
				// DecimalPlaces unset, so the value is whole.
				return (int)nud.Value;
			}
		}

		/// <summary> 
		/// 連チェックボタンプロパティ
		/// </summary>
		public CheckBox ChkLnk
		{
			get	{	
				return chkLnk;
			}
		}

		/// <summary>
		/// 数値アップダウンコントローラ の最小値
		/// </summary>
		public int Minimum	{
			set{
				// Values cross from int to decimal here and back in the getter. A value read back
				// fits an int only if the bounds stay within int range.
				nud.Minimum = value;
			}
			get	{	
				return (int)nud.Minimum;
			}
		}
		/// <summary>
		/// 数値アップダウンコントローラ の最大値
		/// </summary>
		public int Maximum	{
			set{
				nud.Maximum = value;
			}
			get	{	
				return (int)nud.Maximum;
			}
		}

	}
}
