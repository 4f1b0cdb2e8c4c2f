using Microsoft.Xna.Framework;

namespace GalveVel.Core.UI
{
    /// <summary>
    /// Describes what should be the focus point shown to the user.
    /// The camera will be moved around making sure it always points
    /// to the current defined point.
    /// </summary>
    public class FocusPoint
    {
        #region Constructors (1) 

        /// <summary>
        /// Initializes a new instance of the <see cref="FocusPoint" /> class.
        /// </summary>
        /// <param name="x">The X.</param>
        /// <param name="y">The Y.</param>
        /// <param name="interval">The interval.</param>
        public FocusPoint(float x, float y, float interval)
        {
            // Position is in image pixels from the image's top-left corner; Update converts it to
            // centre-relative coordinates.
            Position = new Vector2(x, y);
            // Seconds to stay on this point; Update subtracts elapsed seconds from it.
            Interval = interval;
        }

		#endregion Constructors 

        #region Properties (2) 

        public Vector2 Position { get; set; }
		public float Interval { get; set; }
        #endregion Properties 
    }
}
