/*
 * Exercises the report exporters against the text-file Excel workbook. Each export copies a
 * template from the Templates folder beside the tests and opens it through the exporter. It then
 * writes a sample report and closes (saving) the workbook, and the tests check the saved lines.
 * Those lines are named values, ResultTable cells and macro calls. Other tests check which
 * templates a report is offered, how print flags and row counts follow the options, and how points
 * and flights become text.
 */
using System;
using System.IO;
using System.Linq;
using Dalviria.Altalio;
using Dalviria.Altalio.Report;
using Xunit;

public class ExcelExportTests
{
    // Copies the template as ReportView does, exports through the exporter and returns the saved lines.
    static string Open(CRepExcel repExcel)
    {
        // GetTempFileName already creates the file, which is why the copy must be allowed to
        // overwrite.
        string path = Path.GetTempFileName();
        File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Templates", repExcel.TemplateFileName), path, true);
        // The exporter works on the copy, so the template itself is never changed.
        Assert.True(repExcel.OpenFile(path));
        return path;
    }

    static string[] Export(CRepExcel repExcel, CReport report, int stratId = 0, bool allEntrants = false)
    {
        string path = Open(repExcel);
        // The exporters are shared static instances. CloseFile runs before the export result is
        // asserted, so a failed export still leaves the workbook closed for the next test.
        bool ok = repExcel.RepToExcel(report, new COptionExcel { StratId = stratId, AllEntrants = allEntrants }, null);
        Assert.True(repExcel.CloseFile());
        Assert.True(ok);
        return File.ReadAllLines(path);
    }

    static CReport Read(string name)
    {
        return ReportViewTests.Read(name);
    }

    [Fact]
    public void P1SWritesHeaderAndQualifyingRows()
    {
        // The sample report has three entrants (NEntrants=3). By default only two rows are
        // written, so the row-count and border macros both receive 2.
        string[] lines = Export(CRepExcel.P1S, Read("Pair1S.xrp"));
        Assert.Contains("TnmName=第12回 秋季ペア選手権", lines);
        Assert.Contains("SponserRepresentative=田中 花子", lines);
        Assert.Contains("DirectorDalviriaNumber=00011111", lines);
        Assert.Contains("Rating=Regional", lines);
        Assert.Contains("NEntrants=3", lines);
        Assert.Contains("OverallAveragePoint=50", lines);
        Assert.Contains("NCompetitors1=3", lines);
        Assert.Contains("ResultTable[1,1]=1", lines);
        Assert.Contains("ResultTable[1,7]=62.5", lines);
        Assert.Contains("ResultTable[1,8]=62.50", lines);
        Assert.Contains("ResultTable[1,12]=1.50", lines);
        Assert.Contains("ResultTable[2,4]=伊藤 三郎(失格)", lines);
        Assert.DoesNotContain(lines, l => l.StartsWith("ResultTable[3,"));
        Assert.Contains("Run ThisWorkbook.SetNRowsOfResultTable(2, 1)", lines);
        Assert.Contains("Run ThisWorkbook.SetResultTableStyle(ResultTableStyleMatchPoint)", lines);
        Assert.Contains("Run ThisWorkbook.SetResultTableBorder(2, xlContinuous, xlThin)", lines);
    }

    [Fact]
    public void P1SWithFixedSidesRanksEachSideInItsColumn()
    {
        CReport report = Read("Pair1S.xrp");
        // Fixing the table sides makes the exporter place the NS entrant's rank in column 10 and
        // the EW entrant's rank in column 11.
        report.RepSessionList[0].RepScoringFieldList[0].TableSideFixed = true;
        report.RepEntrantList[0].RepEntSessionList[0].TableSide = EnTableSide.NS;
        report.RepEntrantList[1].RepEntSessionList[0].TableSide = EnTableSide.EW;
        string[] lines = Export(CRepExcel.P1S, report);
        Assert.Contains("ResultTable[1,10]=1", lines);
        Assert.Contains("ResultTable[2,11]=2", lines);
    }

    [Fact]
    public void AllEntrantsGivesEveryEntrantARow()
    {
        // With AllEntrants the third entrant gets row 3 and the row count becomes 3. Its rank
        // column does not read 3.
        string[] lines = Export(CRepExcel.P1S, Read("Pair1S.xrp"), allEntrants: true);
        Assert.Contains("ResultTable[3,2]=渡辺 四郎", lines);
        Assert.DoesNotContain("ResultTable[3,1]=3", lines);
        Assert.Contains("Run ThisWorkbook.SetNRowsOfResultTable(3, 1)", lines);
    }

    [Fact]
    public void P2SForOneStratWritesOnlyThatStrat()
    {
        // StratId 2 limits the export to the second strat, which is shown as flight "B". Only one
        // row qualifies there.
        string[] lines = Export(CRepExcel.P2S, Read("Strat2S.xrp"), stratId: 2);
        Assert.Contains("FlightString=B", lines);
        Assert.Contains("ResultTable[1,2]=上田 三", lines);
        Assert.Contains("ResultTable[1,8]=B", lines);
        Assert.Contains("ResultTable[1,9]=1", lines);
        Assert.DoesNotContain(lines, l => l.StartsWith("ResultTable[2,"));
    }

    [Fact]
    public void P2SStratWritesEveryStrat()
    {
        // The stratified template writes a count per strat, suffixed A and B, rather than one
        // count for the whole field.
        string[] lines = Export(CRepExcel.P2SStrat, Read("Strat2S.xrp"));
        Assert.Contains("NCompetitorsA=3", lines);
        Assert.Contains("NCompetitorsB=2", lines);
        Assert.Contains("NCompetitors1A=3", lines);
        Assert.Contains("NCompetitors1B=2", lines);
        Assert.Contains("ResultTable[2,1]=2", lines);
        Assert.Contains("ResultTable[2,2]=1", lines);
        Assert.Contains("ResultTable[1,14]=1", lines);
    }

    [Fact]
    public void P4SWritesFourSessionRanks()
    {
        CReport report = Read("Strat2S.xrp");
        // Turning stratification off and adding a third session makes P4S the first template
        // offered. The session-3 rank then lands in NCompetitors3 and column 11.
        report.Stratified = false;
        report.RepSessionList.Add(new CRepSession { SessionId = 3 });
        CRepEntSession s = new CRepEntSession { SessionId = 3 };
        s.SessionRankList.Add(new CRank { Index = 1, Rank = 2, NCompetitors = 5, QualifyingMasterPoint = true });
        report.RepEntrantList[0].RepEntSessionList.Add(s);
        Assert.Same(CRepExcel.P4S, CRepExcel.GetRepExcelCollection(report).Cast<CRepExcel>().First());
        string[] lines = Export(CRepExcel.P4S, report, stratId: 1);
        Assert.Contains("NCompetitors3=5", lines);
        Assert.Contains("ResultTable[1,11]=2", lines);
    }

    [Fact]
    public void PVpWritesWvpAndEveryEntrant()
    {
        CReport report = Read("Pair1S.xrp");
        report.ScoringType = CScoringType.Houston;
        // Wvp is kept in hundredths, so 1234 is written as 12.34.
        report.RepEntrantList[2].Wvp = 1234;
        string[] lines = Export(CRepExcel.PVp, report);
        Assert.Contains("ResultTable[3,9]=12.34", lines);
        Assert.Contains("Run ThisWorkbook.SetResultTableStyle()", lines);
    }

    [Fact]
    public void TeamTemplatesWriteMembersTwoARow()
    {
        CReport report = Read("Team.xrp");
        // Team members take two to a row, so the table grows to four rows. A "-" fills column 1 on
        // a row that continues a team.
        string[] tvp = Export(CRepExcel.TVp, report);
        Assert.Contains("ResultTable[2,4]=近藤 四", tvp);
        Assert.Contains("ResultTable[1,7]=85.50", tvp);
        Assert.Contains("ResultTable[1,9]=15.20", tvp);
        Assert.Contains("ResultTable[3,1]=-", tvp);
        Assert.Contains("ResultTable[4,2]=鈴木 七", tvp);
        Assert.Contains("VpScaleMaxVp=20", tvp);
        Assert.Contains("Run ThisWorkbook.SetResultTableBorder(4, xlContinuous, xlThin)", tvp);

        // The same report is reused with a new scoring type; each Export works on its own fresh
        // copy of the template.
        report.ScoringType = CScoringType.ImpTeam;
        string[] t2s = Export(CRepExcel.T2S, report);
        Assert.Contains("ResultTable[1,1]=1", t2s);
        Assert.Contains("Run ThisWorkbook.SetResultTableStyle()", t2s);
    }

    [Fact]
    public void UnstyledScoringTypeFailsTheExport()
    {
        CReport report = Read("Pair1S.xrp");
        // NImp has no result-table style, so RepToExcel returns false. CloseFile is still called
        // to free the shared P1S exporter.
        report.ScoringType = CScoringType.NImp;
        Open(CRepExcel.P1S);
        Assert.False(CRepExcel.P1S.RepToExcel(report, new COptionExcel(), null));
        CRepExcel.P1S.CloseFile();
    }

    [Fact]
    public void TemplatesOfferedFollowTheReport()
    {
        CReport report = Read("Pair1S.xrp");
        Assert.Equal(new[] { CRepExcel.P1S }, CRepExcel.GetRepExcelCollection(report).Cast<CRepExcel>());
        report.Rating = CRating.WeeklyC5;
        report.RepSessionList.Add(new CRepSession { SessionId = 2 });
        Assert.Empty(CRepExcel.GetRepExcelCollection(report));
        report.Stratified = true;
        Assert.Equal(new[] { CRepExcel.P2SStrat }, CRepExcel.GetRepExcelCollection(report).Cast<CRepExcel>());
        report.Rating = CRating.Regional;
        Assert.Equal(new[] { CRepExcel.P2S, CRepExcel.P2SStrat }, CRepExcel.GetRepExcelCollection(report).Cast<CRepExcel>());
        report.ScoringType = CScoringType.MpVp;
        Assert.Same(CRepExcel.PVp, CRepExcel.GetRepExcelCollection(report).Cast<CRepExcel>().First());

        CReport team = Read("Team.xrp");
        Assert.Same(CRepExcel.TVp, CRepExcel.GetRepExcelCollection(team).Cast<CRepExcel>().First());
        team.ScoringType = CScoringType.TotalPointTeam;
        Assert.Same(CRepExcel.T2S, CRepExcel.GetRepExcelCollection(team).Cast<CRepExcel>().First());
        team.ScoringType = CScoringType.Bam;
        Assert.Empty(CRepExcel.GetRepExcelCollection(team));
    }

    [Fact]
    public void PrintFlagFollowsQualifyingRanksOfTheStrat()
    {
        CReport report = Read("Strat2S.xrp");
        // SetPrintFlag writes a bool into each entrant's Tag. The default marks the first two
        // entrants, StratId 2 marks only the second, and the team template marks all three.
        CRepExcel.P2S.SetPrintFlag(report, new COptionExcel());
        Assert.Equal(new[] { true, true, false }, report.RepEntrantList.Select(e => e.Tag));
        CRepExcel.P2S.SetPrintFlag(report, new COptionExcel { StratId = 2 });
        Assert.Equal(new[] { false, true, false }, report.RepEntrantList.Select(e => e.Tag));
        CRepExcel.TVp.SetPrintFlag(report, new COptionExcel { StratId = 2 });
        Assert.Equal(new[] { true, true, true }, report.RepEntrantList.Select(e => e.Tag));
        // Adding one member to the first entrant brings the result table to four rows.
        report.RepEntrantList[0].RepMemberList.Add(new CRepMember());
        Assert.Equal(4, CRepExcel.CaluculateNRowsOfResultTable(report));
    }

    [Fact]
    public void PointsAndFlightsAsText()
    {
        // Points are stored in hundredths: 6250 becomes 62.5 as Mp, is rounded to 63 as Imp, and
        // is 62.5 percent of 5000.
        Assert.Equal("62.5", Dalviria.Altalio.Common.CAltalioCmn.PointToString(6250, CPointUnit.Mp));
        Assert.Equal("63", Dalviria.Altalio.Common.CAltalioCmn.PointToString(6250, CPointUnit.Imp));
        Assert.Equal(62.5, Dalviria.Altalio.Common.CAltalioCmn.MatchPointToPercentage(6250, 5000));
        // Flight 0 has no letter, while 3 gives "C".
        Assert.Equal("", Dalviria.Altalio.Common.CAltalioCmn.FlightIdToString(0));
        Assert.Equal("C", Dalviria.Altalio.Common.CAltalioCmn.FlightIdToString(3));
    }

    [Fact]
    public void AWorkbookThatFailsToOpenLeavesTheExporterFree()
    {
        // Opening a file that does not exist returns false, and the same exporter can still open a
        // real copy afterwards.
        Assert.False(CRepExcel.P1S.OpenFile(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())));
        Open(CRepExcel.P1S);
        Assert.True(CRepExcel.P1S.CloseFile());
    }
}
