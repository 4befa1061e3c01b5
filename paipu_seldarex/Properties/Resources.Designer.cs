namespace paipu_seldarex.Properties
{
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("paipu_seldarex.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Icon logohuishe
        {
            get { return (global::System.Drawing.Icon)ResourceManager.GetObject("logohuishe"); }
        }
    }
}
