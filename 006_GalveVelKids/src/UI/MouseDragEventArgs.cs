/*
 * Carries the event data for dragging a game control: its anchoring, the drop action and a
 * rotating flag.
 */
using GalveVel.Core;
using GalveVel.Core.UI;
using System;
using Microsoft.Xna.Framework;

namespace GalveVel.Kids.UI
{
    public class MouseDragEventArgs : EventArgs
    {
        public MouseDragEventArgs(GameControl control) 
        {
            this.Control = control;
            // Cancel starts true; a handler has to set it false to change that default.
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
