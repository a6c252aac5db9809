using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace Dalviria.Altalio
{
	/// <summary>
	/// 数値テキストボックスコントロールクラス
	/// </summary> 
	public class KtNumericTextBox : System.Windows.Forms.TextBox
	{
		/// <summary>
		/// 整数値のプログローダブル 
		/// </summary>
		private int m_iIntValue;

		/// <summary>
		/// 最小値
		/// </summary>
		private int m_iMinimum;

		/// <summary>
		/// 最大値
		/// </summary>
		private int m_iMaximum;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public KtNumericTextBox() {
			ImeMode = ImeMode.Disable;
			MaxLength = 8;
			Text = "";
			TextAlign = HorizontalAlignment.Right;
			// Runs while both limits are still zero, so the value clamps to 0 and no
			// IntValueChanged is raised, and the real limits are set afterwards.
			IntValue = 0;
			m_iMinimum = 0;
			m_iMaximum = 65535;
		}

		/// <summary>
		/// 整数値のプログローダブル 
		/// </summary>
		public int IntValue
		{
			set
			{
				int iRet = value < m_iMinimum
						? m_iMinimum
						: value > m_iMaximum
							? m_iMaximum
							: value;
				// Text is rewritten even when the value is unchanged, which turns input such as
				// "007" into "7".
				Text = iRet.ToString();

				if(iRet != m_iIntValue) {
					m_iIntValue = iRet;
					if(IntValueChanged != null) {
						IntValueChanged( this, new EventArgs() );
					}
				}
			}
			get
			{
				// Reading re-parses Text through Verify, so a get can rewrite Text and raise
				// IntValueChanged.
				Verify();
				return m_iIntValue;
			}
		}

		/// <summary>
		/// 最小値
		/// </summary>
		public int Minimum
		{
			set
			{
				// Kept no higher than Maximum, so with Maximum 65535, setting 70000 gives 65535.
				m_iMinimum = value > m_iMaximum
							? m_iMaximum
							: value;

				if(m_iIntValue < m_iMinimum) {
					IntValue = m_iMinimum;
				}
			}
			get
			{
				return m_iMinimum;
			}
		}

		/// <summary>
		/// 最大値
		/// </summary>
		public int Maximum
		{
			set
			{
				// A Maximum below Minimum lowers Minimum with it, so an all-negative range can be set
				// Maximum first.
				m_iMaximum = value;
				if(m_iMinimum > m_iMaximum) {
					m_iMinimum = m_iMaximum;
				}

				if(m_iIntValue > m_iMaximum) {
					IntValue = m_iMaximum;
				}
			}
			get
			{
				return m_iMaximum;
			}
		}

		/// <summary>
		/// IntValue変更時に発生する
		/// </summary>
		public event EventHandler IntValueChanged;

		/// <summary>
		/// Text変更不可時に発生する
		/// </summary>
		/// <param name="kpea">キー入力時のイベント</param>
		protected override void OnKeyPress(KeyPressEventArgs kpea) {
			//ReadOnlyでないコントロールにおいて
			//入力された文字が制御文字ではない
			if(!ReadOnly && !Char.IsControl(kpea.KeyChar)) {
				//入力された文字
				char c = kpea.KeyChar;

				//入力された文字が
				//0-9までの数値と，-(最小が負、かつ、キャレットが先頭のみ)
				//でない時はキー入力を無視
				//文字数が設定した最大値を超えている場合も無視
				if(!IsAllowedChar(c, m_iMinimum) || (c == '-' && SelectionStart != 0) || Text.Length - SelectionLength >= MaxLength) {
					kpea.Handled = true;
				}
				else {
					//キャレットの左右にある文字列を取り出す
					string stLeft  = Text.Substring(0, SelectionStart);
					// The character replaces the selection by hand and the key is marked handled
					// so it is not inserted twice, so "123" with the middle digit selected and '9'
					// typed gives "193" with the caret after the 9.
					string stRight = Text.Substring(SelectionStart + SelectionLength);

					//入力された文字をはさむ文字列を作成
					Text = stLeft + c.ToString() + stRight;

					//キャレットの位置を入力された文字の右に変更
					SelectionStart = stLeft.Length + 1;

					//キー入力を無視
					kpea.Handled = true;
				}
			}

			base.OnKeyPress(kpea);
		}
		/// <summary>
		/// 入力の有効判断
		/// </summary>
		/// <param name="c">入力された文字</param>
		/// <param name="iMinimumValue">数値の最小値</param>
		/// <returns>入力可否の結果</returns>
		private bool IsAllowedChar(char c, int iMinimumValue)
		{
			//数値
			if(Char.IsDigit(c))
				return true;

			//最小値が負数かどうか
			return iMinimumValue < 0 && c == '-';
		}


		/// <summary>
		/// Validating イベントで呼ぶ
		/// </summary>
		/// <param name="cea">検証中イベント</param>
		protected override void OnValidating(CancelEventArgs cea) {
			int iVal = 0;
			try {
				// Empty or unparseable text counts as 0 before clamping, and the event is never
				// cancelled.
				iVal = Text.Length > 0
						? int.Parse(Text)
						: 0;
			}
			catch {
				//数値要因とする
				iVal = 0;
			}

			//　もし、IntValueの範囲を超えていたら上書きする
			if(iVal < m_iMinimum) {
				iVal = m_iMinimum;
			}
			if(iVal > m_iMaximum) {
				iVal = m_iMaximum;
			}
			IntValue = iVal;

			base.OnValidating(cea);
		}

		/// <summary>
		/// 検証用
		/// </summary>
		/// <returns>入力値が範囲内の数値かどうか</returns>
		public bool Verify()
		{
			int iVal = 0;
			bool bRet = false;

			try {
				iVal = Text.Length > 0
					? int.Parse(Text)
					: 0;

				if(iVal < m_iMinimum) {
					iVal = m_iMinimum;
					bRet = false;
				}
				else if(iVal > m_iMaximum) {
					iVal = m_iMaximum;
					bRet = false;
				}
				else {
					bRet = true;
				}
			}
			catch {
				iVal = 0;
				bRet = false;
			}

			IntValue = iVal;
			return bRet;
		}

		/// <summary>
		/// 値を0にしてテキストをクリアする
		/// </summary>
		public void Clear()
		{
			// Text ends up empty while the stored value is the clamped zero, and the next IntValue
			// read parses empty as 0.
			IntValue = 0;
			base.Clear();
		}
	}
}
