// Stands in for Android.App.Application: the app's process-wide context, reachable statically.
namespace Android.App
{
    public class Application : Android.Content.ContextWrapper
    {
        private static Android.Content.Context _context;

        /// <summary>The app's context; the running activity's application, or one made on first use.</summary>
        public static Android.Content.Context Context
        {
            get { return _context ?? (_context = new Application()); }
            internal set { _context = value; }
        }

        public override Android.Content.Context ApplicationContext
        {
            get { return this; }
        }
    }
}
