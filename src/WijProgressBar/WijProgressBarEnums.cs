namespace C1.Web.Dalveno.Juice.WijProgressBar
{
	/// <summary>
	/// Fill direction enumeration.
	/// </summary>
	public enum FillDirection
	{
		/// <summary>
		/// Fills toward the east.
		/// </summary>
		East = 0,

		/// <summary>
		/// Fills toward the west.
		/// </summary>
		West = 1,

		/// <summary>
		/// Fills toward the north.
		/// </summary>
		North = 2,

		/// <summary>
		/// Fills toward the south.
		/// </summary>
		South = 4
	}

	/// <summary>
	/// Label alignment enumeration.
	/// </summary>
	public enum LabelAlign
	{
		/// <summary>
		/// Aligns the label to the east.
		/// </summary>
		East = 0,

		/// <summary>
		/// Aligns the label to the west.
		/// </summary>
		West = 1,

		/// <summary>
		/// Aligns the label to the center.
		/// </summary>
		Center = 2,

		/// <summary>
		/// Aligns the label to the north.
		/// </summary>
		North = 4,

		/// <summary>
		/// Aligns the label to the south.
		/// </summary>
		South = 8,

		/// <summary>
		/// The label runs along with the progress.
		/// </summary>
		Running = 16
	}
}
