using GalveVel.Core.Helpers;
using GalveVel.Core.Render;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using System;

namespace GalveVel.Kids.UI
{
    // LinesDotsAction stands twice: the copy built is LinesDotsAction.cs (CorrectAttempt,
    // WrongAttempt, NullAttempt), the one LinesDots raises; this second copy stays out.
#if LINESDOTS_OWN_ACTIONS
    /// <summary>
    /// Identifies which puzzle action a click asked for.
    /// </summary>
    public enum LinesDotsAction
    {
        Reset,
        Undo,
        Sound
    }
#endif

    /// <summary>
    /// Carries the chosen action to the handlers of a puzzle control's click.
    /// </summary>
    public class LinesDotsClickEventArgs : EventArgs
    {
        public LinesDotsClickEventArgs(LinesDotsAction action)
        {
            this.Action = action;
        }

        public LinesDotsAction Action { get; set; }
    }
}
