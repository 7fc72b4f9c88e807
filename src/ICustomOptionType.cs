using System.ComponentModel;

namespace C1.Web.Dalveno.Juice
{
	/// <summary>
	/// Represents an option type that provides its own serialized value.
	/// </summary>
	public interface ICustomOptionType
	{
		/// <summary>
		/// Returns the serialized value of the option.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		object SerializeValue();
	}

	/// <summary>
	/// Represents an option type whose value is a function.
	/// </summary>
	public interface IFunctionType : ICustomOptionType
	{
		/// <summary>
		/// Gets or sets the function.
		/// </summary>
		string Function { get; set; }
	}
}
