/*
 * Reads and writes named string values under one fixed subkey of the current user's registry hive.
 * Each call opens and closes the key itself, and writes create the subkey if it is missing.
 */
using System;
using Microsoft.Win32;

namespace Toolbox
{
	internal static class Registry
	{
		static private readonly string sRegistryRoot = @"Software\Pelsaza\NumBlock";

		public static string Read(RegistryKey KeyName)
		{
			Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(sRegistryRoot);
			// rk is null until the first setting creates the key.
			string retVal = (string)rk?.GetValue(KeyName.ToString(), "") ?? "";
			rk?.Close();
			// A value that looks like a path, such as C:\Data, gets a trailing backslash and
			// becomes C:\Data\.
			if (retVal.Contains(":") & retVal.Contains("\\") & !retVal.EndsWith("\\"))
			{
				retVal = retVal + "\\";
			}
			return retVal;
		}

		public static string Read(RegistryKey KeyName, string Default)
		{
			Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(sRegistryRoot);
			string retVal = "<not-set>";
			try
			{
				retVal = (string)rk.GetValue(KeyName.ToString(), "<not-set>");
			}
			catch
			{
			}
			rk?.Close();

			// A missing key, a missing value or a non-string value stores Default, so later reads
			// return it.
			if (retVal == "<not-set>")
			{
				Write(KeyName, Default);
				retVal = Default;
			}
			return retVal;
		}

		public static void Write(RegistryKey KeyName, string Value)
		{
			Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(sRegistryRoot);
			rk.SetValue(KeyName.ToString(), Value);
			rk.Close();
		}
	}
}
