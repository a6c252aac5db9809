/*
 * Gives typed access to the Install, Close and Settings bitmaps in the assembly's embedded
 * resources. The ResourceManager is created on first use from the manifest name
 * "Dalviria.Altalio.MbTool.Properties.Resources" and then reused; that name must match the
 * embedded resource, or the lookups fail. Each property looks up its key and casts the object to
 * Bitmap.
 */
namespace Dalviria.Altalio.MbTool.Properties
{
    /// <summary>
    /// Properties/Resources.resx の画像 (空白のプレースホルダー) を取り出すクラスです。
    /// </summary>
    internal static class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // The manager is built only on the first read and cached in resourceMan for later
                // calls.
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("Dalviria.Altalio.MbTool.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap Install { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Install"); } }
        internal static global::System.Drawing.Bitmap Close { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Close"); } }
        internal static global::System.Drawing.Bitmap Settings { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Settings"); } }
    }
}
