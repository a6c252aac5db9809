/*
 * Holds shared helpers: the current user's class, the per-user and all-user data folders under
 * DALVIRIA\Altalio, an administrator check, and text conversions for dates, CSV lines, half-width
 * kana, flight letters and points stored as hundredths. All members are static and the only state
 * is the UserInfo instance. ReportFolder is the only property here that creates its folder; the
 * others just build paths.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Security.Principal;
using System.Text;

namespace Dalviria.Altalio.Common
{
    /// <summary>
    /// 利用者の情報です。
    /// </summary>
    public class CUserInfo
    {
        /// <summary>利用者の種別。登録情報が無いので一般の会員です。</summary>
        public CUserClass Class = CUserClass.DalviriaMember;
    }

    /// <summary>
    /// 両プログラムが使う共通の関数とフォルダです。
    /// </summary>
    public static class CAltalioCmn
    {
        private const string DateFormat = "yyyy/MM/dd";

        /// <summary>
        /// A single shared instance whose Class starts as CUserClass.DalviriaMember.
        /// </summary>
        public static readonly CUserInfo UserInfo = new CUserInfo();

        /// <summary>利用者ごとのデータフォルダ (…\DALVIRIA\Altalio)。</summary>
        public static string ApplicationDataFolder
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "DALVIRIA", "Altalio"); }
        }

        /// <summary>全利用者に共通のデータフォルダ (…\DALVIRIA\Altalio)。</summary>
        public static string CommonApplicationDataFolder
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "DALVIRIA", "Altalio"); }
        }

        /// <summary>メンバーファイルをインストールするフォルダ。</summary>
        public static string CommonApplicationDataFilesPath
        {
            get { return Path.Combine(CommonApplicationDataFolder, "Member"); }
        }

        /// <summary>競技会報告書 (.xrp) のホームフォルダ。無ければ作ります。</summary>
        public static string ReportFolder
        {
            get
            {
                string folder = Path.Combine(ApplicationDataFolder, "Report");
                // CreateDirectory does nothing when the folder exists and also creates any missing
                // parent folders, so every read of this property touches the disk.
                Directory.CreateDirectory(folder);
                return folder;
            }
        }

        /// <summary>共通プログラムファイルの …\DALVIRIA\Altalio フォルダ。</summary>
        public static string CommonProgramFilesDalviriaAltalio()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles), "DALVIRIA", "Altalio");
        }

        /// <summary>
        /// Windows の管理者として実行しているか。Windows 以外には管理者グループもファイルの ACL も無いので false です。
        /// </summary>
        public static bool IsAdministrator
        {
            get
            {
                // Returning early keeps the Windows identity calls from running on other
                // platforms.
                if (Environment.OSVersion.Platform != PlatformID.Win32NT) return false;
                return new WindowsPrincipal(WindowsIdentity.GetCurrent()).IsInRole(WindowsBuiltInRole.Administrator);
            }
        }

        /// <summary>"yyyy/MM/dd" などの日付を読みます (前後の空白と引用符は除きます)。</summary>
        public static DateTime ParseDate(string strDate)
        {
            // Surrounding spaces are removed before the quotes, so a quoted value with spaces
            // outside the quotes still parses; text that is not a date throws FormatException.
            return DateTime.Parse(strDate.Trim().Trim('"'), CultureInfo.InvariantCulture);
        }

        public static string DateTimeToShortDateString(DateTime date)
        {
            // In a format string "/" is the date separator, which the invariant culture writes as
            // "/".
            return date.ToString(DateFormat, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// CSV の 1 行を項目に分けます。引用符の中のカンマでは分けず、引用符は項目に残します。
        /// 空の行は項目なしです。
        /// </summary>
        public static string[] ParseCsv(string strLine)
        {
            List<string> fields = new List<string>();
            // An empty line gives no fields, but a single "," gives two empty ones. Example:
            // a,"b,c",d gives a, "b,c" with its quotes kept, and d. A null line throws.
            if (strLine.Length == 0) return fields.ToArray();
            StringBuilder field = new StringBuilder();
            bool bInQuote = false;
            foreach (char c in strLine)
            {
                if (c == ',' && !bInQuote)
                {
                    fields.Add(field.ToString());
                    field.Length = 0;
                    continue;
                }
                // Each quote flips the state, so a doubled quote inside a quoted field flips it
                // twice and leaves it unchanged.
                if (c == '"') bInQuote = !bInQuote;
                field.Append(c);
            }
            // The last field is added after the loop, so a trailing comma yields a trailing empty
            // field.
            fields.Add(field.ToString());
            return fields.ToArray();
        }

        /// <summary>半角カナを全角カナにします (濁点・半濁点は前の文字と合わせます)。ほかの文字はそのままです。</summary>
        public static string HankakuKanaToZenkaku(string str)
        {
            StringBuilder sb = new StringBuilder();
            int i = 0;
            while (i < str.Length)
            {
                // Collects a run of characters from U+FF61 to U+FF9F, the half-width katakana and
                // their marks, and normalizes only that run with NFKC, which turns it into
                // full-width kana and joins a following voiced or semi-voiced mark with its base.
                // Characters outside the run are copied unchanged, so full-width Latin letters,
                // which NFKC would fold to ASCII, are left alone.
                int j = i;
                while (j < str.Length && str[j] >= '\uFF61' && str[j] <= '\uFF9F') j++;
                if (j > i)
                {
                    sb.Append(str.Substring(i, j - i).Normalize(NormalizationForm.FormKC));
                    i = j;
                }
                else
                {
                    sb.Append(str[i++]);
                }
            }
            return sb.ToString();
        }

        /// <summary>フライト番号を文字にします: 1 は "A", 2 は "B"…。0 はフライト無しで "" です。</summary>
        public static string FlightIdToString(int flightId)
        {
            // 1 gives "A", 3 gives "C", 26 gives "Z"; zero or any negative number gives the empty
            // string.
            return flightId > 0 ? ((char)('A' + flightId - 1)).ToString() : "";
        }

        /// <summary>100 倍の整数で持つ得点を、その単位の桁数で表します。</summary>
        public static string PointToString(int point, CPointUnit pointUnit)
        {
            return PointToString(point, pointUnit.Decimals);
        }

        /// <summary>100 倍の整数で持つ得点を、小数点以下 decimals 桁で表します: 12345 と 2 は "123.45"。</summary>
        public static string PointToString(int point, int decimals)
        {
            // Dividing by 100m keeps the value decimal, so 12345 becomes exactly 123.45 before
            // formatting; with decimals 0 the result is "123".
            return (point / 100m).ToString("F" + decimals, CultureInfo.InvariantCulture);
        }

        /// <summary>マッチポイントを、平均点を 50% とした百分率にします。</summary>
        public static double MatchPointToPercentage(int point, int averagePoint)
        {
            // A point equal to the average gives 50 and twice the average gives 100. The
            // arithmetic is in double, so an averagePoint of 0 gives infinity or NaN instead of
            // throwing.
            return point * 50.0 / averagePoint;
        }
    }
}
