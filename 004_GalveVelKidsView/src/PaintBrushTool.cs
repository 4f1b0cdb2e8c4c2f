/*
 * Lists painting tools plus None; because Trash is declared first it is the zero default, so an
 * unset field means Trash, not None (value 4).
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GalveVel.Kids.Localization;

namespace GalveVel.Kids.View
{
	public enum PaintBrushTool
	{
		Trash,
		Brush,
		Eraser,
		Bucket,
		None
	}
}
