/*
 * Fills an Excel results template with one row for each tagged entrant, showing overall ranks for
 * strats 1 to 3, two members, discount, total points, flight, and the ranks for strats 1 to 3 in
 * sessions 1 and 2. RepToExcel first runs the base class's common setup. It then sizes the result
 * table and picks a named style from the scoring type. Next it writes competitor counts into named
 * cells, and finally walks RepEntrantList, writing cells relative to the "ResultTable" range. An
 * optional progress bar follows the number of table rows written.
 */
using System;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using Cmn = Dalviria.Altalio.Common.CAltalioCmn;

namespace Dalviria.Altalio.Report
{
	/// <summary>
	/// 順位表（種目、2回1群）
	/// </summary>
	public class CRepP2SStrat : CRepExcel
	{
		/// <summary>
		/// Ties this writer to the P2SStrat template id; the name and the display text use the same
		/// string.
		/// </summary>
		public CRepP2SStrat()
		{
			m_iId = EnExcelTemplate.P2SStrat;
			m_strName = "P2SStrat";
			m_strText = "P2SStrat";
		}

		/// <summary>
		/// 種目は、2回
		/// </summary>
		/// <param name="rep"></param>
		/// <returns></returns>
		public override bool IsValid(CReport rep)
		{
			// Accepts every report; this method makes no check on scoring type or session count.
			return true;
		}

		/// <summary>
		/// 順位表をExcelに転記する。
		/// </summary>
		/// <param name="rep"></param>
		/// <param name="optionExcel"></param>
		/// <returns></returns>
		public override bool RepToExcel(CReport rep, COptionExcel optionExcel, ProgressBar progressBar)
		{
			// The progress bar is optional, and every later update to it is guarded by the same
			// null check.
			if (progressBar != null)
			{
				progressBar.Minimum = 0;
				progressBar.Value = 0;
			}
			// The shared base-class setup must run before any table cell is written.
			RepToExcelCommon(rep, optionExcel);
			
			// ExcelのnRows（順位表の行数）をセットする。
			int nRows = CRepExcel.CaluculateNRowsOfResultTable(rep);
			SetNRowsOfResultTable(nRows, 1);

			if (progressBar != null)
			{
				// Maximum equals nRows, and Value later tracks the number of rows written, so the
				// bar reaches full when the last entrant is done.
				progressBar.Maximum = nRows;
			}

			// ExcelPointのスタイルをセットする。
			string styleName = "";
			// An unknown scoring type returns false after the common setup and the row count are
			// already applied, but before any counts or entrant rows are written.
			switch (rep.ScoringType.Id)
			{
				case EnScoringType.MatchPoint:
					styleName = "ResultTableStyleMatchPoint";
					break;
				case EnScoringType.Imp:
					styleName = "ResultTableStyleImp";
					break;
				case EnScoringType.Agg1:
					styleName = "ResultTableStyleTotalPoint";
					break;
				case EnScoringType.Vp:
				case EnScoringType.VpScissors:
					styleName = "ResultTableStyleVp";
					break;
				default:
					return false;
			}
			SetResultTableStyle(styleName);

			// セクション人数を転記する。
			int[,] nCompetitors = new int[3, 4];
			// The counts are cumulative by flight: A sums flights 1 to 3, B sums flights 2 and 3,
			// and C is flight 3 alone. With 10, 8 and 6 competitors, A is 24, B is 14 and C is 6.
			SetValue("NCompetitorsA", rep.GetNCompetitorsByFlightId(1) + rep.GetNCompetitorsByFlightId(2) + rep.GetNCompetitorsByFlightId(3));
			SetValue("NCompetitorsB", rep.GetNCompetitorsByFlightId(2) + rep.GetNCompetitorsByFlightId(3));
			SetValue("NCompetitorsC", rep.GetNCompetitorsByFlightId(3));
			// Each assignment both writes a session/strat count and keeps it for the row loop.
			// There, a count above zero selects ToString1 for that column's session ranks, and
			// zero falls back to ToString.
			SetValue("NCompetitors1A", nCompetitors[1, 1] = rep.RepEntrantList.GetCommonNCompetitorsOfSessionRank(1, 1));
			SetValue("NCompetitors1B", nCompetitors[1, 2] = rep.RepEntrantList.GetCommonNCompetitorsOfSessionRank(1, 2));
			SetValue("NCompetitors1C", nCompetitors[1, 3] = rep.RepEntrantList.GetCommonNCompetitorsOfSessionRank(1, 3));
			SetValue("NCompetitors2A", nCompetitors[2, 1] = rep.RepEntrantList.GetCommonNCompetitorsOfSessionRank(2, 1));
			SetValue("NCompetitors2B", nCompetitors[2, 2] = rep.RepEntrantList.GetCommonNCompetitorsOfSessionRank(2, 2));
			SetValue("NCompetitors2C", nCompetitors[2, 3] = rep.RepEntrantList.GetCommonNCompetitorsOfSessionRank(2, 3));

			// 順位表を転記する。
			Range resultTable = GetRange("ResultTable");
			int row = 1;
			// Only entrants with Tag set get a row, and untagged entrants leave no gap; row is
			// 1-based inside ResultTable.
			foreach (CRepEntrant repEntrant in rep.RepEntrantList)
			{
				if (repEntrant.Tag)
				{
					CRank rank;

					rank = repEntrant.OverallRankList.GetRank(1);
					// A rank is written only when it exists and QualifyingMasterPoint is true;
					// otherwise the cell is left unwritten.
					if (rank != null && rank.QualifyingMasterPoint) SetValue(resultTable, row, 1, rank.ToString1());
					
					rank = repEntrant.OverallRankList.GetRank(2);
					if (rank != null && rank.QualifyingMasterPoint) SetValue(resultTable, row, 2, rank.ToString1());
					
					rank = repEntrant.OverallRankList.GetRank(3);
					if (rank != null && rank.QualifyingMasterPoint) SetValue(resultTable, row, 3, rank.ToString1());
					
					// Only the first two members are written, into columns 4 to 5 and 6 to 7. Any
					// further members are ignored, and a missing member leaves its columns
					// unwritten.
					if (repEntrant.RepMemberList.Count > 0)
					{
						SetValue(resultTable, row, 4, repEntrant.RepMemberList[0].NameWithDq());
						SetValue(resultTable, row, 5, repEntrant.RepMemberList[0].DalviriaNumber);
					}
					if (repEntrant.RepMemberList.Count > 1)
					{
						SetValue(resultTable, row, 6, repEntrant.RepMemberList[1].NameWithDq());
						SetValue(resultTable, row, 7, repEntrant.RepMemberList[1].DalviriaNumber);
					}
					SetValue(resultTable, row, 8, repEntrant.Discount);
					SetValue(resultTable, row, 9, Cmn.PointToString(repEntrant.OverallPoint, rep.ScoringType.SessionPointUnit));
					// The flight is written for every entrant, including those whose FlightId is
					// zero.
					SetValue(resultTable, row, 10, Cmn.FlightIdToString(repEntrant.FlightId));
					CRepEntSession repEntSession;
					// Session 1 ranks for strats 1 to 3 go to columns 11 to 13, and session 2
					// ranks go to columns 14 to 16; a missing session leaves its three columns
					// unwritten.
					if ((repEntSession = repEntrant.GetSession(1)) != null)
					{
						rank = repEntSession.SessionRankList.GetRank(1);
						if (rank != null && rank.QualifyingMasterPoint) SetValue(resultTable, row, 11, nCompetitors[1, 1] > 0 ? rank.ToString1() : rank.ToString());
						rank = repEntSession.SessionRankList.GetRank(2);
						if (rank != null && rank.QualifyingMasterPoint) SetValue(resultTable, row, 12, nCompetitors[1, 2] > 0 ? rank.ToString1() : rank.ToString());
						rank = repEntSession.SessionRankList.GetRank(3);
						if (rank != null && rank.QualifyingMasterPoint) SetValue(resultTable, row, 13, nCompetitors[1, 3] > 0 ? rank.ToString1() : rank.ToString());
					}
					if ((repEntSession = repEntrant.GetSession(2)) != null)
					{
						rank = repEntSession.SessionRankList.GetRank(1);
						if (rank != null && rank.QualifyingMasterPoint) SetValue(resultTable, row, 14, nCompetitors[2, 1] > 0 ? rank.ToString1() : rank.ToString());
						rank = repEntSession.SessionRankList.GetRank(2);
						if (rank != null && rank.QualifyingMasterPoint) SetValue(resultTable, row, 15, nCompetitors[2, 2] > 0 ? rank.ToString1() : rank.ToString());
						rank = repEntSession.SessionRankList.GetRank(3);
						if (rank != null && rank.QualifyingMasterPoint) SetValue(resultTable, row, 16, nCompetitors[2, 3] > 0 ? rank.ToString1() : rank.ToString());
					}
					// Master points are written only when positive: black in column 17, red in
					// column 18.
					if (repEntrant.MasterPoint != null)
					{
						if (repEntrant.MasterPoint.BlackPoint > 0)
						{
							SetValue(resultTable, row, 17, repEntrant.MasterPoint.BlackPointString);
						}
						if (repEntrant.MasterPoint.RedPoint > 0)
						{
							SetValue(resultTable, row, 18, repEntrant.MasterPoint.RedPointString);
						}
					}

					// After the increment, row is the next row to write. When that row is odd, the
					// row just written was even, so a thin border goes under rows 2, 4, 6 and so
					// on.
					row++;
					if (row % 2 == 1)
					{
						SetResultTableBorder(row - 1, XlLineStyle.xlContinuous, XlBorderWeight.xlThin);
					}
					if (progressBar != null)
					{
						// row - 1 is the number of rows written so far, which matches the scale
						// set by Maximum = nRows.
						progressBar.Value = row - 1;
					}
				}
			}
			return true;
		}
	}
}
