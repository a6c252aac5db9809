namespace Dalviria.Altalio.MbTool {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class WinFormStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal WinFormStrings() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Dalviria.Altalio.MbTool.WinFormStrings", typeof(WinFormStrings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします
        ///   (使用しているすべてのリソースの検索に対して)。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   CSV ファイル(*.csv)|*.csv|すべてのファイル(*.*)|*.* に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string strFileDlgFilterCsv {
            get {
                return ResourceManager.GetString("strFileDlgFilterCsv", resourceCulture);
            }
        }
        
        /// <summary>
        ///   暗号化済み CSV ファイル(*.des)|*.des|すべてのファイル(*.*)|*.* に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string strFileDlgFilterDes {
            get {
                return ResourceManager.GetString("strFileDlgFilterDes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Xml ファイル(*.xml)|*.xml|すべてのファイル(*.*)|*.* に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string strFileDlgFilterXml {
            get {
                return ResourceManager.GetString("strFileDlgFilterXml", resourceCulture);
            }
        }
        
        /// <summary>
        ///   処理は正常に終了したのであります。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string strFinished {
            get {
                return ResourceManager.GetString("strFinished", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたCSVファイルが見つからないのであります。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string strSourceFileNotFound {
            get {
                return ResourceManager.GetString("strSourceFileNotFound", resourceCulture);
            }
        }
    }
}
