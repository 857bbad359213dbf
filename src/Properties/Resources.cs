using System.Drawing;

namespace cyraRa.Properties {
    internal static class Resources {
        /// <summary>
        /// Icon of the picker buttons: a blank 16x16 placeholder image.
        /// </summary>
        internal static Bitmap export_icon_16 {
            get { return new Bitmap(16, 16); }
        }
    }
}
