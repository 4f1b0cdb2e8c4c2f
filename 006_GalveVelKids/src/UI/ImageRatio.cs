/*
 * Image ratio choices Squared, Iso16x10 and Iso4x3, fixed at 0, 1 and 2.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using GalveVel.Core;
using GalveVel.Core.UI;

namespace GalveVel.Kids.UI
{
    public enum ImageRatio
    {
        Squared = 0,
        Iso16x10 = 1,
        Iso4x3 = 2
    }
}
