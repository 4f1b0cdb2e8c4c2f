/*
 * Lists three attempt outcomes; CorrectAttempt is declared first, so an unset field reads as
 * CorrectAttempt (0), not NullAttempt.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace GalveVel.Kids.UI
{
	public enum LinesDotsAction
	{
		CorrectAttempt,
		WrongAttempt,
		NullAttempt
	}
}
