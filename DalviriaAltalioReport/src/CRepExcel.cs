/*
 * Maps a scoring report onto a macro-enabled Excel workbook template. A fixed set of template
 * objects is created once in the static constructor and registered in a shared collection. Each
 * template says through IsValid whether a report fits it and writes the report through RepToExcel,
 * while GetRepExcelCollection picks candidate templates from the tournament type, rating, scoring
 * type and session count. An instance holds the Excel application, workbook and first worksheet in
 * fields between OpenFile, RepToExcel and CloseFile, so it handles one workbook at a time. CRepP1S
 * and CRepP2S first write the shared header cells with RepToExcelCommon, which also marks
 * printable entrants through their Tag flag, then size and style the result table through workbook
 * macros and fill one row per marked entrant.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Reflection;
using Excel = Microsoft.Office.Interop.Excel;
using Cmn = Dalviria.Altalio.Common.CAltalioCmn;

namespace Dalviria.Altalio.Report
{
	/// <summary>
	/// 実行テンプレートを表すクラスです。
	/// </summary>
	public abstract class CRepExcel
	{
		/// <summary>
		/// P1Sを表します。
		/// </summary>
		public static readonly CRepExcel P1S;

		/// <summary>
		/// P2Sを表します。
		/// </summary>
		public static readonly CRepExcel P2S;

		/// <summary>
		/// P2Stratを表します。
		/// </summary>
		public static readonly CRepExcel P2SStrat;

		/// <summary>
		/// P4Sを表します。
		/// </summary>
		public static readonly CRepExcel P4S;

		/// <summary>
		/// PVpを表します。
		/// </summary>
		public static readonly CRepExcel PVp;

		/// <summary>
		/// T2Sを表します。
		/// </summary>
		public static readonly CRepExcel T2S;

		/// <summary>
		/// TVpを表します。
		/// </summary>
		public static readonly CRepExcel TVp;

		/// <summary>
		/// 全実行テンプレートのコレクションです。
		/// </summary>
		public static readonly CRepExcelCollection Collection;

		/// <summary>
		/// 実行テンプレートを生成し、コレクションに登録します。
		/// </summary>
		static CRepExcel()
		{
			// The singletons are built and added once, before any static field is first read. The
			// collection keeps this order (P1S, P2S, P4S, P2SStrat, PVp, T2S, TVp), which is the
			// order callers see when they enumerate it.
			Collection = new CRepExcelCollection();
			Collection.Add(P1S = new CRepP1S());
			Collection.Add(P2S = new CRepP2S());
			Collection.Add(P4S = new CRepP4S());
			Collection.Add(P2SStrat = new CRepP2SStrat());
			Collection.Add(PVp = new CRepPVp());
			Collection.Add(T2S = new CRepT2S());
			Collection.Add(TVp = new CRepTVp());
		}

		/// <summary>
		/// CRepExcel の new インスタンスを初期化します。
		/// </summary>
		public CRepExcel()
		{
			// Null fields mark the instance as holding no open workbook. OpenFile refuses to start
			// while m_xlsApp is set, and CloseFile refuses while it is null.
			m_xlsApp = null;
			m_xlsWorkbook = null;
			m_xlsWorksheet = null;
		}

		/// <summary>
		/// 引数で指定された成績レポートが、この実行テンプレートに適合しているかを返します。
		/// </summary>
		/// <param name="report">成績レポート</param>
		/// <returns>成績レポートがこの実行テンプレートに適合しているか</returns>
		public abstract bool IsValid(CReport report);

		/// <summary>
		/// 成績レポートをExcelシートに転送します。
		/// </summary>
		/// <param name="report">成績レポート</param>
		/// <param name="optionExcel">Excel出力オプション</param>
		/// <param name="progressBar">プログレスバー</param>
		public abstract bool RepToExcel(CReport report, COptionExcel optionExcel, ProgressBar progressBar);

		/// <summary>
		/// 実行テンプレートIDを取得するための読み取り専用プロパティです。
		/// </summary>
		/// <returns>実行テンプレートID</returns>
		public EnExcelTemplate Id
		{
			get
			{
				return m_iId;
			}
		}

		/// <summary>
		/// 実行テンプレート名表示文字列を取得するための読み取り専用プロパティです。
		/// </summary>
		/// <returns>実行テンプレート名文字列</returns>
		public string Text
		{
			get
			{
				return m_strText;
			}
		}

		/// <summary>
		/// 実行テンプレート名を取得するための読み取り専用プロパティです。
		/// </summary>
		/// <returns>実行テンプレート名文字列</returns>
		public string Name
		{
			get
			{
				return m_strName;
			}
		}

		/// <summary>
		/// テンプレートのファイル名を取得するための読み取り専用プロパティです。
		/// </summary>
		/// <returns>テンプレートのファイル名文字列</returns>
		public string TemplateFileName
		{
			get
			{
				// The file name is derived from Name, e.g. the P2S template reads RepP2S.xlsm. The
				// macro-enabled form matters because the result table is sized, styled and
				// bordered through macros in ThisWorkbook.
				return "Rep" + Name + ".xlsm";
			}
		}

		/// <summary>
		/// 現在のオブジェクトを表す文字列を返します。
		/// </summary>
		/// <returns>現在のオブジェクトを表す文字列</returns>
		public override string ToString()
		{
			return m_strText;
		}

		/// <summary>
		/// エクセルファイルを開きます。
		/// </summary>
		/// <param name="strFileName">開くファイルのファイル名</param>
		public bool OpenFile(string strFileName)
		{
			// A second OpenFile on an instance whose Excel is still set returns false without
			// touching the current workbook.
			if (m_xlsApp != null)
			{
				return false;
			}

			bool bExceptionCaught = false;

			// The file name is stored before Excel is started, so it is set even when the start
			// fails.
			m_strFileName = strFileName;

			try
			{
				// Creating the COM application can throw; the failure is turned into a false
				// result rather than an exception.
				m_xlsApp = new Excel.Application();
			}
			catch
			{
				bExceptionCaught = true;
			}

			if (bExceptionCaught)
			{
				if (m_xlsApp != null)
				{
					m_xlsApp.Quit();
				}
				m_xlsApp = null;
				return false;
			}

			// Excel stays hidden while the template is filled; CloseFile makes it visible
			// afterwards.
			m_xlsApp.Visible = false;

			// Missing.Value fills every optional parameter of Workbooks.Open, so Excel applies its
			// own defaults for everything but the file name.
			object objNothing = Missing.Value;
			try
			{
				m_xlsWorkbook = m_xlsApp.Workbooks.Open(
					m_strFileName,
					objNothing,
					objNothing,
					objNothing,
					objNothing,
					objNothing,
					objNothing,
					objNothing,
					objNothing,
					objNothing,
					objNothing,
					objNothing,
					objNothing,
					objNothing,
					objNothing);

				// Sheets is 1-based, so index 1 is the first sheet, and every named range and
				// macro call later goes through it. If that sheet is not a worksheet, the as cast
				// leaves the field null.
				m_xlsWorksheet = m_xlsWorkbook.Sheets[1] as Excel.Worksheet;
			}
			catch
			{
				// A workbook that cannot be opened quits the hidden Excel, so a later OpenFile can
				// start again.
				bExceptionCaught = true;
				m_xlsApp.Quit();
				m_xlsApp = null;
			}

			return !bExceptionCaught;
		}

		/// <summary>
		/// エクセルファイルを保存し、閉じます。
		/// </summary>
		public bool CloseFile()
		{
			if (m_xlsApp == null)
			{
				return false;
			}

			// The workbook is saved to the file it was opened from. Excel is then shown and left
			// running with the filled report; only the application reference is dropped, which
			// lets OpenFile be called again on this instance.
			m_xlsWorkbook.Save();

			m_xlsApp.Visible = true;

			m_xlsApp = null;

			return true;
		}

		/// <summary>
		/// 実行テンプレートコレクションを取得します。
		/// </summary>
		/// <param name="report">成績レポート</param>
		/// <returns>実行テンプレートコレクション</returns>
		public static CRepExcelCollection GetRepExcelCollection(CReport report)
		{
			// A new collection is built on each call and holds the same singleton objects as
			// Collection. An empty result means no template fits, e.g. a Team report whose scoring
			// type is none of the three listed.
			CRepExcelCollection repExcelCollection = new CRepExcelCollection();

			switch (report.TnmType.Id)
			{
				case EnTnmType.Individual:
				case EnTnmType.Pair:
					// Ratings at or below WeeklyC5 offer P1S only for single-session events. A
					// two-session event at such a rating gets no base template, and the result
					// stays empty unless the event is stratified.
					if (report.Rating <= CRating.WeeklyC5)
					{
						if (report.NSessions == 1)
						{
							repExcelCollection.Add(P1S);
						}
					}
					else
					{
						// Houston and MpVp scoring take PVp whatever the session count. Otherwise
						// the session count picks the layout: 3 and 4 both map to P4S, while 0 or
						// 5 and more add nothing.
						if (report.ScoringType == CScoringType.Houston || report.ScoringType == CScoringType.MpVp)
						{
							repExcelCollection.Add(PVp);
						}
						else
						{
							switch (report.NSessions)
							{
								case 1:
									repExcelCollection.Add(P1S);
									break;

								case 2:
									repExcelCollection.Add(P2S);
									break;

								case 3:
								case 4:
									repExcelCollection.Add(P4S);
									break;
							}
						}
					}
					// Stratified events add P2SStrat after the base template, so the result can
					// hold two entries with the base one first.
					if (report.Stratified)
					{
						repExcelCollection.Add(P2SStrat);
					}
					break;

				case EnTnmType.Team:
					switch (report.ScoringType.Id)
					{
						// Total-point and IMP team scoring share the T2S layout, and VP team
						// scoring uses TVp.
						case EnScoringType.TotalPointTeam:
						case EnScoringType.ImpTeam:
							repExcelCollection.Add(T2S);
							break;

						case EnScoringType.VpTeam:
							repExcelCollection.Add(TVp);
							break;
					}
					break;

				// Grand national team events offer TVp only for VP team scoring.
				case EnTnmType.GrandNationalTeam:
					switch (report.ScoringType.Id)
					{
						case EnScoringType.VpTeam:
							repExcelCollection.Add(TVp);
							break;
					}
					break;

				case EnTnmType.Couple:
					// Couple events choose by the report's type: pair reports go to P2S and team
					// reports to TVp, without checking sessions or scoring type.
					if (report.RepTnmType == CTnmType.Pair)
					{
						repExcelCollection.Add(P2S);
					}
					else if (report.RepTnmType == CTnmType.Team)
					{
						repExcelCollection.Add(TVp);
					}
					break;
			}

			return repExcelCollection;
		}

		/// <summary>
		/// 結果テーブルの行数を設定します。
		/// </summary>
		/// <param name="iNEntrants">参加チーム数</param>
		/// <param name="iNLinesPerEntrant">参加チームあたりの行数</param>
		public void SetNRowsOfResultTable(int iNEntrants, int iNLinesPerEntrant)
		{
			object objNothing = Missing.Value;
			// Application.Run takes the macro name plus 30 argument slots. The unused slots are
			// filled with Missing.Value, so the macro receives only the entrant count and lines
			// per entrant. The subclasses call this before writing any rows.
			m_xlsWorksheet.Application.Run(
				"ThisWorkbook.SetNRowsOfResultTable",
				iNEntrants,
				iNLinesPerEntrant,
				objNothing,
				objNothing,
				objNothing,
				objNothing,
				objNothing,
				objNothing,
				objNothing,
				objNothing,
				objNothing,
				objNothing,
				objNothing,
				objNothing,
				objNothing,
				objNothing,
				objNothing,
				objNothing,
				objNothing,
				objNothing,
				objNothing,
				objNothing,
				objNothing,
				objNothing,
				objNothing,
				objNothing,
				objNothing,
				objNothing,
				objNothing,
				objNothing);
		}

		/// <summary>
		/// 結果テーブルのスタイルを設定します。
		/// </summary>
		/// <param name="strResultTableStyle">結果テーブルスタイル名</param>
		public void SetResultTableStyle(string strResultTableStyle)
		{
			object objNothing = Missing.Value;
			// The style name is one of the ResultTableStyle names the subclasses choose from the
			// scoring type; applying the formatting is left to the workbook macro.
			m_xlsWorksheet.Application.Run(
				"ThisWorkbook.SetResultTableStyle",
				strResultTableStyle,
				objNothing,
				objNothing,
				objNothing,
				objNothing,
				objNothing,
				objNothing,
				objNothing,
				objNothing,
				objNothing,
				objNothing,
				objNothing,
				objNothing,
				objNothing,
				objNothing,
				objNothing,
				objNothing,
				objNothing,
				objNothing,
				objNothing,
				objNothing,
				objNothing,
				objNothing,
				objNothing,
				objNothing,
				objNothing,
				objNothing,
				objNothing,
				objNothing,
				objNothing);
		}

		/// <summary>
		/// 成績レポートをExcelシートに転送します。
		/// </summary>
		/// <param name="rep">成績レポート</param>
		/// <param name="optionExcel">Excel出力オプション</param>
		public bool RepToExcelCommon(CReport rep, COptionExcel optionExcel)
		{
			int iNDiscount = 0;

			// Sponsor fields are written only when a sponsor is set. The representative needs its
			// own null check because a sponsor may have none.
			if (rep.Sponser != null)
			{
				SetValue("SponserName", rep.Sponser.OrganizationName);
				SetValue("SponserCode", rep.Sponser.OrganizationCode);
				if (rep.Sponser.Representative != null)
				{
					SetValue("SponserRepresentative", rep.Sponser.Representative.Name);
				}
				SetValue("SponserMailAddress", rep.Sponser.MailAddress);
				SetValue("SponserPhoneNumber", rep.Sponser.PhoneNumber);
			}

			SetValue("TnmName", rep.TnmName);
			SetValue("TnmCode", rep.TnmCode);
			SetValue("ReportCode", rep.ReportCode);
			// Empty text is not written, so the template's cell keeps whatever it already holds.
			if (rep.Location != string.Empty)
			{
				SetValue("Location", rep.Location);
			}
			if (rep.TnmType != null)
			{
				SetValue("TnmType", rep.TnmType.ToString());
			}
			if (rep.Series != null)
			{
				// CSeries.None counts as no series, and the cell is left untouched.
				if (!rep.Series.Equals(CSeries.None))
				{
					SetValue("Series", rep.Series.ToString());
				}
			}
			if (rep.RepTnmType != null)
			{
				SetValue("RepTnmType", rep.RepTnmType.ToString());
			}
			if (rep.TnmStage != null)
			{
				SetValue("TnmStage", rep.TnmStage.Name);
			}
			if (rep.EvenChance)
			{
				// Boolean options are written as 1 only when set. False leaves the cell as the
				// template has it rather than writing 0.
				SetValue("EvenChance", 1);
			}
			if (rep.AllowPartialSessionEntry)
			{
				SetValue("AllowPartialSessionEntry", 1);
			}
			if (rep.Fund != null)
			{
				SetValue("Fund", rep.Fund.ToString());
			}
			if (rep.NSeniorPlayers > 0)
			{
				// With a stratum above 1 selected, these counts are written as 0, e.g. StratId 2
				// with 5 senior players writes 0, while StratId 0 or 1 writes 5.
				SetValue("NSeniorPlayers", optionExcel.StratId <= 1 ? rep.NSeniorPlayers : 0);
			}
			if (rep.NYouthPlayers > 0)
			{
				SetValue("NYouthPlayers", optionExcel.StratId <= 1 ? rep.NYouthPlayers : 0);
			}
			if (rep.Message != string.Empty)
			{
				SetValue("Message", rep.Message);
			}
			if (rep.Director != null)
			{
				SetValue("DirectorName", rep.Director.Name);
				SetValue("DirectorDalviriaNumber", rep.Director.DalviriaNumber);
			}
			if (rep.Rating != null)
			{
				SetValue("Rating", rep.Rating.ToString());
			}

			SetValue("BeginDate", rep.BeginDate.ToLongDateString());
			SetValue("EndDate", rep.EndDate.ToLongDateString());
			if (rep.TimeOfDay != null)
			{
				SetValue("TimeOfDay", rep.TimeOfDay.Name);
			}
			if (rep.MovementType != null)
			{
				SetValue("MovementType", rep.MovementType.ToString());
			}
			if (rep.ScoringType != null)
			{
				SetValue("ScoringType", rep.ScoringType.ToString());
			}
			if (rep.VpScale != null)
			{
				SetValue("VpScale", rep.VpScale.ToString());
				// The VP scale values are divided by 100 before writing, e.g. a stored 1500 writes
				// 15.
				SetValue("VpScaleAverageVp", rep.VpScale.AverageVp / 100);
				SetValue("VpScaleMaxVp", rep.VpScale.MaxVp / 100);
				SetValue("VpScaleMaxWvp", rep.VpScale.MaxWvp / 100);
			}
			SetValue("NBoardsPerMatch", rep.NBoardsPerMatch);
			if (rep.EnableHandicap)
			{
				SetValue("EnableHandicap", 1);
			}
			if (rep.Stratified)
			{
				SetValue("Stratified", 1);
			}
			if (rep.NFlights > 0)
			{
				SetValue("NFlights", rep.NFlights);
			}
			// FlightString first gets the report's common flight; a stratum selected in the
			// options overwrites it further down.
			SetValue("FlightString", Cmn.FlightIdToString(rep.CommonFlightId));
			SetValue("NSessions", rep.RepSessionList.Count);
			SetValue("MaxNSections", rep.RepSessionList.MaxNSections);
			SetValue("NEntrants", rep.GetNEntrantsByFlightId(0));
			SetValue("NCompetitors", rep.GetNCompetitorsByFlightId(0));
			if (rep.FinalRepSession != null && rep.FinalRepSession.RepOverallRankingFieldList.Count > 0)
			{
				// The average comes from the first overall ranking field of the final session and
				// is divided by 100f, e.g. 5250 becomes 52.5. It is skipped when there is no final
				// session or no field.
				SetValue("OverallAveragePoint", rep.FinalRepSession.RepOverallRankingFieldList[0].OverallAveragePoint / 100f);
			}

			// 割増確定ポイント
			iNDiscount = rep.RepEntrantList.DiscountSum;
			if (iNDiscount > 0)
			{
				SetValue("DiscountSum", iNDiscount);
			}

			// Print flags are set before the stratum filter below, which can only clear them. Both
			// steps decide the Tag values that CaluculateNRowsOfResultTable and the subclasses'
			// row loops read.
			SetPrintFlag(rep, optionExcel);

			if (optionExcel.StratId > 0)
			{
				SetValue("FlightString", Cmn.FlightIdToString(optionExcel.StratId));

				foreach (CRepEntrant repEntrant in rep.RepEntrantList)
				{
					// Entrants whose flight id is below the selected stratum are dropped from
					// printing even if SetPrintFlag marked them. For example, with StratId 2,
					// entrants in flight 0 or 1 are cleared while flights 2 and above keep their
					// flag.
					if (repEntrant.FlightId < optionExcel.StratId)
					{
						repEntrant.Tag = false;
					}
				}
			}

			// Entry modes are counted by their enum value, and values of 4 or more fall outside
			// the array and are not counted. Normal entrants are written even when the count is
			// zero; the other modes are written only when present.
			int[] nEntryModes = new int[4];
			foreach (CRepEntrant repEntrant in rep.RepEntrantList)
			{
				int i = (int)repEntrant.EntryMode.Id;
				if (i < nEntryModes.Length)
				{
					nEntryModes[i]++;
				}
			}
			SetValue("NEntrantsNormal", nEntryModes[(int)EnEntryMode.Normal]);
			if (nEntryModes[(int)EnEntryMode.DeclineFinal] > 0)
			{
				SetValue("NEntrantsDeclineFinal", nEntryModes[(int)EnEntryMode.DeclineFinal]);
			}
			if (nEntryModes[(int)EnEntryMode.Disqualified] > 0)
			{
				SetValue("NEntrantsDisqualified", nEntryModes[(int)EnEntryMode.Disqualified]);
			}
			if (nEntryModes[(int)EnEntryMode.Excluded] > 0)
			{
				SetValue("NEntrantsExcluded", nEntryModes[(int)EnEntryMode.Excluded]);
			}

			return true;
		}

		/// <summary>
		/// 結果テーブルの行数を計算します。
		/// </summary>
		/// <param name="rep">成績レポート</param>
		/// <returns>結果テーブルの行数</returns>
		public static int CaluculateNRowsOfResultTable(CReport rep)
		{
			int iNRows = 0;
			foreach (CRepEntrant repEntrant in rep.RepEntrantList)
			{
				// Tag is set by SetPrintFlag.
				if (repEntrant.Tag)
				{
					// Each printed entrant takes one row per two members, rounded up: 1 or 2
					// members give 1 row, 3 or 4 give 2, and an entrant with no members adds 0.
					iNRows += (repEntrant.RepMemberList.Count + 1) / 2;
				}
			}
			return iNRows;
		}

		/// <summary>
		/// 結果テーブルの罫線を設定します。
		/// </summary>
		/// <param name="iRow">罫線を設定する行</param>
		/// <param name="lineStyle">罫線スタイル</param>
		/// <param name="weight">罫線の太さ</param>
		public void SetResultTableBorder(int iRow, Excel.XlLineStyle lineStyle, Excel.XlBorderWeight weight)
		{
			object objNothing = Missing.Value;
			// Passes a row within the result table, a line style and a weight to the workbook
			// macro. The subclasses call it after every second written row.
			m_xlsWorksheet.Application.Run(
				"ThisWorkbook.SetResultTableBorder",
				iRow,
				lineStyle,
				weight,
				objNothing,
				objNothing,
				objNothing,
				objNothing,
				objNothing,
				objNothing,
				objNothing,
				objNothing,
				objNothing,
				objNothing,
				objNothing,
				objNothing,
				objNothing,
				objNothing,
				objNothing,
				objNothing,
				objNothing,
				objNothing,
				objNothing,
				objNothing,
				objNothing,
				objNothing,
				objNothing,
				objNothing,
				objNothing,
				objNothing,
				objNothing
			);
		}

		/// <summary>
		/// 選手ごとの印刷対象フラグを設定します。
		/// </summary>
		/// <param name="rep">成績レポート</param>
		/// <param name="optionExcel">Excel出力オプション</param>
		public void SetPrintFlag(CReport rep, COptionExcel optionExcel)
		{
			// GetType returns the runtime subclass, so PVp and TVp print every entrant whatever
			// AllEntrants says. Other templates print only entrants holding a rank that qualifies
			// for master points.
			Type type = GetType();
			if (optionExcel.AllEntrants || type.Equals(typeof(CRepPVp)) || type.Equals(typeof(CRepTVp)))
			{
				foreach (CRepEntrant repEntrant in rep.RepEntrantList)
				{
					repEntrant.Tag = true;
				}
			}
			else
			{
				foreach (CRepEntrant repEntrant in rep.RepEntrantList)
				{
					// Each entrant starts unmarked and becomes marked when any one rank qualifies;
					// later ranks never clear the flag.
					repEntrant.Tag = false;
					if (optionExcel.StratId == 0) // 全体ランク
					{
						// ランキング
						foreach (CRank rank in repEntrant.OverallRankList)
						{
							if (rank.QualifyingMasterPoint)
							{
								repEntrant.Tag = true;
							}
						}
						// セッション
						foreach (CRepEntSession repEntSession in repEntrant.RepEntSessionList)
						{
							foreach (CRank rank in repEntSession.SessionRankList)
							{
								if (rank.QualifyingMasterPoint)
								{
									repEntrant.Tag = true;
								}
							}
						}
					}
					else
					{
						// ランキング
						foreach (CRank rank in repEntrant.OverallRankList)
						{
							// For a chosen stratum only ranks whose Index equals StratId count,
							// e.g. with StratId 2 a qualifying rank of Index 1 does not mark the
							// entrant.
							if (rank.Index == optionExcel.StratId)
							{
								if (rank.QualifyingMasterPoint)
								{
									repEntrant.Tag = true;
								}
							}
						}
						// セッション
						foreach (CRepEntSession repEntSession in repEntrant.RepEntSessionList)
						{
							foreach (CRank rank in repEntSession.SessionRankList)
							{
								if (rank.Index == optionExcel.StratId)
								{
									if (rank.QualifyingMasterPoint)
									{
										repEntrant.Tag = true;
									}
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// セルに値を転記します。
		/// </summary>
		/// <param name="strRangeName">セル範囲名</param>
		/// <param name="objValue">値</param>
		protected void SetValue(string strRangeName, object objValue)
		{
			// Null values and names GetRange cannot resolve are both ignored. Missing data, or a
			// template without that named range, therefore leaves the sheet unchanged instead of
			// failing.
			if (objValue == null)
			{
				return;
			}

			Excel.Range range = GetRange(strRangeName);
			if (range == null)
			{
				return;
			}

			range.Value2 = objValue;
		}

		/// <summary>
		/// 指定した範囲の行番号、列番号の位置に値を転記します。
		/// </summary>
		/// <param name="range">転記先セル範囲</param>
		/// <param name="iRow">行番号 (1 から)</param>
		/// <param name="iColumn">列番号 (1 から)</param>
		/// <param name="objValue">値</param>
		protected void SetValue(Excel.Range range, int iRow, int iColumn, object objValue)
		{
			if (objValue == null)
			{
				return;
			}

			// Cells is 1-based and relative to the range's top-left cell, so row 1, column 1 is
			// the first cell of the given range.
			Excel.Range xlsRange = range.Cells[iRow, iColumn] as Excel.Range;

			System.Type type = objValue.GetType();
			// Only int, float and string go to Value2 unchanged; any other type, including double,
			// is written as its ToString text.
			if (type.Equals(typeof(int)) || type.Equals(typeof(float)) || type.Equals(typeof(string)))
			{
				xlsRange.Value2 = objValue;
			}
			else
			{
				xlsRange.Value2 = objValue.ToString();
			}
		}

		/// <summary>
		/// シートのセルの範囲を取得します。
		/// </summary>
		/// <param name="strName">範囲名</param>
		protected Excel.Range GetRange(string strName)
		{
			Excel.Range range = null;
			try
			{
				// get_Range throws when the name does not exist on the sheet. The exception
				// becomes a null result, which SetValue treats as nothing to write.
				range = m_xlsWorksheet.get_Range(strName, Missing.Value);
			}
			catch
			{
				return null;
			}
			return range;
		}

		/// <summary>実行テンプレートID。</summary>
		protected EnExcelTemplate m_iId;

		/// <summary>実行テンプレート名表示文字列。</summary>
		protected string m_strText;

		/// <summary>実行テンプレート名表文字列。</summary>
		protected string m_strName;

		/// <summary>エクセルアプリケーション。</summary>
		protected Excel.Application m_xlsApp;

		/// <summary>エクセルブック。</summary>
		protected Excel.Workbook m_xlsWorkbook;

		/// <summary>エクセルシート。</summary>
		protected Excel.Worksheet m_xlsWorksheet;

		/// <summary>ファイル名。</summary>
		protected string m_strFileName;
	}

	/// <summary>
	/// CRepExcelのコレクションクラスです。
	/// </summary>
	public class CRepExcelCollection : CollectionBase
	{
		/// <summary>
		/// 実行テンプレート名を指定して、コレクションから検索します。
		/// </summary>
		/// <param name="name">実行テンプレート名</param>
		/// <returns>実行テンプレート名を指定して、コレクションから検索した結果</returns>
		public CRepExcel Item(string name)
		{
			// Linear search that returns the first template whose Name matches exactly
			// (case-sensitive ==), or null when none does.
			foreach (CRepExcel repExcel in this)
			{
				if (name == repExcel.Name)
				{
					return repExcel;
				}
			}

			return null;
		}

		/// <summary>
		/// 実行テンプレートをコレクションに追加します。
		/// </summary>
		/// <param name="repExcel">実行テンプレート</param>
		public void Add(CRepExcel repExcel)
		{
			List.Add(repExcel);
		}

		/// <summary>
		/// 実行テンプレートIDを指定して、コレクションから検索します。
		/// </summary>
		/// <param name="id">実行テンプレートID</param>
		/// <returns>実行テンプレートIDを指定して、コレクションから検索した結果</returns>
		public CRepExcel Item(EnExcelTemplate id)
		{
			// Same linear search keyed on Id, returning null when no template carries that id.
			foreach (CRepExcel repExcel in this)
			{
				if (id == repExcel.Id)
				{
					return repExcel;
				}
			}

			return null;
		}
	}

	/// <summary>
	/// P1Sを表します。
	/// </summary>
	public class CRepP1S : CRepExcel
	{
		/// <summary>
		/// CRepP1S の new インスタンスを初期化します。
		/// </summary>
		public CRepP1S()
		{
			// Name and display text are the same, so the template file is RepP1S.xlsm.
			m_iId = EnExcelTemplate.P1S;
			m_strName = "P1S";
			m_strText = "P1S";
		}

		/// <summary>
		/// 引数で指定された成績レポートが、この実行テンプレートに適合しているかを返します。
		/// </summary>
		/// <param name="rep">成績レポート</param>
		/// <returns>成績レポートがこの実行テンプレートに適合しているか</returns>
		public override bool IsValid(CReport rep)
		{
			// Only individual or pair reports with exactly one session fit. Unlike
			// GetRepExcelCollection, this method does not look at the rating or scoring type.
			switch (rep.TnmType.Id)
			{
				case EnTnmType.Individual:
				case EnTnmType.Pair:
					break;

				default:
					return false;
			}
			if (rep.NSessions != 1)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// 成績レポートをExcelシートに転送します。
		/// </summary>
		/// <param name="rep">成績レポート</param>
		/// <param name="optionExcel">Excel出力オプション</param>
		/// <param name="progressBar">プログレスバー</param>
		public override bool RepToExcel(CReport rep, COptionExcel optionExcel, ProgressBar progressBar)
		{
			if (progressBar != null)
			{
				progressBar.Minimum = 0;
				progressBar.Value = 0;
			}

			// The common header also sets each entrant's Tag. Both the row count and the row loop
			// below depend on it, so it has to run first.
			RepToExcelCommon(rep, optionExcel);

			// The single session is session 1. Its first overall ranking field supplies the
			// average for match-point percentages, and it is null when the list is empty.
			CRepSession repSession = rep.GetRepSession(1);
			CRepOverallRankingField repOverallRankingField =
				repSession.RepOverallRankingFieldList.Count > 0 ? repSession.RepOverallRankingFieldList[0] : null;

			// 結果テーブルを設定
			int iNRows = CaluculateNRowsOfResultTable(rep);
			// The computed row count is sent to the macro with 1 line per entrant and also becomes
			// the progress bar maximum.
			SetNRowsOfResultTable(iNRows, 1);
			if (progressBar != null)
			{
				progressBar.Maximum = iNRows;
			}

			// 結果テーブルのスタイルを設定
			string strStyle = "";
			// Scoring types outside these five return false after the header cells and table size
			// have already been written.
			switch (rep.ScoringType.Id)
			{
				case EnScoringType.MatchPoint:
					strStyle = "ResultTableStyleMatchPoint";
					break;
				case EnScoringType.Imp:
					strStyle = "ResultTableStyleImp";
					break;
				case EnScoringType.TotalPoint:
					strStyle = "ResultTableStyleTotalPoint";
					break;
				case EnScoringType.Vp30:
				case EnScoringType.MpVp:
					strStyle = "ResultTableStyleVp";
					break;
				default:
					return false;
			}
			SetResultTableStyle(strStyle);

			// 総合ランキングとセッションランキングのセッションの着席位置と対戦数を計算
			bool bTableSideFixed = repSession.RepScoringFieldList[0].TableSideFixed;
			CRepEntrantList repEntrantListA = new CRepEntrantList();
			CRepEntrantList repEntrantListB = new CRepEntrantList();
			if (bTableSideFixed) // 着席位置固定式
			{
				foreach (CRepEntrant repEntrant in rep.RepEntrantList)
				{
					CRepEntSession repEntSession = repEntrant.GetSession(1);
					switch (repEntSession.TableSide)
					{
						case EnTableSide.NS:
							repEntrantListA.Add(repEntrant);
							break;
						case EnTableSide.EW:
							repEntrantListB.Add(repEntrant);
							break;
					}
				}
			}

			// Count all competior.
			int[] iNCompetitors = new int[3];
			int iStratId = optionExcel.StratId;
			// Index 0 holds the overall count, and indexes 1 and 2 hold the session counts. A
			// positive session count makes the session rank print through ToString1 instead of
			// ToString.
			iNCompetitors[0] = rep.RepEntrantList.GetCommonNCompetitorsOfOverallRank(iStratId);
			SetValue("NCompetitors", iNCompetitors[0]);
			if (bTableSideFixed)
			{
				iNCompetitors[1] = repEntrantListA.GetCommonNCompetitorsOfSessionRank(1, iStratId);
				SetValue("NCompetitors1", iNCompetitors[1]);
				iNCompetitors[2] = repEntrantListB.GetCommonNCompetitorsOfSessionRank(1, iStratId);
				SetValue("NCompetitors2", iNCompetitors[2]);
			}
			else
			{
				iNCompetitors[1] = rep.RepEntrantList.GetCommonNCompetitorsOfSessionRank(1, iStratId);
				SetValue("NCompetitors1", iNCompetitors[1]);
				iNCompetitors[2] = 0;
				SetValue("NCompetitors2", iNCompetitors[2]);
			}

			Excel.Range resultTableRange = GetRange("ResultTable");
			// i is the 1-based row inside ResultTable and advances only for printed entrants, so
			// the rows stay contiguous when unmarked entrants are skipped.
			int i = 1;
			foreach (CRepEntrant repEntrant in rep.RepEntrantList)
			{
				if (repEntrant.Tag)
				{
					CRank rank;

					// Overall rank
					rank = repEntrant.OverallRankList.GetRank(iStratId);
					if (rank != null)
					{
						// A rank is written only when it qualifies for master points; other
						// printed entrants get a blank rank cell.
						if (rank.QualifyingMasterPoint)
						{
							SetValue(resultTableRange, i, 1, rank.ToString1());
						}
					}

					// Member
					if (repEntrant.RepMemberList.Count > 0)
					{
						// Columns 2 to 5 hold the name and number of the first two members; a
						// single-member entrant leaves columns 4 and 5 blank.
						SetValue(resultTableRange, i, 2, repEntrant.RepMemberList[0].NameWithDq());
						SetValue(resultTableRange, i, 3, repEntrant.RepMemberList[0].DalviriaNumber);
					}
					if (repEntrant.RepMemberList.Count > 1)
					{
						SetValue(resultTableRange, i, 4, repEntrant.RepMemberList[1].NameWithDq());
						SetValue(resultTableRange, i, 5, repEntrant.RepMemberList[1].DalviriaNumber);
					}

					// 割増確定ポイント
					SetValue(resultTableRange, i, 6, repEntrant.Discount);

					// Overall point
					SetValue(resultTableRange, i, 7, Cmn.PointToString(repEntrant.OverallPoint, rep.ScoringType.SessionPointUnit));
					// Only match-point scoring fills column 8, with the percentage of the overall
					// point against the field average to two decimals.
					if (rep.ScoringType.Id == EnScoringType.MatchPoint)
					{
						if (repOverallRankingField != null)
						{
							SetValue(resultTableRange, i, 8, Cmn.MatchPointToPercentage(repEntrant.OverallPoint, repOverallRankingField.OverallAveragePoint).ToString("0.00"));
						}
					}

					// Stratum in N/S plays
					if (repEntrant.FlightId > 0)
					{
						SetValue(resultTableRange, i, 9, Cmn.FlightIdToString(repEntrant.FlightId));
					}

					// Session point
					CRepEntSession repEntSession = null;
					if (bTableSideFixed)
					{
						EnTableSide tableSide = repEntrant.GetSession(1).TableSide;
						repEntSession = repEntrant.GetSession(1);
						if (repEntSession != null)
						{
							rank = repEntSession.SessionRankList.GetRank(iStratId);
							if (rank != null)
							{
								// The side picks both the column and the count: NS writes column
								// 10 and checks iNCompetitors[1], and EW writes column 11 and
								// checks iNCompetitors[2].
								int n = tableSide == EnTableSide.EW ? 1 : 0;
								if (rank.QualifyingMasterPoint)
								{
									SetValue(resultTableRange, i, 10 + n, (iNCompetitors[1 + n] > 0) ? rank.ToString1() : rank.ToString());
								}
							}
						}
					}
					else
					{
						repEntSession = repEntrant.GetSession(1);
						if (repEntSession != null)
						{
							rank = repEntSession.SessionRankList.GetRank(iStratId);
							if (rank != null)
							{
								if (rank.QualifyingMasterPoint)
								{
									SetValue(resultTableRange, i, 10, (iNCompetitors[1] > 0) ? rank.ToString1() : rank.ToString());
								}
							}
						}
					}

					// Master point
					if (repEntrant.MasterPoint != null)
					{
						if (repEntrant.MasterPoint.BlackPoint > 0)
						{
							SetValue(resultTableRange, i, 12, repEntrant.MasterPoint.BlackPointString);
						}
						if (repEntrant.MasterPoint.RedPoint > 0)
						{
							SetValue(resultTableRange, i, 13, repEntrant.MasterPoint.RedPointString);
						}
					}

					// After the increment, i is the next free row, so an odd i means an even row
					// was just written. The border goes under rows 2, 4, 6 and so on: after row 2,
					// i is 3 and row 2 gets the line.
					i++;

					// 2行ごとに下線を引く
					if (i % 2 == 1)
					{
						SetResultTableBorder(i - 1, Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlThin);
					}

					if (progressBar != null)
					{
						// The progress value is the number of rows written so far.
						progressBar.Value = i - 1;
					}
				}
			}

			return true;
		}
	}

	/// <summary>
	/// P2Sを表します。
	/// </summary>
	public class CRepP2S : CRepExcel
	{
		/// <summary>
		/// CRepP2S の new インスタンスを初期化します。
		/// </summary>
		public CRepP2S()
		{
			m_iId = EnExcelTemplate.P2S;
			m_strName = "P2S";
			m_strText = "P2S";
		}

		/// <summary>
		/// 引数で指定された成績レポートが、この実行テンプレートに適合しているかを返します。
		/// </summary>
		/// <param name="rep">成績レポート</param>
		/// <returns>成績レポートがこの実行テンプレートに適合しているか</returns>
		public override bool IsValid(CReport rep)
		{
			// Accepts any report; whether P2S is offered is decided by GetRepExcelCollection.
			return true;
		}

		/// <summary>
		/// 成績レポートをExcelシートに転送します。
		/// </summary>
		/// <param name="rep">成績レポート</param>
		/// <param name="optionExcel">Excel出力オプション</param>
		/// <param name="progressBar">プログレスバー</param>
		public override bool RepToExcel(CReport rep, COptionExcel optionExcel, ProgressBar progressBar)
		{
			if (progressBar != null)
			{
				progressBar.Minimum = 0;
				progressBar.Value = 0;
			}

			// Runs first for the same reason as in P1S: it sets the Tag flags that the row count
			// and the row loop read.
			RepToExcelCommon(rep, optionExcel);

			// 結果テーブルを設定
			int iNRows = CaluculateNRowsOfResultTable(rep);
			SetNRowsOfResultTable(iNRows, 1);
			if (progressBar != null)
			{
				progressBar.Maximum = iNRows;
			}

			// 結果テーブルのスタイルを設定
			string strStyle = "";
			switch (rep.ScoringType.Id)
			{
				case EnScoringType.MatchPoint:
					strStyle = "ResultTableStyleMatchPoint";
					break;
				case EnScoringType.Imp:
					strStyle = "ResultTableStyleImp";
					break;
				case EnScoringType.TotalPoint:
					strStyle = "ResultTableStyleTotalPoint";
					break;
				case EnScoringType.Vp30:
				case EnScoringType.MpVp:
					strStyle = "ResultTableStyleVp";
					break;
				default:
					// As in P1S, an unlisted scoring type returns false after the header cells and
					// table size are written.
					return false;
			}
			SetResultTableStyle(strStyle);

			// 総合ランキングとセッションランキングのセッションの着席位置と対戦数を計算
			int[] iNCompetitors = new int[3];
			int iStratId = optionExcel.StratId;
			iNCompetitors[0] = rep.RepEntrantList.GetCommonNCompetitorsOfOverallRank(iStratId);
			SetValue("NCompetitors", iNCompetitors[0]);
			// Both session counts are taken over all entrants, with no table-side split as in P1S.
			// Column 9 holds the session-1 rank and column 10 the session-2 rank.
			iNCompetitors[1] = rep.RepEntrantList.GetCommonNCompetitorsOfSessionRank(1, iStratId);
			SetValue("NCompetitors1", iNCompetitors[1]);
			iNCompetitors[2] = rep.RepEntrantList.GetCommonNCompetitorsOfSessionRank(2, iStratId);
			SetValue("NCompetitors2", iNCompetitors[2]);

			Excel.Range resultTableRange = GetRange("ResultTable");
			int i = 1;
			foreach (CRepEntrant repEntrant in rep.RepEntrantList)
			{
				if (repEntrant.Tag)
				{
					CRank rank;

					// Overall rank
					rank = repEntrant.OverallRankList.GetRank(iStratId);
					if (rank != null)
					{
						if (rank.QualifyingMasterPoint)
						{
							SetValue(resultTableRange, i, 1, rank.ToString1());
						}
					}

					// Member
					if (repEntrant.RepMemberList.Count > 0)
					{
						SetValue(resultTableRange, i, 2, repEntrant.RepMemberList[0].NameWithDq());
						SetValue(resultTableRange, i, 3, repEntrant.RepMemberList[0].DalviriaNumber);
					}
					if (repEntrant.RepMemberList.Count > 1)
					{
						SetValue(resultTableRange, i, 4, repEntrant.RepMemberList[1].NameWithDq());
						SetValue(resultTableRange, i, 5, repEntrant.RepMemberList[1].DalviriaNumber);
					}

					// 割増確定ポイント
					SetValue(resultTableRange, i, 6, repEntrant.Discount);

					// Overall point
					SetValue(resultTableRange, i, 7, Cmn.PointToString(repEntrant.OverallPoint, rep.ScoringType.SessionPointUnit));

					// Stratum in N/S plays
					if (repEntrant.FlightId > 0)
					{
						// Without the percentage column, the flight moves to column 8 and the
						// master points to columns 11 and 12, one column left of P1S.
						SetValue(resultTableRange, i, 8, Cmn.FlightIdToString(repEntrant.FlightId));
					}

					// Session point
					{
						CRepEntSession repEntSession = repEntrant.GetSession(1);
						if (repEntSession != null)
						{
							rank = repEntSession.SessionRankList.GetRank(iStratId);
							if (rank != null)
							{
								if (rank.QualifyingMasterPoint)
								{
									SetValue(resultTableRange, i, 9, (iNCompetitors[1] > 0) ? rank.ToString1() : rank.ToString());
								}
							}
						}
						// Session 2 is checked against its own competitor count; an entrant
						// without a second session leaves column 10 blank.
						repEntSession = repEntrant.GetSession(2);
						if (repEntSession != null)
						{
							rank = repEntSession.SessionRankList.GetRank(iStratId);
							if (rank != null)
							{
								if (rank.QualifyingMasterPoint)
								{
									SetValue(resultTableRange, i, 10, (iNCompetitors[2] > 0) ? rank.ToString1() : rank.ToString());
								}
							}
						}
					}

					// Master point
					if (repEntrant.MasterPoint != null)
					{
						if (repEntrant.MasterPoint.BlackPoint > 0)
						{
							SetValue(resultTableRange, i, 11, repEntrant.MasterPoint.BlackPointString);
						}
						if (repEntrant.MasterPoint.RedPoint > 0)
						{
							SetValue(resultTableRange, i, 12, repEntrant.MasterPoint.RedPointString);
						}
					}

					i++;

					// 2行ごとに下線を引く
					if (i % 2 == 1)
					{
						// Same every-second-row rule as in P1S: the thin line goes under rows 2,
						// 4, 6 and so on.
						SetResultTableBorder(i - 1, Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlThin);
					}

					if (progressBar != null)
					{
						progressBar.Value = i - 1;
					}
				}
			}

			return true;
		}
	}
}
