using System;
using System.Collections.Generic;
using System.Linq;
using GalveVel.Core;
using GalveVel.Core.View;

namespace GalveVel.Core.UI
{
    public abstract class GameControlAdapter
    {
        // Tells the renderer that no change is required to the property in question
        public const int NoChange = -1;

        private GameControlDesigner _settings;

        public GameControlAdapter()
        {
            _settings = new GameControlDesigner(this);
        }
                
        // The descriptor editor which allows to specify varies settings on how to skin a an UI control
        public GameControlDesigner Descriptors
        {
            get { return _settings; }
        }

        /// <summary>
        /// Descriptors are applied to the control before its children, recursing through the whole
        /// subtree.
        /// </summary>
        public void ApplyDescriptors(GameView gameView, GameControl control)
        {
            IEnumerable<GameControlDescriptor> descriptors = _settings.GetDescriptors(gameView, control);
            if (descriptors != null)
            {
                foreach (GameControlDescriptor d in descriptors)
                    d.ApplyToControl(control);
            }

            // Children are copied to a list first so applying a descriptor can change the child
            // collection without breaking the walk.
            IEnumerable<GameControl> children = new List<GameControl>(control.GetChildControls());
            if (children.Count() > 0)
            {
                foreach (GameControl c in children)
                    ApplyDescriptors(gameView, c);
            }
        }
    }
}
