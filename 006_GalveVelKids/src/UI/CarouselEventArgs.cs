/*
 * Event data that hands handlers a single GameControl, set once when the arguments are created.
 */
using System;

namespace GalveVel.Kids.UI
{
    using Core.UI;
    
    public class CarouselEventArgs
        : EventArgs
    {
        public GameControl Control { get; private set; }

        /// <summary>
        /// The control is stored as given, with no null check.
        /// </summary>
        public CarouselEventArgs(GameControl control)
        {
            this.Control = control;
        }
    }
}
