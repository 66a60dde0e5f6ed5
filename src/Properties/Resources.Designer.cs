namespace WindAnalysis.Properties
{
    /// <summary>
    /// Strongly typed access to the message and caption strings in Resources.resx.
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
                    resourceMan = new global::System.Resources.ResourceManager("WindAnalysis.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static string Filesave1
        {
            get { return ResourceManager.GetString("Filesave1"); }
        }

        internal static string capError
        {
            get { return ResourceManager.GetString("capError"); }
        }

        internal static string capError1
        {
            get { return ResourceManager.GetString("capError1"); }
        }

        internal static string capExit
        {
            get { return ResourceManager.GetString("capExit"); }
        }

        internal static string capNewFile
        {
            get { return ResourceManager.GetString("capNewFile"); }
        }

        internal static string capOpenFile
        {
            get { return ResourceManager.GetString("capOpenFile"); }
        }

        internal static string capRange
        {
            get { return ResourceManager.GetString("capRange"); }
        }

        internal static string capSaveDefaultFile
        {
            get { return ResourceManager.GetString("capSaveDefaultFile"); }
        }

        internal static string capTitle
        {
            get { return ResourceManager.GetString("capTitle"); }
        }

        internal static string capWarning
        {
            get { return ResourceManager.GetString("capWarning"); }
        }

        internal static string msgEmptyField
        {
            get { return ResourceManager.GetString("msgEmptyField"); }
        }

        internal static string msgExit
        {
            get { return ResourceManager.GetString("msgExit"); }
        }

        internal static string msgFileNew
        {
            get { return ResourceManager.GetString("msgFileNew"); }
        }

        internal static string msgHelpFile
        {
            get { return ResourceManager.GetString("msgHelpFile"); }
        }

        internal static string msgOpenFile
        {
            get { return ResourceManager.GetString("msgOpenFile"); }
        }

        internal static string msgSaveDefaultFile
        {
            get { return ResourceManager.GetString("msgSaveDefaultFile"); }
        }
    }
}
