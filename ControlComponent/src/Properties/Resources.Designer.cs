namespace ControlComponent.Properties
{
    /// <summary>
    /// Strongly typed access to the bitmaps in Resources.resx (blank placeholders).
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("ControlComponent.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap BtnDisable_24x24
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("BtnDisable_24x24"); }
        }

        internal static global::System.Drawing.Bitmap BtnOff_24x24
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("BtnOff_24x24"); }
        }

        internal static global::System.Drawing.Bitmap BtnOn_24x24
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("BtnOn_24x24"); }
        }
    }
}
