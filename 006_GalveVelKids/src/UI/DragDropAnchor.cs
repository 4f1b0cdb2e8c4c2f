/*
 * Drag and drop anchor choice; TopLeft and Center take the implicit values 0 and 1.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using GalveVel.Core;
using GalveVel.Core.UI;

namespace GalveVel.Kids.UI
{
    public enum DragDropAnchor
    {
        TopLeft,
        Center
    }


}
