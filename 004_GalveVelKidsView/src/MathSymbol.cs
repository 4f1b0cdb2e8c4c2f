/*
 * Lists four comparison symbols without explicit values, so Equal is 0 and the default, and Minor
 * is 3.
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
	public enum MathSymbol
	{
		Equal,
		Unequal,
		Major,
		Minor
	}
}
