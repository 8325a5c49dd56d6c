/*
 * Static fields hold shared app state: where reports are stored, which dialogs are open, an error
 * flag, and the accumulated event text and the time of the last event.
 */
using System;

namespace NumBlock
{
	public static class Global
	{
		/// <summary>
		/// The path ends with a backslash, so a file name can be appended directly.
		/// </summary>
		public static string _ReportFolder = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Cottontech\NumBlock\ReportHistory\";

		public static string _EventHeading = "NumBlock NumLock control (c) 2019 - Pelsaza Pty Ltd\r\n";
		public static bool _EventsViewShowing = false;
		public static bool _AboutShowing = false;
		public static bool _OptionsShowing = false;
		public static bool _ErrorFlag = false;
		public static string _EventHistory;
		public static System.DateTime _LastEventTime;
		public static int _NumLockIconChoice = 0;
	}
}
