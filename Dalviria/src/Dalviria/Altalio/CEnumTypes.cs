/*
 * Defines the fixed choice lists the program offers for user class, point unit, tournament type,
 * rating, series, movement, scoring method, VP scale, time of day, stage, fund and entry mode,
 * each as a CEnumItem subclass bound to its enum. Each class with a private constructor builds its
 * instances as static readonly fields, and every such constructor adds the new instance to the
 * class's static Collection, so that collection holds them in declaration order and those fields
 * are the only instances. Because of that, the code compares items with == by reference, as in
 * SessionPointUnit == CPointUnit.Vp. The GetCollection methods narrow a list from an earlier
 * choice: the tournament type limits movements, type and movement limit scoring methods, the
 * scoring method limits VP scales, and the session count limits time of day.
 */
using System;
using System.Drawing;

namespace Dalviria.Altalio
{
    /// <summary>利用者の種別です。</summary>
    public class CUserClass : CEnumItem<EnUserClass>
    {
        /// <summary>
        /// Collection must stay the first static field here and in every class below: static
        /// initializers run in textual order and each constructor adds itself to Collection, so
        /// declaring it after the instances would leave it null during their construction and make
        /// the type initializer throw.
        /// </summary>
        public static readonly CEnumItemCollection<EnUserClass, CUserClass> Collection = new CEnumItemCollection<EnUserClass, CUserClass>();
        public static readonly CUserClass DalviriaMember = new CUserClass(EnUserClass.DalviriaMember, "会員");
        public static readonly CUserClass BridgeClub = new CUserClass(EnUserClass.BridgeClub, "ブリッジクラブ");
        public static readonly CUserClass BridgeCenter = new CUserClass(EnUserClass.BridgeCenter, "ブリッジセンター");
        public static readonly CUserClass Dalviria = new CUserClass(EnUserClass.Dalviria, "連盟");
        public static readonly CUserClass Developer = new CUserClass(EnUserClass.Developer, "開発者");

        /// <summary>
        /// The constructor is private, so these five are the only CUserClass objects and a lookup
        /// with Collection.Item(id) returns the same reference a field holds; CUserInfo starts with
        /// DalviriaMember.
        /// </summary>
        private CUserClass(EnUserClass id, string text) : base(id, text) { Collection.Add(this); }
    }

    /// <summary>メンバー情報を構成するフィールドです。Name は EnMemberField の名前そのものです。</summary>
    public class CMemberField : CEnumItem<EnMemberField>
    {
        /// <summary>
        /// Unlike the other classes, this constructor is public and registers nothing: Text is the
        /// enum name, so Name and Text are equal.
        /// </summary>
        public CMemberField(EnMemberField id) : base(id, id.ToString()) { }
    }

    /// <summary>EnMemberField の全フィールドを宣言順に持つコレクションです。</summary>
    public class CMemberFieldCollection : CEnumItemCollection<EnMemberField, CMemberField>
    {
        public CMemberFieldCollection()
        {
            // Enum.GetValues returns the members sorted by numeric value. Each new collection
            // makes fresh CMemberField objects, so items from two collections are never == to each
            // other; compare them by Id.
            foreach (EnMemberField field in Enum.GetValues(typeof(EnMemberField)))
            {
                Add(new CMemberField(field));
            }
        }
    }

    /// <summary>得点単位です。Decimals は表示する小数点以下の桁数です。</summary>
    public class CPointUnit : CEnumItem<EnPointUnit>
    {
        /// <summary>
        /// Filled in the order of the fields below, which is the order a list built from this
        /// collection shows.
        /// </summary>
        public static readonly CEnumItemCollection<EnPointUnit, CPointUnit> Collection = new CEnumItemCollection<EnPointUnit, CPointUnit>();
        public static readonly CPointUnit Mp = new CPointUnit(EnPointUnit.Mp, "MP", 1);
        public static readonly CPointUnit MpPercent = new CPointUnit(EnPointUnit.MpPercent, "MP%", 2);
        public static readonly CPointUnit Imp = new CPointUnit(EnPointUnit.Imp, "IMP", 0);
        /// <summary>
        /// FractionalImp shows the same "IMP" text as Imp and differs only by Decimals (2 against
        /// 0), so the two are told apart by Id or by reference, not by Text.
        /// </summary>
        public static readonly CPointUnit FractionalImp = new CPointUnit(EnPointUnit.FractionalImp, "IMP", 2);
        public static readonly CPointUnit TotalPoint = new CPointUnit(EnPointUnit.TotalPoint, "Total Point", 0);
        public static readonly CPointUnit Vp = new CPointUnit(EnPointUnit.Vp, "VP", 2);

        /// <summary>
        /// Digits after the decimal point when CAltalioCmn.PointToString formats a point stored as
        /// hundredths: with Imp, 12345 gives "123", with MpPercent or Vp it gives "123.45".
        /// </summary>
        public readonly int Decimals;

        private CPointUnit(EnPointUnit id, string text, int decimals) : base(id, text) { Decimals = decimals; Collection.Add(this); }
    }

    /// <summary>大会の種別です。</summary>
    public class CTnmType : CEnumItem<EnTnmType>
    {
        public static readonly CEnumItemCollection<EnTnmType, CTnmType> Collection = new CEnumItemCollection<EnTnmType, CTnmType>();
        public static readonly CTnmType None = new CTnmType(EnTnmType.None, "なし");
        public static readonly CTnmType Individual = new CTnmType(EnTnmType.Individual, "個人戦");
        public static readonly CTnmType Pair = new CTnmType(EnTnmType.Pair, "ペア戦");
        public static readonly CTnmType Team = new CTnmType(EnTnmType.Team, "チーム戦");
        public static readonly CTnmType SrrAndPair = new CTnmType(EnTnmType.SrrAndPair, "SRR＋ペア戦");
        public static readonly CTnmType TeamSeries = new CTnmType(EnTnmType.TeamSeries, "チームシリーズ戦");
        public static readonly CTnmType GrandNationalTeam = new CTnmType(EnTnmType.GrandNationalTeam, "グランドナショナルチーム戦");
        public static readonly CTnmType Couple = new CTnmType(EnTnmType.Couple, "カップル戦");

        private CTnmType(EnTnmType id, string text) : base(id, text) { Collection.Add(this); }

        /// <summary>チームで競う種別か。</summary>
        public bool IsTeam
        {
            // Only these three types count as team types; SrrAndPair, Couple, Individual, Pair and
            // None do not. CScoringType.GetCollection uses this to choose between team and pair
            // scoring methods.
            get { return Id == EnTnmType.Team || Id == EnTnmType.TeamSeries || Id == EnTnmType.GrandNationalTeam; }
        }
    }

    /// <summary>大会のレーティングです。Color は一覧やリストでの色、Bitmap はその色のアイコンです。</summary>
    public class CRating : CEnumItem<EnRating>
    {
        /// <summary>
        /// Each rating carries a fill colour; several ratings share one, e.g. all Weekly ratings
        /// are LightGray.
        /// </summary>
        public static readonly CEnumItemCollection<EnRating, CRating> Collection = new CEnumItemCollection<EnRating, CRating>();
        public static readonly CRating None = new CRating(EnRating.None, "なし", Color.White);
        public static readonly CRating WeeklyC1 = new CRating(EnRating.WeeklyC1, "Weekly C1", Color.LightGray);
        public static readonly CRating WeeklyC2 = new CRating(EnRating.WeeklyC2, "Weekly C2", Color.LightGray);
        public static readonly CRating WeeklyC3 = new CRating(EnRating.WeeklyC3, "Weekly C3", Color.LightGray);
        public static readonly CRating WeeklyC4 = new CRating(EnRating.WeeklyC4, "Weekly C4", Color.LightGray);
        public static readonly CRating WeeklyC5 = new CRating(EnRating.WeeklyC5, "Weekly C5", Color.LightGray);
        public static readonly CRating CcgC2 = new CRating(EnRating.CcgC2, "CCG C2", Color.LightBlue);
        public static readonly CRating CcgC3 = new CRating(EnRating.CcgC3, "CCG C3", Color.LightBlue);
        public static readonly CRating CcgC4 = new CRating(EnRating.CcgC4, "CCG C4", Color.LightBlue);
        public static readonly CRating CcgC5 = new CRating(EnRating.CcgC5, "CCG C5", Color.LightBlue);
        public static readonly CRating Local = new CRating(EnRating.Local, "Local", Color.LightGreen);
        public static readonly CRating Sectional = new CRating(EnRating.Sectional, "Sectional", Color.Khaki);
        public static readonly CRating Regional = new CRating(EnRating.Regional, "Regional", Color.Orange);
        public static readonly CRating National = new CRating(EnRating.National, "National", Color.Pink);
        public static readonly CRating International = new CRating(EnRating.International, "International", Color.Violet);
        public static readonly CRating Racehorse = new CRating(EnRating.Racehorse, "Racehorse", Color.Gold);
        public static readonly CRating GrandMaster = new CRating(EnRating.GrandMaster, "Grand Master", Color.Goldenrod);
        public static readonly CRating SpecialClass = new CRating(EnRating.SpecialClass, "Special Class", Color.Tomato);

        /// <summary>
        /// Set once in the constructor and used by Bitmap below.
        /// </summary>
        public readonly Color Color;

        private CRating(EnRating id, string text, Color color) : base(id, text) { Color = color; Collection.Add(this); }

        /// <summary>16x16 のレーティング色のアイコンです。</summary>
        public Bitmap Bitmap
        {
            get
            {
                // Every read of this property creates a new 16x16 bitmap filled with Color, and
                // the caller owns it and has to dispose it; the Graphics is disposed by the using
                // block before the bitmap is returned.
                Bitmap bitmap = new Bitmap(16, 16);
                using (Graphics g = Graphics.FromImage(bitmap)) { g.Clear(Color); }
                return bitmap;
            }
        }

        /// <summary>レーティングは EnRating の値の大小で比べます。</summary>
        public static bool operator <=(CRating a, CRating b) { return a.Id <= b.Id; }
        /// <summary>
        /// Both operators compare the underlying values of the EnRating Ids, so the order follows
        /// the enum's numbers, not the order of the fields above. A null operand throws, since a.Id
        /// is read directly; == is not overloaded and stays a reference comparison.
        /// </summary>
        public static bool operator >=(CRating a, CRating b) { return a.Id >= b.Id; }
    }

    /// <summary>大会のシリーズです。</summary>
    public class CSeries : CEnumItem<EnSeries>
    {
        public static readonly CEnumItemCollection<EnSeries, CSeries> Collection = new CEnumItemCollection<EnSeries, CSeries>();
        public static readonly CSeries None = new CSeries(EnSeries.None, "なし");
        public static readonly CSeries ThreeStar = new CSeries(EnSeries.ThreeStar, "スリースター");
        public static readonly CSeries Apbf = new CSeries(EnSeries.Apbf, "APBF");

        /// <summary>
        /// Registers each series in Collection in declaration order: None, ThreeStar, Apbf.
        /// </summary>
        private CSeries(EnSeries id, string text) : base(id, text) { Collection.Add(this); }

        /// <summary>大会種別に選べるシリーズ。どの種別にも全シリーズを返します。</summary>
        public static CEnumItemCollection<EnSeries, CSeries> GetCollection(CTnmType tnmType)
        {
            // Returns the shared static collection itself, not a copy, so adding to or removing
            // from the result changes it for every caller; tnmType is not read.
            return Collection;
        }
    }

    /// <summary>ムーブメントの種別です。</summary>
    public class CMovementType : CEnumItem<EnMovementType>
    {
        public static readonly CEnumItemCollection<EnMovementType, CMovementType> Collection = new CEnumItemCollection<EnMovementType, CMovementType>();
        public static readonly CMovementType MasterSheet = new CMovementType(EnMovementType.MasterSheet, "マスターシート");
        public static readonly CMovementType Swiss = new CMovementType(EnMovementType.Swiss, "スイス");

        private CMovementType(EnMovementType id, string text) : base(id, text) { Collection.Add(this); }

        /// <summary>大会種別に選べるムーブメント。個人戦はマスターシートだけです。</summary>
        public static CEnumItemCollection<EnMovementType, CMovementType> GetCollection(CTnmType tnmType)
        {
            // FindAll builds a new collection. For Individual only MasterSheet passes; for any
            // other type, and for a null tnmType, both MasterSheet and Swiss pass, in that order.
            return Collection.FindAll(m => m == MasterSheet || tnmType != CTnmType.Individual);
        }
    }

    /// <summary>得点方法です。SessionPointUnit はセッション得点の単位、IsTeam はチーム戦の得点方法か。</summary>
    public class CScoringType : CEnumItem<EnScoringType>
    {
        public static readonly CEnumItemCollection<EnScoringType, CScoringType> Collection = new CEnumItemCollection<EnScoringType, CScoringType>();
        public static readonly CScoringType MatchPoint = new CScoringType(EnScoringType.MatchPoint, "マッチポイント", CPointUnit.Mp, false);
        public static readonly CScoringType Imp = new CScoringType(EnScoringType.Imp, "IMP", CPointUnit.Imp, false);
        public static readonly CScoringType NImp = new CScoringType(EnScoringType.NImp, "nIMP", CPointUnit.FractionalImp, false);
        public static readonly CScoringType TotalPoint = new CScoringType(EnScoringType.TotalPoint, "トータルポイント", CPointUnit.TotalPoint, false);
        public static readonly CScoringType NImpVp = new CScoringType(EnScoringType.NImpVp, "nIMP-VP", CPointUnit.Vp, false);
        public static readonly CScoringType Houston = new CScoringType(EnScoringType.Houston, "ヒューストン", CPointUnit.Vp, false);
        public static readonly CScoringType MpVp = new CScoringType(EnScoringType.MpVp, "MP-VP", CPointUnit.Vp, false);
        public static readonly CScoringType Bam = new CScoringType(EnScoringType.Bam, "BAM", CPointUnit.TotalPoint, true);
        public static readonly CScoringType BamPlusVp = new CScoringType(EnScoringType.BamPlusVp, "BAM+VP", CPointUnit.Vp, true);
        public static readonly CScoringType ImpVp = new CScoringType(EnScoringType.ImpVp, "IMP-VP", CPointUnit.Vp, false);
        public static readonly CScoringType Vp30 = new CScoringType(EnScoringType.Vp30, "VP30", CPointUnit.Vp, false);
        public static readonly CScoringType Agg1 = new CScoringType(EnScoringType.Agg1, "Aggregate", CPointUnit.TotalPoint, false);
        public static readonly CScoringType Vp = new CScoringType(EnScoringType.Vp, "VP", CPointUnit.Vp, false);
        public static readonly CScoringType VpScissors = new CScoringType(EnScoringType.VpScissors, "VP (Scissors)", CPointUnit.Vp, false);
        public static readonly CScoringType TotalPointTeam = new CScoringType(EnScoringType.TotalPointTeam, "トータルポイント (チーム)", CPointUnit.TotalPoint, true);
        public static readonly CScoringType ImpTeam = new CScoringType(EnScoringType.ImpTeam, "IMP (チーム)", CPointUnit.Imp, true);
        public static readonly CScoringType VpTeam = new CScoringType(EnScoringType.VpTeam, "VP (チーム)", CPointUnit.Vp, true);
        public static readonly CScoringType MatchPoint2S = new CScoringType(EnScoringType.MatchPoint2S, "マッチポイント (2S)", CPointUnit.Mp, true);
        public static readonly CScoringType Vp2S = new CScoringType(EnScoringType.Vp2S, "VP (2S)", CPointUnit.Vp, true);

        /// <summary>
        /// Holds one of the CPointUnit static instances, which GetCollection here and
        /// CVpScale.GetCollection compare by reference against CPointUnit.Vp.
        /// </summary>
        public readonly CPointUnit SessionPointUnit;
        /// <summary>
        /// Marks a team scoring method; it is matched against CTnmType.IsTeam, and the two are
        /// independent flags.
        /// </summary>
        public readonly bool IsTeam;

        private CScoringType(EnScoringType id, string text, CPointUnit unit, bool isTeam) : base(id, text)
        {
            SessionPointUnit = unit;
            IsTeam = isTeam;
            Collection.Add(this);
        }

        /// <summary>
        /// 大会種別とムーブメントに選べる得点方法。チーム戦にはチームの、ほかにはペアの得点方法を、
        /// スイスには VP 単位のものだけを返します。bAll が true なら全得点方法を返します。
        /// </summary>
        public static CEnumItemCollection<EnScoringType, CScoringType> GetCollection(CTnmType tnmType, CMovementType movementType, bool bAll)
        {
            // With bAll the shared static collection itself is returned, so callers must not
            // modify it.
            if (bAll) return Collection;
            // A null tournament type is treated as a pair type.
            bool bTeam = tnmType != null && tnmType.IsTeam;
            // A null movementType is not Swiss, so no VP filter applies. Example: Team with Swiss
            // keeps the team methods whose unit is Vp, which are BamPlusVp, VpTeam and Vp2S; Pair
            // with MasterSheet keeps all twelve non-team methods.
            return Collection.FindAll(s => s.IsTeam == bTeam && (movementType != CMovementType.Swiss || s.SessionPointUnit == CPointUnit.Vp));
        }
    }

    /// <summary>VP 計算の尺度です。各 VP 値は 100 倍の整数で持ちます。</summary>
    public class CVpScale : CEnumItem<EnVpScale>
    {
        public static readonly CEnumItemCollection<EnVpScale, CVpScale> Collection = new CEnumItemCollection<EnVpScale, CVpScale>();
        public static readonly CVpScale ImpVp20Wbfd = new CVpScale(EnVpScale.ImpVp20Wbfd, "IMP-VP 20 (WBF 離散)", 20);
        public static readonly CVpScale ImpVp30Wbfd = new CVpScale(EnVpScale.ImpVp30Wbfd, "IMP-VP 30 (WBF 離散)", 30);
        public static readonly CVpScale ImpVp20Wbfc = new CVpScale(EnVpScale.ImpVp20Wbfc, "IMP-VP 20 (WBF 連続)", 20);
        public static readonly CVpScale ImpVp10 = new CVpScale(EnVpScale.ImpVp10, "IMP-VP 10", 10);
        public static readonly CVpScale ImpVp10_2 = new CVpScale(EnVpScale.ImpVp10_2, "IMP-VP 10-2", 10);
        public static readonly CVpScale ImpVp20 = new CVpScale(EnVpScale.ImpVp20, "IMP-VP 20", 20);
        public static readonly CVpScale ImpVp25 = new CVpScale(EnVpScale.ImpVp25, "IMP-VP 25", 25);
        public static readonly CVpScale ImpVp25_4 = new CVpScale(EnVpScale.ImpVp25_4, "IMP-VP 25-4", 25);
        public static readonly CVpScale ImpVp30 = new CVpScale(EnVpScale.ImpVp30, "IMP-VP 30", 30);
        public static readonly CVpScale ImpVp60 = new CVpScale(EnVpScale.ImpVp60, "IMP-VP 60", 60);
        public static readonly CVpScale ImpVp80 = new CVpScale(EnVpScale.ImpVp80, "IMP-VP 80", 80);
        public static readonly CVpScale ImpVp100 = new CVpScale(EnVpScale.ImpVp100, "IMP-VP 100", 100);
        public static readonly CVpScale ImpVp120 = new CVpScale(EnVpScale.ImpVp120, "IMP-VP 120", 120);
        public static readonly CVpScale TpVp6 = new CVpScale(EnVpScale.TpVp6, "TP-VP 6", 6);
        public static readonly CVpScale MpVp20c = new CVpScale(EnVpScale.MpVp20c, "MP-VP 20 (連続)", 20);
        public static readonly CVpScale MpVp20 = new CVpScale(EnVpScale.MpVp20, "MP-VP 20", 20);
        public static readonly CVpScale MpVp25 = new CVpScale(EnVpScale.MpVp25, "MP-VP 25", 25);

        /// <summary>満点の VP (100 倍)。</summary>
        public readonly int MaxVp;
        /// <summary>勝者が得る VP の最大 (100 倍)。</summary>
        public readonly int MaxWvp;
        /// <summary>平均の VP (100 倍): 満点の半分。</summary>
        public readonly int AverageVp;

        private CVpScale(EnVpScale id, string text, int maxVp) : base(id, text)
        {
            // Values are kept as hundredths: a scale of 25 gives MaxVp and MaxWvp 2500 and
            // AverageVp 1250. maxVp * 100 is always even, so the halving never truncates.
            MaxVp = MaxWvp = maxVp * 100;
            AverageVp = MaxVp / 2;
            Collection.Add(this);
        }

        /// <summary>
        /// 得点方法に使える尺度。MP-VP には MpVp の、ヒューストンとトータルポイントの VP には TpVp の、
        /// ほかの VP には ImpVp の尺度を返し、VP でない得点方法には空のコレクションを返します。
        /// </summary>
        public static CEnumItemCollection<EnVpScale, CVpScale> GetCollection(CScoringType scoringType)
        {
            // A null or non-VP scoring method gets a new empty collection, not null, so callers
            // can enumerate or bind the result without a check.
            if (scoringType == null || scoringType.SessionPointUnit != CPointUnit.Vp) return new CEnumItemCollection<EnVpScale, CVpScale>();
            // Scoring methods are compared by reference: MpVp picks "MpVp", Houston picks "TpVp",
            // and every other VP-unit method, such as Vp30 or BamPlusVp, picks "ImpVp".
            string prefix = scoringType == CScoringType.MpVp ? "MpVp" : scoringType == CScoringType.Houston ? "TpVp" : "ImpVp";
            // The match uses the enum member name, not the display text: "MpVp" selects MpVp20c,
            // MpVp20 and MpVp25, "TpVp" selects only TpVp6, and "ImpVp" selects the thirteen ImpVp
            // scales. No prefix is the start of another, so the sets never overlap.
            return Collection.FindAll(v => v.Name.StartsWith(prefix));
        }
    }

    /// <summary>競技会の時間帯です。</summary>
    public class CTimeOfDay : CEnumItem<EnTimeOfDay>
    {
        public static readonly CEnumItemCollection<EnTimeOfDay, CTimeOfDay> Collection = new CEnumItemCollection<EnTimeOfDay, CTimeOfDay>();
        public static readonly CTimeOfDay None = new CTimeOfDay(EnTimeOfDay.None, "終日");
        public static readonly CTimeOfDay Morning = new CTimeOfDay(EnTimeOfDay.Morning, "午前");
        public static readonly CTimeOfDay Afternoon = new CTimeOfDay(EnTimeOfDay.Afternoon, "午後");
        public static readonly CTimeOfDay Evening = new CTimeOfDay(EnTimeOfDay.Evening, "夜");

        private CTimeOfDay(EnTimeOfDay id, string text) : base(id, text) { Collection.Add(this); }

        /// <summary>1 セッションの大会は午前・午後・夜のどれか、複数セッションの大会は終日です。</summary>
        public static CEnumItemCollection<EnTimeOfDay, CTimeOfDay> GetCollection(int nSessions)
        {
            // For nSessions 1, None is excluded and Morning, Afternoon and Evening remain; for any
            // other count, including 0 or a negative number, only None remains.
            return Collection.FindAll(t => (t == None) == (nSessions != 1));
        }
    }

    /// <summary>予選／決勝の区分です。</summary>
    public class CTnmStage : CEnumItem<EnTnmStage>
    {
        public static readonly CEnumItemCollection<EnTnmStage, CTnmStage> Collection = new CEnumItemCollection<EnTnmStage, CTnmStage>();
        public static readonly CTnmStage None = new CTnmStage(EnTnmStage.None, "なし");
        public static readonly CTnmStage Qualifying = new CTnmStage(EnTnmStage.Qualifying, "予選");
        public static readonly CTnmStage Final = new CTnmStage(EnTnmStage.Final, "決勝");

        private CTnmStage(EnTnmStage id, string text) : base(id, text) { Collection.Add(this); }
    }

    /// <summary>献金先ファンドです。</summary>
    public class CFund : CEnumItem<EnFund>
    {
        /// <summary>
        /// Typed as CFundCollection so GetCollection can return it under that type; it is still
        /// filled by the constructor below.
        /// </summary>
        public static readonly CFundCollection Collection = new CFundCollection();
        public static readonly CFund Charity = new CFund(EnFund.Charity, "チャリティ");
        public static readonly CFund Education = new CFund(EnFund.Education, "教育");
        public static readonly CFund Delegate = new CFund(EnFund.Delegate, "代表派遣");
        public static readonly CFund NecBf = new CFund(EnFund.NecBf, "NEC BF");
        public static readonly CFund Unspecified = new CFund(EnFund.Unspecified, "指定なし");

        private CFund(EnFund id, string text) : base(id, text) { Collection.Add(this); }

        /// <summary>
        /// レーティング、シリーズと基準日に選べるファンド。どの組み合わせにも全ファンドを返します。
        /// </summary>
        public static CFundCollection GetCollection(CRating rating, CSeries series, DateTime date)
        {
            // Returns the shared static collection itself for any rating, series and date; none of
            // the arguments is read.
            return Collection;
        }
    }

    /// <summary>
    /// Adds no members; it exists to give the fund collection its own type.
    /// </summary>
    public class CFundCollection : CEnumItemCollection<EnFund, CFund> { }

    /// <summary>エントリーモードです。</summary>
    public class CEntryMode : CEnumItem<EnEntryMode>
    {
        public static readonly CEnumItemCollection<EnEntryMode, CEntryMode> Collection = new CEnumItemCollection<EnEntryMode, CEntryMode>();
        public static readonly CEntryMode Normal = new CEntryMode(EnEntryMode.Normal, "通常");
        public static readonly CEntryMode DeclineFinal = new CEntryMode(EnEntryMode.DeclineFinal, "決勝辞退");
        public static readonly CEntryMode Disqualified = new CEntryMode(EnEntryMode.Disqualified, "失格");
        public static readonly CEntryMode Excluded = new CEntryMode(EnEntryMode.Excluded, "集計不参加");

        /// <summary>
        /// Registers each mode in Collection in declaration order, starting with Normal.
        /// </summary>
        private CEntryMode(EnEntryMode id, string text) : base(id, text) { Collection.Add(this); }
    }
}
