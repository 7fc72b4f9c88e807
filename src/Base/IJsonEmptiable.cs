namespace C1.Web.Dalveno.Juice.Base
{
	/// <summary>
	/// Represents an object that can report whether it holds no values to serialize.
	/// </summary>
	public interface IJsonEmptiable
	{
		/// <summary>
		/// Gets a value indicating whether the object is empty.
		/// </summary>
		bool IsEmpty { get; }
	}
}
