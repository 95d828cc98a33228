namespace WMIService
{
	/// <summary>
	/// The Win32 BOOL: an int that is true when nonzero. C# refuses a member named like its type, so
	/// BOOL takes its two conversions, BOOL.BOOL, from this base.
	/// </summary>
	public class BOOLConversions
	{
		public static bool BOOL(int value)
		{
			return value != 0;
		}

		public static int BOOL(bool value)
		{
			return value ? 1 : 0;
		}
	}

	public sealed class BOOL : BOOLConversions
	{
	}
}
