// Small replacement for Farseer Physics (no package is served): the debug drawer of a world.
// A plain stand-in that draws nothing.
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.Dynamics;

namespace FarseerPhysics.DebugViews
{
    public class DebugView2D
    {
        public DebugView2D(World world)
        {
            this.World = world;
        }

        public World World { get; private set; }

        public void LoadContent(GraphicsDevice device, ContentManager content, SpriteFont font)
        {
        }

        public void RenderDebugData(ref Matrix projection, ref Matrix view, Effect effect)
        {
        }
    }
}
