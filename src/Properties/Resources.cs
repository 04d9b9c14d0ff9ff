using System.Drawing;

namespace AK_D2.Properties
{
    /// <summary>
    /// The images the designers put on buttons. The original pictures are not part of the
    /// sources, so each is a blank 16x16 placeholder.
    /// </summary>
    internal static class Resources
    {
        private static Bitmap Bos()
        {
            return new Bitmap(16, 16);
        }

        internal static Bitmap _1285228090_bulb { get { return Bos(); } }
        internal static Bitmap cross { get { return Bos(); } }
        internal static Bitmap delete { get { return Bos(); } }
        internal static Bitmap door_out { get { return Bos(); } }
        internal static Bitmap edit_icon { get { return Bos(); } }
        internal static Bitmap ekle_icon16x16 { get { return Bos(); } }
        internal static Bitmap icon_16x16_confirm { get { return Bos(); } }
        internal static Bitmap icon_selection { get { return Bos(); } }
        internal static Bitmap ikon_firca { get { return Bos(); } }
        internal static Bitmap lightbulb { get { return Bos(); } }
        internal static Bitmap magnifier { get { return Bos(); } }
        internal static Bitmap printer { get { return Bos(); } }
        internal static Bitmap remove_icon { get { return Bos(); } }
        internal static Bitmap resultset_first { get { return Bos(); } }
        internal static Bitmap resultset_last { get { return Bos(); } }
        internal static Bitmap resultset_next { get { return Bos(); } }
        internal static Bitmap resultset_previous { get { return Bos(); } }
        internal static Bitmap tick { get { return Bos(); } }
    }
}
