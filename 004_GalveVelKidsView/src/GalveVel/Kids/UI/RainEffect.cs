/*
 * Spawns sprite particles at a set rate from the left or top edge, moves them in straight lines
 * and draws them with a sideways sway and rocking rotation until they leave the screen. Start sets
 * the sprite, direction, rate and scale, and must come first, since the rate is zero until then
 * and nothing spawns. Update spawns and moves elements, and Draw renders the current list in its
 * own SpriteBatch pass. Positions are kept in relative UI coordinates and converted to absolute
 * only when drawn.
 */
namespace GalveVel.Kids.UI
{
	using System;
	using System.Collections.Generic;

	using Microsoft.Xna.Framework;
	using Microsoft.Xna.Framework.Graphics;
	
	using GalveVel.Core;
	using GalveVel.Core.UI;
	using GalveVel.Core.Render;
	using GalveVel.Core.Helpers;

	public class RainEffect
	{
		#region Structures

		public class Element
		{
			public Vector2 Position;
			public Vector2 Velocity;
			public XTexture2D Texture;
			public Color Color;
			public float Angle;
			public float Scale;
			public float StartT;
			public float Lifetime;
			public float Age;
		}
		
		#endregion

		#region Fields

		EntranceDirection _entranceDirection;
		Color[] _colors;
		List<Element> _elements;
		float _frequency;

		XTexture2D _texture;
		float _spawnCount;
        float _scale;

		#endregion

		#region Constructor

		public RainEffect()
		{
			_elements = new List<Element>();
			// White is used until Colors is assigned, and each new element picks one entry at
			// random.
			_colors = new Color[] { Color.White };
		}

		public Color[] Colors
		{
			set { _colors = value; }
		}
		
		#endregion
		
		#region Methods

		public void Initialize()
		{
			
		}

        public void Start(string spriteName, EntranceDirection entranceDirection, float frequency, float scale = 1.0f)
		{
			_spawnCount = 0;
			_frequency = frequency;
			_entranceDirection = entranceDirection;

			_texture = GameContext.Current.Resources.GetXTexture(spriteName);

            _scale = scale;
		}
		
		public void Update(GameTime gameTime)
		{
			float dt = (float)gameTime.ElapsedGameTime.TotalSeconds;
			// Fractional spawns carry over between frames. At 10 per second and 0.016-second
			// frames, 0.16 accumulates per frame, so one element appears about every seventh
			// frame.
			_spawnCount += _frequency * dt;
			int q = (int)Math.Floor(_spawnCount);
			_spawnCount -= q;
			for(int i = 0; i < q; i++)
			{
				Element e = new Element();

				e.Scale = Randomizer.RandomFloat(0.4f, 0.9f) * _scale;
				
				e.Angle = Randomizer.RandomAngle360();
				
				e.Color = Randomizer.RandomObject(_colors);
				
				e.Texture = _texture;
				
				e.StartT = Randomizer.RandomFloat(0.0f, 6.0f);
				
				switch(_entranceDirection)
				{
					case EntranceDirection.FromLeft:
					{
						// Horizontal speed grows with the element's scale, so a scale of 0.5 gives
						// 275 units per second, plus a random downward drift of up to 100.
						e.Velocity = new Vector2(e.Scale * 550.0f, Randomizer.RandomFloat(0, 100f));
						e.Position = new Vector2(-50, Randomizer.RandomFloat(GameUI.ReferenceHeight));
					}
					break;
					
					case EntranceDirection.FromTop:
					{
						e.Velocity = new Vector2(0, e.Scale * 250.0f);
						// Start heights range from 10 to 1000 units above the top edge, so the
						// drops arrive staggered rather than in one row.
						e.Position = new Vector2(Randomizer.RandomFloat(GameUI.ReferenceWidth), Randomizer.RandomFloat(-10, -1000f));
					}
					break;
				}
				
				_elements.Add(e);
			}

			// Elements are moved and aged, and removed once they pass the right or bottom edge.
			for (int i = _elements.Count - 1; i >= 0; i--)
			{
				// Iterating backwards keeps RemoveAt from skipping the element that shifts into
				// the removed slot.
				Element e = _elements[i];
				e.Age += dt;
				e.Lifetime -= dt;
				
				e.Position += e.Velocity * dt;

				if (e.Position.X > GameUI.ReferenceWidth + 50 || e.Position.Y > GameUI.ReferenceHeight + 50)
				{
					_elements.RemoveAt(i);
				}
			}
		}
		
		public void Draw(float displayScaleFactor)
		{
			SpriteBatch sb = GameContext.Current.SpriteBatch;
			
			// Draw opens and closes its own batch, so it must not be called while another Begin on
			// the shared SpriteBatch is open.
			sb.Begin(SpriteSortMode.BackToFront, BlendState.AlphaBlend);
			
			foreach(Element e in _elements)
			{
				XTexture2D xt = e.Texture;
				
				Vector2 v = GameUI.ToAbsolute(e.Position);

                Vector2 d = MathCommon.GetDirectionFromAngle((e.Age * 4.0f));
                d *= 30.0f;

                // The sway is a horizontal offset of up to 30 absolute pixels following sin(4 *
                // age), with a period of about 1.57 seconds. The rotation rocks with the cosine of
                // the same phase.
                d = new Vector2((float)Math.Sin(e.Age * 4.0f) * 30.0f, 0.0f);

                sb.Draw(xt.Texture2D, v + d, xt.Rectangle, e.Color * 0.7f, (float)Math.Cos(4.0f * e.Age), 
					xt.Center, displayScaleFactor * e.Scale, SpriteEffects.None, 0.5f);
			}
			
			sb.End();
		}

		#endregion
	}
}
