/*
 * Writes a VP results table for the strat in optionExcel.StratId, with no per-session columns.
 * After the base setup and row sizing, it picks a style by scoring type and writes the overall
 * competitor count. Each tagged entrant's members wrap two per sheet row, so an entrant can span
 * several rows. The entrant's other values sit on its first row.
 */
using System;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using Cmn = Dalviria.Altalio.Common.CAltalioCmn;

namespace Dalviria.Altalio.Report
{
	/// <summary>
	/// 順位表（種目、VP）
	/// </summary>
	public class CRepPVp : CRepExcel
	{
		/// <summary>
		/// Ties this writer to the PVp template id; the name and the display text use the same
		/// string.
		/// </summary>
		public CRepPVp()
		{
			m_iId = EnExcelTemplate.PVp;
			m_strName = "PVp";
			m_strText = "PVp";
		}

		/// <summary>
		/// 種目は、VP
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

			// ExcelのnRows（順位表の行数）をセットする。
			int nRows = CRepExcel.CaluculateNRowsOfResultTable(rep);
			SetNRowsOfResultTable(nRows, 1);

			if (progressBar != null)
			{
				progressBar.Maximum = nRows;
			}

			// ExcelPointのスタイルをセットする。
			string styleName = "";
			// This switch has no default, so an unlisted scoring type passes the initial styleName
			// unchanged and the export continues.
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
			}
			SetResultTableStyle(styleName);

			// 順位表を転記する。
			int stratId = optionExcel.StratId;
			int nCompetitors;
			// The count is written to the sheet, and the local variable is not read afterwards in
			// this method.
			SetValue("NCompetitors", nCompetitors = rep.RepEntrantList.GetCommonNCompetitorsOfOverallRank(stratId));
			Range resultTable = GetRange("ResultTable");
			int row = 1;
			foreach (CRepEntrant repEntrant in rep.RepEntrantList)
			{
				if (repEntrant.Tag)
				{
					// i is the row offset and j is the column offset (0 or 2). Members fill
					// columns 2 to 3, then 4 to 5, then wrap to the next row. With 3 members, they
					// land at (row, 2), (row, 4) and (row + 1, 2).
					int i=0;
					int j=0;
					CRank rank = repEntrant.OverallRankList.GetRank(stratId);
					if (rank != null && rank.QualifyingMasterPoint) SetValue(resultTable, row, 1, rank.ToString1());
					for (int k=0; k<repEntrant.RepMemberList.Count; k++)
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
					// Discount, points, flight, WVP and master points are written only on the
					// entrant's first row.
					SetValue(resultTable, row, 6, repEntrant.Discount);
					SetValue(resultTable, row, 7, Cmn.PointToString(repEntrant.OverallPoint, rep.ScoringType.SessionPointUnit));
					if (repEntrant.FlightId > 0)
					{
						SetValue(resultTable, row, 8, Cmn.FlightIdToString(repEntrant.FlightId));
					}

					// WVP is written in VP units, and only when non-zero.
					if (repEntrant.Wvp != 0)
					{
						SetValue(resultTable, row, 9, Cmn.PointToString(repEntrant.Wvp, CPointUnit.Vp));
					}
					if (repEntrant.MasterPoint != null)
					{
						if (repEntrant.MasterPoint.BlackPoint > 0)
						{
							SetValue(resultTable, row, 10, repEntrant.MasterPoint.BlackPointString);
						}
						if (repEntrant.MasterPoint.RedPoint > 0)
						{
							SetValue(resultTable, row, 11, repEntrant.MasterPoint.RedPointString);
						}
					}
					// Advances by the member count divided by two, rounded up: 3 members use 2
					// rows, and 4 members also use 2.
					row += (repEntrant.RepMemberList.Count + 1) / 2;
					// The border goes under row - 1 only when the next row is odd, so whether an
					// entrant is underlined depends on the parity of the rows used so far.
					if (row % 2 == 1)
					{
						SetResultTableBorder(row - 1, XlLineStyle.xlContinuous, XlBorderWeight.xlThin);
					}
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
