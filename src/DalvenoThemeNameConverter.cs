using C1.Web.Dalveno.Juice.Converters;

namespace C1.Web.Dalveno.Juice
{
	/// <summary>
	/// Provides a type converter for the theme names.
	/// </summary>
	public class DalvenoThemeNameConverter : StringListConverter
	{
		/// <summary>
		/// Creates an instance of <see cref="DalvenoThemeNameConverter"/>.
		/// </summary>
		public DalvenoThemeNameConverter()
		{
			// Passing false makes the list non-exclusive, so the designer also accepts theme names
			// not on it.
			SetList(false, new string[] { "arctic", "aristo", "cobalt", "midnight", "rocket", "sterling"});
		}
	}
}
