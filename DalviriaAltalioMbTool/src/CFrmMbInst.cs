/*
 * Installs a member list by turning a DES-encrypted CSV file into DES-encrypted XML saved as
 * Member.des in a member folder. Execute runs the sequence and calls InstallCsvDesFile, which
 * passes the result of ReadCsvDesFile (a date line, a header line of field names, then data rows)
 * to WriteXmlDesFile. Both methods use the EncryptionKey constant as DES key and IV. Output is
 * written first to MemberNew.des and replaces Member.des only after that write succeeds, so a
 * failed conversion leaves the previous Member.des in place. The encodings used for reading and
 * writing come from the options dialog through m_option.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using System.Data;
using System.Resources;
using System.Security.AccessControl;
using System.Security.Principal;
using Cmn = Dalviria.Altalio.Common.CAltalioCmn;

namespace Dalviria.Altalio.MbTool
{
	/// <summary>
	/// MbInst の概要の説明です。
	/// </summary>
	public class CFrmMbInst : System.Windows.Forms.Form
	{
		/// <summary>
		/// Passed together with Version to the about dialog.
		/// </summary>
		public const string SoftwareName = "MbInst";
		public const string Version = "3.5.95";
		/// <summary>
		/// These eight ASCII characters become the 8-byte DES key and also the IV in both
		/// ReadCsvDesFile and WriteXmlDesFile, so input and output use the same value; changing it
		/// makes existing .des files unreadable by this code.
		/// </summary>
		private const string EncryptionKey = "20040618";

		// リソースマネージャ
		private ResourceManager LocRM;

		/// <summary>
		/// Holds the source and destination encodings; the options menu changes them and
		/// InstallCsvDesFile reads them on each install.
		/// </summary>
		private COption m_option;
		private System.Windows.Forms.Button btnExecute;
		private System.Windows.Forms.SaveFileDialog saveFileDialog;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TextBox txtSrcFileName;
		private System.Windows.Forms.Button btnSrcFileNameRef;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem tsmiFile;
		private System.Windows.Forms.ToolStripMenuItem tsmiFileExit;
		private System.Windows.Forms.ToolStripMenuItem tsmiHelp;
		private System.Windows.Forms.ToolStripMenuItem tsmiHelpAbout;
		private System.Windows.Forms.ToolStripMenuItem tsmiTool;
		private System.Windows.Forms.ToolStripMenuItem tsmiToolOption;
		private Button btnExecuteX86;
		private Label label1;
		private Label label3;

		/// <summary>
		/// The base name given to LocRM must match the embedded WinFormStrings resource, otherwise
		/// every GetString call below throws MissingManifestResourceException.
		/// </summary>
		public CFrmMbInst()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			// リソースマネージャ
			LocRM = new ResourceManager("Dalviria.Altalio.MbTool.WinFormStrings", typeof(CFrmMbInst).Assembly);

			m_option = new COption();
		}

		//フォームが表示された時
		private void CFrmMbInst_Shown(object sender, EventArgs e)
		{
			//設定ボタンにフォーカス
			btnExecute.Focus();
		}

		//フォームが読み込まれる時
		private void CFrmMbInst_Load(object sender, System.EventArgs e)
		{
			// bin デフォルトフォルダ取得
			string strDirPath = AppDomain.CurrentDomain.BaseDirectory;
			// MemberCsv.des in the program folder is preferred and Member.des there is the
			// fallback; if neither exists, the box stays empty and the execute button stays
			// disabled.
			if (File.Exists(Path.Combine(strDirPath, "MemberCsv.des")))
			{
				txtSrcFileName.Text = Path.Combine(strDirPath, "MemberCsv.des");
			}
			else if (File.Exists(Path.Combine(strDirPath, "Member.des")))
			{
				txtSrcFileName.Text = Path.Combine(strDirPath, "Member.des");
			}

			//ダイアログコントロールの更新
			UpdateDialogControls();
		}

		//終了メニュー
		private void tsmiFileExit_Click(object sender, System.EventArgs e)
		{
			//ダイアログを閉じる
			Close();
		}

		//閉じるボタン
		private void btnClose_Click(object sender, System.EventArgs e)
		{
			//終了メニュー
			tsmiFileExit.PerformClick();
		}

		//ダイアログコントロール
		private void UpdateDialogControls()
		{
			//設定ボタン
			btnExecute.Enabled = txtSrcFileName.Text != "";
		}

		/// <summary>
		/// The dialog opens at the current path; Cancel leaves the text unchanged, and a new path
		/// raises TextChanged, which re-enables or disables the execute button.
		/// </summary>
		private void btnSrcFileNameRef_Click(object sender, System.EventArgs e)
		{
			openFileDialog.Filter = LocRM.GetString("strFileDlgFilterDes"); //"暗号化済み CSV ファイル(*.des)|*.des|すべてのファイル(*.*)|*.*");
			openFileDialog.FileName = txtSrcFileName.Text;
			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				txtSrcFileName.Text = openFileDialog.FileName;
			}
		}

		//実行ボタン
		private bool Execute(string strMemberFileDir)
		{
			// Returns true only once Member.des has been replaced. Every failure path below resets
			// the cursor, shows a message and returns false, and both callers close the form only
			// on true.
			this.Cursor = Cursors.WaitCursor;

			//入力CSVファイル
			string strSrcFileName = txtSrcFileName.Text;
			string strDstFileNameNew = "";

			//入力CSVファイル存在チェック					
			if (!File.Exists(strSrcFileName))
			{
				this.Cursor = Cursors.Default;
				MessageBox.Show(LocRM.GetString("strSourceFileNotFound"), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}

			//メンバファイルフォルダが存在しなければ作成
			string strMemberFileName = "";
			try
			{
				// CreateDirectory also builds any missing parent folders; errors such as denied
				// access are reported and stop the install before anything is deleted.
				if (!Directory.Exists(strMemberFileDir))
				{
					Directory.CreateDirectory(strMemberFileDir);
				}
			}
			catch (Exception ex)
			{
				this.Cursor = Cursors.Default;
				MessageBox.Show(ex.Message, "Error: Create Folder", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}

			//ファイル名
			//--------------------------------------------------------------------------------

			//Xml ファイル
			string strXmlFileName = Path.Combine(strMemberFileDir, "Member.xml");

			//Xml ファイルの削除
			try
			{
				// Member.bak is checked only inside this branch, so it is removed only when
				// Member.xml existed.
				if (File.Exists(strXmlFileName))
				{
					// 読み取り専用属性が付加されている場合を想定し属性を除去する
					if ((File.GetAttributes(strXmlFileName) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
					{
						// The XOR clears only the ReadOnly bit and keeps the other attributes;
						// without this step File.Delete throws UnauthorizedAccessException on a
						// read-only file.
						File.SetAttributes(strXmlFileName, File.GetAttributes(strXmlFileName) ^ FileAttributes.ReadOnly);
					}
					File.Delete(strXmlFileName);

					//バックアップファイルの削除
					strXmlFileName = Path.Combine(strMemberFileDir, "Member.bak");
					if (File.Exists(strXmlFileName))
					{
						// 読み取り専用属性が付加されている場合を想定し属性を除去する
						if ((File.GetAttributes(strXmlFileName) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
						{
							File.SetAttributes(strXmlFileName, File.GetAttributes(strXmlFileName) ^ FileAttributes.ReadOnly);
						}
						File.Delete(strXmlFileName);
					}
				}
			}
			catch (Exception ex)
			{
				this.Cursor = Cursors.Default;
				MessageBox.Show(ex.Message, "Error: Delete Xml File", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}

			//Member.des ファイル
			strMemberFileName = Path.Combine(strMemberFileDir, "Member.des");
			
			//MemberNew.des ファイル
			strDstFileNameNew = Path.Combine(strMemberFileDir, "MemberNew.des");

			//インストール (買方情報(会社名、口座番号、略名、お預かり資産額))
			//--------------------------------------------------------------------------------
			bool bWriteOk;
			// InstallCsvDesFile shows its own message and returns false for read or write errors;
			// this catch handles anything else it lets escape.
			try
			{
				//MemberNew.des ファイル作成
				bWriteOk = InstallCsvDesFile(strSrcFileName, strDstFileNameNew);
			}
			catch (Exception ex)
			{
				this.Cursor = Cursors.Default;
				MessageBox.Show(ex.Message, "Error: Copy", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}

			//MemberNew.des の作成に失敗した場合、Member.des はそのまま残す
			if (!bWriteOk)
			{
				this.Cursor = Cursors.Default;
				return false;
			}
			
			//Member.des ファイルが存在する場合、削除
			try
			{
				// Member.des is deleted only after MemberNew.des is complete, because File.Move
				// throws when the destination already exists.
				if (File.Exists(strMemberFileName))
				{
					// 読み取り専用属性が付加されている場合を想定し属性を除去する
					if ((File.GetAttributes(strMemberFileName) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
					{
						File.SetAttributes(strMemberFileName, File.GetAttributes(strMemberFileName) ^ FileAttributes.ReadOnly);
					}
					File.Delete(strMemberFileName);						
				}
			}
			catch (Exception ex)
			{
				this.Cursor = Cursors.Default;
				MessageBox.Show(ex.Message, "Error: Delete Member.des", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}

			//MemberNew.des を Member.des にローテート			
			try
			{
				// If this move throws, Member.des has already been deleted and the new data stays
				// under the name MemberNew.des.
				File.Move(strDstFileNameNew, strMemberFileName);
				// When Cmn.IsAdministrator is true, an allow rule for Read is added for the
				// account named Users so that other accounts can read the installed file.
				if (Cmn.IsAdministrator)
				{
					// Member.des の読み込み権限を与える
					AddFileSecurity(strMemberFileName, "Users", FileSystemRights.Read, AccessControlType.Allow);
				}
			}
			catch (Exception ex)
			{
				this.Cursor = Cursors.Default;
				MessageBox.Show(ex.Message, "Error: Rename Member.des", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			this.Cursor = Cursors.Default;
			if (bWriteOk)
			{
				MessageBox.Show(LocRM.GetString("strFinished"), "No Errors", MessageBoxButtons.OK, MessageBoxIcon.Information);
			};
			return true;
		}

		/// <summary>
		/// Installs into Cmn.CommonApplicationDataFilesPath; on failure the form stays open so the
		/// user can try again.
		/// </summary>
		private void btnExecute_Click(object sender, System.EventArgs e)
		{
			//ダイアログを閉じる
			if (Execute(Cmn.CommonApplicationDataFilesPath))
			{
				Close();
			}
		}

		/// <summary>
		/// Runs the same install into the folder built by GetMemberPathx86.
		/// </summary>
		private void btnExecuteX86_Click(object sender, System.EventArgs e)
		{
			//ダイアログを閉じる
			if (Execute(GetMemberPathx86()))
			{
				Close();
			}
		}

		//バージョン情報メニュー
		private void tsmiHelpAbout_Click(object sender, EventArgs e)
		{
			//バージョン情報ダイアログ
			CFrmAbout dlgAbout = new CFrmAbout(SoftwareName, Version);
			dlgAbout.ShowDialog();
		}

		//*****************
		//* テキストボックス
		//*****************
		private void txtSrcFileName_TextChanged(object sender, System.EventArgs e)
		{
			//ダイアログコントロールの更新
			UpdateDialogControls();
		}


		/// <summary>
		/// csv.des ファイルを xml.des ファイルに変換する
		/// </summary>
		/// <param name="strSrcFileName"></param>
		/// <param name="strDstFileName"></param>
		private bool InstallCsvDesFile(string strSrcFileName, string strDstFileName)
		{
			// Nothing is written when reading fails; the date, header and rows flow straight from
			// the reader into the writer, and date's starting value is replaced by the reader's
			// out parameter.
			string strMessage;
			//読み取り
			DateTime date = DateTime.Today;
			string[] astrTagName;
			List<string[]> alLine;
			if (!ReadCsvDesFile(strSrcFileName, m_option.SrcFileEncoding,
				out date, out astrTagName, out alLine, out strMessage))
			{
				MessageBox.Show(strMessage, "Error: Read", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			//書き出し
			if (!WriteXmlDesFile(strDstFileName,  m_option.DstFileEncoding,
				 date, astrTagName, alLine, out strMessage))
			{
				MessageBox.Show(strMessage, "Error: Write", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}

			return true;
		}

		//des ファイル読み取り
		public static bool ReadCsvDesFile(string strFileName, Encoding srcFileEncoding,
			out DateTime date, out string[] astrTagName, out List<string[]> arLine,
			out string strMessage)
		{
			// Outputs are set before any reading; on failure they may hold partly read values and
			// strMessage holds the exception text.
			date = DateTime.Today;
			astrTagName = null;
			arLine = new List<string[]>();
			strMessage = "";

			//建玉必須フィールド情報
			CMemberFieldCollection ackMemberField = new CMemberFieldCollection();

			//返値
			bool bReadOk;

			StreamReader readRdr = null;
			bReadOk = false;
			CryptoStream cRead = null;
			try
			{
				// .desファイルの読み込み
				DESCryptoServiceProvider desD = new DESCryptoServiceProvider();
				// DES here uses the provider's default CBC mode and PKCS7 padding, which must
				// match the settings in WriteXmlDesFile.
				desD.Key = Encoding.ASCII.GetBytes(EncryptionKey);
				desD.IV = Encoding.ASCII.GetBytes(EncryptionKey);
				FileStream fs = new
					FileStream(strFileName, FileMode.Open, FileAccess.Read);
				ICryptoTransform decrypt = desD.CreateDecryptor();
				cRead = new CryptoStream(
					fs, decrypt, CryptoStreamMode.Read);
				// Bytes are decrypted as the reader pulls them, so a decryption error surfaces
				// inside the reads below and is caught into strMessage.
				readRdr = new StreamReader(
					cRead, srcFileEncoding);

				// 行
				string strLine;

				//date
				strLine = readRdr.ReadLine();
				date = Cmn.ParseDate(strLine);

				//タグ読み取り
				strLine = readRdr.ReadLine();
				astrTagName = Cmn.ParseCsv(strLine);
				for (int i = 0; i < astrTagName.Length; i++)
				{
					// Whitespace is trimmed before quotes, so ` "code" ` becomes code; Trim('"')
					// removes every leading and trailing quote mark, not just one pair.
					astrTagName[i] = astrTagName[i].Trim();
					astrTagName[i] = astrTagName[i].Trim('"');
				}

				// abTagFound uses the same indexes as ackMemberField and marks each known field
				// that the header has already used.
				bool[] abTagFound = new bool[ackMemberField.Count];
				int iTagIndexKanaName = -1;
				for (int j = 0; j < astrTagName.Length; j++)
				{
					// The column named kana is remembered so its value in each row can be
					// converted below; with no such column the index stays -1.
					if (astrTagName[j] == "kana")
					{
						iTagIndexKanaName = j;
					}
					//項目名検査
					bool bTagFound = false;
					// Each header name must equal one field name in the collection, and the loop
					// stops at the first match. Reusing a name throws Duplicate Field Identifier,
					// and an unknown name throws Illegal Field Identifier; either ends the read
					// with that text in strMessage.
					for (int k = 0; k < ackMemberField.Count && !bTagFound; k++)
					{
						if (astrTagName[j] == ackMemberField.Item(k).Name)
						{
							if (abTagFound[k])
							{
								throw new SyntaxErrorException("Duplicate Field Identifier");
							}
							abTagFound[k] = true;
							bTagFound = true;
						}
					}
					if (!bTagFound)
					{
						throw new SyntaxErrorException("Illegal Field Identifier : \"" + astrTagName[j] + "\"");
					}
				}

				//データ読み取り
				while ((strLine = readRdr.ReadLine()) != null)
				{
					string[] astrLine = Cmn.ParseCsv(strLine);
					// Rows that parse to zero fields are skipped. Row length is not compared with
					// the header here; WriteXmlDesFile rejects rows whose length does not match.
					if (astrLine.Length > 0)
					{
						//"..." を ... に変換
						for (int iData = 0; iData < astrLine.Length; iData++)
						{
							string strData = astrLine[iData];
							astrLine[iData] = strData.Trim('"');
						}

						//カナ項目を全角に
						if (iTagIndexKanaName >= 0)
						{
							// A row with fewer columns than the kana index throws
							// IndexOutOfRangeException, which the catch turns into the failure
							// message.
							astrLine[iTagIndexKanaName] = Cmn.HankakuKanaToZenkaku(astrLine[iTagIndexKanaName]);
						}
						arLine.Add(astrLine);
					}
				}
				bReadOk = true;
			}
			catch (Exception ex)
			{
				strMessage = ex.Message;
			}
			//autoになったのでライトプロテクトなので
			//我々の責任でクローズ
			finally
			{
				// Closing the reader also closes the CryptoStream and FileStream beneath it, so
				// the later cRead.Close has nothing left to close.
				if (readRdr != null)
				{
					readRdr.Close();
				}
				if (cRead != null)
				{
					cRead.Close();
				}
			}
			return bReadOk;
		}

		//CSV ファイル読み取り
		public static bool ReadCsvFile(string strFileName, Encoding srcFileEncoding,
			out DateTime date, out string[] astrTagName, out List<string[]> arLine,
			out string strMessage)
		{
			// Parses and checks the header exactly as ReadCsvDesFile does, but reads a plain text
			// file with no decryption.
			date = DateTime.Today;
			astrTagName = null;
			arLine = new List<string[]>();
			strMessage = "";

			//建玉必須フィールド情報
			CMemberFieldCollection ackMemberField = new CMemberFieldCollection();

			//返値
			bool bReadOk;

			StreamReader readRdr = null;
			bReadOk = false;
			try
			{
				// csvファイルの読み込み
				readRdr = new StreamReader(strFileName, srcFileEncoding);

				// 行
				string strLine;

				//date
				strLine = readRdr.ReadLine();
				date = Cmn.ParseDate(strLine);

				//タグ読み取り
				strLine = readRdr.ReadLine();
				astrTagName = Cmn.ParseCsv(strLine);
				for (int i = 0; i < astrTagName.Length; i++)
				{
					astrTagName[i] = astrTagName[i].Trim();
					astrTagName[i] = astrTagName[i].Trim('"');
				}

				bool[] abTagFound = new bool[ackMemberField.Count];
				int iTagIndexKanaName = -1;
				for (int j = 0; j < astrTagName.Length; j++)
				{
					if (astrTagName[j] == "kana")
					{
						iTagIndexKanaName = j;
					}
					//項目名検査
					bool bTagFound = false;
					for (int k = 0; k < ackMemberField.Count && !bTagFound; k++)
					{
						if (astrTagName[j] == ackMemberField.Item(k).Name)
						{
							if (abTagFound[k])
							{
								throw new SyntaxErrorException("Duplicate Field Identifier");
							}
							abTagFound[k] = true;
							bTagFound = true;
						}
					}
					if (!bTagFound)
					{
						throw new SyntaxErrorException("Illegal Field Identifier : \"" + astrTagName[j] + "\"");
					}
				}
				
				//データ読み取り
				while ((strLine = readRdr.ReadLine()) != null)
				{
					string[] astrLine = Cmn.ParseCsv(strLine);
					if (astrLine.Length > 0)
					{
						//"..." を ... に変換
						for (int iData = 0; iData < astrLine.Length; iData++)
						{
							string strData = astrLine[iData];
							astrLine[iData] = strData.Trim('"');
						}

						//カナ項目を全角に
						if (iTagIndexKanaName >= 0)
						{
							astrLine[iTagIndexKanaName] = Cmn.HankakuKanaToZenkaku(astrLine[iTagIndexKanaName]);
						}
						arLine.Add(astrLine);
					}
				}
				bReadOk = true;
			}
			catch (Exception ex)
			{
				strMessage = ex.Message;
			}
			//autoになったのでライトプロテクトなので
			//我々の責任でクローズ
			finally
			{
				if (readRdr != null)
				{
					// Closing the reader also closes the file it opened.
					readRdr.Close();
				}
			}
			return bReadOk;
		}

		/// <summary>
		/// Xml.des ファイルを作成する
		/// </summary>
		/// <param name="strFileName"></param>
		/// <param name="strMessage"></param>
		public static bool WriteXmlDesFile(string strFileName, Encoding dstFileEncoding,
			DateTime date, string[] astrTagName, List<string[]> arLine, out string strMessage)
		{
			strMessage = string.Empty;

			CryptoStream cWrite = null;
			XmlTextWriter writer = null;

			// 返値
			bool bWriteOk = false;

			// 行数
			int iLine = 1;

			// On any exception, bWriteOk stays false, strMessage takes the exception text, and the
			// partly written file is still closed in finally.
			try
			{
				// .desファイルの作成
				FileStream fsWrite =
					new FileStream(strFileName, FileMode.Create, FileAccess.Write);

				// Uses the same key, IV and default mode as ReadCsvDesFile; the FileMode.Create
				// stream above overwrites any earlier MemberNew.des.
				DESCryptoServiceProvider desE = new DESCryptoServiceProvider();
				desE.Key = Encoding.ASCII.GetBytes(EncryptionKey);
				desE.IV = Encoding.ASCII.GetBytes(EncryptionKey);
				ICryptoTransform encrypt = desE.CreateEncryptor();
				cWrite = new CryptoStream(fsWrite, encrypt, CryptoStreamMode.Write);

				// The writer puts the chosen encoding's name in the XML declaration and encodes
				// the text with it before encryption; by default this is UTF-16 from
				// Encoding.Unicode.
				writer = new XmlTextWriter(cWrite, dstFileEncoding);
				writer.Formatting = Formatting.Indented;  // 字下げ
				writer.WriteStartDocument();  // xml ヘッダー
				writer.WriteStartElement("MemberData");  // ルート
				// The root MemberData carries the file date; each row becomes a member element
				// whose children are named after the header fields.
				writer.WriteAttributeString("date", Cmn.DateTimeToShortDateString(date));
				iLine += 2;

				bool bFirstLine = true;

				foreach (string[] astrLine in arLine)
				{
					writer.WriteStartElement("member");

					// A row whose field count differs from the header stops the whole write; the
					// message already holds that row's line number.
					if (astrLine.Length != astrTagName.Length)
					{
						strMessage = string.Format("Error in Line {0}.", iLine);
						throw new System.FormatException(strMessage);
					}
					else
					{
						// The first record writes every field, even empty ones; later records
						// leave out empty fields, so a later row a,,c produces only the first and
						// third elements.
						for (int i = 0; i < astrLine.Length; i++)
						{
							//"" をはずす
							astrLine[i] = astrLine[i].Trim('"');

							//1行目 or データが "" でない場合だけ
							if (bFirstLine || astrLine[i] != "")
							{
								//項目識別子
								writer.WriteStartElement(astrTagName[i]);
								//データ
								writer.WriteString(astrLine[i]);
								writer.WriteEndElement();
							}
						}
					}
					writer.WriteEndElement();
					iLine++;

					bFirstLine = false;
				}

				writer.WriteEndElement();  //ルート
				writer.WriteEndDocument();  //xmlのヘッダー

				bWriteOk = true;
			}
			catch (System.FormatException ex)
			{
				strMessage = ex.Message;
			}
			catch (System.Exception ex)
			{
				strMessage = ex.Message;
			}
			finally
			{
				// Closing the writer closes the CryptoStream, which writes the final padded block;
				// without that the file would be cut short and would not decrypt.
				if (writer != null)
				{
					writer.Close();
				}
				if (cWrite != null)
				{
					cWrite.Close();
				}
			}
			return bWriteOk;
		}

		/// <summary>
		/// The dialog starts from the current encodings, and they are copied back only on OK;
		/// Cancel leaves m_option unchanged.
		/// </summary>
		private void tsmiToolOption_Click(object sender, EventArgs e)
		{
			CFrmOption dlgOption = new CFrmOption();
			dlgOption.SrcFileEncoding = m_option.SrcFileEncoding;
			dlgOption.DstFileEncoding = m_option.DstFileEncoding;
			if (dlgOption.ShowDialog() == DialogResult.OK)
			{
				m_option.SrcFileEncoding = dlgOption.SrcFileEncoding;
				m_option.DstFileEncoding = dlgOption.DstFileEncoding;
			}
		}

		/// <summary>
		/// Member フォルダパス取得
		/// </summary>
		/// <returns></returns>
		private string GetMemberPathx86()
		{
			// Builds the Common Files (x86) path followed by DALVIRIA\Altalio\Member; Execute
			// creates it if it is missing.
			return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFilesX86), "DALVIRIA", "Altalio", "Member");
		}

		/// <summary>
		/// 指定されたファイルに、指定されたアカウントのアクセス権限を加える
		/// </summary>
		/// <param name="fileName"></param>
		/// <param name="account"></param>
		/// <param name="rights"></param>
		/// <param name="controlType"></param>
		public static void AddFileSecurity(string fileName, string account,
			FileSystemRights rights, AccessControlType controlType)
		{
			// Get a FileSecurity object that represents the
			// current security settings.
			FileSecurity fSecurity = File.GetAccessControl(fileName);

			// Add the FileSystemAccessRule to the security settings.
			fSecurity.AddAccessRule(new FileSystemAccessRule(account,
														rights, controlType));

			// Set the new access settings.
			File.SetAccessControl(fileName, fSecurity);
		}

		#region Windows フォーム デザイナで生成されたコード
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		/// <summary>
		/// The form's AcceptButton is btnExecute, so Enter runs the default install; the Load and
		/// Shown handlers are wired here.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmMbInst));
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.txtSrcFileName = new System.Windows.Forms.TextBox();
			this.btnSrcFileNameRef = new System.Windows.Forms.Button();
			this.btnExecute = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.tsmiFile = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiFileExit = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiTool = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiToolOption = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiHelpAbout = new System.Windows.Forms.ToolStripMenuItem();
			this.btnExecuteX86 = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.menuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// saveFileDialog
			// 
			this.saveFileDialog.FileName = "doc1";
			// 
			// txtSrcFileName
			// 
			resources.ApplyResources(this.txtSrcFileName, "txtSrcFileName");
			this.txtSrcFileName.Name = "txtSrcFileName";
			this.txtSrcFileName.TextChanged += new System.EventHandler(this.txtSrcFileName_TextChanged);
			// 
			// btnSrcFileNameRef
			// 
			resources.ApplyResources(this.btnSrcFileNameRef, "btnSrcFileNameRef");
			this.btnSrcFileNameRef.Name = "btnSrcFileNameRef";
			this.btnSrcFileNameRef.Click += new System.EventHandler(this.btnSrcFileNameRef_Click);
			// 
			// btnExecute
			// 
			resources.ApplyResources(this.btnExecute, "btnExecute");
			this.btnExecute.Image = global::Dalviria.Altalio.MbTool.Properties.Resources.Install;
			this.btnExecute.Name = "btnExecute";
			this.btnExecute.Click += new System.EventHandler(this.btnExecute_Click);
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiFile,
            this.tsmiTool,
            this.tsmiHelp});
			resources.ApplyResources(this.menuStrip1, "menuStrip1");
			this.menuStrip1.Name = "menuStrip1";
			// 
			// tsmiFile
			// 
			this.tsmiFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiFileExit});
			this.tsmiFile.Name = "tsmiFile";
			resources.ApplyResources(this.tsmiFile, "tsmiFile");
			// 
			// tsmiFileExit
			// 
			this.tsmiFileExit.Image = global::Dalviria.Altalio.MbTool.Properties.Resources.Close;
			this.tsmiFileExit.Name = "tsmiFileExit";
			resources.ApplyResources(this.tsmiFileExit, "tsmiFileExit");
			this.tsmiFileExit.Click += new System.EventHandler(this.tsmiFileExit_Click);
			// 
			// tsmiTool
			// 
			this.tsmiTool.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiToolOption});
			this.tsmiTool.Name = "tsmiTool";
			resources.ApplyResources(this.tsmiTool, "tsmiTool");
			// 
			// tsmiToolOption
			// 
			this.tsmiToolOption.Image = global::Dalviria.Altalio.MbTool.Properties.Resources.Settings;
			this.tsmiToolOption.Name = "tsmiToolOption";
			resources.ApplyResources(this.tsmiToolOption, "tsmiToolOption");
			this.tsmiToolOption.Click += new System.EventHandler(this.tsmiToolOption_Click);
			// 
			// tsmiHelp
			// 
			this.tsmiHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiHelpAbout});
			this.tsmiHelp.Name = "tsmiHelp";
			resources.ApplyResources(this.tsmiHelp, "tsmiHelp");
			// 
			// tsmiHelpAbout
			// 
			this.tsmiHelpAbout.Name = "tsmiHelpAbout";
			resources.ApplyResources(this.tsmiHelpAbout, "tsmiHelpAbout");
			this.tsmiHelpAbout.Click += new System.EventHandler(this.tsmiHelpAbout_Click);
			// 
			// btnExecuteX86
			// 
			resources.ApplyResources(this.btnExecuteX86, "btnExecuteX86");
			this.btnExecuteX86.Image = global::Dalviria.Altalio.MbTool.Properties.Resources.Install;
			this.btnExecuteX86.Name = "btnExecuteX86";
			this.btnExecuteX86.Click += new System.EventHandler(this.btnExecuteX86_Click);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// CFrmMbInst
			// 
			this.AcceptButton = this.btnExecute;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btnExecuteX86);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.btnSrcFileNameRef);
			this.Controls.Add(this.txtSrcFileName);
			this.Controls.Add(this.btnExecute);
			this.Controls.Add(this.menuStrip1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MainMenuStrip = this.menuStrip1;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CFrmMbInst";
			this.Load += new System.EventHandler(this.CFrmMbInst_Load);
			this.Shown += new System.EventHandler(this.CFrmMbInst_Shown);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
