using System;

namespace C1.Web.Dalveno.Juice
{
    /// <summary>
    /// Indicates to a type converter which type to create when adding items to a collection.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class CollectionItemTypeAttribute : Attribute
    {
        /// <summary>
        /// Stores the item type given in the constructor; the attribute never changes it.
        /// </summary>
        Type _type;

        /// <summary>
        /// Creates an instance of <see cref="CollectionItemTypeAttribute"/>.
        /// </summary>
        /// <param name="type">Type to create when adding items to a collection.</param>
        public CollectionItemTypeAttribute(Type type)
        {
            // Null is accepted and ItemType then returns null.
            _type = type;
        }

        /// <summary>
        /// Gets type to create when adding items to a collection.
        /// </summary>
        public Type ItemType
        {
            get
            {
                return _type;
            }
        }
    }

    /// <summary>
    /// Indicates to a type converter which type to create when adding items to an array.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ArrayItemTypeAttribute : Attribute
    {
        Type _type;

        /// <summary>
        /// Creates an instance of <see cref="ArrayItemTypeAttribute"/>.
        /// </summary>
        /// <param name="type">Type to create when adding items to an array.</param>
        public ArrayItemTypeAttribute(Type type)
        {
            // Null is accepted and ItemType then returns null.
            _type = type;
        }

        /// <summary>
        /// Gets type to create when adding items to an array.
        /// </summary>
        public Type ItemType
        {
            get
            {
                return _type;
            }
        }
    }
}
