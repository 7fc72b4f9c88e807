using System;
using System.ComponentModel;
using System.Web.UI;

namespace C1.Web.Dalveno.Juice
{
	/// <summary>
	/// Horizontal position enumeration.
	/// </summary>
	public enum HPosition
	{
		/// <summary>
		/// Aligns left.
		/// </summary>
		Left,

		/// <summary>
		/// Aligns center.
		/// </summary>
		Center,

		/// <summary>
		/// Aligns right.
		/// </summary>
		Right
	}

	/// <summary>
	/// Vertical position enumeration.
	/// </summary>
	public enum VPosition
	{
		/// <summary>
		/// Aligns top.
		/// </summary>
		Top,

		/// <summary>
		/// Aligns center.
		/// </summary>
		Center,

		/// <summary>
		/// Aligns bottom.
		/// </summary>
		Bottom
	}

	/// <summary>
	/// Represent a position with its horizontal and vertical alignment.
	/// </summary>
    public class Position : Settings, ICustomOptionType, Juice.Base.IJsonEmptiable, Juice.Base.IJsonSerializable
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Position"/> class.
        /// </summary>
        public Position()
        {
            // These match the getter fallbacks and DefaultValue attributes, so a new instance
            // counts as empty and is reported unchanged.
            Left = HPosition.Left;
            Top = VPosition.Top;
        }

		/// <summary>
		/// Gets or sets a value indicating how to align the element vertically.
		/// </summary>
		[DefaultValue(VPosition.Top)]
		[Juice.Localization.C1Description("Position.Top")]
		[NotifyParentProperty(true)]
		public VPosition Top
        {
			// The fallback must stay equal to DefaultValue(VPosition.Top), or the designer will
			// treat an unset value as changed.
			get { return GetPropertyValue<VPosition>("Top", VPosition.Top); }
			set { SetPropertyValue<VPosition>("Top", value); }
        }

		/// <summary>
		/// Gets or sets a value indicating how to align the element horizontally.
		/// </summary>
		[DefaultValue(HPosition.Left)]
		[Juice.Localization.C1Description("Position.Left")]
		[NotifyParentProperty(true)]
		public HPosition Left
        {
			get { return GetPropertyValue<HPosition>("Left", HPosition.Left); }
			set { SetPropertyValue<HPosition>("Left", value); }
        }

		/// <summary>
		/// Returns a string that represents the current position.
		/// </summary>
		/// <returns>A string that represents the current <see cref="Position"/>.</returns>
        public override string ToString()
        {
            // This is display text only, with the horizontal part first. The browser option text
            // is built in SerializeValue.
            return string.Format("{0}, {1}", Left, Top);
        }

		/// <summary>
		/// Writes the horizontal part, a space, then the vertical part, each passed through
		/// ToCamel. For example, Center and Bottom become the camel-cased names "center bottom".
		/// </summary>
		object ICustomOptionType.SerializeValue()
        {
			return String.Format("{0} {1}", Juice.Base.DalvenoWidgetState.ToCamel(Left), Juice.Base.DalvenoWidgetState.ToCamel(Top));
        }

		/// <summary>
		/// Left == 0 is HPosition.Left, the first member. The position is empty only at the Left,
		/// Top default, so reordering HPosition would change this test.
		/// </summary>
		bool Juice.Base.IJsonEmptiable.IsEmpty
        {
			get { return Left == 0 && Top == VPosition.Top; }
		}
	}
}
