using System;
using System.ComponentModel;
using System.Web.UI;

namespace C1.Web.Dalveno.Juice
{
	/// <summary>
	/// Represent an offset that contains horizontal and vertical offset to the original position.
	/// </summary>
    public class Offset : Settings, ICustomOptionType, Juice.Base.IJsonEmptiable, Juice.Base.IJsonSerializable
	{
		/// <summary>
		/// Gets or sets the horizontal offset to the original position.
		/// </summary>
		[DefaultValue(0)]
		[Juice.Localization.C1Description("Offset.Left")]
		[NotifyParentProperty(true)]
		public int Left
        {
			get { return GetPropertyValue<int>("Left", 0); }
			set { SetPropertyValue<int>("Left", value); }
        }

		/// <summary>
		/// Gets or sets the vertical offset to the original position.
		/// </summary>
		[DefaultValue(0)]
		[Juice.Localization.C1Description("Offset.Top")]
		[NotifyParentProperty(true)]
		public int Top
        {
			get { return GetPropertyValue<int>("Top", 0); }
			set { SetPropertyValue<int>("Top", value); }
        }

		/// <summary>
		/// Returns a string that represents the current offset.
		/// </summary>
		/// <returns>A string that represents the current <see cref="Offset"/>.</returns>
        public override string ToString()
        {
            return string.Format("{0}, {1}", Left, Top);
        }

		object ICustomOptionType.SerializeValue()
        {
			// Horizontal first, as Position and Collision write it. For example, Left = 10 and
			// Top = 5 give "10 5".
			return String.Format("{0} {1}", Left, Top);
        }

		bool Juice.Base.IJsonEmptiable.IsEmpty
        {
			// The offset is empty only when both values are zero. A single nonzero axis makes it
			// non-empty.
			get { return Left == 0 && Top == 0; }
		}
	}
}
