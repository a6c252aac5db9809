/*
 * Writes a team results table over two sessions using strat 0 throughout. After the base setup and
 * row sizing, it picks a style for the MatchPoint2S or Vp2S scoring type and writes the two
 * session counts. Each tagged entrant's members wrap two per sheet row, with the overall values
 * and session ranks on the first row. A border closes every entrant block.
 */
using System;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using Cmn = Dalviria.Altalio.Common.CAltalioCmn;

namespace Dalviria.Altalio.Report
{
	/// <summary>
	/// 順位表（団体、2回半日）
	/// </summary>
	public class CRepT2S : CRepExcel
	{
		/// <summary>
		/// Ties this writer to the T2S template id; the name and the display text use the same
		/// string.
		/// </summary>
		public CRepT2S()
		{
			m_iId = EnExcelTemplate.T2S;
			m_strName = "T2S";
			m_strText = "T2S";
		}

		/// <summary>
		/// 団体は、2回半日
		/// </summary>
		/// <param name="rep"></param>
		/// <returns></returns>
		public override bool IsValid(CReport rep)
		{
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
			RepToExcelCommon(rep, optionExcel);

			// This flight-0 count is computed, but nothing later in this method reads it.
			int nCompetitorsAll = rep.GetNCompetitorsByFlightId(0);
			
			// ExcelのnRows（順位表の行数）をセットする。
			int nRows = CRepExcel.CaluculateNRowsOfResultTable(rep);
			SetNRowsOfResultTable(nRows, 1);

			if (progressBar != null)
			{
				progressBar.Maximum = nRows;
			}

			// ExcelPointのスタイルをセットする。
			string styleName = "";
			// Only the two 2S scoring types are matched; any other type falls through with
			// styleName unchanged and the export goes on.
			switch (rep.ScoringType.Id)
			{
				case EnScoringType.MatchPoint2S:
					styleName = "ResultTableStyleMatchPoint";
					break;
				case EnScoringType.Vp2S:
					styleName = "ResultTableStyleVp";
					break;
			}
			SetResultTableStyle(styleName);

			// 順位表を転記する。
			int[] nCompetitors = new int[3];
			// Indices 1 and 2 line up with session numbers, and index 0 stays zero; a positive
			// count makes that session's ranks use ToString1.
			SetValue("NCompetitors1", nCompetitors[1] = rep.RepEntrantList.GetCommonNCompetitorsOfSessionRank(1, 0));
			SetValue("NCompetitors2", nCompetitors[2] = rep.RepEntrantList.GetCommonNCompetitorsOfSessionRank(2, 0));
			Range resultTable = GetRange("ResultTable");
			int row = 1;
			foreach(CRepEntrant repEntrant in rep.RepEntrantList)
			{
				if (repEntrant.Tag)
				{
					int i=0;
					int j=0;
					CRank rank;
					// When the overall rank exists but does not qualify, a "-" is written instead
					// of leaving the cell unwritten.
					if ((rank = repEntrant.OverallRankList.GetRank(0)) != null)
					{
						SetValue(resultTable, row, 1, rank.QualifyingMasterPoint ? rank.ToString1() : "-");
					}
					// Members fill columns 2 to 3 and 4 to 5 on one row, then wrap to the next row
					// using offsets i and j.
					for (int k = 0; k < repEntrant.RepMemberList.Count; k++)
					{
						SetValue(resultTable, row + i, 2 + j, repEntrant.RepMemberList[k].NameWithDq());
						SetValue(resultTable, row + i, 3 + j, repEntrant.RepMemberList[k].DalviriaNumber);
						if (j == 0)
						{
							j = 2;
						}
						else
						{
							j = 0;
							i++;
						}
					}
					SetValue(resultTable, row, 6, repEntrant.Discount);
					SetValue(resultTable, row, 7, Cmn.PointToString(repEntrant.OverallPoint, rep.ScoringType.SessionPointUnit));
					if (repEntrant.FlightId > 0)
					{
						SetValue(resultTable, row, 8, Cmn.FlightIdToString(repEntrant.FlightId));
					}
					CRepEntSession repEntSession;
					// Session 1 and 2 ranks go to columns 9 and 10, only when present and
					// qualifying.
					if ((repEntSession = repEntrant.GetSession(1)) != null)
					{
						rank = repEntSession.SessionRankList.GetRank(0);
						if (rank != null && rank.QualifyingMasterPoint)
						{
							SetValue(resultTable, row, 9, nCompetitors[1] > 0 ? rank.ToString1() : rank.ToString());
						}
					}
					if ((repEntSession = repEntrant.GetSession(2)) != null)
					{
						rank = repEntSession.SessionRankList.GetRank(0);
						if (rank != null && rank.QualifyingMasterPoint)
						{
							SetValue(resultTable, row, 10, nCompetitors[2] > 0 ? rank.ToString1() : rank.ToString());
						}
					}
					// Master points go to columns 11 (black) and 12 (red), each only when
					// positive.
					if (repEntrant.MasterPoint != null)
					{
						if (repEntrant.MasterPoint.BlackPoint > 0)
						{
							SetValue(resultTable, row, 11, repEntrant.MasterPoint.BlackPointString);
						}
						if (repEntrant.MasterPoint.RedPoint > 0)
						{
							SetValue(resultTable, row, 12, repEntrant.MasterPoint.RedPointString);
						}
					}
					// The member count divided by two, rounded up, gives the rows this entrant
					// used: 5 members span 3 rows.
					row += (repEntrant.RepMemberList.Count + 1) / 2;
					// Unlike the alternating border in the individual-event tables, a thin border
					// is drawn under the last row of every entrant.
					SetResultTableBorder(row - 1, XlLineStyle.xlContinuous, XlBorderWeight.xlThin);
					if (progressBar != null)
					{
						progressBar.Value = row - 1;
					}
				}
			}
			return true;
		}
	}
}
