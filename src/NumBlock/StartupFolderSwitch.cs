using System;
using System.Windows.Forms;

namespace NumBlock
{
    /// <summary>
    /// NumBlock's value under the current user's Run key, which starts it when Windows starts.
    /// The Run key is created when it does not exist yet.
    /// </summary>
    public class StartupFolderSwitch : IDisposable
    {
        private const string sRunKey = @"Software\Microsoft\Windows\CurrentVersion\Run";
        private const string sValueName = "NumBlock";
        private readonly Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(sRunKey);

        public bool TestStartupRegistryKey()
        {
            return rk.GetValue(sValueName) != null;
        }

        public void CreateStartupRegistryKey()
        {
            rk.SetValue(sValueName, "\"" + Application.ExecutablePath + "\"");
        }

        public void DeleteStartupRegistryKey()
        {
            rk.DeleteValue(sValueName, false);
        }

        public void Dispose()
        {
            rk.Dispose();
        }
    }
}
