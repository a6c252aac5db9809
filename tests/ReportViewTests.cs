/*
 * xUnit tests that drive the report viewer's data model and its Windows Forms dialogs directly,
 * with no user at the keyboard. Sample reports come from a Reports folder under the test
 * assembly's base directory. Private handlers and controls are reached by reflection through Call
 * and Field. Output goes to temp files or fresh temp folders. ShowList and Answer share state with
 * the code under test: ShowList writes the static CFrmReport.AppData, and Answer must run before
 * the action that opens the dialogs it answers.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Dalviria.Altalio;
using Dalviria.Altalio.Report;
using Xunit;

public class ReportViewTests
{
    /// <summary>
    /// Sample names resolve against the base directory, so the Reports folder has to be copied
    /// beside the test binaries.
    /// </summary>
    internal static string ReportPath(string name)
    {
        return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Reports", name);
    }

    internal static CReport Read(string name)
    {
        CReport report = new CReport();
        report.ReadFile(ReportPath(name));
        return report;
    }

    /// <summary>
    /// Looks up an instance method by name on the runtime type, public or not; an overloaded name
    /// makes the lookup ambiguous and throws. A null sender is passed where the tests call event
    /// handlers.
    /// </summary>
    internal static object Call(object target, string method, params object[] args)
    {
        return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
    }

    static T Field<T>(object target, string field)
    {
        // With only NonPublic set, this finds private fields such as designer controls, declared
        // on the object's own type. The cast throws if the field has another type.
        return (T)target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
    }

    static string TempDir()
    {
        // A random name gives each test its own folder, so copied sample files never collide.
        string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(dir);
        return dir;
    }

    // Shows the report list on the folder, as File > Open does once that folder was chosen.
    static CFrmReportList ShowList(string dir)
    {
        // A main form is built and disposed first, before CFrmReport.AppData is written on the
        // next lines.
        new CFrmReport(new string[0]).Dispose();
        CFrmReport.AppData.FrmReportList.RepFolderSpecified = true;
        CFrmReport.AppData.FrmReportList.UserSpecifiedRepFolder = dir;
        CFrmReportList list = new CFrmReportList();
        // The flag is cleared only after Show, so the list is filled from dir by the time it
        // returns; clearing it keeps later code from inheriting the folder.
        list.Show();
        CFrmReport.AppData.FrmReportList.RepFolderSpecified = false;
        return list;
    }

    // Answers the modal dialogs (message boxes included) that open next, one result each, in turn.
    static void Answer(params DialogResult[] results)
    {
        Queue<DialogResult> queue = new Queue<DialogResult>(results);
        // A Forms timer ticks on the UI thread, and its ticks still arrive while a modal dialog
        // runs its own message loop. That is why a blocking ShowDialog can be answered.
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
        timer.Tick += (sender, e) =>
        {
            foreach (Form f in Application.OpenForms)
            {
                // The main form and any hidden form are skipped.
                if (!f.Modal || !f.Visible) continue;
                // Setting DialogResult on a modal form closes it. For example, Answer(Yes, OK)
                // closes one dialog with Yes, then a later tick closes the next with OK and stops
                // the timer.
                f.DialogResult = queue.Dequeue();
                if (queue.Count == 0) timer.Dispose();
                // Only one dialog is answered per tick, so nested dialogs are handled in the order
                // they appear.
                return;
            }
        };
        timer.Start();
    }

    [Fact]
    public void XrpRoundTripKeepsEveryField()
    {
        CReport report = Read("Strat2S.xrp");
        report.Location = "会場";
        report.Message = "a\nb";
        report.AltalioVersion = "3.5";
        report.RepTnmType = CTnmType.Team;
        report.VpScale = CVpScale.MpVp25;
        report.Fund = CFund.Education;
        report.TimeOfDay = CTimeOfDay.Evening;
        report.NSeniorPlayers = 4;
        report.CommonFlightId = 2;
        report.EvenChance = report.EnableHandicap = report.AllowPartialSessionEntry = true;
        report.Director = new CPerson { Name = "鈴木", DalviriaNumber = "001" };
        report.Sponser = new CSponser { OrganizationName = "クラブ", Representative = new CPerson { Name = "田中" }, PhoneNumber = "03" };
        report.RepEntrantList[0].Wvp = 1520;
        report.RepEntrantList[0].Discount = 2;
        report.RepEntrantList[0].RepMemberList[1].Disqualified = true;
        report.RepEntrantList[0].RepEntSessionList[0].TableSide = EnTableSide.EW;
        string first = Path.GetTempFileName(), second = Path.GetTempFileName();
        // The report is written, read back and written again, so the two files can be compared.
        report.WriteFile(first);

        CReport read = new CReport();
        read.ReadFile(first);
        read.WriteFile(second);
        // Identical text shows that reading and writing lose or reorder nothing, including the
        // values set above.
        Assert.Equal(File.ReadAllText(first), File.ReadAllText(second));
        // Enumeration-like values such as CFund are checked with Assert.Same, so reading must
        // return the shared instances rather than equal copies.
        Assert.Same(CFund.Education, read.Fund);
        Assert.Same(CEntryMode.DeclineFinal, read.RepEntrantList[2].EntryMode);
        Assert.Equal("a\nb", read.Message);
        // These values are not set above; they come from Strat2S.xrp itself.
        Assert.Equal(new DateTime(2026, 12, 5), read.BeginDate);
        Assert.Equal(2, read.NSessions);
        Assert.Equal(10000, read.FinalRepSession.RepOverallRankingFieldList[0].OverallAveragePoint);
        Assert.Equal("井上 二(失格)", read.RepEntrantList[0].RepMemberList[1].NameWithDq());
        Assert.Equal(EnTableSide.EW, read.RepEntrantList[0].GetSession(1).TableSide);
        Assert.Null(read.RepEntrantList[1].GetSession(2));
    }

    [Fact]
    public void FileThatIsNotAReportIsAReadError()
    {
        string path = Path.GetTempFileName();
        File.WriteAllText(path, "not xml");
        // Plain text, a wrong root element, and a Report root with an unknown Rating all surface
        // as XmlException or a subclass; ThrowsAny accepts subclasses.
        Assert.ThrowsAny<XmlException>(() => new CReport().ReadFile(path));
        File.WriteAllText(path, "<ReportView />");
        Assert.ThrowsAny<XmlException>(() => new CReport().ReadFile(path));
        File.WriteAllText(path, "<Report><Rating>Weekly</Rating></Report>");
        Assert.ThrowsAny<XmlException>(() => new CReport().ReadFile(path));
    }

    [Fact]
    public void ReportCountsAndCommonCompetitorCounts()
    {
        CReport report = Read("Strat2S.xrp");
        Assert.Equal(3, report.GetNEntrantsByFlightId(0));
        Assert.Equal(2, report.GetNEntrantsByFlightId(2));
        // Once one of flight 2's two entrants is excluded, its competitor count drops to 1.
        report.RepEntrantList[2].EntryMode = CEntryMode.Excluded;
        Assert.Equal(1, report.GetNCompetitorsByFlightId(2));
        Assert.Equal(3, report.RepEntrantList.GetCommonNCompetitorsOfOverallRank(1));
        Assert.Equal(2, report.RepEntrantList.GetCommonNCompetitorsOfSessionRank(1, 2));
        // A common count exists only while entrants agree; giving one entrant 4 competitors makes
        // it 0. The (3, 1) session query also gives 0.
        report.RepEntrantList[1].OverallRankList.GetRank(1).NCompetitors = 4;
        Assert.Equal(0, report.RepEntrantList.GetCommonNCompetitorsOfOverallRank(1));
        Assert.Equal(0, report.RepEntrantList.GetCommonNCompetitorsOfSessionRank(3, 1));
        Assert.Equal(2, report.RepSessionList.MaxNSections);
    }

    [Fact]
    public void ListShowsReadErrorRowsAndCounts()
    {
        string dir = TempDir();
        File.Copy(ReportPath("Pair1S.xrp"), Path.Combine(dir, "a.xrp"));
        File.WriteAllText(Path.Combine(dir, "b.xrp"), "broken");
        using (CFrmReportList list = ShowList(dir))
        {
            // The list has no public accessors for these, so its designer fields are read
            // directly.
            ListView lv = Field<ListView>(list, "lvRepList");
            Assert.Equal(2, lv.Items.Count);
            Assert.Equal("R2026-0456", lv.Items[0].Text);
            // The broken file still gets a row, with the error text in the third column and an
            // Error flag in its Tag, and it counts in the status line.
            Assert.Equal(" -- Read Error! --", lv.Items[1].SubItems[2].Text);
            Assert.True(((CFrmReportList.CRepProperty)lv.Items[1].Tag).Error);
            Assert.Equal("Total = 2, Error = 1", Field<ToolStripStatusLabel>(list, "tsslMain").Text);
            lv.Items[0].Selected = true;
            // Opening the selected row records its path in FileName and closes the list with OK.
            Call(list, "tsmiFileOpen_Click", null, EventArgs.Empty);
            Assert.Equal(Path.Combine(dir, "a.xrp"), list.FileName);
            Assert.Equal(DialogResult.OK, list.DialogResult);
        }
    }

    [Fact]
    public void OpenShowsReportAndSaveClearsModified()
    {
        string path = Path.GetTempFileName();
        File.Copy(ReportPath("Pair1S.xrp"), path, true);
        using (CFrmReport form = new CFrmReport(new[] { path }))
        {
            form.OpenFile(path);
            Assert.Equal("ReportView - " + path, form.Text);
            Assert.False(form.Modified);
            form.Report.TnmName = "changed";
            // Modified is set by hand after the direct edit, so SaveFile has a flag to clear.
            form.Modified = true;
            // SaveFile is non-public and returns true on success. The saved name is then read back
            // from disk.
            Assert.True((bool)Call(form, "SaveFile", SaveMode.Overwrite));
            Assert.False(form.Modified);
            Assert.Equal("changed", Read(path).TnmName);
        }
    }

    [Fact]
    public void DroppedFileOpens()
    {
        using (CFrmReport form = new CFrmReport(new string[0]))
        {
            DataObject data = new DataObject(DataFormats.FileDrop, new[] { ReportPath("Team.xrp") });
            // OnDragDrop is protected on Control, so it is invoked by reflection with a file-drop
            // payload to stand in for a real drag.
            typeof(Control).GetMethod("OnDragDrop", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(form, new object[] { new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy) });
            Assert.Equal("チーム戦 VP", form.Report.TnmName);
            Assert.Equal(ReportPath("Team.xrp"), form.FileName);
        }
    }

    [Fact]
    public void SettingsFileKeepsFolderSizeAndOption()
    {
        // Settings are redirected to an empty temp folder, so the real settings are never touched.
        // The static value stays set for the rest of the run.
        CFrmReport.ApplicationDataFolder = TempDir();
        CAppData data = new CAppData();
        data.View.FormSize = new System.Drawing.Size(700, 400);
        data.FrmReportList.RepFolderSpecified = true;
        data.FrmReportList.UserSpecifiedRepFolder = "/tmp/reports";
        data.FrmReportList.View.FormLocation = new System.Drawing.Point(10, 20);
        using (COptionDlg dlg = new COptionDlg(data))
        {
            ((CheckBox)dlg.Controls["chkExcelAllEntrants"]).Checked = true;
            // DialogToOption copies the checked box into data.Excel before the file is written.
            dlg.DialogToOption();
        }
        data.WriteFile();

        // A fresh CAppData reads back from the same redirected folder.
        CAppData read = new CAppData();
        read.ReadFile();
        Assert.Equal(new System.Drawing.Size(700, 400), read.View.FormSize);
        Assert.True(read.FrmReportList.RepFolderSpecified);
        Assert.Equal("/tmp/reports", read.FrmReportList.UserSpecifiedRepFolder);
        Assert.Equal(new System.Drawing.Point(10, 20), read.FrmReportList.View.FormLocation);
        Assert.True(read.Excel.AllEntrants);
    }

    [Fact]
    public void GetIntRefusesNumbersOutsideItsBounds()
    {
        using (CFrmGetInt dlg = new CFrmGetInt(2, 2, 3))
        {
            dlg.Show();
            TextBox box = (TextBox)dlg.Controls["ktntbInt"];
            // The first click with 26 is refused and IntValue reads 3. The second click, with the
            // box as the dialog left it, is accepted.
            box.Text = "26";
            ((Button)dlg.AcceptButton).PerformClick();
            Assert.NotEqual(DialogResult.OK, dlg.DialogResult);
            Assert.Equal(3, dlg.IntValue);
            ((Button)dlg.AcceptButton).PerformClick();
            Assert.Equal(DialogResult.OK, dlg.DialogResult);
        }
    }

    [Fact]
    public void SponserAndDirectorFromDialogsAreSaved()
    {
        CReport report = Read("Pair1S.xrp");
        using (CFrmSponser dlg = new CFrmSponser(report.Sponser, true))
        {
            dlg.Controls["txtOrganizationName"].Text = "大阪センター";
            dlg.Controls["txtRepresentative"].Text = "木村";
            // Only two fields are typed in. The representative's number and the organization code
            // must survive from Pair1S.xrp through the dialog.
            report.Sponser = dlg.Sponser;
        }
        using (CFrmGetPerson dlg = new CFrmGetPerson(null))
        {
            dlg.Controls["txtName"].Text = "加藤";
            dlg.Controls["txtDalviriaNumber"].Text = "00077777";
            report.Director = dlg.Person;
        }
        string path = Path.GetTempFileName();
        report.WriteFile(path);
        CReport read = new CReport();
        read.ReadFile(path);
        // Sponser's ToString yields the organization name.
        Assert.Equal("大阪センター", read.Sponser.ToString());
        Assert.Equal("木村", read.Sponser.Representative.Name);
        Assert.Equal("00022222", read.Sponser.Representative.DalviriaNumber);
        Assert.Equal("C-101", read.Sponser.OrganizationCode);
        Assert.Equal("00077777", read.Director.DalviriaNumber);
    }

    [Fact]
    public void ParamDialogShowsTheReport()
    {
        CReport report = Read("Pair1S.xrp");
        report.Rating = CRating.GrandMaster;
        report.Fund = CFund.Delegate;
        using (CFrmReportParam dlg = new CFrmReportParam(report))
        {
            // The dialog is shown before its controls are checked; time of day and sponsor come
            // unchanged from the file.
            dlg.Show();
            Assert.Same(CTnmType.Pair, dlg.TnmType);
            Assert.Same(CScoringType.MatchPoint, dlg.ScoringType);
            Assert.Same(CRating.GrandMaster, Field<KtDropDownListBox>(dlg, "ktddlRating").SelectedItem);
            Assert.Same(CFund.Delegate, Field<KtDropDownListBox>(dlg, "ktddlFund").SelectedItem);
            Assert.Same(CTimeOfDay.Afternoon, Field<KtDropDownListBox>(dlg, "ktddlTimeOfDay").SelectedItem);
            Assert.Equal("東京ブリッジクラブ", Field<TextBox>(dlg, "txtSponser").Text);
        }
    }

    [Fact]
    public void ListSortsTheDateColumnByDate()
    {
        string dir = TempDir();
        foreach (string name in new[] { "Pair1S.xrp", "Strat2S.xrp", "Team.xrp" }) File.Copy(ReportPath(name), Path.Combine(dir, name));
        CultureInfo culture = Thread.CurrentThread.CurrentCulture;
        // Culture is pinned to en-US while the list is built and sorted, then restored afterward.
        Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
        using (CFrmReportList list = ShowList(dir))
        {
            // Clicking column 1 orders rows by the BeginDate in each Tag, earliest first:
            // 2026-11-03 is first and 2026-12-06 is third.
            Call(list, "listView_ColumnClick", null, new ColumnClickEventArgs(1));
            ListView lv = Field<ListView>(list, "lvRepList");
            Assert.Equal(new DateTime(2026, 11, 3), ((CFrmReportList.CRepProperty)lv.Items[0].Tag).BeginDate);
            Assert.Equal(new DateTime(2026, 12, 6), ((CFrmReportList.CRepProperty)lv.Items[2].Tag).BeginDate);
        }
        Thread.CurrentThread.CurrentCulture = culture;
    }

    [Fact]
    public void ParamDialogOkAndAFailedSaveKeepTheReportModified()
    {
        using (CFrmReport form = new CFrmReport(new string[0]))
        {
            form.OpenFile(ReportPath("Pair1S.xrp"));
            // The answer is queued before the click, because the parameter dialog blocks the call
            // until it closes.
            Answer(DialogResult.OK);
            Call(form, "tsmiFileFrmReportParam_Click", null, EventArgs.Empty);
            Assert.True(form.Modified);
            // The folder "missing" is never created, so saving to this name fails.
            form.FileName = Path.Combine(TempDir(), "missing", "a.xrp");
            // Yes goes to the first dialog CheckDiscard opens, and OK to the one after it.
            Answer(DialogResult.Yes, DialogResult.OK);
            // CheckDiscard returns false, and the report stays modified after the failed save.
            Assert.False(form.CheckDiscard());
            Assert.True(form.Modified);
        }
    }
}
