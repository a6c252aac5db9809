using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace Dalviria.Altalio
{
    /// <summary>
    /// カードの表示様式です。
    /// </summary>
    public enum CardStrType
    {
        /// <summary>10をTで表示します。</summary>
        ModeT,
        /// <summary>10を10で表示します。</summary>
        Mode10
    }

    /// <summary>
    /// 個人戦順位表作成時に考慮する対象者の種別です。
    /// </summary>
    public enum EnCompetitorFilter
    {
        /// <summary>
        /// 考慮しない。
        /// </summary>
        All,
        /// <summary>
        /// ﾏｽﾀｰﾎﾟｲﾝﾄ所有者のみ考慮する。
        /// </summary>
        QualifyingMasterPoint,
        /// <summary>
        /// Aｸﾗｽ対象者および平均取者以上を考慮する。
        /// </summary>
        AverageOrUp,
        /// <summary>
        /// Aｸﾗｽ対象者およびｾｯｼｮﾝ内上位実力別取者の指定％を考慮する。
        /// </summary>
        RankPercentage,
        /// <summary>
        /// Aｸﾗｽ対象者および上位実力別取者の指定数を考慮する。
        /// </summary>
        Rank
    }

    /// <summary>
    /// 競争者（チーム、ＫＯやスイスのエントリー番号に相当）の採番方法を指定します。
    /// </summary>
    public enum EnCompetitorIdAssignType
    {
        /// <summary>
        /// セクションごとに採番され、セクション・エントリー番号はエントリー期間中固定。
        /// </summary>
        InvariableEachSection,
        /// <summary>
        /// 現行の組み合わせに依存して採番され、セクション・エントリー番号は頻繁に変更される。
        /// </summary>
        VariableEachSection,
        /// <summary>
        /// 連番で採番される（０始まり）。
        /// </summary>
        InvariableConsecutive
    }
    
    /// <summary>
    /// エントリー表を並び替えるときのキーを表します。
    /// </summary>
    public enum EnCompetitorSortKey
    {
        CompetitorId,
        SessionRank,
        OverallRank,
        OverallTableSideRank,
        SwissRank,
    }

    /// <summary>
    /// コントラクト・レベルです。
    /// </summary>
    public enum EnContractLevel
    {
        /// <summary>
        /// Null takes 0, so One to Seven hold 1 to 7 and each equals the bid level; Passout,
        /// Exception and Cancel follow as 8, 9 and 10.
        /// </summary>
        Null = 0, One, Two, Three, Four, Five, Six, Seven, Passout, Exception, Cancel
    }

    /// <summary>
    /// デノミネーションの種別を表わします。
    /// </summary>
    public enum EnDenomination
    {
        /// <summary>
        /// Values rise in bidding rank, from Club as 0 to Notrump as 4, with None as 5 after them.
        /// </summary>
        Club = 0, Diamond, Heart, Spade, Notrump, None
    }

    /// <summary>
    /// プロパティ「失格またはＦ無し」の値を表します。
    /// </summary>
    public enum EnDisqualified
    {
        /// <summary>
        /// 失格ではない。
        /// </summary>
        None,
        /// <summary>
        /// 総合および決勝共に「失格」扱いとする。
        /// </summary>
        All,
        /// <summary>
        /// 総合のみ「失格」扱いとする。
        /// </summary>
        OnlyOverall,
        /// <summary>
        /// 決勝辞退者で総合入賞できなかった選手を「無し」とする。
        /// </summary>
        WithdrawFinal,
        /// <summary>
        /// 「リーグ戦及び総合結果」ではＦ無しレコードとはしないが、「決勝結果」でのエントリー番号決定のタイブレークに使用する。
        /// </summary>
        TieBreak,
        /// <summary>
        /// 決勝辞退者。
        /// </summary>
        Final,
    }

    /// <summary>
    /// ダブル概念を表します。
    /// </summary>
    public enum EnDoubleMode
    {
        /// <summary>
        /// Each value is a separate bit (1, 2, 4), so several modes can be OR-ed into one int mask
        /// even though the enum has no [Flags].
        /// </summary>
        NonDoubled = 1, Doubled = 2, Redoubled = 4
    }

    /// <summary>
    /// 競争者またはﾒﾝﾊﾞｰのプロパティを識別する列挙子です。
    /// </summary>
    public enum EnEntrantPropertyId
    {
        /// <summary>
        /// Values are implicit, so inserting a member shifts the number of every later one. None is
        /// 0 and is the default.
        /// </summary>
        None,
        Chked,
        EntrantNumber,
        EntrantName,
        Note,
        EntryMode,
        DalviriaNumber,
        LocalNumber,
        MemberName,
        MemberKana,
        MemberEName,
        MemberMasterPoint,
        MemberSeedPoint,
        MemberTel1,
        MemberTel2,
        MemberTel3,
        MemberMail1,
        MemberMail2,
        Discount,
        MaxMasterPoint,
        SeedPointSum,
        SeedRank,
        FlightString,
        HallId,
        SectionId,
        TableSide,
        CompetitorId,
        CarryOver,
        Handicap,
        InvariableSectionId,	// 固定セクション
        InvariableTableSide,	// 固定ﾃｰﾌﾞﾙ側
        InvariableCompetitorId,	// 固定競争者番号
        AbsentRound,            // 欠席ﾗｳﾝﾄﾞ
        FixedSwissPosition,     // スイス固定位置

        /// <summary>
        /// From here on the members are result and session fields rather than entry-time fields;
        /// their values continue the same implicit sequence.
        /// </summary>
        OverallPoint,		// 総合ポイント
        OverallRank,		// 総合順位
        SubPoint,			// 予選ポイント
        SubRank,            // 予選順位
        ResultClassification,
        SessionEntryMode,
        SessionSectionId,
        SessionTableSide,
        SessionCompetitorId,
        CarriedPoint1,
        CarriedPoint2,
        PlayPoint,
        Adjust1,
        Adjust2,
        NPointsInSession,
        NPointsOverall,
        SessionPoint,
        SessionRank,
        SessionOverallPoint,
        SessionOverallRank,
        EntNameOrMemberName,
        RoundRobinSectionId,
        RoundRobinCompetitorId,
    }

    /// <summary>
    /// エントリーモードを示す列挙子です。
    /// </summary>
    public enum EnEntryMode
    {
        /// <summary>
        /// 通常の競技者です。
        /// </summary>
        Normal,
        /// <summary>
        /// 決勝辞退の競技者です。
        /// </summary>
        DeclineFinal,
        /// <summary>
        /// 失格競技者です。
        /// </summary>
        Disqualified,
        /// <summary>
        /// 集計不参加の競技者です。
        /// </summary>
        Excluded
    }

    /// <summary>
    /// エントリー単位
    /// </summary>
    public enum EnEntryUnit
    {
        /// <summary>個人戦</summary>
        Single,
        /// <summary>ペア戦</summary>
        Pair,
        /// <summary>チーム戦</summary>
        Team
    }

    /// <summary>
    /// 献金先ファンド
    /// </summary>
    public enum EnFund
    {
        /// <summary>
        /// Unspecified is last, so default(EnFund) is Charity, not Unspecified.
        /// </summary>
        Charity,
        Education,
        Delegate,
        NecBf,
        Unspecified
    }

    /// <summary>
    /// ボード得点の区分
    /// </summary>
    public enum EnInputScoreUnit
    {
        BoardResult,
        RoundImp,
        RoundVp
    }

    /// <summary>
    /// メンバー情報を構成するフィールドを識別する列挙子。
    /// </summary>
    public enum EnMemberField
    {
        /// <summary>
        /// Names are lowercase, so ToString() returns them exactly as written; renaming a member
        /// changes that text.
        /// </summary>
        id,		// 会員番号
        name,	// 漢字氏名
        kana,	// カナ氏名
        e_name,	// 英字氏名
        sex,
        fee,
        honor,
        capacity,
        birthday,
        mp,
        /// <summary>
        /// mp01 to mp12 are consecutive, so mp01 + (n - 1) gives mpNN; for example mp01 + 4 is
        /// mp05.
        /// </summary>
        mp01, mp02, mp03, mp04,
        mp05, mp06, mp07, mp08,
        mp09, mp10, mp11, mp12,
        rp,
        an_mp06,
        an_mp12,
        an_mp,
        an_rp,
        /// <summary>
        /// sp01 to sp11 are consecutive, so sp01 + 10 is sp11.
        /// </summary>
        sp01, sp02, sp03, sp04, sp05, sp06,
        sp07, sp08, sp09, sp10, sp11
    }

    /// <summary>
    /// MPポイント情報を識別する列挙子です。
    /// </summary>
    public enum EnMemberPointKey
    {
        /// <summary>
        /// シードポイントです。
        /// </summary>
        SeedPoint,
        /// <summary>
        /// マスターポイントです。
        /// </summary>
        MasterPoint,
        /// <summary>
        /// 年間マスターポイントです。
        /// </summary>
        AnnualMasterPoint
    }

    // ムーブメント種別
    public enum EnMovementType
    {
        MasterSheet, Swiss
    }

    // 姓名カナ名識別
    public enum EnNameKey
    {
        OrdinaryName, EName, Kana
    }

    // ペア得点方法
    public enum EnPairPointMethod
    {
        Butler, NImp
    }

    // 印付色
    public enum EnPickUpColor
    {
        /// <summary>
        /// Unspecified is 0, so an unset field has no colour.
        /// </summary>
        Unspecified = 0, White, Pink, Blue, Yellow, Green, Orange
    }

    /// <summary>
    /// 得点再計算を行うモードを表わします。
    /// </summary>
    public enum EnPointAdjustMode
    {
        /// <summary>得点の再計算は行わない。</summary>
        None,
        /// <summary>平均得点に等しくする方式。</summary>
        Average,
        /// <summary>平均得点より小さくする方式。</summary>
        AverageMinus,
        /// <summary>平均得点より大きくする方式。</summary>
        AveragePlus,
        /// <summary>４０％に制限する方式。</summary>
        Limit40Percent
    }

    /// <summary>
    /// 得点単位を指定する列挙値です。
    /// </summary>
    public enum EnPointUnit
    {
        /// <summary>マッチポイントです。</summary>
        Mp,			// 0. MP
        /// <summary>パーセントです。</summary>
        MpPercent,	// 1. MP%
        /// <summary>インターナショナルマッチポイントです。</summary>
        Imp,			// 2. IMP
        /// <summary>端数付きのインターナショナルマッチポイントです。</summary>
        FractionalImp,	// 3. Fractional IMP
        /// <summary>トータルポイントです。</summary>
        TotalPoint,		// 4. Total Point
        /// <summary>勝敗点です。</summary>
        Vp			// 5. VP
    }

    /// <summary>
    /// 大会のレーティングを表します。
    /// </summary>
    public enum EnRating
    {
        /// <summary>
        /// Values are explicit and not consecutive. Weekly classes take 1 to 5 and Ccg classes take
        /// 12 to 15, so each Ccg value is 10 above the Weekly value with the same suffix (CcgC3 =
        /// 13, WeeklyC3 = 3).
        /// </summary>
        None = 0,
        WeeklyC1 = 1,
        WeeklyC2 = 2,
        WeeklyC3 = 3,
        WeeklyC4 = 4,
        WeeklyC5 = 5,
        CcgC2 = 12,
        CcgC3 = 13,
        CcgC4 = 14,
        CcgC5 = 15,
        Local = 18,
        Sectional = 20,
        Regional = 30,
        National = 50,
        International = 60,
        Racehorse = 61,
        GrandMaster = 62,
        SpecialClass = 63,
    }

    /// <summary>
    /// 成績の区分を表します。
    /// </summary>
    public enum EnResultClassification
    {
        None,
        Qualified,
        DeclineFinal,
        Disqualified,
        Indeterminate
    }

    /// <summary>
    /// ラウンドの対戦形式を表します。
    /// </summary>
    public enum EnRoundMatchMode
    {
        Normal,
        FullTriangle1st,
        FullTriangle2nd,
        HalvesTriangle,
        Bye,
        Absent
    }

    /// <summary>
    /// 得点の状態を表します。
    /// </summary>
    public enum EnScoreMode
    {
        /// <summary>得点なし</summary>
        Null,
        /// <summary>得点あり</summary>
        Valid,
        /// <summary>圧縮得点</summary>
        Weighted,
        /// <summary>無効な競技である。</summary>
        Invalid,
    }

    /// <summary>
    /// 得点単位を示す列挙値です。
    /// </summary>
    public enum EnScoringType
    {
        /// <summary>マッチポイントです。</summary>
        MatchPoint,
        /// <summary>インターナショナルマッチポイントです。</summary>
        Imp,
        /// <summary>ｎＩＭＰです。</summary>
        NImp,
        /// <summary>トータルポイントです。</summary>
        TotalPoint,
        /// <summary>ｎＩＭＰによる勝敗点です。</summary>
        NImpVp,
        /// <summary>ヒューストン方式の得点です。</summary>
        Houston,
        /// <summary>マッチポイントによる勝敗点です。</summary>
        MpVp,
        /// <summary>ボード・ア・マッチ方式の得点です。</summary>
        Bam,
        /// <summary>ボード・ア・マッチ方式の得点と勝敗点です。</summary>
        BamPlusVp,
        /// <summary>ＩＭＰによる勝敗点です。</summary>
        ImpVp,
        Vp30,
        Agg1,
        Vp,
        VpScissors,
        TotalPointTeam,
        ImpTeam,
        VpTeam,
        MatchPoint2S,
        Vp2S
    }

    /// <summary>
    /// どちら側からプレーしているか表わす列挙型です。
    /// </summary>
    public enum EnSeat
    {
        /// <summary>
        /// Seats are in clockwise order from 0 to 3, so partners differ by 2 and (seat + 1) % 4
        /// gives the next seat; None is 4 and lies outside that arithmetic.
        /// </summary>
        North, East, South, West, None
    }

    /// <summary>
    /// シード計算規則を指定する列挙子です。
    /// </summary>
    public enum EnSeedKey
    {
        /// <summary>
        /// シード計算を行わない。
        /// </summary>
        None,
        /// <summary>
        /// シードポイント合計により行う。
        /// </summary>
        SeedPointSum,
        /// <summary>
        /// マスターポイントの最大値により行う。
        /// </summary>
        MaxMasterPoint,
        /// <summary>
        /// フライトにより行う。
        /// </summary>
        FlightId,
        /// <summary>
        /// 赤ポイント合計により行う。
        /// </summary>
        RedPointSum,
        /// <summary>
        /// シードポイントの最小値による。
        /// </summary>
        MinimumSeedPoint,
        /// <summary>カスタム</summary>
        Custom
    }

    /// <summary>
    /// 大会のシリーズを指定します。
    /// </summary>
    public enum EnSeries
    {
        None,
        ThreeStar,
        Apbf
    }

    /// <summary>
    /// セッションエントリーモードを示す列挙子です。
    /// </summary>
    public enum EnSessionEntryMode
    {
        /// <summary>
        /// 通常の競技者を示します。
        /// </summary>
        Normal,
        /// <summary>
        /// 失格競技者を示します。
        /// </summary>
        Disqualified = 2,
        /// <summary>
        /// 集計不参加の競技者を示します。
        /// </summary>
        Excluded,
        /// <summary>
        /// 棄権競技者を示します。
        /// </summary>
        Withdrawal,
        /// <summary>
        /// 不参加競技者を示します。
        /// </summary>
        NoEntry
    }

    /// <summary>
    /// 性別を表わします。
    /// </summary>
    public enum EnSex
    {
        /// <summary>
        /// Female is 0, so an unset field reads as Female rather than Unknown.
        /// </summary>
        Female, Male, Unknown
    }

    /// <summary>
    /// スートの種別を表わします。
    /// </summary>
    public enum EnSuit
    {
        /// <summary>
        /// This runs opposite to EnDenomination: Spade is 0 here but Club is 0 there, so casting
        /// one enum to the other gives the wrong suit.
        /// </summary>
        Spade, Heart, Diamond, Club
    }

    /// <summary>
    /// Declaration order assigns 0 to 4, so Init is the default and later states compare greater.
    /// </summary>
    public enum EnSwissRoundState
    {
        Init, Scoring, PartiallyCalculated, EndExceptTriangle, End
    }

    public enum EnTableSide
    {
        NS, EW, None
    }

    /// <summary>
    /// チーム戦の形式を表わします。
    /// </summary>
    public enum EnTeamSeriesType
    {
        /// <summary>
        /// 総あたり戦
        /// </summary>
        RoundRobin,
        /// <summary>
        /// ノックアウトトーナメント
        /// </summary>
        KO,
        /// <summary>
        /// スイスドロー
        /// </summary>
        Swiss
    }

    /// <summary>
    /// ラウンドの時間区分を表わします。
    /// </summary>
    public enum EnTimeOfDay
    {
        /// <summary>
        /// None is 3, not 0, so default(EnTimeOfDay) is 0, which matches no named member; set a
        /// member explicitly.
        /// </summary>
        None = 3,
        Morning = 1,
        Afternoon = 2,
        Evening = 4,
    }

    public enum EnTnmStage
    {
        /// <summary>
        /// Written in hex but numbered 0, 1, 2 in sequence; None is the default value 0.
        /// </summary>
        None = 0x00000000,
        Qualifying = 0x00000001,
        Final = 0x00000002,
    }

    /// <summary>
    /// 大会の種別を表わします。
    /// </summary>
    public enum EnTnmType
    {
        /// <summary>
        /// These are plain sequence numbers written in hex, not bit flags. Team (3) equals
        /// Individual | Pair, so never test members with bit masks.
        /// </summary>
        None = 0x00000000,
        Individual = 0x00000001,	// 個人戦
        Pair = 0x00000002,	// ペア戦
        Team = 0x00000003,	// チーム戦
        SrrAndPair = 0x00000004,
        TeamSeries = 0x00000005,	// チームシリーズ戦
        GrandNationalTeam = 0x00000006,
        Couple = 0x00000007,
    }

    /// <summary>
    /// 三角形調整モードを表わします。
    /// </summary>
    public enum EnTriangleMode
    {
        /// <summary>　半ラウンドで三角形調整を行います。</summary>
        HalfRound = 1,
        /// <summary>　全ラウンドで三角形調整を行います。</summary>
        FullRound,
        /// <summary>　三角形調整を行いません。</summary>
        NoTriangle
    }

    /// <summary>
    /// トラベラー出力形式を表わします。
    /// </summary>
    public enum EnTrvOutputFormat
    {
        /// <summary>ＮＳ側の競争者番号順</summary>
        SortByNsCompetitorId,
        /// <summary>チームの対戦順</summary>
        SortByTeamMatch,
        /// <summary>ＮＳ側の得点順</summary>
        SortByNsPoint,
        /// <summary>得点表を出力します。</summary>
        Summary
    }

    /// <summary>
    /// No member has 0, so default(EnUserClass) is unnamed. Developer is 100 here but 5 in
    /// Miradex.EnCustomerClass, so a cast between the two matches only for 1 to 4.
    /// </summary>
    public enum EnUserClass
    {
        /// <summary>DalviriaMember</summary>
        DalviriaMember = 1,
        /// <summary>BridgeClub</summary>
        BridgeClub = 2,
        /// <summary>BridgeCenter</summary>
        BridgeCenter = 3,
        /// <summary>Dalviria</summary>
        Dalviria = 4,
        /// <summary>Developer</summary>
        Developer = 100
    }

    /// <summary>
    /// VP計算式です。
    /// </summary>
    public enum EnVpMode
    {
        /// <summary>ＶＰ計算式により算出された得点。</summary>
        Normal,		// 0. Normal
        /// <summary>固定得点。</summary>
        Fixed,		// 1. Fixed
        /// <summary>不戦勝。</summary>
        DefaultWin,		// 2. Default Win
        /// <summary>不戦敗。</summary>
        DefaultLose,	// 3. Default Lose
        /// <summary>当該ラウンドの対戦なし</summary>
        Bye		// 4. Bye
    }

    /// <summary>
    /// VP計算の尺度です。
    /// </summary>
    public enum EnVpScale
    {
        /// <summary>
        /// Values are implicit, so reordering members changes the number each scale maps to;
        /// ImpVp20Wbfd is 0 and is the default.
        /// </summary>
        ImpVp20Wbfd,
        ImpVp30Wbfd,
        ImpVp20Wbfc,
        ImpVp10,
        ImpVp10_2,
        ImpVp20,
        ImpVp25,
        ImpVp25_4,
        ImpVp30,
        ImpVp60,
        ImpVp80,
        ImpVp100,
        ImpVp120,
        TpVp6,
        MpVp20c,
        MpVp20,
        MpVp25
    }

    /// <summary>
    /// Values are spaced (0, 2, 6, 8, 10) and rise in declaration order, so ordered comparisons
    /// follow that order. Unlisted values such as 4 match no member.
    /// </summary>
    public enum EnVpState
    {
        Invalid,
        Middle=2,
        SessionEndMiddle=6,
        Temporary=8,
        Settled=10
    }

    /// <summary>
    /// Bit 0 means NS is vulnerable and bit 1 means EW is vulnerable, so Both (3) equals NS | EW (1
    /// | 2) and None is 0.
    /// </summary>
    public enum EnVulType
    {
        /// <summary>NSもEWもノンバル。</summary>
        None, 	// 無 無
        /// <summary>NSのみバル。</summary>
        NS,	 	// 有 無
        /// <summary>EWのみバル。</summary>
        EW,     // 無 有
        /// <summary>両者バル。</summary>
        Both,   // 有 有
    }

    /// <summary>
    /// ゼロ得点表示方法を指定する列挙子です。
    /// </summary>
    public enum EnZeroSuppressMode
    {
        /// <summary>ゼロも表示する。</summary>
        None,
        /// <summary>半角空白を表示する。</summary>
        ToSpace,
        /// <summary>桁数を削り詰めて表示する。</summary>
        Trim
    }

    /// <summary>
    /// ファイルの保存モードです。
    /// </summary>
    public enum SaveMode
    {
        /// <summary>
        /// 上書き保存です。
        /// </summary>
        Overwrite,
        /// <summary>
        /// 「名前を付けて保存」です。
        /// </summary>
        As
    }

    /// <summary>
    /// Sequential layout keeps the fields in declaration order for native code. CharSet.Auto
    /// marshals as Unicode on Windows, so each char array element is 2 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    internal struct EnumLogFont
    {
        public LogFont elfLogFont;
        /// <summary>
        /// ByValArray embeds a fixed-length array inline in the struct instead of passing a pointer
        /// to it.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public char[] elfFullName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public char[] elfStyle;
    }

    /// <summary>
    /// Keep a reference to the delegate instance for the whole native enumeration call. Otherwise
    /// the GC can collect it while native code still calls back.
    /// </summary>
    internal delegate int FontEnumProc(
        [MarshalAs(UnmanagedType.Struct)] ref EnumLogFont lpelf,
        [MarshalAs(UnmanagedType.Struct)] ref NewTextMetric lpntm,
        uint fontType, int lParam);
} // Dalviria.Altalio
