/*
 * Opens one window showing the library's custom controls with sample contents. These are a
 * drop-down list, a drop-down and a numeric up-down that each carry a link check box, and a
 * numeric text box with a label giving its range. Each control is configured and positioned in
 * turn, then all are added to the form at once before the message loop starts.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Dalviria.Altalio;

// Example for library 004: one form holding each control, filled with a few items.
class Program
{
    /// <summary>
    /// Windows Forms needs the main thread to be a single-threaded apartment.
    /// </summary>
    [STAThread]
    static void Main()
    {
        Form form = new Form();
        form.Text = "Controls example";
        form.ClientSize = new Size(360, 200);

        KtDropDownListBox ddl = new KtDropDownListBox();
        ddl.Location = new Point(12, 12);
        ddl.ReplaceItems(new ArrayList(new string[] { "Pair", "Team", "Individual" }));
        ddl.SelectedIndex = 0;

        KtDdlChk ddlChk = new KtDdlChk();
        ddlChk.Location = new Point(12, 48);
        // The link object is taken from the same collection that fills the list, so it is one of
        // the listed items.
        Items times = new Items("Morning", "Afternoon", "Evening");
        ddlChk.LinkObject = times[1];   // the check box links to "Afternoon"
        ddlChk.ReplaceItems(times);
        ddlChk.SelectedItem = times[0];

        KtNudChk nudChk = new KtNudChk();
        nudChk.Location = new Point(12, 88);
        nudChk.Minimum = 0;
        nudChk.Maximum = 32;
        // 16 lies inside the Minimum 0 to Maximum 32 range set just above.
        nudChk.LinkValue = 16;          // the check box links to 16

        KtNumericTextBox numeric = new KtNumericTextBox();
        numeric.Location = new Point(12, 128);
        numeric.Minimum = 0;
        numeric.Maximum = 26;
        // 3 is within the 0 to 26 range that the label beside the box shows.
        numeric.IntValue = 3;

        Label label = new Label();
        label.Location = new Point(130, 131);
        label.AutoSize = true;
        label.Text = "0 to 26";

        form.Controls.AddRange(new Control[] { ddl, ddlChk, nudChk, numeric, label });
        Application.Run(form);
    }

    /// <summary>
    /// Minimal CollectionBase that the constructor fills with the given strings; it is passed
    /// straight to ReplaceItems. An index outside the list throws from the inner List.
    /// </summary>
    class Items : CollectionBase
    {
        public Items(params string[] items) { foreach (string s in items) List.Add(s); }
        public object this[int i] { get { return List[i]; } }
    }
}
