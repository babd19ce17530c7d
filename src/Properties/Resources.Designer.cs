namespace Radio.Properties
{
    /// <summary>
    /// The toolbar images of Resources.resx.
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
                    resourceMan = new global::System.Resources.ResourceManager("Radio.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap Read
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Read"); }
        }

        internal static global::System.Drawing.Bitmap Write
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Write"); }
        }

        internal static global::System.Drawing.Bitmap HELP
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("HELP"); }
        }
    }
}
