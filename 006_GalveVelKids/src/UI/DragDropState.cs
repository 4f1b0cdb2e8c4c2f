/*
 * Drag and drop phases numbered 0 to 3, Inactive being the default.
 */
using Microsoft.Xna.Framework;

namespace GalveVel.Kids.UI
{
    public enum DragDropState
    {
        Inactive = 0,
        Dragging = 1,
        Rotating = 2,
        Restoring = 3
    }
}
