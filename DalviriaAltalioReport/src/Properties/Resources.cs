/*
 * Gives typed access to the bitmaps and the icon embedded in the assembly's resources. Each
 * property looks its entry up by name through one shared ResourceManager, which is built the first
 * time any property is read.
 */
using System.Drawing;

namespace Dalviria.Altalio.Report.Properties
{
    /// <summary>
    /// Properties/Resources.resx の画像とアイコン (空白のプレースホルダー) を取り出すクラスです。
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// Cache for the manager. It stays null until ResourceManager is first read, and that
        /// instance is reused afterwards.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    // The base name must match the name the .resx was embedded under; otherwise
                    // every lookup throws MissingManifestResourceException.
                    resourceMan = new global::System.Resources.ResourceManager("Dalviria.Altalio.Report.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// Each read calls GetObject again. The cast throws InvalidCastException if the named entry
        /// is not a Bitmap.
        /// </summary>
        internal static Bitmap openHS { get { return (Bitmap)ResourceManager.GetObject("openHS"); } }
        internal static Bitmap saveHS { get { return (Bitmap)ResourceManager.GetObject("saveHS"); } }
        internal static Bitmap saveAs16 { get { return (Bitmap)ResourceManager.GetObject("saveAs16"); } }
        internal static Bitmap excel2 { get { return (Bitmap)ResourceManager.GetObject("excel2"); } }
        internal static Bitmap Close { get { return (Bitmap)ResourceManager.GetObject("Close"); } }
        internal static Bitmap OpenSelectedItemHS { get { return (Bitmap)ResourceManager.GetObject("OpenSelectedItemHS"); } }
        internal static Bitmap DeleteHS { get { return (Bitmap)ResourceManager.GetObject("DeleteHS"); } }
        internal static Bitmap HomeHS { get { return (Bitmap)ResourceManager.GetObject("HomeHS"); } }
        /// <summary>
        /// The only entry read as an Icon rather than a Bitmap.
        /// </summary>
        internal static Icon ReportView { get { return (Icon)ResourceManager.GetObject("ReportView"); } }
    }
}
