/*
 * A ComboBox locked to drop-down-list style whose whole item set is swapped by ReplaceItems.
 * ReplaceItems tries to keep the previously selected item and reports whether the selection
 * changed. IsSelected counts an empty list as selected. The two ReplaceItems overloads run the
 * same steps and differ only in the collection type they read.
 */
using System;
using System.Collections;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Dalviria.Altalio
{
	/// <summary>
	/// ドロップダウンリストボックスコントロールクラス
	/// </summary>
	public class KtDropDownListBox : System.Windows.Forms.ComboBox
	{
	
		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public KtDropDownListBox()
		{
			// この呼び出しは Windows.Forms フォーム デザイナで必要です。
			InitializeComponent();
			DropDownStyle = ComboBoxStyle.DropDownList;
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
			this.components = new System.ComponentModel.Container();
		}
		#endregion

		/// <summary>
		/// アイテムを入れ替えるメソッド
		/// </summary>
		/// <param name="items">アイテムが入ったコレクション</param>
		/// <returns>選択アイテムが変わったかどうか</returns>
		public bool ReplaceItems(CollectionBase items)
		{
			// Captured before Clear, because clearing the items drops the current selection.
			object item = SelectedItem;
			Items.Clear();
			foreach(object o in items)
				Items.Add(o);
			// With no items the box is blanked and disabled. With one item, that item is selected
			// and the background turns the Control color. With several items, the selection is
			// reset and the old item is selected again.
			switch(Items.Count)
			{
				case 0:
					Text = "";
					Enabled = false;
					break;
				case 1:
					SelectedIndex = 0;
					Enabled = true;
					BackColor = Color.FromKnownColor(KnownColor.Control);
					break;
				default:
					SelectedIndex = -1;
					Enabled = true;
					ResetBackColor();
					if(item != null)
						SelectedItem = item;
					break;
			}
			// A listener hears that an earlier selection is gone even when nothing new is
			// selected. For example, the old item was not in the new items, or the collection was
			// empty.
			if(SelectedItem == null && item != null)
            	OnSelectedIndexChanged(new System.EventArgs());

			// Compares references, so an equal but distinct instance counts as a change. If
			// nothing was selected before or after (null vs null), it returns false.
			return (SelectedItem != item);
		}

		/// <summary>
		/// アイテムを入れ替えるメソッド
		/// </summary>
		/// <param name="arrayList">アイテムが入ったArrayList</param>
		/// <returns>選択アイテムが変わったかどうか</returns>
		public bool ReplaceItems(ArrayList arrayList)
		{
			object item = SelectedItem;
			Items.Clear();
			foreach(object o in arrayList)
				Items.Add(o);
			switch(Items.Count)
			{
				case 0:
					Text = "";
					Enabled = false;
					break;
				case 1:
					SelectedIndex = 0;
					Enabled = true;
					BackColor = Color.FromKnownColor(KnownColor.Control);
					break;
				default:
					SelectedIndex = -1;
					Enabled = true;
					ResetBackColor();
					if(item != null)
						SelectedItem = item;
					break;
			}
            if(SelectedItem == null && item != null)
            	OnSelectedIndexChanged(new System.EventArgs());

			return (SelectedItem != item);
		}
		
		/// <summary>
		/// 選択状態を返す
		/// </summary>
		public bool IsSelected
		{
			get{
				// An empty list counts as selected; otherwise SelectedIndex -1 means nothing is
				// chosen.
				if(Items.Count == 0)
					return true;
				if(SelectedIndex < 0)
					return false;
				return true;
			}
		}
	}
}
