/*
 * Writes a two-hall list to a temporary XML file, prints the file, then reads it into a new list.
 * It shows the contents and the name and id lookups, including a lookup for an id the list lacks.
 */
using System;
using System.IO;
using System.Xml;
using Dalviria.Altalio;

// Example for library 003: a CHallList with two halls written to an XML file, read back and looked up.
class Program
{
    static void Main()
    {
        // A fixed file name in the temp folder, so every run overwrites the previous output.
        string path = Path.Combine(Path.GetTempPath(), "HallList.xml");
        CHallList halls = new CHallList();
        halls.Add(new CHall(1, "東京会場"));
        halls.Add(new CHall(2, "Osaka Hall"));
        // UTF-8 lets the Japanese hall name survive the round trip.
        XmlTextWriter w = new XmlTextWriter(path, System.Text.Encoding.UTF8);
        w.Formatting = Formatting.Indented;
        halls.WriteFile(w);
        w.Close();
        Console.WriteLine("Written: " + path);
        Console.WriteLine(File.ReadAllText(path));

        CHallList read = new CHallList();
        XmlTextReader r = new XmlTextReader(path);
        // Moves the reader onto the root element before ReadFile consumes it.
        r.MoveToContent();
        read.ReadFile(r);
        r.Close();
        Console.WriteLine("Read " + read.Count + " halls");
        foreach (CHall h in read) Console.WriteLine("  id " + h.Id + ": " + h.Name);
        Console.WriteLine("GetName(2) = " + read.GetName(2));
        Console.WriteLine("GetId(\"東京会場\") = " + read.GetId("東京会場"));
        // The quotes make the result visible even when the lookup for the absent id 9 yields an
        // empty string.
        Console.WriteLine("GetName(9) = \"" + read.GetName(9) + "\"");
    }
}
