/*
 * Lists four entrance directions as an enum; FromLeft is declared first, so it has value 0 and is
 * what an unset field of this type holds.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace GalveVel.Kids.UI
{
	public enum EntranceDirection { FromLeft, FromRight, FromTop, FromBottom }
}
