/*
 * Tests the shared library. They cover the hall list XML round trip and its lookups, CSV
 * splitting, half-width to full-width kana conversion, member field names, and the selection and
 * clamping rules of the custom controls.
 */
using System.Collections;
using System.IO;
using System.Text;
using System.Xml;
using Dalviria.Altalio;
using Xunit;
using Cmn = Dalviria.Altalio.Common.CAltalioCmn;

// Windows Forms under Mono and the programs' static settings want one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class LibraryTests
{
    [Fact]
    public void HallListRoundTripAndLookups()
    {
        string path = Path.GetTempFileName();
        // A hall with an empty name must round-trip as an empty name.
        CHallList halls = new CHallList { new CHall(1, "東京"), new CHall(2, "") };
        XmlTextWriter w = new XmlTextWriter(path, Encoding.UTF8);
        halls.WriteFile(w);
        w.Close();

        CHallList read = new CHallList();
        XmlTextReader r = new XmlTextReader(path);
        r.MoveToContent();
        read.ReadFile(r);
        r.Close();
        Assert.Equal(2, read.Count);
        Assert.Equal("東京", read.GetName(1));
        Assert.Equal("", read.GetHall(2).Name);
        Assert.Equal(1, read.GetId("東京"));
        // A name not in the list gives id 0, and an unknown id gives a null hall.
        Assert.Equal(0, read.GetId("大阪"));
        Assert.Null(read.GetHall(3));
    }

    [Fact]
    public void CsvSplitsOutsideQuotesOnlyAndKeepsQuotes()
    {
        // Only commas outside quotes split, and the quote marks stay in the field. A trailing
        // comma yields a final empty field, while empty input yields no fields.
        Assert.Equal(new[] { "\"a,b\"", "c", "" }, Cmn.ParseCsv("\"a,b\",c,"));
        Assert.Empty(Cmn.ParseCsv(""));
    }

    [Fact]
    public void HalfWidthKanaBecomesFullWidthWithMarks()
    {
        // A kana followed by a voicing mark merges into one full-width character. The space, the
        // Latin letter and the full-width digit pass through unchanged.
        Assert.Equal("ガパ アB１", Cmn.HankakuKanaToZenkaku("ｶﾞﾊﾟ ｱB１"));
    }

    [Fact]
    public void MemberFieldsAreTheEnumNames()
    {
        CMemberFieldCollection fields = new CMemberFieldCollection();
        Assert.Equal("id", fields.Item(0).Name);
        Assert.Equal("sp11", fields.Item(fields.Count - 1).Name);
    }

    [Fact]
    public void NumericTextBoxClampsToItsBounds()
    {
        KtNumericTextBox box = new KtNumericTextBox { Minimum = 2, Maximum = 3 };
        // Before any text is entered, IntValue reports the Minimum.
        Assert.Equal(2, box.IntValue);
        // "26" exceeds Maximum 3, so Verify fails, the value clamps to 3 and the text is
        // rewritten. Non-numeric text falls back to the Minimum.
        box.Text = "26";
        Assert.False(box.Verify());
        Assert.Equal(3, box.IntValue);
        Assert.Equal("3", box.Text);
        box.Text = "x";
        Assert.Equal(2, box.IntValue);
    }

    [Fact]
    public void ReplaceItemsKeepsASelectionThatSurvives()
    {
        KtDropDownListBox ddl = new KtDropDownListBox();
        object a = "a", b = "b", c = "c";
        ddl.ReplaceItems(new ArrayList { a, b });
        ddl.SelectedItem = b;
        // ReplaceItems returns true only when the current selection is no longer in the new list;
        // in that case the selection is cleared. An empty list disables the box.
        Assert.False(ddl.ReplaceItems(new ArrayList { b, c }));
        Assert.Same(b, ddl.SelectedItem);
        Assert.True(ddl.ReplaceItems(new ArrayList { a, c }));
        Assert.Null(ddl.SelectedItem);
        Assert.False(ddl.IsSelected);
        ddl.ReplaceItems(new ArrayList());
        Assert.False(ddl.Enabled);
    }

    [Fact]
    public void LinkCheckBoxSelectsTheLinkObjectWhileItIsListed()
    {
        KtDdlChk ddlChk = new KtDdlChk();
        ddlChk.LinkObject = CTimeOfDay.Afternoon;
        ddlChk.ReplaceItems(CTimeOfDay.GetCollection(1));
        // Checking the link box selects the link object, since it is among the listed items.
        // Clearing the link object disables the box and unchecks it.
        ddlChk.Checked = true;
        Assert.Same(CTimeOfDay.Afternoon, ddlChk.SelectedItem);
        ddlChk.LinkObject = null;
        Assert.False(ddlChk.ChkLnk.Enabled);
        Assert.False(ddlChk.Checked);
    }
}
