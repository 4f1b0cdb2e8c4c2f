// Small replacement for Farseer Physics (no package is served): the conversion between the game's
// reference units (design pixels) and physics simulation units. Its callers reach it through
// GalveVel.Core.Helpers, without any Farseer using, both as ConvertUnits.ToSimUnits(v) and as
// v.ToSimUnits().
using Microsoft.Xna.Framework;

namespace GalveVel.Core.Helpers
{
    public static class ConvertUnits
    {
        /// <summary>
        /// Reference units (design pixels) in one simulation unit.
        /// </summary>
        private const float ReferenceUnitsPerSimUnit = 100f;

        public static float ToSimUnits(this float referenceUnits)
        {
            return referenceUnits / ReferenceUnitsPerSimUnit;
        }

        public static float ToSimUnits(this int referenceUnits)
        {
            return referenceUnits / ReferenceUnitsPerSimUnit;
        }

        public static Vector2 ToSimUnits(this Vector2 referenceUnits)
        {
            return referenceUnits / ReferenceUnitsPerSimUnit;
        }

        public static Vector2 ToReferenceUnits(this Vector2 simUnits)
        {
            return simUnits * ReferenceUnitsPerSimUnit;
        }
    }
}
