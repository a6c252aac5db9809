/*
 * Writes a results table for a single strat, the one chosen in optionExcel.StratId, across four
 * sessions. After the base setup it sizes the table, picks a style by scoring type, and writes one
 * overall count and four session counts. It then writes one row for each tagged entrant into
 * "ResultTable": overall rank, two members, discount, points, flight, four session ranks and
 * master points. An optional progress bar follows the rows written.
 */
using System;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using Cmn = Dalviria.Altalio.Common.CAltalioCmn;

namespace Dalviria.Altalio.Report
{
	/// <summary>
	/// 順位表（種目、2回半日）
	/// </summary>
	public class CRepP4S : CRepExcel
	{
		public CRepP4S()
		{
			// Ties this writer to the P4S template id; the name and the display text use the same
			// string.
			m_iId = EnExcelTemplate.P4S;
			m_strName = "P4S";
			m_strText = "P4S";
		}

		/// <summary>
		/// 種目は、2回半日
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
				progressBar.Maximum = nRows;
			}

			// ExcelPointのスタイルをセットする。
			string styleName = "";
			// An unknown scoring type returns false after setup and row sizing, before any counts
			// or rows are written.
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

			// Index 0 holds the overall count for the strat. Indices 1 to 4 match session numbers,
			// so the loop reads nCompetitors[n] for session n.
			int[] nCompetitors = new int[5];
			int stratId = optionExcel.StratId;
			SetValue("NCompetitors", nCompetitors[0] = rep.RepEntrantList.GetCommonNCompetitorsOfOverallRank(stratId));
			SetValue("NCompetitors1", nCompetitors[1] = rep.RepEntrantList.GetCommonNCompetitorsOfSessionRank(1, stratId));
			SetValue("NCompetitors2", nCompetitors[2] = rep.RepEntrantList.GetCommonNCompetitorsOfSessionRank(2, stratId));
			SetValue("NCompetitors3", nCompetitors[3] = rep.RepEntrantList.GetCommonNCompetitorsOfSessionRank(3, stratId));
			SetValue("NCompetitors4", nCompetitors[4] = rep.RepEntrantList.GetCommonNCompetitorsOfSessionRank(4, stratId));

			// 順位表を転記する。
			Range resultTable = GetRange("ResultTable");
			int row = 1;
			// Only tagged entrants produce a row, and each one takes exactly one row.
			foreach (CRepEntrant repEntrant in rep.RepEntrantList)
			{
				if (repEntrant.Tag)
				{
					CRank rank = repEntrant.OverallRankList.GetRank(stratId);
					// The overall rank is written only when present and qualifying; otherwise
					// column 1 is left unwritten.
					if (rank != null && rank.QualifyingMasterPoint) SetValue(resultTable, row, 1, rank.ToString1());
					// Only the first two members are written, in columns 2 to 3 and 4 to 5; extra
					// members are ignored.
					if (repEntrant.RepMemberList.Count > 0)
					{
						SetValue(resultTable, row, 2, repEntrant.RepMemberList[0].NameWithDq());
						SetValue(resultTable, row, 3, repEntrant.RepMemberList[0].DalviriaNumber);
					}
					if (repEntrant.RepMemberList.Count > 1)
					{
						SetValue(resultTable, row, 4, repEntrant.RepMemberList[1].NameWithDq());
						SetValue(resultTable, row, 5, repEntrant.RepMemberList[1].DalviriaNumber);
					}
					SetValue(resultTable, row, 6, repEntrant.Discount);
					SetValue(resultTable, row, 7, Cmn.PointToString(repEntrant.OverallPoint, rep.ScoringType.SessionPointUnit));
					// The flight column is written only for a positive FlightId.
					if (repEntrant.FlightId > 0)
					{
						SetValue(resultTable, row, 8, Cmn.FlightIdToString(repEntrant.FlightId));
					}
					CRepEntSession repEntSession;
					// Session n's rank for the strat goes to column 8 + n. The format is ToString1
					// when that session's count is positive, otherwise ToString; a missing session
					// or a non-qualifying rank leaves the cell unwritten.
					if ((repEntSession = repEntrant.GetSession(1)) != null)
					{
						rank = repEntSession.SessionRankList.GetRank(stratId);
						if (rank != null && rank.QualifyingMasterPoint)
						{
							SetValue(resultTable, row, 9, nCompetitors[1] > 0 ? rank.ToString1() : rank.ToString());
						}
					}
					if ((repEntSession = repEntrant.GetSession(2)) != null)
					{
						rank = repEntSession.SessionRankList.GetRank(stratId);
						if (rank != null && rank.QualifyingMasterPoint)
						{
							SetValue(resultTable, row, 10, nCompetitors[2] > 0 ? rank.ToString1() : rank.ToString());
						}
					}
					if ((repEntSession = repEntrant.GetSession(3)) != null)
					{
						rank = repEntSession.SessionRankList.GetRank(stratId);
						if (rank != null && rank.QualifyingMasterPoint)
						{
							SetValue(resultTable, row, 11, nCompetitors[3] > 0 ? rank.ToString1() : rank.ToString());
						}
					}
					if ((repEntSession = repEntrant.GetSession(4)) != null)
					{
						rank = repEntSession.SessionRankList.GetRank(stratId);
						if (rank != null && rank.QualifyingMasterPoint)
						{
							SetValue(resultTable, row, 12, nCompetitors[4] > 0 ? rank.ToString1() : rank.ToString());
						}
					}
					// Master points go to columns 13 (black) and 14 (red), each only when
					// positive.
					if (repEntrant.MasterPoint != null)
					{
						if (repEntrant.MasterPoint.BlackPoint > 0)
						{
							SetValue(resultTable, row, 13, repEntrant.MasterPoint.BlackPointString);
						}
						if (repEntrant.MasterPoint.RedPoint > 0)
						{
							SetValue(resultTable, row, 14, repEntrant.MasterPoint.RedPointString);
						}
					}

					// A thin border goes under each even row, detected by the next row number
					// being odd.
					row++;
					if (row % 2 == 1)
					{
						SetResultTableBorder(row - 1, XlLineStyle.xlContinuous, XlBorderWeight.xlThin);
					}
					if (progressBar != null)
					{
						// row - 1 is the number of rows written, matching Maximum = nRows.
						progressBar.Value = row - 1;
					}
				}
			}
			return true;
		}
	}
}
