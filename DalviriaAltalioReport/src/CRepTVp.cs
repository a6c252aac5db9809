/*
 * Writes a team results table ranked by WVP, with strat 0 for the overall rank. The style is
 * always the VP style, whatever the scoring type. Each tagged entrant's members wrap two per sheet
 * row. Rank, discount, points, flight, WVP and master points go on the entrant's first row, and a
 * border closes each entrant's block.
 */
using System;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using Cmn = Dalviria.Altalio.Common.CAltalioCmn;

namespace Dalviria.Altalio.Report
{
	/// <summary>
	/// 順位表（団体、WVP）
	/// </summary>
	public class CRepTVp : CRepExcel
	{
		/// <summary>
		/// Ties this writer to the TVp template id; the name and the display text use the same
		/// string.
		/// </summary>
		public CRepTVp()
		{
			m_iId = EnExcelTemplate.TVp;
			m_strName = "TVp";
			m_strText = "TVp";
		}

		/// <summary>
		/// 団体は、WVP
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

			// ExcelPointのスタイルをセットする。
			string styleName = "ResultTableStyleVp";
			SetResultTableStyle(styleName);

			if (progressBar != null)
			{
				progressBar.Maximum = nRows;
			}

			// 順位表を転記する。
			Range resultTable = GetRange("ResultTable");
			int row = 1;
			foreach (CRepEntrant repEntrant in rep.RepEntrantList)
			{
				if (repEntrant.Tag)
				{
					int i=0;
					int j=0;
					CRank rank;
					// A present but non-qualifying overall rank is shown as "-".
					if ((rank = repEntrant.OverallRankList.GetRank(0)) != null)
					{
						SetValue(resultTable, row, 1, rank.QualifyingMasterPoint ? rank.ToString1() : "-");
					}
					// Members wrap two per row across columns 2 to 5; the offsets i and j advance
					// after every second member.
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
					// Points are formatted with a fixed unit argument instead of the scoring
					// type's SessionPointUnit.
					SetValue(resultTable, row, 7, Cmn.PointToString(repEntrant.OverallPoint, 2));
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
					// Advance by the member count divided by two, rounded up, then underline the
					// entrant's last row; 4 members take 2 rows.
					row += (repEntrant.RepMemberList.Count + 1) / 2;
					SetResultTableBorder(row - 1, XlLineStyle.xlContinuous, XlBorderWeight.xlThin);
					if (progressBar != null)
					{
						// row - 1 counts the sheet rows used so far, on the same scale as Maximum
						// = nRows.
						progressBar.Value = row - 1;
					}
				}
			}
			return true;
		}
	}
}
