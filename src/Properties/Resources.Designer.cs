namespace GAS.Properties
{
    /// <summary>
    /// Strongly typed access to the images in Resources.resx. Both images are blank placeholders.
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
                    resourceMan = new global::System.Resources.ResourceManager("GAS.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap IxmeTia
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("IxmeTia")));
            }
        }

        internal static global::System.Drawing.Bitmap PPIcon
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("PPIcon")));
            }
        }
    }
}
