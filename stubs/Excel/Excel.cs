// Stands in for Excel (Microsoft.Office.Interop.Excel), which cannot run on these machines. Only the members that
// ReportView's exporters call are here. A workbook is a plain text file, a line each:
//   Name=value            a range the workbook defines by that name (value empty in a template)
//   Name[row,column]=value a value set on a cell of that named range
//   Run Macro(arg, ...)    a macro that was run, with its arguments
// Lines starting with '#' are comments. Workbook.Save writes everything back into the same file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlLineStyle { xlContinuous = 1 }

    public enum XlBorderWeight { xlThin = 2 }

    public class Application
    {
        internal Workbook ActiveWorkbook;

        public Application()
        {
            Workbooks = new Workbooks(this);
        }

        public bool Visible { get; set; }

        public Workbooks Workbooks { get; private set; }

        /// <summary>Keeps the macro name and its arguments (Missing.Value ones left out) in the active workbook.</summary>
        public object Run(object Macro, params object[] Args)
        {
            List<string> args = new List<string>();
            foreach (object arg in Args)
            {
                if (arg != Missing.Value) args.Add(Workbook.Format(arg));
            }
            ActiveWorkbook.Runs.Add(Macro + "(" + string.Join(", ", args.ToArray()) + ")");
            return null;
        }

        public void Quit()
        {
        }
    }

    public class Workbooks
    {
        private readonly Application m_application;

        internal Workbooks(Application application)
        {
            m_application = application;
        }

        /// <summary>Reads the workbook file; the other arguments are Excel's options and are not used.</summary>
        public Workbook Open(string Filename, params object[] Options)
        {
            Workbook workbook = new Workbook(m_application, Filename);
            m_application.ActiveWorkbook = workbook;
            return workbook;
        }
    }

    public class Workbook
    {
        private readonly string m_fileName;
        private readonly List<string> m_comments = new List<string>();
        internal readonly List<string> Names = new List<string>();
        internal readonly Dictionary<string, string> Values = new Dictionary<string, string>();
        internal readonly List<string> Runs = new List<string>();

        internal Workbook(Application application, string fileName)
        {
            m_fileName = fileName;
            Sheets = new Sheets(new Worksheet(application, this));
            foreach (string line in File.ReadAllLines(fileName, Encoding.UTF8))
            {
                if (line.StartsWith("#")) { m_comments.Add(line); continue; }
                if (line.StartsWith("Run ")) { Runs.Add(line.Substring(4)); continue; }
                int eq = line.IndexOf('=');
                if (eq < 0) continue;
                string key = line.Substring(0, eq);
                if (key.IndexOf('[') < 0) Names.Add(key);
                Values[key] = line.Substring(eq + 1).Replace("\\n", "\n");
            }
        }

        public Sheets Sheets { get; private set; }

        /// <summary>Writes the names, the cells and the macro calls back into the workbook file.</summary>
        public void Save()
        {
            List<string> lines = new List<string>(m_comments);
            foreach (string name in Names) lines.Add(name + "=" + Escape(Values[name]));
            foreach (KeyValuePair<string, string> cell in Values)
            {
                if (cell.Key.IndexOf('[') >= 0) lines.Add(cell.Key + "=" + Escape(cell.Value));
            }
            foreach (string run in Runs) lines.Add("Run " + run);
            File.WriteAllLines(m_fileName, lines.ToArray(), Encoding.UTF8);
        }

        internal static string Format(object value)
        {
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        private static string Escape(string value)
        {
            return value.Replace("\r\n", "\n").Replace("\n", "\\n");
        }
    }

    public class Sheets
    {
        private readonly Worksheet m_worksheet;

        internal Sheets(Worksheet worksheet)
        {
            m_worksheet = worksheet;
        }

        /// <summary>The workbook has one sheet, number 1, which every index gives.</summary>
        public object this[object Index]
        {
            get { return m_worksheet; }
        }
    }

    public class Worksheet
    {
        private readonly Workbook m_workbook;

        internal Worksheet(Application application, Workbook workbook)
        {
            Application = application;
            m_workbook = workbook;
        }

        public Application Application { get; private set; }

        /// <summary>The range the workbook defines by that name; a name it does not define throws.</summary>
        public Range get_Range(object Cell1, object Cell2)
        {
            string name = Workbook.Format(Cell1);
            if (!m_workbook.Names.Contains(name)) throw new ArgumentException("The workbook defines no range named " + name + ".");
            return new Range(m_workbook, name);
        }
    }

    public class Range
    {
        private readonly Workbook m_workbook;
        private readonly string m_key;

        internal Range(Workbook workbook, string key)
        {
            m_workbook = workbook;
            m_key = key;
        }

        public object Value2
        {
            set { m_workbook.Values[m_key] = Workbook.Format(value); }
        }

        /// <summary>The cells of this range; Cells[row, column] is one cell, counted from 1.</summary>
        public Range Cells
        {
            get { return this; }
        }

        public object this[object RowIndex, object ColumnIndex]
        {
            get { return new Range(m_workbook, m_key + "[" + RowIndex + "," + ColumnIndex + "]"); }
        }
    }
}
