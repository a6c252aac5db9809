/*
 * Persists the report application's window and export settings to one XML file in the application
 * data folder and reads them back. WriteFile writes a ReportView root holding the main window
 * size, the Excel flag and the report-list window's settings, and each nested class writes its own
 * element. ReadFile checks the root name, then passes each known child element to the matching
 * nested class's ReadFile and skips any others. Each nested ReadFile starts on its own start
 * element and leaves the reader just past its end element, so the caller's loop can carry on, and
 * values missing from the file keep the constructor defaults.
 */
using System.Text;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using System.Drawing;

namespace Dalviria.Altalio.Report
{
  public class CAppData
  {
    public CView View;
    public CExcel Excel;

    /// <summary>
    /// Root element name; ReadFile rejects a file whose first element has any other name.
    /// </summary>
    private const string XmlName = "ReportView";
    private const string FileName = "ReportView.xml";

    public CAppData()
    {
      // Filling every section with defaults lets WriteFile run before any ReadFile, and a missing
      // or partial file still leaves usable values.
      Init();
    }


    public CFrmReportList FrmReportList;

     public class CView
    {
      public Size FormSize;
      public const string XmlName = "View";
      public CView ()
      {
        // Default size of 592 by 296, kept when the file has no FormSize element.
        FormSize = new Size(592, 296);
      }
      public void WriteFile(XmlTextWriter w)
      {
        w.WriteStartElement(XmlName);
        new CSizeData(FormSize).WriteFile(w, "FormSize");
        w.WriteEndElement();
      }
      public void ReadFile(XmlTextReader r)
      {
        // The caller must leave the reader on this section's start element; this Read steps onto
        // its first child.
        r.Read();
        for (int loop = 0; true; )
        {
          if (loop > 1000)
            throw new XmlException("Too many Loop in Line " + r.LineNumber.ToString(), null);
          switch (r.MoveToContent())
          {
            case XmlNodeType.Element:
              // Unknown child elements are skipped whole, so a file with extra elements still
              // loads.
              if (r.Name == "FormSize")
                FormSize = new CSizeData().ReadFile(r, "FormSize");
              else
                r.Skip();
              break;
            case XmlNodeType.EndElement:
              // Only the View end tag may close this section; Read then steps past it so the
              // caller resumes at the next sibling.
              if (r.Name != XmlName)
                throw new XmlException("SyntaxError(52) in Line " + r.LineNumber.ToString(), null);
              r.Read();
              return;
            // MoveToContent already passes over whitespace and comments, so what lands here is
            // text or another node type directly inside the section, which is rejected.
            default:
              throw new XmlException("SyntaxError(13) in Line " + r.LineNumber.ToString(), null);
          }
        }
      }
    }
    public class CExcel
    {
      public bool AllEntrants;
      public const string XmlName = "Excel";
      public CExcel()
      {
        AllEntrants = false;
      }
      public void WriteFile(XmlTextWriter w)
      {
        w.WriteStartElement(XmlName);
        // The flag is stored as "1" or "0"; ReadFile treats only "1" as true, so any other text
        // reads as false.
        w.WriteElementString("AllEntrants", AllEntrants ? "1" : "0");
        w.WriteEndElement();
      }
      public void ReadFile(XmlTextReader r)
      {
        r.Read();
        for (int loop = 0; true; )
        {
          if (loop > 1000)
            throw new XmlException("Too many Loop in Line " + r.LineNumber.ToString(), null);
          switch (r.MoveToContent())
          {
            case XmlNodeType.Element:
              {
                if (r.Name == "AllEntrants")
                  AllEntrants = r.ReadElementString() == "1";
                else
                  r.Skip();
                break;
              }
            case XmlNodeType.EndElement:
              if (r.Name != XmlName)
                throw new XmlException("SyntaxError(52) in Line " + r.LineNumber.ToString(), null);
              r.Read();
              return;
            default:
              throw new XmlException("SyntaxError(13) in Line " + r.LineNumber.ToString(), null);
          }
        }
      }
    }

        /// <summary>
        /// Replaces all three sections with fresh defaults, dropping any values already loaded.
        /// </summary>
        public void Init ()
        {
            this.View = new CView();
            this.Excel = new CExcel();
            this.FrmReportList = new CAppData.CFrmReportList();
        }

    public void WriteFile()
    {
              
      // Creates or overwrites the file and writes it with Encoding.Default.
      XmlTextWriter w = new XmlTextWriter(Path.Combine (CFrmReport.ApplicationDataFolder, FileName), Encoding.Default);  
      w.Formatting = Formatting.Indented;  
      w.WriteStartDocument();  
      w.WriteStartElement(XmlName);  
      // Sections are written in this order, but ReadFile matches them by element name, so their
      // order in the file does not matter.
      View.WriteFile(w);
      Excel.WriteFile(w);
      FrmReportList.WriteFile (w);
      w.WriteEndElement();  
      w.WriteEndDocument();  
      w.Close();


    }


    public void ReadFile()
    {
      string path = Path.Combine (CFrmReport.ApplicationDataFolder, FileName);
      // A missing file is not an error; the defaults set by the constructor stay in place.
      if ( !File.Exists(path))
      {
        return;
      }
      StreamReader sr = new StreamReader (path);
      XmlTextReader r = new XmlTextReader (path);
      // Both readers are closed in finally, so a settings file that fails to read is not kept
      // open.
      try
      {
        // With DTD processing prohibited, a file containing a DOCTYPE makes the reader throw an
        // XmlException.
        r.DtdProcessing = DtdProcessing.Prohibit;
        // MoveToContent skips the XML declaration, so the first element must be the ReportView
        // root.
        if ( r.MoveToContent() != XmlNodeType.Element || r.Name != XmlName )
          throw new XmlException("SyntaxError(4) in Line "+r.LineNumber.ToString(), null);
        // Read steps from the root's start element onto its first child.
        if ( r.Read() )
        {
          bool done = false;
          for ( int loop=0; !done; )
          {
            if ( loop > 1000)
              throw new XmlException("Too many Loop in Line "+r.LineNumber.ToString(), null);
            switch ( r.MoveToContent() )
            {
              case XmlNodeType.Element:
                switch ( r.Name )
                {
                  case "View":
                    View.ReadFile(r);
                    break;
                  case "Excel":
                    Excel.ReadFile(r);
                    break;
                  case "FrmReportList":
                    FrmReportList.ReadFile(r);
                    break;
                  default:
                    r.Skip();
                    break;
                }
                break;
              // Unlike the nested readers, this one does not Read past the end tag, because the
              // root end tag is the last node in the file.
              case XmlNodeType.EndElement:
                if ( r.Name != XmlName )
                  throw new XmlException("SyntaxError(52) in Line "+r.LineNumber.ToString(), null);
                done = true;
              break;
              default:
                          throw new XmlException("SyntaxError(13) in Line " + r.LineNumber.ToString(), null);
            }
          }
        }
      }
      finally
      {
        r.Close();
        sr.Close();
      }
    }

    /// <summary>
    /// Settings for the report-list window: its own view state plus an optional report folder
    /// chosen by the user.
    /// </summary>
    public class CFrmReportList
    {
      public CView View;
      /// <summary>
      /// Written only when true, so when the element is absent the value stays at the false set by
      /// Clear.
      /// </summary>
      public bool RepFolderSpecified;
      public string UserSpecifiedRepFolder;

      /// <summary>
      /// Resets every field to its default; the constructor relies on this so that no field is
      /// null.
      /// </summary>
      public void Clear ()
      {
        this.View = new CView();
        this.RepFolderSpecified = false;
        this.UserSpecifiedRepFolder = string.Empty;
      }

      public const string XmlName = "FrmReportList";

      public CFrmReportList ()
      {
        Clear();
      }

      public void WriteFile(XmlTextWriter w)
      {
        w.WriteStartElement(XmlName);
        if (RepFolderSpecified)
        {
          w.WriteElementString("RepFolderSpecified", "1");
        }
        // The Length check needs a non-null folder, which Clear supplies as an empty string; an
        // empty folder is left out of the file.
        if (this.UserSpecifiedRepFolder.Length > 0)
        {
          w.WriteElementString("UserSpecifiedRepFolder", this.UserSpecifiedRepFolder);
        }
        // The view element comes after the folder elements, but ReadFile matches them by name.
        View.WriteFile(w);
        w.WriteEndElement();
      }
      public void ReadFile(XmlTextReader r)
      {
        r.Read();
        for (int loop = 0; true; )
        {
          if (loop > 1000)
            throw new XmlException("Too many Loop in Line " + r.LineNumber.ToString(), null);
          switch (r.MoveToContent())
          {
            case XmlNodeType.Element:
              switch (r.Name)
              {
                case "RepFolderSpecified":
                  // As in CExcel, only "1" counts as true.
                  RepFolderSpecified = r.ReadElementString() == "1";
                  break;
                case "UserSpecifiedRepFolder":
                  UserSpecifiedRepFolder = r.ReadElementString();
                  break;
                case "View":
                  View.ReadFile(r);
                  break;
                default:
                  r.Skip();
                  break;
              }
              break;
            case XmlNodeType.EndElement:
              if (r.Name != XmlName)
                throw new XmlException("SyntaxError(52) in Line " + r.LineNumber.ToString(), null);
              r.Read();
              return;
            default:
              throw new XmlException("SyntaxError(56) in Line " + r.LineNumber.ToString()
                , null);
          }
        }
      }

      /// <summary>
      /// This CView hides the outer CAppData.CView inside CFrmReportList, so the View field above
      /// holds this type, which stores a location as well as a size.
      /// </summary>
      public class CView
      {
        public Size FormSize;
        public Point FormLocation;
        public const string XmlName = "View";
        public CView()
        {
          // Defaults are 680 by 416 at point 0,0.
          FormSize = new Size(680, 416);
          FormLocation = new Point(0, 0);
        }
        public void WriteFile(XmlTextWriter w)
        {
          w.WriteStartElement(XmlName);
          new CSizeData(FormSize).WriteFile(w, "FormSize");
          // The location is stored as text from CDrawingPoint.ToString and read back with
          // CDrawingPoint.Parse, so the two must use the same format.
          w.WriteElementString("FormLocation", CDrawingPoint.ToString(FormLocation));
          w.WriteEndElement();
        }
        public void ReadFile(XmlTextReader r)
        {
          r.Read();
          for (int loop = 0; true; )
          {
            if (loop > 1000)
              throw new XmlException("Too many Loop in Line " + r.LineNumber.ToString(), null);
            switch (r.MoveToContent())
            {
              case XmlNodeType.Element:
                switch (r.Name)
                {
                  case "FormSize":
                    FormSize = new CSizeData().ReadFile(r, "FormSize");
                    break;
                  case "FormLocation":
                    // ReadElementString takes the text and moves past the FormLocation end tag
                    // before Parse runs.
                    FormLocation = CDrawingPoint.Parse(r.ReadElementString());
                    break;
                  default:
                    r.Skip();
                    break;
                }
                break;
              case XmlNodeType.EndElement:
                if (r.Name != XmlName)
                  throw new XmlException("SyntaxError(52) in Line " + r.LineNumber.ToString(), null);
                r.Read();
                return;
              default:
                throw new XmlException("SyntaxError(56) in Line " + r.LineNumber.ToString()
                  , null);
            }
          }
        }
      }
    }
  }
}
