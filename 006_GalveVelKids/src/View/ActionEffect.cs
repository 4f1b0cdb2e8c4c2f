/*
 * Bit flags for action effects that can be OR-ed together; Custom is 0, meaning no flag set, and
 * values are not declared in numeric order, so FadeIn is 0x40 while Diminish is 0x04.
 * LinearVelocity | SetInvisibleAtEnd gives 0x12.
 */
using System;

namespace GalveVel.Kids.View
{
    [Flags()]
    public enum ActionEffect
    {
        Custom = 0,
        ExponentialVelocity = 0x01,
        LinearVelocity = 0x02,
        FadeIn = 0x40,
        Diminish = 0x04,

        Enlarging = 0x80,
        Popping = 0x100,
        Blinking = 0x200,

        TransparentMovement = 0x08,

        SetInvisibleAtEnd = 0x10,
        SetDisableAtEnd = 0x20,

        Scale = 0x400,
        SpinIn = 0x800,
        Vanish = 0x1000,

        LinearPopping = 0x2000,
        TripleLinearPopping = 0x4000,

        Flip = 0x8000
    }
}
