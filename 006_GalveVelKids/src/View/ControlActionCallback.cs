/*
 * Callback for a control action whose control argument defaults to null, so it may be invoked with
 * no argument.
 */
using System.Diagnostics.CodeAnalysis;
using Microsoft.Xna.Framework;
using GalveVel.Core;
using GalveVel.Core.Logic;
using GalveVel.Core.UI;

namespace GalveVel.Kids.View
{
    public delegate void ControlActionCallback(GameControl gameControl = null);
}
