namespace NumBlock.Properties
{
    /// <summary>
    /// Strongly typed access to the tray icons in Resources.resx.
    /// </summary>
    internal static class Resources
    {
        private static System.Resources.ResourceManager resourceMan;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new System.Resources.ResourceManager("NumBlock.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Icon NumLock1 => (System.Drawing.Icon)ResourceManager.GetObject("NumLock1");
        internal static System.Drawing.Icon NumLock0 => (System.Drawing.Icon)ResourceManager.GetObject("NumLock0");
        internal static System.Drawing.Icon NumLockTrigger => (System.Drawing.Icon)ResourceManager.GetObject("NumLockTrigger");
        internal static System.Drawing.Icon NumLock1B => (System.Drawing.Icon)ResourceManager.GetObject("NumLock1B");
        internal static System.Drawing.Icon NumLock0B => (System.Drawing.Icon)ResourceManager.GetObject("NumLock0B");
        internal static System.Drawing.Icon NumLockTriggerB => (System.Drawing.Icon)ResourceManager.GetObject("NumLockTriggerB");
    }
}
