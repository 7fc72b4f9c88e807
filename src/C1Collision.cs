using System;
using System.ComponentModel;
using System.Web.UI;

namespace C1.Web.Dalveno.Juice
{
	/// <summary>
	/// Collision mode enumeration.
	/// </summary>
	public enum CollisionMode
	{
		/// <summary>
		/// Flips the element to the opposite side of the target when it does not fit.
		/// </summary>
		Flip,

		/// <summary>
		/// No repositioning.
		/// </summary>
		None,

		/// <summary>
		/// Shift the element as needed to stay within the window.
		/// </summary>
		Fit
	}

	/// <summary>
	/// Represent a collision mode with its horizontal and vertical alignment.
	/// </summary>
    public class Collision : Settings, ICustomOptionType, Juice.Base.IJsonEmptiable, Juice.Base.IJsonSerializable
    {
		/// <summary>
		/// Initializes a new instance of the <see cref="Collision"/> class. 
		/// </summary>
        public Collision()
        {
            // Both axes start at Flip, matching the attributes and getter fallbacks, so a fresh
            // instance is empty.
            Left = CollisionMode.Flip;
            Top = CollisionMode.Flip;
        }

		/// <summary>
		/// Gets or sets the collision detection to be used vertically.
		/// </summary>
		[DefaultValue(CollisionMode.Flip)]
		[Juice.Localization.C1Description("Collision.Top")]
		[NotifyParentProperty(true)]
		public CollisionMode Top
        {
			get { return GetPropertyValue<CollisionMode>("Top", CollisionMode.Flip); }
			set { SetPropertyValue<CollisionMode>("Top", value); }
        }

		/// <summary>
		/// Gets or sets the collision detection to be used horizontally.
		/// </summary>
		[DefaultValue(CollisionMode.Flip)]
		[Juice.Localization.C1Description("Collision.Left")]
		[NotifyParentProperty(true)]
		public CollisionMode Left
        {
			// The fallback must stay equal to DefaultValue(CollisionMode.Flip) to keep the
			// designer's default detection consistent.
			get { return GetPropertyValue<CollisionMode>("Left", CollisionMode.Flip); }
			set { SetPropertyValue<CollisionMode>("Left", value); }
        }

		/// <summary>
		/// Returns a string that represents the current collision mode.
		/// </summary>
		/// <returns>A string that represents the current <see cref="Collision"/>.</returns>
        public override string ToString()
        {
            return string.Format("{0}, {1}", Left, Top);
        }

		object ICustomOptionType.SerializeValue()
        {
			// Writes the horizontal mode first, then the vertical one. For example, Fit and None
			// give the camel-cased names "fit none".
			return String.Format("{0} {1}", Juice.Base.DalvenoWidgetState.ToCamel(Left), Juice.Base.DalvenoWidgetState.ToCamel(Top));
        }

		/// <summary>
		/// Left == 0 is CollisionMode.Flip, the first member. The setting is empty only when both
		/// axes are Flip, so reordering the enum changes this result.
		/// </summary>
		bool Juice.Base.IJsonEmptiable.IsEmpty
        {
			get { return Left == 0 && Top == CollisionMode.Flip; }
		}
	}
}
