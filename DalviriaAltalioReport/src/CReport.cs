/*
 * Holds a competition report in memory and saves and loads it as an XML file. CReport writes a
 * flat list of child elements, then hands off to CPerson, CSponser, CRepSession and CRepEntrant,
 * which write nested elements and attributes through the shared helpers in CXml. Writing leaves
 * out empty, zero, false and null values. ReadFile first calls Clear, so any omitted value falls
 * back to Clear's default. Reading walks each element's children through CXml.ReadChildren with
 * one callback per child name, and enum-like items are stored by name and resolved back through
 * each type's Collection.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Xml;
using Cmn = Dalviria.Altalio.Common.CAltalioCmn;

namespace Dalviria.Altalio.Report
{
	/// <summary>
	/// 実行テンプレートを識別する列挙子です。
	/// </summary>
	public enum EnExcelTemplate
	{
		P1S, P2S, P4S, P2SStrat, PVp, T2S, TVp
	}

	/// <summary>
	/// 競技会報告書 (.xrp) です。ファイルは XML で、README にその形式があります。
	/// 値型のフィールドは Id (列挙子の名前) で書き、読むと同じ static インスタンスに戻ります。
	/// </summary>
	public class CReport
	{
		/// <summary>
		/// Name of the root element. ReadFile refuses a file whose first element has any other
		/// name.
		/// </summary>
		public const string XmlName = "Report";

		public string TnmName, TnmCode, ReportCode, Location, Message, AltalioVersion;
		public int Version;
		/// <summary>
		/// TnmType defaults to Pair in Clear, while RepTnmType defaults to null and is then left
		/// out of the file.
		/// </summary>
		public CTnmType TnmType, RepTnmType;
		public CRating Rating;
		public CMovementType MovementType;
		public CScoringType ScoringType;
		/// <summary>
		/// Null after Clear, like Fund. A null item writes no element, so reading leaves it null.
		/// </summary>
		public CVpScale VpScale;
		public CSeries Series;
		public CTimeOfDay TimeOfDay;
		public CTnmStage TnmStage;
		public CFund Fund;
		public int NBoardsPerMatch, NFlights, NYouthPlayers, NSeniorPlayers;
		/// <summary>大会全体が 1 つのフライトに限られるときのフライト番号。0 は限らない。</summary>
		public int CommonFlightId;
		/// <summary>
		/// Both dates are always written, unlike the other fields, and they default to today after
		/// Clear.
		/// </summary>
		public DateTime BeginDate, EndDate;
		public bool Stratified, EvenChance, EnableHandicap, AllowPartialSessionEntry;
		public CPerson Director;
		public CSponser Sponser;
		public CRepSessionList RepSessionList;
		public CRepEntrantList RepEntrantList;

		public CReport()
		{
			Clear();
		}

		/// <summary>
		/// Sets the defaults that ReadFile relies on for every element a file leaves out. The lists
		/// are replaced by new instances rather than emptied, so a list taken from this report
		/// earlier keeps its items.
		/// </summary>
		public void Clear()
		{
			TnmName = TnmCode = ReportCode = Location = Message = AltalioVersion = string.Empty;
			Version = NBoardsPerMatch = NFlights = NYouthPlayers = NSeniorPlayers = CommonFlightId = 0;
			TnmType = CTnmType.Pair;
			RepTnmType = null;
			Rating = CRating.None;
			MovementType = CMovementType.MasterSheet;
			ScoringType = CScoringType.MatchPoint;
			Series = CSeries.None;
			TimeOfDay = CTimeOfDay.None;
			TnmStage = CTnmStage.None;
			VpScale = null;
			Fund = null;
			BeginDate = EndDate = DateTime.Today;
			Stratified = EvenChance = EnableHandicap = AllowPartialSessionEntry = false;
			Director = null;
			Sponser = null;
			RepSessionList = new CRepSessionList();
			RepEntrantList = new CRepEntrantList();
		}

		public int NSessions
		{
			get { return RepSessionList.Count; }
		}

		/// <summary>番号 iSessionId のセッション。無ければ null。</summary>
		public CRepSession GetRepSession(int iSessionId)
		{
			// List.Find returns the first match, so with duplicate session ids the earlier session
			// in the list wins.
			return RepSessionList.Find(s => s.SessionId == iSessionId);
		}

		/// <summary>最後のセッション。セッションが無ければ null。</summary>
		public CRepSession FinalRepSession
		{
			// Last in list order, which after ReadFile is file order and not necessarily the
			// highest SessionId.
			get { return RepSessionList.Count > 0 ? RepSessionList[RepSessionList.Count - 1] : null; }
		}

		/// <summary>そのフライトのエントリー数。0 は全フライト。</summary>
		public int GetNEntrantsByFlightId(int iFlightId)
		{
			// Example: entrants in flights 1, 1 and 2 give 2 for flight 1 and 3 for flight 0.
			return RepEntrantList.FindAll(e => iFlightId == 0 || e.FlightId == iFlightId).Count;
		}

		/// <summary>そのフライトで競ったエントリー (集計不参加を除く) の数。0 は全フライト。</summary>
		public int GetNCompetitorsByFlightId(int iFlightId)
		{
			// Example: with flights 1, 1 and 2, where one flight-1 entrant is Excluded, flight 1
			// gives 1 here but 2 in GetNEntrantsByFlightId.
			return RepEntrantList.FindAll(e => (iFlightId == 0 || e.FlightId == iFlightId) && e.EntryMode != CEntryMode.Excluded).Count;
		}

		public void WriteFile(string strFileName)
		{
			// The writer creates or overwrites the file at once, so a failure later in this method
			// leaves a partly written file.
			XmlTextWriter w = new XmlTextWriter(strFileName, Encoding.UTF8);
			try
			{
				w.Formatting = Formatting.Indented;
				w.WriteStartDocument();
				w.WriteStartElement(XmlName);
				CXml.Write(w, "TnmName", TnmName);
				CXml.Write(w, "TnmCode", TnmCode);
				CXml.Write(w, "ReportCode", ReportCode);
				CXml.Write(w, "Location", Location);
				CXml.Write(w, "Message", Message);
				CXml.Write(w, "Version", Version);
				CXml.Write(w, "AltalioVersion", AltalioVersion);
				// Enum-like items are written by name through CXml.Write. Null ones, such as
				// RepTnmType, VpScale and Fund, produce no element.
				CXml.Write(w, "TnmType", TnmType);
				CXml.Write(w, "RepTnmType", RepTnmType);
				CXml.Write(w, "Rating", Rating);
				CXml.Write(w, "MovementType", MovementType);
				CXml.Write(w, "ScoringType", ScoringType);
				CXml.Write(w, "VpScale", VpScale);
				CXml.Write(w, "Series", Series);
				CXml.Write(w, "TimeOfDay", TimeOfDay);
				CXml.Write(w, "TnmStage", TnmStage);
				CXml.Write(w, "Fund", Fund);
				CXml.Write(w, "NBoardsPerMatch", NBoardsPerMatch);
				CXml.Write(w, "NFlights", NFlights);
				CXml.Write(w, "NYouthPlayers", NYouthPlayers);
				CXml.Write(w, "NSeniorPlayers", NSeniorPlayers);
				CXml.Write(w, "CommonFlightId", CommonFlightId);
				// Dates go out through Cmn.DateTimeToShortDateString and come back through
				// Cmn.ParseDate in ReadFile, so those two must agree on the text format.
				w.WriteElementString("BeginDate", Cmn.DateTimeToShortDateString(BeginDate));
				w.WriteElementString("EndDate", Cmn.DateTimeToShortDateString(EndDate));
				CXml.Write(w, "Stratified", Stratified);
				CXml.Write(w, "EvenChance", EvenChance);
				CXml.Write(w, "EnableHandicap", EnableHandicap);
				CXml.Write(w, "AllowPartialSessionEntry", AllowPartialSessionEntry);
				// The element name Director must match the case label in ReadFile. The sponsor
				// uses CSponser.XmlName on both sides.
				if (Director != null) Director.WriteFile(w, "Director");
				if (Sponser != null) Sponser.WriteFile(w);
				// Sessions come before entrants here, but ReadFile dispatches by element name, so
				// the order of children does not matter when reading.
				foreach (CRepSession s in RepSessionList) s.WriteFile(w);
				foreach (CRepEntrant e in RepEntrantList) e.WriteFile(w);
				w.WriteEndElement();
				w.WriteEndDocument();
			}
			finally
			{
				// Close runs even when a write throws, which releases the file handle.
				w.Close();
			}
		}

		/// <summary>
		/// ファイルを読みます。報告書でないファイル、知らない値は XmlException になります。
		/// </summary>
		public void ReadFile(string strFileName)
		{
			// Clearing first gives omitted elements their defaults and stops sessions and entrants
			// from being appended to those of an earlier load.
			Clear();
			XmlTextReader r = new XmlTextReader(strFileName);
			try
			{
				// A document that contains a DTD is rejected with an XmlException instead of being
				// processed.
				r.DtdProcessing = DtdProcessing.Prohibit;
				// MoveToContent skips the XML declaration, whitespace and comments, so this checks
				// the first real element.
				if (r.MoveToContent() != XmlNodeType.Element || r.Name != XmlName)
					throw new XmlException("SyntaxError(4) in Line " + r.LineNumber.ToString());
				// The callback runs with the reader on each child's start tag and must consume
				// that child. Each case does so through CXml.Text, a ReadFile or Skip.
				CXml.ReadChildren(r, XmlName, name =>
				{
					switch (name)
					{
						case "TnmName": TnmName = CXml.Text(r); break;
						case "TnmCode": TnmCode = CXml.Text(r); break;
						case "ReportCode": ReportCode = CXml.Text(r); break;
						case "Location": Location = CXml.Text(r); break;
						case "Message": Message = CXml.Text(r); break;
						case "Version": Version = CXml.Int(r); break;
						case "AltalioVersion": AltalioVersion = CXml.Text(r); break;
						case "TnmType": TnmType = CXml.Item(r, CTnmType.Collection); break;
						case "RepTnmType": RepTnmType = CXml.Item(r, CTnmType.Collection); break;
						case "Rating": Rating = CXml.Item(r, CRating.Collection); break;
						case "MovementType": MovementType = CXml.Item(r, CMovementType.Collection); break;
						case "ScoringType": ScoringType = CXml.Item(r, CScoringType.Collection); break;
						case "VpScale": VpScale = CXml.Item(r, CVpScale.Collection); break;
						case "Series": Series = CXml.Item(r, CSeries.Collection); break;
						case "TimeOfDay": TimeOfDay = CXml.Item(r, CTimeOfDay.Collection); break;
						case "TnmStage": TnmStage = CXml.Item(r, CTnmStage.Collection); break;
						case "Fund": Fund = CXml.Item(r, CFund.Collection); break;
						case "NBoardsPerMatch": NBoardsPerMatch = CXml.Int(r); break;
						case "NFlights": NFlights = CXml.Int(r); break;
						case "NYouthPlayers": NYouthPlayers = CXml.Int(r); break;
						case "NSeniorPlayers": NSeniorPlayers = CXml.Int(r); break;
						case "CommonFlightId": CommonFlightId = CXml.Int(r); break;
						case "BeginDate": BeginDate = Cmn.ParseDate(CXml.Text(r)); break;
						case "EndDate": EndDate = Cmn.ParseDate(CXml.Text(r)); break;
						case "Stratified": Stratified = CXml.Bool(r); break;
						case "EvenChance": EvenChance = CXml.Bool(r); break;
						case "EnableHandicap": EnableHandicap = CXml.Bool(r); break;
						case "AllowPartialSessionEntry": AllowPartialSessionEntry = CXml.Bool(r); break;
						// A second Director element replaces the first with a new CPerson.
						case "Director": Director = new CPerson(); Director.ReadFile(r, "Director"); break;
						case CSponser.XmlName: Sponser = new CSponser(); Sponser.ReadFile(r); break;
						// Each Session or Entrant element is appended, so the lists keep the order
						// of the file.
						case CRepSession.XmlName: CRepSession s = new CRepSession(); s.ReadFile(r); RepSessionList.Add(s); break;
						case CRepEntrant.XmlName: CRepEntrant e = new CRepEntrant(); e.ReadFile(r); RepEntrantList.Add(e); break;
						// Unknown elements are skipped whole, so files with extra elements still
						// load.
						default: r.Skip(); break;
					}
				});
			}
			finally
			{
				r.Close();
			}
		}
	}

	/// <summary>
	/// 報告書ファイルの読み書きの共通部分です。読み方は CHall.ReadFile と同じループです。
	/// </summary>
	internal static class CXml
	{
		/// <summary>
		/// 読み手が開始タグにある要素の子を順に onElement に渡します (onElement は子要素を読み終えます)。
		/// 終了タグも読み終えます。
		/// </summary>
		public static void ReadChildren(XmlTextReader r, string strXmlName, Action<string> onElement)
		{
			// An empty element such as <Session/> has no end tag, so one Read moves past it and
			// the callback is never called.
			if (r.IsEmptyElement) { r.Read(); return; }
			r.Read();
			for (int i = 0; ; i++)
			{
				// Guards against a callback that does not advance the reader, since continue would
				// otherwise meet the same element forever.
				if (i > 1000000) { throw new XmlException("Too many Loop in Line " + r.LineNumber.ToString()); }
				// MoveToContent skips whitespace and comments. Text directly inside the element
				// falls to the default case and throws.
				switch (r.MoveToContent())
				{
					case XmlNodeType.Element:
						onElement(r.Name);
						continue;
					case XmlNodeType.EndElement:
						// An end tag with another name means the nesting is broken.
						if (r.Name != strXmlName) { throw new XmlException("SyntaxError(12) in Line " + r.LineNumber.ToString()); }
						// Reading past the end tag leaves the caller positioned at the next
						// sibling.
						r.Read(); return;
					default: throw new XmlException("SyntaxError(13) in Line " + r.LineNumber.ToString());
				}
			}
		}

		public static string Text(XmlTextReader r)
		{
			// Reads the text and moves past the end tag. It throws XmlException if the element
			// holds child elements.
			return r.ReadElementContentAsString();
		}

		public static int Int(XmlTextReader r)
		{
			// Text that is not an invariant-culture integer throws FormatException rather than
			// XmlException.
			return int.Parse(Text(r), CultureInfo.InvariantCulture);
		}

		public static bool Bool(XmlTextReader r)
		{
			// Only the exact text 1 is true, so "true", "yes" or any other text reads as false.
			return Text(r) == "1";
		}

		/// <summary>要素の Id (列挙子の名前か数値) が指すインスタンス。知らない Id は XmlException です。</summary>
		public static T Item<TEnum, T>(XmlTextReader r, CEnumItemCollection<TEnum, T> collection) where TEnum : struct where T : CEnumItem<TEnum>
		{
			// The line is taken before Text moves past the element, so an error names the
			// element's own line.
			int iLine = r.LineNumber;
			return Item(Text(r), iLine, collection);
		}

		public static T Item<TEnum, T>(string strId, int iLine, CEnumItemCollection<TEnum, T> collection) where TEnum : struct where T : CEnumItem<TEnum>
		{
			TEnum id;
			// Enum.TryParse accepts member names and numeric text, matching case. A failed parse
			// and a null from the collection both lead to the exception below.
			T item = Enum.TryParse(strId, out id) ? collection.Item(id) : null;
			if (item == null) { throw new XmlException("Unknown value \"" + strId + "\" in Line " + iLine.ToString()); }
			return item;
		}

		/// <summary>属性の整数。無ければ 0。</summary>
		public static int Attr(XmlTextReader r, string strName)
		{
			string strA = r.GetAttribute(strName);
			// A missing attribute gives 0, which pairs with WriteAttr leaving zeros out.
			// Non-numeric text throws FormatException.
			return strA == null ? 0 : int.Parse(strA, CultureInfo.InvariantCulture);
		}

		// Empty strings, zeros, false and null are left out; reading then keeps the value Clear() set.
		public static void Write(XmlTextWriter w, string strName, string strValue)
		{
			if (strValue != "") w.WriteElementString(strName, strValue);
		}

		public static void Write(XmlTextWriter w, string strName, int iValue)
		{
			if (iValue != 0) w.WriteElementString(strName, iValue.ToString(CultureInfo.InvariantCulture));
		}

		public static void Write(XmlTextWriter w, string strName, bool bValue)
		{
			if (bValue) w.WriteElementString(strName, "1");
		}

		public static void Write<TEnum>(XmlTextWriter w, string strName, CEnumItem<TEnum> item) where TEnum : struct
		{
			// ReadFile turns this text back through Enum.TryParse, so a round trip needs Name to
			// parse as TEnum.
			if (item != null) w.WriteElementString(strName, item.Name);
		}

		public static void WriteAttr(XmlTextWriter w, string strName, int iValue)
		{
			// Zero is left out, and CXml.Attr gives 0 for a missing attribute, so zeros survive a
			// round trip.
			if (iValue != 0) w.WriteAttributeString(strName, iValue.ToString(CultureInfo.InvariantCulture));
		}
	}

	/// <summary>人 (ディレクタ、代表者) です。</summary>
	public class CPerson
	{
		public string Name = string.Empty;
		/// <summary>会員番号。</summary>
		public string DalviriaNumber = string.Empty;

		public override string ToString()
		{
			return Name;
		}

		public void WriteFile(XmlTextWriter w, string strXmlName)
		{
			// Produces an element named strXmlName with a number attribute and the name as its
			// text. Attributes go first because XmlTextWriter accepts them only before element
			// content.
			w.WriteStartElement(strXmlName);
			WriteAttributes(w);
			w.WriteString(Name);
			w.WriteEndElement();
		}

		/// <summary>
		/// Virtual so that CRepMember can add its dq attribute ahead of number.
		/// </summary>
		protected virtual void WriteAttributes(XmlTextWriter w)
		{
			if (DalviriaNumber != "") w.WriteAttributeString("number", DalviriaNumber);
		}

		public void ReadFile(XmlTextReader r, string strXmlName)
		{
			// The attribute is read while the reader is still on the start tag, and Text then
			// moves past the element. A missing number becomes an empty string.
			DalviriaNumber = r.GetAttribute("number") ?? string.Empty;
			Name = CXml.Text(r);
		}
	}

	/// <summary>主催者です。</summary>
	public class CSponser
	{
		public const string XmlName = "Sponser";

		public string OrganizationName = string.Empty;
		public string OrganizationCode = string.Empty;
		public CPerson Representative;
		public string MailAddress = string.Empty;
		public string PhoneNumber = string.Empty;

		public override string ToString()
		{
			return OrganizationName;
		}

		public void WriteFile(XmlTextWriter w)
		{
			w.WriteStartElement(XmlName);
			CXml.Write(w, "OrganizationName", OrganizationName);
			CXml.Write(w, "OrganizationCode", OrganizationCode);
			// A null Representative writes nothing, and ReadFile then leaves it null.
			if (Representative != null) Representative.WriteFile(w, "Representative");
			CXml.Write(w, "MailAddress", MailAddress);
			CXml.Write(w, "PhoneNumber", PhoneNumber);
			w.WriteEndElement();
		}

		public void ReadFile(XmlTextReader r)
		{
			CXml.ReadChildren(r, XmlName, name =>
			{
				switch (name)
				{
					case "OrganizationName": OrganizationName = CXml.Text(r); break;
					case "OrganizationCode": OrganizationCode = CXml.Text(r); break;
					case "Representative": Representative = new CPerson(); Representative.ReadFile(r, "Representative"); break;
					case "MailAddress": MailAddress = CXml.Text(r); break;
					case "PhoneNumber": PhoneNumber = CXml.Text(r); break;
					default: r.Skip(); break;
				}
			});
		}
	}

	/// <summary>セッションの得点フィールド。TableSideFixed は着席位置固定式か。</summary>
	public class CRepScoringField
	{
		public bool TableSideFixed;
	}

	/// <summary>セッションの総合順位フィールド。OverallAveragePoint は平均点 (100 倍)。</summary>
	public class CRepOverallRankingField
	{
		public int OverallAveragePoint;
	}

	/// <summary>セッションです。</summary>
	public class CRepSession
	{
		public const string XmlName = "Session";

		public int SessionId;
		public int NSections;
		public List<CRepScoringField> RepScoringFieldList = new List<CRepScoringField>();
		public List<CRepOverallRankingField> RepOverallRankingFieldList = new List<CRepOverallRankingField>();

		public void WriteFile(XmlTextWriter w)
		{
			w.WriteStartElement(XmlName);
			CXml.WriteAttr(w, "id", SessionId);
			CXml.WriteAttr(w, "nSections", NSections);
			foreach (CRepScoringField f in RepScoringFieldList)
			{
				w.WriteStartElement("ScoringField");
				if (f.TableSideFixed) w.WriteAttributeString("tableSideFixed", "1");
				w.WriteEndElement();
			}
			foreach (CRepOverallRankingField f in RepOverallRankingFieldList)
			{
				w.WriteStartElement("OverallRankingField");
				CXml.WriteAttr(w, "overallAveragePoint", f.OverallAveragePoint);
				w.WriteEndElement();
			}
			w.WriteEndElement();
		}

		public void ReadFile(XmlTextReader r)
		{
			// Attributes are read before ReadChildren steps inside the element.
			SessionId = CXml.Attr(r, "id");
			NSections = CXml.Attr(r, "nSections");
			CXml.ReadChildren(r, XmlName, name =>
			{
				switch (name)
				{
					case "ScoringField": RepScoringFieldList.Add(new CRepScoringField { TableSideFixed = r.GetAttribute("tableSideFixed") == "1" }); break;
					case "OverallRankingField": RepOverallRankingFieldList.Add(new CRepOverallRankingField { OverallAveragePoint = CXml.Attr(r, "overallAveragePoint") }); break;
				}
				// Every child, known or not, is skipped after its attributes are read, so any
				// content it holds is ignored.
				r.Skip();
			});
		}
	}

	public class CRepSessionList : List<CRepSession>
	{
		/// <summary>セッションのセクション数の最大。</summary>
		public int MaxNSections
		{
			get
			{
				int iMax = 0;
				// Example: sessions with 2, 4 and 3 sections give 4, and an empty list gives 0.
				foreach (CRepSession s in this) iMax = Math.Max(iMax, s.NSections);
				return iMax;
			}
		}
	}

	/// <summary>
	/// 順位です。Index はストラット (0 は全体、1 から フライト A, B…)、NCompetitors はその順位を競った数です。
	/// </summary>
	public class CRank
	{
		public const string XmlName = "Rank";

		public int Index;
		public int Rank;
		public int NCompetitors;
		/// <summary>マスターポイントの対象となる順位か。</summary>
		public bool QualifyingMasterPoint;

		/// <summary>順位だけ: "3"。</summary>
		public string ToString1()
		{
			return Rank.ToString();
		}

		/// <summary>順位と競った数: "3/24"。</summary>
		public override string ToString()
		{
			return Rank.ToString() + "/" + NCompetitors.ToString();
		}

		public void WriteFile(XmlTextWriter w)
		{
			w.WriteStartElement(XmlName);
			// Index 0 is the whole field. It, and any zero rank or count, is left out and read
			// back as 0.
			CXml.WriteAttr(w, "index", Index);
			CXml.WriteAttr(w, "rank", Rank);
			CXml.WriteAttr(w, "n", NCompetitors);
			if (QualifyingMasterPoint) w.WriteAttributeString("qmp", "1");
			w.WriteEndElement();
		}

		public void ReadFile(XmlTextReader r)
		{
			Index = CXml.Attr(r, "index");
			Rank = CXml.Attr(r, "rank");
			NCompetitors = CXml.Attr(r, "n");
			QualifyingMasterPoint = r.GetAttribute("qmp") == "1";
			r.Skip();
		}
	}

	public class CRankList : List<CRank>
	{
		/// <summary>ストラット index の順位。無ければ null。</summary>
		public CRank GetRank(int index)
		{
			return Find(rank => rank.Index == index);
		}

		public void WriteFile(XmlTextWriter w, string strXmlName)
		{
			w.WriteStartElement(strXmlName);
			foreach (CRank rank in this) rank.WriteFile(w);
			w.WriteEndElement();
		}

		public void ReadFile(XmlTextReader r, string strXmlName)
		{
			CXml.ReadChildren(r, strXmlName, name =>
			{
				// Only Rank children are kept, and anything else is skipped.
				if (name == CRank.XmlName) { CRank rank = new CRank(); rank.ReadFile(r); Add(rank); }
				else r.Skip();
			});
		}
	}

	/// <summary>エントリーのメンバーです。</summary>
	public class CRepMember : CPerson
	{
		public bool Disqualified;

		protected override void WriteAttributes(XmlTextWriter w)
		{
			// dq is written before number. CRepEntrant.ReadFile reads it, since CPerson.ReadFile
			// does not.
			if (Disqualified) w.WriteAttributeString("dq", "1");
			base.WriteAttributes(w);
		}

		/// <summary>失格なら "(失格)" を付けた氏名。</summary>
		public string NameWithDq()
		{
			return Disqualified ? Name + "(失格)" : Name;
		}
	}

	/// <summary>エントリーのセッションごとの成績です。</summary>
	public class CRepEntSession
	{
		public const string XmlName = "EntSession";

		public int SessionId;
		public EnTableSide TableSide = EnTableSide.None;
		public CRankList SessionRankList = new CRankList();

		public void WriteFile(XmlTextWriter w)
		{
			w.WriteStartElement(XmlName);
			CXml.WriteAttr(w, "id", SessionId);
			// Written by enum member name and read back with Enum.Parse, which throws
			// ArgumentException on an unknown name.
			if (TableSide != EnTableSide.None) w.WriteAttributeString("tableSide", TableSide.ToString());
			foreach (CRank rank in SessionRankList) rank.WriteFile(w);
			w.WriteEndElement();
		}

		public void ReadFile(XmlTextReader r)
		{
			SessionId = CXml.Attr(r, "id");
			string strA = r.GetAttribute("tableSide");
			if (strA != null) TableSide = (EnTableSide)Enum.Parse(typeof(EnTableSide), strA);
			// Rank elements sit directly in EntSession with no wrapper, so the rank list reads
			// this element's own children and end tag.
			SessionRankList.ReadFile(r, XmlName);
		}
	}

	/// <summary>マスターポイント (100 倍の整数)。</summary>
	public class CMasterPoint
	{
		public int BlackPoint;
		public int RedPoint;

		public string BlackPointString { get { return Cmn.PointToString(BlackPoint, 2); } }
		public string RedPointString { get { return Cmn.PointToString(RedPoint, 2); } }
	}

	/// <summary>
	/// エントリー (ペア、チーム) です。得点は 100 倍の整数です。Tag は Excel 出力で印刷するか。
	/// </summary>
	public class CRepEntrant
	{
		public const string XmlName = "Entrant";

		public int FlightId;
		public CEntryMode EntryMode = CEntryMode.Normal;
		public int OverallPoint;
		/// <summary>割増確定ポイント。</summary>
		public int Discount;
		public int Wvp;
		public CMasterPoint MasterPoint;
		public List<CRepMember> RepMemberList = new List<CRepMember>();
		public CRankList OverallRankList = new CRankList();
		public List<CRepEntSession> RepEntSessionList = new List<CRepEntSession>();
		public bool Tag;

		/// <summary>番号 iSessionId のセッションの成績。そのセッションに出ていなければ null。</summary>
		public CRepEntSession GetSession(int iSessionId)
		{
			return RepEntSessionList.Find(s => s.SessionId == iSessionId);
		}

		public void WriteFile(XmlTextWriter w)
		{
			w.WriteStartElement(XmlName);
			CXml.WriteAttr(w, "flight", FlightId);
			// Normal is the default and is left out. Other modes are written by Name and looked up
			// again with CXml.Item.
			if (EntryMode != CEntryMode.Normal) w.WriteAttributeString("entryMode", EntryMode.Name);
			CXml.WriteAttr(w, "overallPoint", OverallPoint);
			CXml.WriteAttr(w, "discount", Discount);
			CXml.WriteAttr(w, "wvp", Wvp);
			// Both points are written, zeros included, so a MasterPoint of 0 and 0 still comes
			// back non-null.
			if (MasterPoint != null)
			{
				w.WriteAttributeString("blackPoint", MasterPoint.BlackPoint.ToString(CultureInfo.InvariantCulture));
				w.WriteAttributeString("redPoint", MasterPoint.RedPoint.ToString(CultureInfo.InvariantCulture));
			}
			foreach (CRepMember m in RepMemberList) m.WriteFile(w, "Member");
			if (OverallRankList.Count > 0) OverallRankList.WriteFile(w, "OverallRank");
			foreach (CRepEntSession s in RepEntSessionList) s.WriteFile(w);
			w.WriteEndElement();
		}

		public void ReadFile(XmlTextReader r)
		{
			FlightId = CXml.Attr(r, "flight");
			string strA = r.GetAttribute("entryMode");
			if (strA != null) EntryMode = CXml.Item(strA, r.LineNumber, CEntryMode.Collection);
			OverallPoint = CXml.Attr(r, "overallPoint");
			Discount = CXml.Attr(r, "discount");
			Wvp = CXml.Attr(r, "wvp");
			// MasterPoint is created when either attribute is present, and a missing one reads as
			// 0.
			if (r.GetAttribute("blackPoint") != null || r.GetAttribute("redPoint") != null)
			{
				MasterPoint = new CMasterPoint { BlackPoint = CXml.Attr(r, "blackPoint"), RedPoint = CXml.Attr(r, "redPoint") };
			}
			CXml.ReadChildren(r, XmlName, name =>
			{
				switch (name)
				{
					case "Member":
						// dq must be read here, before m.ReadFile moves the reader off the start
						// tag.
						CRepMember m = new CRepMember { Disqualified = r.GetAttribute("dq") == "1" };
						m.ReadFile(r, "Member");
						RepMemberList.Add(m);
						break;
					// A second OverallRank element adds to the same list rather than replacing it.
					case "OverallRank": OverallRankList.ReadFile(r, "OverallRank"); break;
					case CRepEntSession.XmlName: CRepEntSession s = new CRepEntSession(); s.ReadFile(r); RepEntSessionList.Add(s); break;
					default: r.Skip(); break;
				}
			});
		}
	}

	public class CRepEntrantList : List<CRepEntrant>
	{
		/// <summary>割増確定ポイントの合計。</summary>
		public int DiscountSum
		{
			get
			{
				int iSum = 0;
				foreach (CRepEntrant e in this) iSum += e.Discount;
				return iSum;
			}
		}

		/// <summary>
		/// ストラット iStratId の総合順位を持つエントリーが皆同じ競った数を持つならその数、違うか 1 つも無ければ 0。
		/// </summary>
		public int GetCommonNCompetitorsOfOverallRank(int iStratId)
		{
			return CommonNCompetitors(e => e.OverallRankList.GetRank(iStratId));
		}

		/// <summary>セッション iSessionId の、ストラット iStratId の順位について同じく。</summary>
		public int GetCommonNCompetitorsOfSessionRank(int iSessionId, int iStratId)
		{
			return CommonNCompetitors(e =>
			{
				CRepEntSession s = e.GetSession(iSessionId);
				return s == null ? null : s.SessionRankList.GetRank(iStratId);
			});
		}

		/// <summary>
		/// Entrants without a matching rank are passed over. Example: counts 24, none, 24 give 24,
		/// while 24 then 20 returns 0 at once. A leading count of 0 does not break agreement, since
		/// iCommon is compared only once it is nonzero.
		/// </summary>
		private int CommonNCompetitors(Func<CRepEntrant, CRank> getRank)
		{
			int iCommon = 0;
			foreach (CRepEntrant e in this)
			{
				CRank rank = getRank(e);
				if (rank == null) continue;
				if (iCommon != 0 && rank.NCompetitors != iCommon) return 0;
				iCommon = rank.NCompetitors;
			}
			return iCommon;
		}
	}
}
