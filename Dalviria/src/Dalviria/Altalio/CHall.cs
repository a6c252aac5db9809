/*
 * Keeps a list of halls, each an integer id with a name, and stores them as XML. CHallList writes
 * a HallList element holding one Hall element per entry. When reading, it builds a new CHall for
 * each Hall child and lets that CHall parse itself. Each ReadFile expects the reader on its own
 * start element and leaves it just past the matching end element, so the calls must follow that
 * nesting.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Dalviria.Altalio
{
    public class CHall
    {
        public int Id;
        private string m_strName;

        public CHall()
        {
            // Clear gives a new hall id 0 and an empty name, never a null name.
            Clear();
        }
        public CHall(int iId, string strName)
        {
            Clear();
            Id = iId;
            Name = strName;
        }

        public void Clear()
        {
            Id = 0;
            Name = string.Empty;
        }

        public string Name { 
            get { return m_strName; }
            set { m_strName = value; }
        }
        public CHall Self { get { return this; } }

        public const string XmlName = "Hall";
        public void WriteFile(XmlTextWriter xtw)
        {
            xtw.WriteStartElement(XmlName);
            xtw.WriteAttributeString("id", Id.ToString());
            // An empty name is left out. ReadFile then keeps the empty name set by Clear, so it
            // comes back the same.
            if (Name != "") { xtw.WriteElementString("Name", Name); }
            xtw.WriteEndElement();
        }
        public void ReadFile(XmlTextReader xtr)
        {
            // Resetting first means a missing id or Name yields 0 and an empty string; a failed
            // TryParse also leaves Id at 0.
            Clear();
            string strA;
            strA = xtr.GetAttribute("id");
            if (strA != null) { Int32.TryParse(strA, out Id); }
            // A self-closing Hall has no children and no end element, so one Read moves past it.
            if (xtr.IsEmptyElement) { xtr.Read(); return; }
            xtr.Read();
            for (int i = 0; ; i++)
            {
                if (i > 10000) { throw new XmlException("Too many Loop in Line " + xtr.LineNumber.ToString()); }
                // Text placed directly inside Hall reaches the default case and throws.
                switch (xtr.MoveToContent())
                {
                    case XmlNodeType.Element:
                        if (xtr.Name == "Name")
                        {
                            // This call also moves past the closing Name tag, so the loop
                            // continues with no extra Read.
                            Name = xtr.ReadElementContentAsString();
                        }
                        else { xtr.Skip(); }
                        continue;
                    case XmlNodeType.EndElement:
                        if (xtr.Name != XmlName) { throw new XmlException("SyntaxError(12) in Line " + xtr.LineNumber.ToString()); }
                        xtr.Read(); return;
                    default: throw new XmlException("SyntaxError(13) in Line " + xtr.LineNumber.ToString());
                }
            }
        }


    }

    public class CHallList : List<CHall>
    {

        public CHallList()
        {


        }
        public CHall GetHall(int iId)
        {
            // When ids repeat, the first match is returned.
            foreach (CHall h in this) { if (iId == h.Id) { return h; } }
            return null;
        }
        public string GetName(int iId)
        {
            return (GetHall(iId) == null) ? string.Empty : GetHall(iId).Name;
        }
        public CHall GetHall(string strName)
        {
            foreach (CHall h in this) { if (strName == h.Name) { return h; } }
            return null;
        }
        public int GetId(string strName)
        {
            // An unknown name returns 0, the same value a hall with id 0 would give.
            return (GetHall(strName) == null) ? 0 : GetHall(strName).Id;
        }

        public const string XmlName = "HallList";
        public void WriteFile(XmlTextWriter xtw)
        {
            // An empty list writes no HallList element at all.
            if (Count > 0)
            {
                xtw.WriteStartElement(XmlName);
                foreach (CHall h in this) { h.WriteFile(xtw); }
                xtw.WriteEndElement();
            }
        }
        public void ReadFile(XmlTextReader xtr)
        {
            Clear();
            // Moves off the HallList start element onto its first child.
            xtr.Read();
            for (int i = 0; ; i++)
            {
                if (i > 10000) { throw new XmlException("Too many Loop in Line " + xtr.LineNumber.ToString()); }
                switch (xtr.MoveToContent())
                {
                    case XmlNodeType.Element:
                        if (xtr.Name == "Hall") { CHall h = new CHall(); h.ReadFile(xtr); Add(h); }
                        else { xtr.Skip(); }
                        continue;
                    case XmlNodeType.EndElement:
                        if (xtr.Name != CHallList.XmlName) { throw new XmlException("SyntaxError(12) in Line " + xtr.LineNumber.ToString()); }
                        xtr.Read(); return;
                    default: throw new XmlException("SyntaxError(13) in Line " + xtr.LineNumber.ToString());
                }
            }
        }


    }


}
