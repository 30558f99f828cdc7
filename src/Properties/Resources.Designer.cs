namespace TeleStat.Properties
{
    using System.Drawing;

    /// <summary>
    /// Strongly typed access to the images and icons in Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new System.Resources.ResourceManager("TeleStat.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static Bitmap admin__1_ { get { return (Bitmap)ResourceManager.GetObject("admin__1_"); } }
        internal static Bitmap arrow_cycle16 { get { return (Bitmap)ResourceManager.GetObject("arrow_cycle16"); } }
        internal static Bitmap bullet_toggle_minus { get { return (Bitmap)ResourceManager.GetObject("bullet_toggle_minus"); } }
        internal static Bitmap bullet_toggle_plus16 { get { return (Bitmap)ResourceManager.GetObject("bullet_toggle_plus16"); } }
        internal static Icon dial { get { return (Icon)ResourceManager.GetObject("dial"); } }
        internal static Icon dial_mail { get { return (Icon)ResourceManager.GetObject("dial_mail"); } }
        internal static Bitmap manual { get { return (Bitmap)ResourceManager.GetObject("manual"); } }
        internal static Bitmap save16 { get { return (Bitmap)ResourceManager.GetObject("save16"); } }
        internal static Bitmap scroll01 { get { return (Bitmap)ResourceManager.GetObject("scroll01"); } }
        internal static Bitmap search16 { get { return (Bitmap)ResourceManager.GetObject("search16"); } }
    }
}
