/*
 * Three horizontal text alignments; Left is zero and the default value.
 */
namespace GalveVel.Core.UI
{
    public enum TextAlign
    {
        Left,
        Centered,
        Right
    }
}
