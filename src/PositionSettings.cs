using System.ComponentModel;
using System.Web.UI;
using Juice.Framework;
using C1.Web.Dalveno.Juice.Base;
using C1.Web.Dalveno.Juice.Localization;

namespace C1.Web.Dalveno.Juice
{
    /// <summary>
    /// Describes the position of the popup on the screen in relation to anchor element or coordinates.
    /// http://api.jqueryui.com/position/
    /// </summary>
    public class PositionSettings : Settings, IJsonEmptiable, IJsonSerializable
    {
        private Position _my;
        private Position _at;
        private Collision _colision;
        private Offset _offset;

        /// <summary>
        /// Initializes a new instance of the <see cref="PositionSettings" /> class.
        /// </summary>
        public PositionSettings()
        {
            // All parts start as their own defaults, which IsEmpty compares against.
            My = new Position();
            At = new Position();
            Offset = new Offset();
            Collision = new Collision();
        }

        /// <summary>
        /// Defines which position on the element being positioned to align with the target element.
        /// </summary>
        [C1Description("PositionSettings.My")]
        [WidgetOption("my")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [NotifyParentProperty(true)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public Position My
        {
            get
            {
                if (_my == null)
                    _my = new Position();
                return _my;
            }
            // Setting null is allowed; the getter rebuilds a default Position on the next read.
            set { _my = value; }
        }

        /// <summary>
        /// Defines which position on the target element to align the positioned element against.
        /// </summary>
        [C1Description("PositionSettings.At")]
        [WidgetOption("at")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [NotifyParentProperty(true)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public Position At
        {
            get
            {
                if (_at == null)
                    _at = new Position();
                return _at;
            }
            set { _at = value; }
        }


        /// <summary>
        /// When the positioned element overflows the window in some direction, move it to an
        /// alternative position.
        /// </summary>
        [WidgetOption("collision")]
        [C1Description("PositionSettings.Collision")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [NotifyParentProperty(true)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public Collision Collision
        {
            get
            {
                if (_colision == null)
                    _colision = new Collision();
                return _colision;
            }
            set
            {
                _colision = value;
            }
        }

        /// <summary>
        /// Indicates the offset relative to the top, left, or center of the target element.
        /// </summary>
        [WidgetOption("offset")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [NotifyParentProperty(true)]
        [C1Description("PositionSettings.Offset")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public Offset Offset
        {
            get
            {
                if (_offset == null)
                    _offset = new Offset();
                return _offset;
            }
            set
            {
                _offset = value;
            }
        }

        /// <summary>
        /// Returns an empty string.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Empty so the designer's expandable row shows no summary text.
            return string.Empty;
        }

        #region IJsonEmptiable Members

        bool IJsonEmptiable.IsEmpty
        {
            get 
            {
                // Empty means every part matches its defaults by their string forms; this relies
                // on Position, Collision and Offset's ToString output, so changing those formats
                // changes this check.
                return My.ToString() == "Left, Top"
                    && At.ToString() == "Left, Top"
                    && Collision.ToString() == "Flip, Flip"
                    && Offset.ToString() == "0, 0";
            }
        }

        #endregion
    }
}
