using System;
using System.Windows.Forms;
using Dalviria.Altalio.Report;

namespace Dalviria.Altalio.Report
{
    /// <summary>
    /// 应用程序入口。
    /// </summary>
    public class CReportViewApp
    {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment for COM-based controls and dialogs.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Blocks until the report window closes, then the process exits.
            Application.Run(new CFrmReport(args));
        }
    }
}
