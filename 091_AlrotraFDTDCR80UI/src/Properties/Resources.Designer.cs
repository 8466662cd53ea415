namespace Alrotra.FDT.DCR80UI.Properties
{
    /// <summary>
    /// The view's pictures (DCR80View asks for DCR80 and DCR85): blank placeholders in
    /// Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("Alrotra.FDT.DCR80UI.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap DCR80
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("DCR80"); }
        }

        internal static global::System.Drawing.Bitmap DCR85
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("DCR85"); }
        }
    }
}
