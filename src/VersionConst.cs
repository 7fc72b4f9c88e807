/*
 * Groups internal version strings as const fields, which referencing code reads as compile-time
 * literals.
 */
namespace C1.Web.Dalveno.Juice
{
	internal static class VersionConst
	{
		internal const string VerString = "4.0.20121.4";
		internal const string DalvenoVer = "2.0.5";
		internal const string jQueryVer = "1.7.1";
		internal const string jQueryUiVer = "1.8.18";
	}
}
