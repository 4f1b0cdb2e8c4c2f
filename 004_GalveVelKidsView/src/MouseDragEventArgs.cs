/*
 * Carries one drag gesture's data: the dragged control, its anchor, the drop action, and cancel
 * and rotation flags that handlers may change.
 */
using GalveVel.Core.UI;
using GalveVel.Kids.UI;
using Microsoft.Xna.Framework;
using System;

namespace GalveVel.Kids.View
{
    public class MouseDragEventArgs : EventArgs
    {
        public MouseDragEventArgs(GameControl control)
        {
            this.Control = control;
            // By default the drag is cancelled and anchored top-left; a handler must set Cancel to
            // false to let it go on. Action and IsRotating stay at their type defaults.
            this.Cancel = true;
            this.Anchoring = DragDropAnchor.TopLeft;
        }

        public GameControl Control { get; set; }

        public DragDropAnchor Anchoring { get; set; }

        public MouseDropAction Action { get; set; }

        public bool Cancel { get; set; }

        public bool IsRotating { get; set; }
    }
}
