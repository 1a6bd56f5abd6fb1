using System.Drawing;

namespace JPG_to_Word_Converter.Properties
{
    /// <summary>
    /// The program's images and icons. The art is missing, so each one is a blank placeholder.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap Scanner { get { return Blank(); } }
        internal static Bitmap ImageOpen { get { return Blank(); } }
        internal static Bitmap Help { get { return Blank(); } }
        internal static Bitmap WordMake { get { return Blank(); } }
        internal static Bitmap Menu1 { get { return Blank(); } }
        internal static Bitmap Menu2 { get { return Blank(); } }
        internal static Bitmap Menu2_1 { get { return Blank(); } }
        internal static Bitmap Menu2_2 { get { return Blank(); } }
        internal static Bitmap Menu2_3 { get { return Blank(); } }
        internal static Bitmap NoImage { get { return Blank(); } }
        /// <summary>
        /// Each read builds a new icon from a newly made bitmap. favicon reads through here, so it
        /// does the same.
        /// </summary>
        internal static Icon AppIcon { get { return Icon.FromHandle(Blank().GetHicon()); } }
        internal static Icon favicon { get { return AppIcon; } }

        /// <summary>
        /// Every call makes a new 16 by 16 bitmap, so no two callers share or dispose the same
        /// instance.
        /// </summary>
        private static Bitmap Blank()
        {
            return new Bitmap(16, 16);
        }
    }
}
