/*
 * Plays animations that step through a range of frames over time. AnimationManager keeps named
 * Animation objects, and each one loads its texture from GameContext.Current.Resources when it is
 * built. GetAnimation hands back the first animation with a matching name and restarts it from the
 * current game time. Callers then call Animate on each update to set CurrentFrame and learn
 * whether the animation is looping, advancing or ended.
 */
using Microsoft.Xna.Framework;
using GalveVel.Core.Localization;
using GalveVel.Core.Render;
using System.Collections.Generic;
using System.Linq;

namespace GalveVel.Core.Logic
{
	public class Animation
	{
        public Animation(string name, string texure, int startFrame, int endFrame, int speed, bool isLoop)
		{
            this.Name = name;
            this.StartFrame = startFrame;
            this.EndFrame = endFrame;
            this.Speed = speed;
            this.IsLoop = isLoop;
			this.Texture = GameContext.Current.Resources.GetXTexture(texure, null);

        }	

		#region Public Properties

        public string Name { get; set; }
		public float StartTime { get; set; }
    	public int StartFrame { get; set; }
        private int EndFrame { get; set; }
        private int Speed { get; set; }
		public int CurrentFrame { get; set; }
		private bool IsLoop { get; set; }
        public bool IsPaused { get; set; }
		public XTexture2D Texture { get; set; }

		#endregion

		#region Public Methods

		public AnimationState Animate(GameTime gameTime)
		{
			return this.Animate((float)gameTime.TotalGameTime.TotalMilliseconds);
		}

		public AnimationState Animate(float totalMs)
		{
		    // Speed is in milliseconds per frame and must not be zero. For example, with frames 2
		    // to 5, Speed 100 and 450 ms elapsed, 450/100 is 4 and 4 % 4 is 0, so the frame wraps
		    // back to 2. A non-looping animation reports Ended once more than 300 ms (range times
		    // Speed) have passed.
		    int elapsed = (int)(totalMs - this.StartTime);
		    int range = this.EndFrame - this.StartFrame;
		    this.CurrentFrame = this.StartFrame + ((elapsed / this.Speed) % (range + 1));

		    if (this.IsLoop)
		        return AnimationState.Looping;
		    else if (elapsed > (range * this.Speed))
		        return AnimationState.Ended;
		    else
		        return AnimationState.Advancing;
		}

		#endregion
	}

	public class AnimationManager
	{

        #region Private Fields

	    private List<Animation> _animations;

        #endregion

        #region Public Constructor

        public AnimationManager()
		{
            _animations = new List<Animation>();
		}
		
		#endregion

		#region Public Methods

        public AnimationManager LoadAnimation(string name, string texture, int startFrame, int endFrame, int speed, bool isLoop)
        {
            _animations.Add(new Animation(name, texture, startFrame, endFrame, speed, isLoop));

            return this;
        }

	    public Animation GetAnimation(string name)
	    {            
	        // If two animations share a name, the first one loaded wins.
	        var animation = _animations.FirstOrDefault(anim => anim.Name == name);

	        if (animation != null)
	        {
	            // Each call restarts the animation, so callers should fetch it once for every
	            // playback.
	            animation.CurrentFrame = animation.StartFrame;
	            animation.StartTime = (float) GameContext.Current.GameTime.TotalGameTime.TotalMilliseconds;
	        }

	        return animation;
	    }

	    #endregion
	}
}
