/*
 * Tests installing member data from an encrypted CSV. Helpers DES-encrypt a CSV text, which
 * consists of a date line, a field-name header and member rows. CFrmMbInst reads it back and
 * writes encrypted XML, and the tests decrypt that XML to check its contents. Other tests check
 * the errors for bad field names, a row of the wrong width and a mismatched text encoding.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Dalviria.Altalio.MbTool;
using Xunit;

public class MbInstTests
{
    /// <summary>
    /// The same eight ASCII bytes serve as both key and IV, and the code under test must use the
    /// same pair.
    /// </summary>
    static readonly byte[] Key = Encoding.ASCII.GetBytes("20040618");

    static string WriteDes(string text, Encoding encoding)
    {
        string path = Path.GetTempFileName();
        DESCryptoServiceProvider des = new DESCryptoServiceProvider { Key = Key, IV = Key };
        // Disposing the CryptoStream before the file flushes the final padded block; the nested
        // usings keep that order.
        using (FileStream fs = new FileStream(path, FileMode.Create))
        using (CryptoStream cs = new CryptoStream(fs, des.CreateEncryptor(), CryptoStreamMode.Write))
        {
            byte[] bytes = encoding.GetBytes(text);
            cs.Write(bytes, 0, bytes.Length);
        }
        return path;
    }

    static string ReadDes(string path, Encoding encoding)
    {
        DESCryptoServiceProvider des = new DESCryptoServiceProvider { Key = Key, IV = Key };
        using (FileStream fs = new FileStream(path, FileMode.Open))
        using (CryptoStream cs = new CryptoStream(fs, des.CreateDecryptor(), CryptoStreamMode.Read))
        using (StreamReader r = new StreamReader(cs, encoding))
            return r.ReadToEnd();
    }

    static bool Read(string csv, out string[] tags, out List<string[]> lines, out string message, out DateTime date)
    {
        // Encrypts the CSV as UTF-8 and reads it back with the same encoding.
        return CFrmMbInst.ReadCsvDesFile(WriteDes(csv, Encoding.UTF8), Encoding.UTF8, out date, out tags, out lines, out message);
    }

    [Fact]
    public void InstallTurnsDesCsvIntoDesXmlWithFullWidthKana()
    {
        // The quoted value holds a comma, and the second row leaves mp empty.
        string csv = "2026/12/01\r\nid,name,kana,mp\r\n\"00012345\",\"山田, 太郎\",ﾔﾏﾀﾞ ﾀﾛｳ,120\r\n00023456,佐藤 花子,ｻﾄｳ ﾊﾅｺ,\r\n";
        Assert.True(Read(csv, out string[] tags, out List<string[]> lines, out string message, out DateTime date), message);
        string dst = Path.GetTempFileName();
        Assert.True(CFrmMbInst.WriteXmlDesFile(dst, Encoding.Unicode, date, tags, lines, out message), message);

        string xml = ReadDes(dst, Encoding.Unicode);
        Assert.Contains("<MemberData date=\"2026/12/01\">", xml);
        Assert.Contains("<id>00012345</id>", xml);
        // The quote marks that the CSV split keeps no longer appear in the XML value.
        Assert.Contains("<name>山田, 太郎</name>", xml);
        Assert.Contains("<kana>ヤマダ タロウ</kana>", xml);
        Assert.Contains("<kana>サトウ ハナコ</kana>", xml);
        // An empty value is written only in the first member.
        Assert.DoesNotContain("<mp />", xml);
    }

    [Fact]
    public void UnknownAndRepeatedFieldNamesAreReadErrors()
    {
        // An unknown field name is quoted in the message, while a repeated name gives a fixed
        // message.
        Assert.False(Read("2026/12/01\nid,nickname\n1,a\n", out _, out _, out string message, out _));
        Assert.Contains("\"nickname\"", message);
        Assert.False(Read("2026/12/01\nid,name,id\n1,a,1\n", out _, out _, out message, out _));
        Assert.Equal("Duplicate Field Identifier", message);
    }

    [Fact]
    public void RowWithOtherColumnCountNamesItsLine()
    {
        Assert.True(Read("2026/12/01\nid,name\n1,a\n2,b,extra\n", out string[] tags, out List<string[]> lines, out string message, out DateTime date));
        Assert.False(CFrmMbInst.WriteXmlDesFile(Path.GetTempFileName(), Encoding.Unicode, date, tags, lines, out message));
        Assert.Equal("Error in Line 4.", message);
    }

    [Fact]
    public void Utf16SourceReadsOnlyWithItsEncoding()
    {
        string path = WriteDes("2026/12/01\nid,kana\n1,ｶﾞ\n", Encoding.Unicode);
        Assert.True(CFrmMbInst.ReadCsvDesFile(path, Encoding.Unicode, out _, out _, out List<string[]> lines, out string message), message);
        Assert.Equal("ガ", lines[0][1]);
        // The file holds UTF-16 text, so decoding it as UTF-8 must make the read fail.
        Assert.False(CFrmMbInst.ReadCsvDesFile(path, Encoding.UTF8, out _, out _, out _, out _));
    }
}
