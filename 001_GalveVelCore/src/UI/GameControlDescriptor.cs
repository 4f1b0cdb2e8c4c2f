/*
 * Each descriptor changes a GameControl through ApplyToControl. LocationControlDescriptor
 * overwrites position and size, and PropertyControlDescriptor sets any public property by name
 * through reflection. ScaleControlDescriptor multiplies the size, optionally shifting the control
 * so its centre stays put.
 */
using System;
using System.Reflection;

namespace GalveVel.Core.UI
{
    /// <summary>
    /// Base class to describe a game control.
    /// </summary>
    public abstract class GameControlDescriptor
    {
        protected GameControlDescriptor()
        {
        }

        /// <summary>
        /// Applies this descriptor's changes directly to the given control.
        /// </summary>
        public abstract void ApplyToControl(GameControl control);
    }

    /// <summary>
    /// Describes a game control based on its location in the view.
    /// </summary>
    public class LocationControlDescriptor : GameControlDescriptor
    {
        public LocationControlDescriptor(
            float left, 
            float top, 
            float width, 
            float height)
        {
            Left = left;
            Top = top;
            Width = width;
            Height = height;
        }

        #region Class properties

        public float Left { get; set; }
        public float Top { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }
        #endregion

        public override void ApplyToControl(GameControl control)
        {
            // -1 means "leave as is" for each value; e.g. (-1, 100, -1, -1) moves only Top to 100.
            if (Left != -1)
                control.Left = Left;
            if (Top != -1)
                control.Top = Top;
            if (Width != -1)
                control.Width = Width;
            if (Height != -1)
                control.Height = Height;
        }
    }

    /// <summary>
    /// Describes a game control setting arbitrary property defined on the control itself.
    /// </summary>
    public class PropertyControlDescriptor : GameControlDescriptor
    {
        public PropertyControlDescriptor(
            string propertyName,
            object propertyValue)
        {
            PropertyName = propertyName;
            PropertyValue = propertyValue;
        }

        #region Class properties

        public string PropertyName { get; set; }
        public object PropertyValue { get; set; }
        #endregion

        public override void ApplyToControl(GameControl control)
        {
            Type type = control.GetType();
            // Looks the name up as a public property on the control's runtime type. An unknown
            // name is ignored, while SetValue throws if the value does not fit the property's
            // type.
            PropertyInfo property = type.GetProperty(PropertyName);
            if (property != null)
                property.SetValue(control, PropertyValue, null);
        }
    }

    /// <summary>
    /// Describes a game control scaling the control itself according to a given ratio.
    /// </summary>
    public class ScaleControlDescriptor : GameControlDescriptor
    {
        public ScaleControlDescriptor(
            float scaleWidth,
            float scaleHeight,
            bool keepCentered)
        {
            ScaleWidth = scaleWidth;
            ScaleHeight = scaleHeight;
            KeepCentered = keepCentered;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public ScaleControlDescriptor(
            float scaleWidth,
            float scaleHeight
            ) : this(scaleWidth, scaleHeight, false)
        {
        }

        #region Class properties

        public float ScaleWidth { get; set; }
        public float ScaleHeight { get; set; }
        public bool KeepCentered { get; set; }
        #endregion

        #region Class methods

        public override void ApplyToControl(GameControl control)
        {
            // Centering moves the top-left corner by half the size change; e.g. width 100 at scale
            // 1.5 becomes 150, deltaW is 50, and Left drops by 25. A scale below 1 gives a
            // negative delta and moves Left right.
            if (KeepCentered)
            {
                float oldWidth = control.Width;
                float oldHeight = control.Height;
                control.Width = control.Width * ScaleWidth;
                control.Height = control.Height * ScaleHeight;

                float deltaW = control.Width - oldWidth;
                float deltaH = control.Height - oldHeight;

                control.Left -= deltaW / 2;
                control.Top -= deltaH / 2;
            }
            else
            {
                // Without centering the top-left corner stays fixed and the control grows or
                // shrinks toward the right and bottom.
                control.Width = control.Width * ScaleWidth;
                control.Height = control.Height * ScaleHeight;
            }
        }
        #endregion
    }
}
