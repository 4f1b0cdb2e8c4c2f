/*
 * Holds a single message style identifier string as a constant.
 */
namespace GalveVel.Kids.Localization
{
    public static class MessageStyleNames
    {
        public const string Title1 = "Title1";
    }
}
