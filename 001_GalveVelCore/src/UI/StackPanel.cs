/*
 * Lays out the visible child controls one after another, vertically or horizontally, on each
 * Update, before the children are updated.
 */
using Microsoft.Xna.Framework;
using System;
using System.Linq;

namespace GalveVel.Core.UI
{
    public class StackPanel : Panel
    {
        #region Constructors (1)

        public StackPanel()
            : base()
        {
        }

        #endregion Constructors

        #region Methods (2)

        // Public Methods (1) 

        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);

            ArrangeControlPositions();
            UpdateChildControls(gameTime);
        }

        // Private Methods (1) 

        void ArrangeControlPositions()
        {
            // With no visible children there is nothing to place.
            if (Controls.Count(c => c.IsVisible) == 0)
                return;

            var basePositionX = _rectangle.Center.X;
            var basePositionY = _rectangle.Center.Y;
            // The stacking axis starts at 0, and the other axis stays at the panel centre; with
            // any other flow value, each visible child is centred on the panel centre.
            if (_controlFlow == ControlFlow.Vertical)
                basePositionY = 0;
            else if (_controlFlow == ControlFlow.Horizontal)
                basePositionX = 0;

            // Each visible child is centred half its size past the running position, which then
            // moves past its other half plus the spacing. Heights 40 and 60 with spacing 10 give
            // centres at 20 and 80. Hidden children take no space.
            foreach (var c in Controls)
            {
                if (c.IsVisible)
                {
                    if (_controlFlow == ControlFlow.Vertical)
                        basePositionY += c.HalfSize.Height;
                    else if (_controlFlow == ControlFlow.Horizontal)
                        basePositionX += c.HalfSize.Width;

                    c.Center(new Vector2(basePositionX, basePositionY));

                    if (_controlFlow == ControlFlow.Vertical)
                        basePositionY = basePositionY + (c.HalfSize.Height + _controlSpacing);
                    else if (_controlFlow == ControlFlow.Horizontal)
                        basePositionX = basePositionX + (c.HalfSize.Width + _controlSpacing);
                }
            }
        }

        #endregion Methods

        #region Properties (2)

        public ControlFlow ControlFlow
        {
            get { return _controlFlow; }
            set { _controlFlow = value; }
        }

        public float ControlSpacing
		{
			get { return _controlSpacing; }
			set { _controlSpacing = value; }
		}
        #endregion Properties

        #region Fields (2)

        protected ControlFlow _controlFlow;
        protected float _controlSpacing;
        #endregion Fields
    }
}
