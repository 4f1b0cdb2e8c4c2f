// Stands in for MonoGame's Android-only Microsoft.Xna.Framework.AndroidGameActivity and the static
// Game.Activity that points at it. The game runs in a DesktopGL window; the activity lays the game's
// view (an Android View registered as the game's View service) in its content root, so native
// controls become its siblings, and it pumps work posted to the UI thread once per game update.
// As Android's window would, it shows those native views over the game (NativeViewLayer.cs).
using System;
using System.Reflection;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;

namespace Microsoft.Xna.Framework
{
    public class AndroidGameActivity : Activity
    {
        private static readonly PropertyInfo _gameInstance =
            typeof(Game).GetProperty("Instance", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            GameActivityExtensions.CurrentActivity = this;
        }

        /// <summary>
        /// Lays the game's view in the content root. When the running game has no View service yet
        /// (the view MonoGame's Android platform would register), one is made and registered here.
        /// </summary>
        public override void SetContentView(View view)
        {
            Game game = _gameInstance != null ? _gameInstance.GetValue(null) as Game : null;
            if (view == null && game != null)
                view = AttachGame(game);
            base.SetContentView(view);
        }

        private View AttachGame(Game game)
        {
            var view = game.Services.GetService(typeof(View)) as View;
            if (view == null)
            {
                view = new GameSurfaceView(this);
                game.Services.AddService(typeof(View), view);
            }
            game.Components.Add(new TouchScreen(game));
            game.Components.Add(new BackButton(game));
            game.Components.Add(new UiThreadPump(game));
            game.Components.Add(new NativeViewLayer(game, ContentRoot, view));
            return view;
        }

        /// <summary>The game's own view: its pixels are the MonoGame window.</summary>
        private sealed class GameSurfaceView : View
        {
            public GameSurfaceView(Context context)
                : base(context)
            {
            }
        }

        /// <summary>Runs the work that other threads posted to the UI thread, once per update.</summary>
        private sealed class UiThreadPump : GameComponent
        {
            public UiThreadPump(Game game)
                : base(game)
            {
                UiThread.RunPending();
            }

            public override void Update(GameTime gameTime)
            {
                UiThread.RunPending();
            }
        }
    }

}

/// <summary>
/// Game.Activity: the activity that runs the game (MonoGame for Android has it on Game). In the
/// global namespace, so that it is seen wherever Game is, as a member of Game would be.
/// </summary>
public static class GameActivityExtensions
{
    internal static Microsoft.Xna.Framework.AndroidGameActivity CurrentActivity { get; set; }

    extension(Microsoft.Xna.Framework.Game)
    {
        public static Microsoft.Xna.Framework.AndroidGameActivity Activity
        {
            get { return CurrentActivity; }
        }
    }
}
