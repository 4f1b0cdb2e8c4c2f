// Stands in for the phone's back button: the desktop's Escape key. MonoGame for Android reports the
// back button as the Back button of player one's game pad; here a virtual game pad (SDL's) is
// attached once in the process, and its Back button is held down while Escape is.
using System;
using System.Runtime.InteropServices;

using Microsoft.Xna.Framework.Input;

namespace Microsoft.Xna.Framework
{
    internal sealed class BackButton : GameComponent
    {
        private const string Sdl = "libSDL2-2.0.so.0";
        private const int GameControllerType = 1;   // SDL_JOYSTICK_TYPE_GAMECONTROLLER
        private const int Buttons = 21;             // SDL_CONTROLLER_BUTTON_MAX, in SDL's order
        private const int Axes = 6;                 // SDL_CONTROLLER_AXIS_MAX
        private const int BackButtonIndex = 4;      // SDL_CONTROLLER_BUTTON_BACK

        // One pad for the process: MonoGame keeps the pads it has opened in statics, so a game
        // started later in the process reads this same pad as player one's.
        private static IntPtr _pad;
        private bool _down;

        public BackButton(Game game)
            : base(game)
        {
            // The press that ends a game is let go, so the next game does not find Back held.
            game.Exiting += (sender, e) => Release();
        }

        public override void Update(GameTime gameTime)
        {
            if (_pad == IntPtr.Zero)
            {
                int device = SDL_JoystickAttachVirtual(GameControllerType, Axes, Buttons, 0);
                if (device >= 0)
                    _pad = SDL_JoystickOpen(device);
                if (_pad == IntPtr.Zero)
                {
                    Enabled = false;
                    return;
                }
            }

            bool down = Keyboard.GetState().IsKeyDown(Keys.Escape);
            if (down != _down)
                SDL_JoystickSetVirtualButton(_pad, BackButtonIndex, (byte)(down ? 1 : 0));
            _down = down;
        }

        private void Release()
        {
            if (_pad != IntPtr.Zero)
                SDL_JoystickSetVirtualButton(_pad, BackButtonIndex, 0);
            _down = false;
            Enabled = false;
        }

        [DllImport(Sdl, CallingConvention = CallingConvention.Cdecl)]
        private static extern int SDL_JoystickAttachVirtual(int type, int naxes, int nbuttons, int nhats);

        [DllImport(Sdl, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr SDL_JoystickOpen(int deviceIndex);

        [DllImport(Sdl, CallingConvention = CallingConvention.Cdecl)]
        private static extern int SDL_JoystickSetVirtualButton(IntPtr joystick, int button, byte value);
    }
}
