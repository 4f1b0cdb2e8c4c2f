#region Using Directives

using System.Xml.Linq;

#endregion

namespace GalveVel.Core
{
    /// <summary>
    /// Utility methods for XElement type
    /// </summary>
    public static class XElementExtension
    {
        /// <summary>
        /// Returns value of element, if existing, for the given name or null otherwise.
        /// </summary>
        public static string GetElementValue(this XElement element, XName name)
        {
            // A null name returns null and not an exception; a missing child element also returns
            // null.
            if (name == null)
                return null;

            XElement item = element.Element(name);

            return item == null ? null : item.Value;
        }
    }
}
