using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace Dalviria.Altalio
{
	/// <summary>
	/// ドロップダウンリストコンボボックス＋連チェックボックスコントロールクラス
	/// </summary>
	public class KtDdlChk : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// アイテムリンクオブジェクト
		/// </summary>
		private object m_objLnk;
		/// <summary>
		/// 連チェックボックス
		/// </summary>
		private System.Windows.Forms.CheckBox chkLnk;
		/// <summary>
		/// チェックボックスパネルコントロール
		/// </summary>
		private System.Windows.Forms.Panel panel;
		/// <summary>
		/// ドロップダウンリストコンボボックス
		/// </summary>
		private KtDropDownListBox ktDropDownListBox;
		/// <summary>
		/// アイテムリンクテキストボックスコントロール
		/// </summary>
		private System.Windows.Forms.TextBox textBox;

		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public KtDdlChk()
		{
			// この呼び出しは Windows.Forms フォーム デザイナで必要です。
			InitializeComponent();

			// The link object starts unset, so the checkbox stays unchecked and disabled until a
			// link object is set and found among the items.
			m_objLnk = null;
			UpdateCheckEnable();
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
			this.ktDropDownListBox = new KtDropDownListBox();
			this.chkLnk = new System.Windows.Forms.CheckBox();
			this.panel = new System.Windows.Forms.Panel();
			this.textBox = new System.Windows.Forms.TextBox();
			this.panel.SuspendLayout();
			this.SuspendLayout();
			// 
			// ktDropDownListBox
			// 
			this.ktDropDownListBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ktDropDownListBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ktDropDownListBox.Location = new System.Drawing.Point(0, 0);
			this.ktDropDownListBox.Name = "ktDropDownListBox";
			this.ktDropDownListBox.Size = new System.Drawing.Size(192, 20);
			this.ktDropDownListBox.TabIndex = 1;
			this.ktDropDownListBox.SelectedIndexChanged += new System.EventHandler(this.ktDropDownListBox_SelectedIndexChanged);
			// 
			// chkLnk
			// 
			this.chkLnk.Dock = System.Windows.Forms.DockStyle.Right;
			this.chkLnk.Location = new System.Drawing.Point(8, 0);
			this.chkLnk.Name = "chkLnk";
			this.chkLnk.Size = new System.Drawing.Size(56, 20);
			this.chkLnk.TabIndex = 2;
			this.chkLnk.Text = "連動";
			this.chkLnk.CheckedChanged += new System.EventHandler(this.chkLnk_CheckedChanged);
			// 
			// panel
			// 
			this.panel.Controls.Add(this.chkLnk);
			this.panel.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel.Location = new System.Drawing.Point(192, 0);
			this.panel.Name = "panel";
			this.panel.Size = new System.Drawing.Size(64, 20);
			this.panel.TabIndex = 3;
			// 
			// textBox
			// 
			this.textBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textBox.Location = new System.Drawing.Point(0, 0);
			this.textBox.Name = "textBox";
			this.textBox.ReadOnly = true;
			this.textBox.Size = new System.Drawing.Size(192, 19);
			this.textBox.TabIndex = 0;
			this.textBox.Text = "textBox1";
			// 
			// KtDdlChk
			// 
			this.Controls.Add(this.ktDropDownListBox);
			this.Controls.Add(this.textBox);
			this.Controls.Add(this.panel);
			this.Name = "KtDdlChk";
			this.Size = new System.Drawing.Size(256, 20);
			this.panel.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// アイテムリンクオブジェクトプロパティ
		/// </summary>
		public object LinkObject	{
			// The checkbox is refreshed at once: it is enabled only while the link object is among
			// the items, and a null or unlisted link object unchecks it.
			set	{
				m_objLnk = value;
				UpdateCheckEnable();
			}
			get	{	
				return m_objLnk;
			}
		}

		/// <summary> 
		/// 連チェックボックスプロパティ
		/// </summary>
		public bool Checked	{
			set	{
				// Ignored while the checkbox is disabled, that is while the link object is null or
				// not among the items.
				if(chkLnk.Enabled)	{
					chkLnk.Checked = value;
				}
			}
			get	{	
				return chkLnk.Checked;
			}
		}
        /// <summary> 
        /// ドロップダウンリストボックスプロパティ
        /// </summary>
        public KtDropDownListBox Ktddl
        {
            get{
                return this.ktDropDownListBox;
            }
        }
		/// <summary> 
		/// アイテムプロパティ
		/// </summary>
		public object SelectedItem
		{
			set	{
				ktDropDownListBox.SelectedItem = value;
			}
			get	{	
				return ktDropDownListBox.SelectedItem;
			}
		}

		/// <summary> 
		/// 連チェックボックスプロパティ
		/// </summary>
		public CheckBox ChkLnk
		{
			get	{	
				return chkLnk;
			}
		}
		/// <summary>
		/// アイテム追加メソッド
		/// </summary>
		/// <param name="items">アイテムのコレクション</param>
		/// <returns>選択アイテムが変わったかどうか</returns>
		public bool ReplaceItems(CollectionBase items)
		{
			bool iRet = ktDropDownListBox.ReplaceItems(items);
			// Must follow the replacement, because the link object is looked up in the new list.
			UpdateCheckEnable();
			return iRet;
		}

		/// <summary>
		/// 連チェックボックス更新
		/// </summary>
		/// <returns>なし</returns>
		private void UpdateCheckEnable(){
			// Unchecking here raises CheckedChanged if the box was checked, which brings the
			// drop-down back to the front.
			if(m_objLnk == null)	{
				chkLnk.Checked = false;
				chkLnk.Enabled = false;
				return;
			}
			int ii = ktDropDownListBox.Items.IndexOf(m_objLnk);
			if(ii < 0)	{
				chkLnk.Checked = false;
				chkLnk.Enabled = false;
			}
			else	{
				chkLnk.Enabled = true;
			}
		}

		/// <summary>
		/// SelectedIndexChanged イベント
		/// </summary>
		public event System.EventHandler SelectedIndexChanged;
		/// <summary>
		/// SelectedIndexChanged イベント処理
		/// </summary>
		/// <param name="e">イベント引数</param>
		/// <returns>なし</returns>
		protected void OnSelectedIndexChanged(System.EventArgs e)
		{
			if (SelectedIndexChanged != null)
			{
				SelectedIndexChanged(this, e);
			}
		}

		/// <summary>
		/// CheckedChanged イベント
		/// </summary>
		public event System.EventHandler CheckedChanged;
		/// <summary>
		/// CheckedChanged イベント処理
		/// </summary>
		/// <param name="e">イベント引数</param>
		/// <returns>なし</returns>
		protected void OnCheckedChanged(System.EventArgs e)
		{
			if (CheckedChanged != null)
			{
				CheckedChanged(this, e);
			}
		}

        /// <summary>
		/// 選択状態を返す
		/// </summary>
		/// <returns>選択済み、またはアイテムが無い場合 true</returns>
		public bool IsSelected()
		{
			// An empty list counts as selected, so a required-choice check passes when there is
			// nothing to choose.
			if(ktDropDownListBox.Items.Count == 0)
				return true;
			if(ktDropDownListBox.SelectedIndex < 0)
				return false;
			return true;
		}

		/// <summary>
		/// 連チェックボタン CheckedChanged イベント
		/// </summary>
		/// <param name="sender">イベント生成オブジェクト</param>
		/// <param name="e">イベント引数</param>
		/// <returns>なし</returns>
		private void chkLnk_CheckedChanged(object sender, System.EventArgs e)
		{
			if(chkLnk.Checked == true)	{
				textBox.Text = m_objLnk.ToString();
				// The text box and the drop-down fill the same area, and whichever is in front is
				// the one shown.
				textBox.BringToFront();
				// Selecting the link object raises SelectedIndexChanged, which is forwarded before
				// CheckedChanged.
				if(ktDropDownListBox.SelectedItem != m_objLnk)
					ktDropDownListBox.SelectedItem = m_objLnk;
			}
			else	{
				ktDropDownListBox.BringToFront();
			}
			OnCheckedChanged(e);
		}
		/// <summary>
		/// ドロップダウンリスト SelectedIndexChanged イベント
		/// </summary>
		/// <param name="sender">イベント生成オブジェクト</param>
		/// <param name="e">イベント引数</param>
		/// <returns>なし</returns>
		private void ktDropDownListBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			OnSelectedIndexChanged(e);
		}
	}
}
