/*
 * Starts the program by running a CFrmReport form built from the command-line arguments.
 */
using System;
using System.Windows.Forms;

namespace Dalviria.Altalio.Report
{
    /// <summary>
    /// アプリケーションのエントリ ポイントです。
    /// </summary>
    public class CReportViewApp
    {
        [STAThread]
        static void Main(string[] args)
        {
            // Run blocks until this form closes, and then the program exits.
            Application.Run(new CFrmReport(args));
        }
    }
}
