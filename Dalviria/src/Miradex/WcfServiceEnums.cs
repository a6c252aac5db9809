using System.Security.Cryptography;
using Dalviria.Altalio;

namespace Miradex
{
    /// <summary>
    /// 顧客の種別を定義する列挙子です。
    /// </summary>
    public enum EnCustomerClass
    {
        /// <summary>
        /// None is 0 and is the default. Values 1 to 4 match Dalviria.Altalio.EnUserClass, but
        /// Developer is 5 here and 100 there, so a cast between them only matches for 1 to 4.
        /// </summary>
        None = 0,
        /// <summary>
        /// 個人
        /// </summary>
        Person = 1,
        /// <summary>
        /// ブリッジクラブ
        /// </summary>
        BridgeClub = 2,
        /// <summary>
        /// ブリッジセンター
        /// </summary>
        BridgeCenter = 3,
        /// <summary>
        /// 連盟
        /// </summary>
        Dalviria = 4,
        /// <summary>
        /// 開発者用
        /// </summary>
        Developer = 5,
    }

    /// <summary>
    /// WCFサービスの戻り値を定義する列挙子です。
    /// </summary>
    public enum EnWcfServiceResult
    {
        /// <summary>
        /// 該当する問題はありません。
        /// </summary>
        NoErrors = 0,
        /// <summary>
        /// 引数が不正です。
        /// </summary>
        ArgumentError,
        /// <summary>
        /// 登録されていません。
        /// </summary>
        NotRegistered,
        /// <summary>
        /// アップロード期限を過ぎている。
        /// </summary>
        UploadDateExpired,
        /// <summary>
        /// 競技日の期限を過ぎている。
        /// </summary>
        TnmDateExpired,
        /// <summary>
        /// その他、サーバーシステムでエラーが発生した。
        /// </summary>
        SystemErrors,
    }

    /// <summary>
    /// 解析対象の分類を定義する列挙子です。
    /// </summary>
    public enum EnWreType
    {
        /// <summary>
        /// Values are implicit, from 0 to 6, so inserting or reordering members changes the number
        /// of each analysis type.
        /// </summary>
        MultiRanking,
        MultiRrr,
        MultiSwr,
        TravelingScore,
        Hand,
        Picture,
        File
    }
} // namespace Miradex
