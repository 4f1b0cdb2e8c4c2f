// Stands in for the phone's touch screen: the desktop mouse is the finger. A left press touches the
// screen, moving while pressed drags the touch, and releasing lifts it. MonoGame's desktop platform
// gives the touch panel no touches of its own, so each update hands the mouse to it as a touch.
using System.Reflection;

using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;

namespace Microsoft.Xna.Framework
{
    internal sealed class TouchScreen : GameComponent
    {
        private static readonly MethodInfo _addEvent = typeof(TouchPanel).GetMethod("AddEvent",
            BindingFlags.Static | BindingFlags.NonPublic, null, new[] { typeof(int), typeof(TouchLocationState), typeof(Vector2) }, null);

        private const int FingerId = 1;
        private MouseState _last;

        public TouchScreen(Game game)
            : base(game)
        {
        }

        public override void Update(GameTime gameTime)
        {
            MouseState mouse = Mouse.GetState();
            bool down = mouse.LeftButton == ButtonState.Pressed;
            bool wasDown = _last.LeftButton == ButtonState.Pressed;
            var position = new Vector2(mouse.X, mouse.Y);

            if (down && !wasDown)
                Touch(TouchLocationState.Pressed, position);
            else if (down && mouse.Position != _last.Position)
                Touch(TouchLocationState.Moved, position);
            else if (!down && wasDown)
                Touch(TouchLocationState.Released, position);

            _last = mouse;
        }

        private static void Touch(TouchLocationState state, Vector2 position)
        {
            _addEvent.Invoke(null, new object[] { FingerId, state, position });
        }
    }
}
