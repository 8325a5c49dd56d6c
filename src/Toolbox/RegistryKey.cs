namespace Toolbox
{
	/// <summary>
	/// The value names stored under the program's registry key.
	/// </summary>
	internal enum RegistryKey
	{
		AppMsg,
		Alert,
		AutoStart,
		Enabled,
		TrayIcon
	}
}
