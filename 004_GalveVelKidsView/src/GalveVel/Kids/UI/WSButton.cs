/*
 * Implements a button whose hit area is the circle inscribed in its width and centered on its
 * rectangle, with the edge counted as inside.
 */
namespace GalveVel.Kids.UI
{
	using Microsoft.Xna.Framework;
	
	using GalveVel.Core.Render;
	using GalveVel.Core.UI;
	using GalveVel.Core.Helpers;
	
    public class WSButton : Button
    {
        protected override bool IsMouseOver()
        {
			Vector2 v = GameUI.ToRelative(Input.CursorPosition) - GetRectangle().Center;
			return v.Length() <= GetRectangle().Width / 2;
        }
    }
}
