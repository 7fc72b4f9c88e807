using System;

namespace C1.Web.Dalveno.Juice
{
	/// <summary>
	/// Supports cloning by creating a new instance and copying values into it.
	/// </summary>
	public interface IC1Cloneable : ICloneable
	{
		/// <summary>
		/// Creates a new instance of the same type.
		/// </summary>
		IC1Cloneable CreateInstance();

		/// <summary>
		/// Copies the values of the given object into this instance.
		/// </summary>
		void CopyFrom(object copyFrom);
	}
}
