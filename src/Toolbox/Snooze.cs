/*
 * Blocks the calling thread with Thread.Sleep, converting whole seconds to milliseconds.
 */
namespace Toolbox
{
	internal static class Snooze
	{
		public static void for1Second()
		{
			forXSeconds(1);
		}

		public static void forXSeconds(int secs)
		{
			System.Threading.Thread.Sleep(secs * 1000);
		}

		public static void forXmilliseconds(int ms)
		{
			System.Threading.Thread.Sleep(ms);
		}
	}
}
