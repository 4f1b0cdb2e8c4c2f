using GalveVel.Core.Helpers;
using GalveVel.Core.Logic;
using GalveVel.Core.Render;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GalveVel.Core.View
{
	public class ParticleSystem : ViewComponent
	{
		#region Static fields

		/// <summary>
		/// The limit for emitter instances that can be created
		/// </summary>
		public const int MaxEmitters = 100;

		/// <summary>
		/// The limit for pattern instances that can be created
		/// </summary>
		public const int MaxPatterns = 100;

		/// <summary>
		/// A EmittersDepthStep in when spawning patterns with its emitters in Back or Front.
		/// This because Z depth level is at par in a pattern with more than one emitters.
		/// </summary>
		public const float EmittersDepthStep = 50;

		// Behaviour Variance
		public const uint Transparency010 = 0;		// alpha = 0 -> alpha = 1 -> alpha = 0
		public const uint Transparency10 = 1;			// alpha = 1 -> alpha = 0 
		public const uint Transparency01 = 2;			// alpha = 0 -> alpha = 1
		public const uint TransparencyTrapezoidal = 3;	// alpha = 0 -> alpha = 1 -> alpha = 0 (trapezoide)
		public const uint TransparencyNone = 4;		// alpha = constant (full)
		public const uint TransparencyMostOpaque = 5;	// alpha = 1 -> alpha = 1 -> alpha = 0

		public const uint ScalingIncreasing = 0;	// small -> big
		public const uint ScalingDecreasing = 1;	// big -> small
		public const uint ScalingFixed = 2;			// fixed
		public const uint Scaling010 = 3;			// small -> big -> small

		public const uint VelocityFixed = 0;			//  particle has constant initial velocity
		public const uint VelocityZero = 1;			//  particle has no initial velocity (it speeds up with time)
		public const uint Velocity10 = 2;				//  particle starts at speed and slows down
		public const uint Velocity01 = 3;				//  particle starts from zero and speeds up to VariableVelocityLimit 
		public const uint VelocityGravity = 4;			// particle reach final velocity is affected by gravity

		// Behaviour mask; can be combined
		public const uint BM_SingleShot = 1; // frequency variance is ignored
		public const uint BM_ThreeColor = 2; // use start color, middle color, and end color
		/// <summary>
		/// Scaling field, bits 2-4. Extract with (mask &amp; BM_ScalingF) &gt;&gt; 2 to get a
		/// Scaling* value.
		/// </summary>
		public const uint BM_ScalingF = 7 << 2; // 4 + 8 + 16 = 28
		/// <summary>
		/// Alpha field, bits 5-7. Extract with &gt;&gt; 5 to get a Transparency* value.
		/// </summary>
		public const uint BM_AlphaF = 7 << 5; // 32 + 64 + 128 = 224
		/// <summary>
		/// Velocity field, bits 8-10. Extract with &gt;&gt; 8 to get a Velocity* value.
		/// </summary>
		public const uint BM_VelocityF = 7 << 8; // 256 + 512 + 1024 = 1792
		public const uint BM_EvenSpread = 1 << 11; // 2048
		public const uint BM_VelocityRelated = 1 << 12; // 4096
		public const uint BM_AmbientColor = 1 << 13; // 8192
		public const uint BM_FixedAngle = 1 << 14; // 16384

		/// <summary>
		/// The max number of particles actually in a particle pool
		/// </summary>
		public const int MaxParticles = 250;

		/// <summary>
		/// The default emission reduction
		/// </summary>
		public const float EmissionReduction = 0.80f;

		#endregion

		#region Private fields

		/// <summary>
		/// Next pattern and emitter ID
		/// </summary>
		int _nextID;

		/// <summary>
		/// The list of emitters types
		/// </summary>
		readonly Dictionary<string, ParticleEmitterType> _emitterTypes;

		/// <summary>
		/// The list of pattern types
		/// </summary>
		readonly Dictionary<string, ParticlePatternType> _patternTypes;

		/// <summary>
		/// The list of emitters being used
		/// </summary>
		readonly Dictionary<int, ParticleEmitter> _emitters;

		/// <summary>
		/// The list of patterns being used
		/// </summary>
		readonly Dictionary<int, ParticlePattern> _patterns;

		/// <summary>
		/// Used in the Update method to gather emitters to remove
		/// </summary>
		readonly List<int> _emittersToDelete;

		/// <summary>
		/// The angle used to correct the gravity
		/// </summary>
		float _globalAngle;

		/// <summary>
		/// The cached gravity norm
		/// </summary>
		float _gravityNorm = 300;

		/// <summary>
		/// The current scene camera
		/// </summary>
		ICamera _camera;

		/// <summary>
		/// Current particle system mode
		/// </summary>
		ParticleSystemMode _mode;

		/// <summary>
		/// Current particle alpha blending method
		/// </summary>
		ParticleAlphaMode _alphaMode;

		/// <summary>
		/// Current ambient color
		/// </summary>
		Color _ambientColor;

		/// <summary>
		/// Current gravity vector
		/// </summary>
		Vector2 _gravity;

		/// <summary>
		/// How many updates happened in the last second
		/// </summary>
		int _frameRate;

		/// <summary>
		/// Frame counter
		/// </summary>
		int _frameCounter;

		/// <summary>
		/// Current emission speed
		/// </summary>
		float _speed;

		/// <summary>
		/// For how much the emission has been updated
		/// </summary>
		float _lastSpawnTimespan;

		/// <summary>
		/// For how much time we delay the emission updates (for debug purposes)
		/// </summary>
		float _debugDelay;

		/// <summary>
		/// The average frame rate
		/// </summary>
		float _avgFrameRate = 60;

		/// <summary>
		/// The scale applied to particles in screen coordinates
		/// </summary>
		float _overScale = 1;

		/// <summary>
		/// A flag to know if the simulation is on pause
		/// </summary>
		bool _isPaused;

		/// <summary>
		/// A flag to know if we are running at lower framerate
		/// </summary>
		bool _isFPSLimited;

		/// <summary>
		/// A flag to know if the simulation uses particles behaviour variations
		/// </summary>
		bool _isVarianceEnabled;

		/// <summary>
		/// We use this two fields to compute the current number of updates per second
		/// </summary>
		TimeSpan _elapsedTime = TimeSpan.Zero;

		#endregion

		#region Constructor(s)

		public ParticleSystem(GameView view) : base(view)
		{
			_emitterTypes = new Dictionary<string, ParticleEmitterType>(MaxEmitters);
			_patternTypes = new Dictionary<string, ParticlePatternType>(MaxPatterns);

			_emitters = new Dictionary<int, ParticleEmitter>(MaxEmitters);
			_patterns = new Dictionary<int, ParticlePattern>(MaxPatterns);

			_emittersToDelete = new List<int>(MaxEmitters);

			_nextID = 0;
			_speed = 1;
			// Gravity points along +Y with the set norm, rotated by the global angle. GlobalAngle
			// recomputes it, which overwrites any value set through Gravity.
			_gravity = MathCommon.Rotate2DVector(new Vector2(0, _gravityNorm), _globalAngle);
			_mode = ParticleSystemMode.ScreenCoordinates;
			_alphaMode = ParticleAlphaMode.NotPremultiplied;

			// Twice the viewport center gives the viewport size. For example, 2048x1280 over
			// 1024x640 gives max(2, 2) * 0.9 = 1.8.
			var C = GameContext.Current.GraphicsDevice.Viewport.Bounds.Center.ToVector2() * 2;
			var frameSize = new Vector2(1024, 640);
			_overScale = (C / frameSize).Max() * 0.9f;
			_isPaused = false;
			_isVarianceEnabled = true;
			_isFPSLimited = false;
		}

		#endregion

		#region Public properties

		/// <summary>
		/// Get or set the current alpha blending method
		/// </summary>
		public ParticleAlphaMode AlphaMode
		{
			get { return _alphaMode; }
			set { _alphaMode = value; }
		}

		/// <summary>
		/// Get or set the current Camera
		/// </summary>
		public ICamera Camera { get { return _camera; } set { _camera = value; } }

		/// <summary>
		/// Get current node patterns
		/// </summary>
		public IEnumerable<ParticlePattern> Patterns { get { return _patterns.Values; } }

		/// <summary>
		/// Get or set current particle mode
		/// </summary>
		public ParticleSystemMode Mode { get { return _mode; } set { _mode = value; } }

		/// <summary>
		/// Get or set current particle ambient color
		/// </summary>
		public Color AmbientColor { get { return _ambientColor; } set { _ambientColor = value; } }

		/// <summary>
		/// Get or set current angle for global space
		/// </summary>
		public float GlobalAngle
		{
			get { return _globalAngle; }
			set {
				_globalAngle = value;
				_gravity = MathCommon.Rotate2DVector(new Vector2(0, _gravityNorm), _globalAngle);
			}
		}

		/// <summary>
		/// Get or set current gravity vector
		/// </summary>
		public Vector2 Gravity { get { return _gravity; } set { _gravity = value; } }

		/// <summary>
		/// Get or set current over scale factor
		/// </summary>
		public float OverScale { get { return _overScale; } set { _overScale = value; } }

		/// <summary>
		/// Get or set current particle emission speed
		/// </summary>
		public float Speed { get { return _speed; } set { _speed = value; } }

		/// <summary>
		/// Get how much time has passed between two pattern spawns
		/// </summary>
		public float LastSpawnTimespan { get { return _lastSpawnTimespan; } }

		/// <summary>
		/// Get or set if we want to use the particle variance when rendering
		/// </summary>
		public bool IsVarianceEnabled
		{
			get { return _isVarianceEnabled; }
			set
			{
				_isVarianceEnabled = value;

				// We need to update all current emitters instances
				foreach (var e in _emitters.Values)
				{
					// Emitters copy the flag when spawned, so live instances have to be updated
					// here as well.
					e.IsVarianceEnabled = value;
				}
			}
		}

		/// <summary>
		/// Get or set the particle system update behaviour in order to lower the framerate.
		/// </summary>
		public bool IsFPSLimited { get { return _isFPSLimited; } set { _isFPSLimited = value; } }

		/// <summary>
		/// Get or set if the simulation is on pause
		/// </summary>
		public bool IsPaused { get { return _isPaused; } set { _isPaused = value; } }

		#endregion

		#region Public custom methods

		public override void LoadContent()
		{
			// Load the particle type descriptor
			if (!String.IsNullOrWhiteSpace(GameContext.Current.Configuration.Paths.ParticleTypes))
			{
				var descriptor = GameContext.Current.Resources.LoadResource<ParticleDescriptor>(
					"@CommonContext", GameContext.Current.Configuration.Paths.ParticleTypes, null);

				if (descriptor != null)
				{
					foreach (ParticleEmitterType et in descriptor.EmitterTypes)
					{
						// Add throws on a duplicate name. AppendEmitterType and AppendPatternType
						// replace the existing entry instead.
						this._emitterTypes.Add(et.Name, et);
					}
					foreach (ParticlePatternType pt in descriptor.PatternTypes)
					{
						this._patternTypes.Add(pt.Name, pt);
					}
				}
			}
		}

		public override void UnloadContent()
		{
			this.Clear();
		}

		public override void Update(GameTime gameTime)
		{
			var debugConsole = GameContext.Current.GetViewComponent<DebugConsole>("DebugConsole");

			_elapsedTime += gameTime.ElapsedGameTime;

			// Once per second, the number of Draw calls counted in _frameCounter becomes the frame
			// rate.
			if (_elapsedTime > TimeSpan.FromSeconds(1))
			{
				_elapsedTime -= TimeSpan.FromSeconds(1);
				_frameRate = _frameCounter;
				_frameCounter = 0;
			}

			// Advance time in the spawn
			var elapsedSeconds = _speed * (float)gameTime.ElapsedGameTime.TotalSeconds;
			if (!_isPaused)
			{
				_lastSpawnTimespan += elapsedSeconds;
			}

			// Advance emitters animation
			_emittersToDelete.Clear();
			foreach(var e in _emitters.Values)
			{
				// The debug delay is added to a single update and then reset below.
				e.Update(elapsedSeconds + _debugDelay);

				if(e.ToDelete)
				{
					_emittersToDelete.Add(e.ID);
				}
			}
			//Delete aged emitters
			foreach(int id in _emittersToDelete)
			{
				_emitters.Remove(id);
			}

			this._debugDelay = 0;
		}

		public override void Draw(GameTime gameTime)
		{
			var spriteBatch = GameContext.Current.SpriteBatch;

			var debugConsole = GameContext.Current.GetViewComponent<DebugConsole>("DebugConsole");

			const int minFR = 20;
			const int maxFR = 40;
			const float exp = 3f;
			// Exponential smoothing of the per-second update count, so one slow second does not
			// make particles vanish.
			_avgFrameRate = _avgFrameRate * 0.7f + _frameRate * 0.3f;
			// Fraction of particles to skip: 0 at an average of 40 fps or more, 1 at 20 fps or
			// less, cubed in between. At 30 fps this is ((40-30)/20)^3 = 0.125.
			var ignoreRatio = (float)Math.Pow(MathHelper.Clamp(((maxFR - _avgFrameRate) / (maxFR - minFR)), 0f, 1f), exp);
			_frameCounter++;


			// Draw each particle
			Vector2 v = Vector2.Zero;

			// Position transform wrt the different particle system modes
			float M = 1;
			if (_mode == ParticleSystemMode.ScreenCoordinates)
			{
				// We scale after transform
				M = _overScale;
			}
			else if (_mode == ParticleSystemMode.CameraCoordinates)
			{
				if (_camera != null)
				{
					M = _camera.TransformScale(1f);
				}
				else
				{
					// In camera mode with no camera, nothing is drawn and no particle ages this
					// frame.
					return;
				}
			}

			var tmp = _speed * (float)gameTime.ElapsedGameTime.TotalSeconds;
			// i holds the active count at loop start. After a removal, j and i both step back so
			// that slot j is visited again and the bound follows the shrunken active count.
			for (int i = ParticlePool.ActiveParticles, j = 0; j < i; j++)
			{
				var particle = ParticlePool.Particles[j];

				if (this._isFPSLimited)
				{
					// Ignore some particles before rendering
					if(ignoreRatio > 0 && Randomizer.RandomFloat() < ignoreRatio)
					{
						// With a zero lifetime the particle is removed by the age test below,
						// unless the system is paused.
						particle.Lifetime = 0;
					}
				}
				
				if(!_isPaused)
				{
					particle.Age += tmp;

					if (particle.Age > particle.Lifetime)
					{
						ParticlePool.RemoveParticle(j);
						j--;
						i--;
						continue;
					}
				}

				if (!_isPaused)
				{
					particle.SpriteAngle += particle.RotationSpeed * tmp;
				}

				// Normalized age in [0, 1] while alive. Every alpha, color and scale curve below
				// is a function of it.
				float nAge = particle.Age / particle.Lifetime;

				float alpha = 1.0f;
				var tmpAlpha = (particle.Behaviour & ParticleSystem.BM_AlphaF) >> 5;
				switch (tmpAlpha)
				{
					case Transparency010:
						// Parabola that is 0 at birth and death and peaks at 1 when nAge is 0.5.
						alpha = 4.0f * nAge * (1.0f - nAge);
						break;
					case Transparency10:
						alpha = (1.0f - nAge);

						break;
					case Transparency01:
						alpha = (nAge);
						break;
					case TransparencyNone:
						alpha = 1f;
						break;
					case TransparencyMostOpaque:
						// Fully opaque for the first half of life, then linear from 1 at nAge 0.5
						// down to 0 at nAge 1.
						alpha = nAge < 0.5f ? 1 : 2 - nAge * 2;
						break;
					case TransparencyTrapezoidal:
						var normalizedMissingTime = 3f / 10f;
						var stepB = -1.42f;

						if (nAge <= normalizedMissingTime * 0.5f)
						{
							// Rising ramp that reaches 1 at nAge 0.15 (2 / 0.3 * 0.15 = 1).
							alpha = 2 / normalizedMissingTime * nAge;
						}
						else if (nAge <= normalizedMissingTime)
						{
							alpha = stepB * nAge + -stepB;
						}
						else
						{
							alpha = stepB * nAge + -stepB;
						}
						break;
				}

				Color colorToDraw;
				if((particle.Behaviour & ParticleSystem.BM_ThreeColor) == 0)
				{
					colorToDraw = Color.Lerp(particle.StartColor, particle.EndColor, nAge) * alpha;
				}
				else
				{
					var normalizedMiddleTime = 0.35f;

					if (nAge < normalizedMiddleTime)
					{
						// 2.85 is about 1 / 0.35, so the blend reaches MiddleColor at nAge 0.35.
						colorToDraw = Color.Lerp(
							particle.StartColor,
							particle.MiddleColor,
							nAge * 2.85f) * alpha;
					}
					else
					{
						// 1.535 is about 1 / 0.65, so the blend runs from MiddleColor at nAge 0.35
						// to EndColor at nAge 1.
						colorToDraw = Color.Lerp(
							particle.MiddleColor,
							particle.EndColor,
							(nAge - normalizedMiddleTime) * 1.535f) * alpha;
					}
				}

				if (_alphaMode == ParticleAlphaMode.NotPremultiplied)
				{
					// Premultiplies the color by its own alpha channel for the NotPremultiplied
					// mode.
					colorToDraw *= colorToDraw.A / 255f;
				}

				if ((particle.Behaviour & ParticleSystem.BM_AmbientColor) != 0)
				{
					// This instructions should be equal to: (byte)(colorToDraw.R * _ambientColor.R / 256f);
					colorToDraw.R = (byte)((colorToDraw.R * _ambientColor.R) >> 8);
					colorToDraw.G = (byte)((colorToDraw.G * _ambientColor.G) >> 8);
					colorToDraw.B = (byte)((colorToDraw.B * _ambientColor.B) >> 8);
				}

				float particleScale = 0;
				// Scaling occupies bits 2-4 of the behaviour mask. Values that match no case leave
				// the scale at 0, so the particle is not visible.
				var tmpScale = (particle.Behaviour & ParticleSystem.BM_ScalingF) >> 2;
				switch (tmpScale)
				{
					case ScalingDecreasing:
						// Shrinks from 1 at birth to 0.15 at death. The increasing case is the
						// mirror image, from 0.15 to 1.
						particleScale = 0.15f + 0.85f * (1 - nAge);
						break;
					case ScalingIncreasing:
						particleScale = 0.15f + 0.85f * nAge;
						break;
					case Scaling010:
						particleScale = 4.0f * nAge * (1.0f - nAge);
						break;
					case ScalingFixed:
						particleScale = 1;
						break;
				}

				// M is the over scale in screen mode and the camera zoom in camera mode.
				particleScale *= particle.Scale * M;

				

				v = particle.Velocity;

				Vector2 particleOffset = particle.Position;
				// Velocity occupies bits 8-10. VelocityFixed and VelocityGravity derive the offset
				// from age without changing Position. Velocity01 and Velocity10 integrate per
				// frame and write the result back into Position.
				var tmpVel = (particle.Behaviour & ParticleSystem.BM_VelocityF) >> 8;
				switch (tmpVel)
				{
					case VelocityFixed:
						// Straight-line motion from the spawn position: offset = v * age.
						particleOffset += v * particle.Age;
						break;
					case Velocity01:
						// Step length grows with age. Because it uses this frame's delta, nothing
						// moves while the speed is 0.
						particleOffset = particle.Position + v * (_isPaused ? 0f : tmp) * nAge;
						particle.Position = particleOffset;
						break;
					case VelocityGravity:
						// Gravity term grows with age squared. The sprite is turned to face the
						// resulting displacement.
						var nAgeSquare = particle.Age * particle.Age;
						var velocity = (v * particle.Age) + (_gravity * nAgeSquare);
						particleOffset = particle.Position + velocity;
						particle.SpriteAngle = MathCommon.GetAngleFromDirection(velocity);
						break;
					case Velocity10:
						// Step length shrinks to 0 as the particle nears the end of its life.
						particleOffset = particle.Position + v * (_isPaused ? 0f : tmp) * (1 - nAge);
						particle.Position = particleOffset;
						break;
				}


				switch(this._mode)
				{
					case ParticleSystemMode.CameraCoordinates:
						// _camera is non-null here, since camera mode returns early when it is
						// missing.
						particleOffset = _camera.FromWorldToViewport(particleOffset, 1);
						break;
					case ParticleSystemMode.ScreenCoordinates:
						break;
				}
				
				spriteBatch.Draw(
					particle.Texture.Texture2D,
					particleOffset,
					particle.Texture.Rectangle,
					colorToDraw,
					particle.SpriteAngle,
					particle.Texture.Center,
					particleScale,
					SpriteEffects.None,
					particle.DepthLevel);
			}
		}

		public void AppendEmitterType(ParticleEmitterType emitterType)
		{
			if (!this._emitterTypes.ContainsKey(emitterType.Name))
			{
				this._emitterTypes.Add(emitterType.Name, emitterType);
			}
			else {
				this._emitterTypes[emitterType.Name] = emitterType;
			}
		}

		public void AppendPatternType(ParticlePatternType patternType)
		{

			if (!this._patternTypes.ContainsKey(patternType.Name))
			{
				this._patternTypes.Add(patternType.Name, patternType);
			}
			else
			{
				this._patternTypes[patternType.Name] = patternType;
			}
		}

		public int SpawnParticle(string name,
			Vector2 position,
			float angle,
			float depthLevel,
			ParticlePosition particlePosition,
			object emittersToSpawn = null)
		{
			// Create new pattern instance
			var p = new ParticlePattern(GetNextID());

			// Get the pattern type
			var pt = _patternTypes[name];

			// Validate input emittersToSpawn
			if (emittersToSpawn != null && !(emittersToSpawn is List<string>))
			{
				emittersToSpawn = null;
			}

			// Reset spawn delta
			_lastSpawnTimespan = 0;

			// Get how much emitters we need to spawn
			var numEmittersToSpawn = emittersToSpawn != null ?
				(emittersToSpawn as List<string>).Count : pt.Emitters.Count;

			var currentDepthLevel = depthLevel;
			// Reserves a depth range of one step per emitter on the requested side. Each emitter
			// then takes the next step, so emitters of one pattern do not share a depth.
			switch (particlePosition)
			{
				case ParticlePosition.Back:
					LayerDepth.GetAdjacentZ(
						ref currentDepthLevel,
						AdjacentDepth.Back,
						numEmittersToSpawn * EmittersDepthStep);
					break;
				case ParticlePosition.Front:
					LayerDepth.GetAdjacentZ(
						ref currentDepthLevel,
						AdjacentDepth.Front,
						numEmittersToSpawn * EmittersDepthStep);
					break;
			}

			// Spawn pattern type emitters
			int i = 0;
			p.Emitters = new ParticleEmitter[numEmittersToSpawn];
			for (int j = 0; j < pt.Emitters.Count; j++)
			{
				var et = pt.Emitters[j];
				if (emittersToSpawn == null || (emittersToSpawn as List<string>).Contains(et))
				{
					float toSpawnDepthLevel;
					if(particlePosition != ParticlePosition.Aligned)
					{
						toSpawnDepthLevel = LayerDepth.GetAdjacentZ(ref currentDepthLevel,
							particlePosition == ParticlePosition.Front ? AdjacentDepth.Front : AdjacentDepth.Back,
							ParticleSystem.EmittersDepthStep);
					}
					else
					{
						toSpawnDepthLevel = currentDepthLevel;
					}

					// Every pattern emitter is created with the default emission reduction.
					var newEmitter = SpawnEmitter(et, position, angle, ParticleSystem.EmissionReduction, toSpawnDepthLevel);
					p.Emitters[i++] = newEmitter;
				}
			}

			this._patterns.Add(p.ID, p);

			return p.ID;
		}

		public int SpawnParticle(string name, Vector2 position, float angle, float depthLevel, ParticlePosition particlePosition)
		{
			return SpawnParticle(name, position, angle, depthLevel, particlePosition, null);
		}

		public int SpawnParticle(string name, Vector2 position, float angle, float depthLevel)
		{
			return SpawnParticle(name, position, angle, depthLevel, ParticlePosition.Aligned, null);
		}

		public void OrientateParticle(int id, Vector2 position, float angle)
		{
			ParticlePattern p = null;
			// Unknown ids are ignored, so calls on a pattern that has already been removed do
			// nothing.
			if (!this._patterns.TryGetValue(id, out p))
			{
				return;
			}
			if(p != null)
			{
				foreach (ParticleEmitter e in p.Emitters)
				{
					e.SetOrientation(position, angle);
				}
			}
		}

		public void ChangePatternRenderDepth(int id, float renderDepth)
		{
			ParticlePattern p = null;
			if (!this._patterns.TryGetValue(id, out p))
			{
				return;
			}
			if (p != null)
			{
				foreach (ParticleEmitter e in p.Emitters)
				{
					e.SetRenderDepth(renderDepth);
				}
			}
		}

		public void MoveParticle(int id, Vector2 position)
		{
			ParticlePattern p = null;
			if (!this._patterns.TryGetValue(id, out p))
			{
				return;
			}
			if (p != null)
			{
				foreach (ParticleEmitter e in p.Emitters)
				{
					e.SetPosition(position);
				}
			}
		}

		public void PauseParticle(int id)
		{
			ParticlePattern p = null;
			if (!this._patterns.TryGetValue(id, out p))
			{
				return;
			}
			if (p != null)
			{
				foreach (ParticleEmitter e in p.Emitters)
				{
					e.Paused = true;
				}
			}
		}

		public void ResumeParticle(int id)
		{
			ParticlePattern p = null;
			if (!this._patterns.TryGetValue(id, out p))
			{
				return;
			}
			if (p != null)
			{
				foreach (ParticleEmitter e in p.Emitters)
				{
					e.Paused = false;
				}
			}
		}

		public void RemoveParticle(int id)
		{
			ParticlePattern p = null;
			if (!this._patterns.TryGetValue(id, out p))
			{
				return;
			}
			if (p != null)
			{
				// Remove all emitters
				foreach (ParticleEmitter e in p.Emitters)
				{
					// Only the emitters are removed. Particles they already emitted stay in the
					// pool until they age out.
					_emitters.Remove(e.ID);
				}

				// Remove pattern
				this._patterns.Remove(p.ID);
			}
		}

		public void Clear(bool onlyEmitters)
		{
			// Remove all emitters
			_emitters.Clear();

			// Clear all alive particles if allowed
			if (!onlyEmitters)
			{
				ParticlePool.Clear();
			}

			// Clear all patterns
			var values = _patterns.Values.ToList();
			foreach (var p in values)
			{
				RemoveParticle(p.ID);
			}
			_patterns.Clear();
		}

		public void Clear()
		{
			Clear(false);
		}

		public int GetParticleCount()
		{
			int C = 0;

			for (int i = 0; i < ParticlePool.Particles.Length; i++)
			{
				var p = ParticlePool.Particles[i];
				if (!p.IsExpired)
					C++;
			}

			return C;
		}

		/// <summary>
		/// Unlike Update, this ignores Speed and the pause flag and advances everything by the raw
		/// delta.
		/// </summary>
		public void AdvanceTime(float deltaSeconds)
		{
			_lastSpawnTimespan += deltaSeconds;

			// Advance emitters animation
			foreach (var e in _emitters.Values)
			{
				e.Update(deltaSeconds);
			}

			//Update particles age
			for (int i = 0; i < ParticlePool.Particles.Length; i++)
			{
				var p = ParticlePool.Particles[i];
				if (!p.IsExpired)
					p.Age += deltaSeconds;
			}
		}

		/// <summary>
		/// Duration of a one-shot pattern as the longest lifetime plus delay among its emitters.
		/// Returns -1 as soon as any emitter is not single-shot, since such a pattern has no fixed
		/// end.
		/// </summary>
		public float GetParticleLength(ParticlePatternType patternType)
		{
			float particleLength = 0;
			foreach (string emitter in patternType.Emitters)
			{
				// Throws if the pattern references an emitter name that is not registered.
				ParticleEmitterType tmpType = this._emitterTypes[emitter];
				if (!tmpType.IsSingleShot)
				{
					return (-1);
				}

				particleLength = Math.Max(particleLength, (tmpType.Lifetime + tmpType.Delay));
			}
			return particleLength;
		}

		#endregion

		#region Private custom methods

		private ParticleEmitter SpawnEmitter(string name, Vector2 position, float angle, float reduction, float depthLevel)
		{
			// Get emitter descriptor
			ParticleEmitterType et = this._emitterTypes[name];

			// Create new instance
			var e = new ParticleEmitter(GetNextID(), et, position, angle, this._globalAngle, reduction, depthLevel);
			e.IsVarianceEnabled = this._isVarianceEnabled;

			// Add it to our emitters list
			this._emitters.Add(e.ID, e);

			return e;
		}

		/// <summary>
		/// Get emitter or pattern next ID and increment the internal iterator
		/// </summary>
		/// <returns></returns>
		private int GetNextID()
		{
			// Patterns and emitters draw from one counter starting at 0, so an id is never shared
			// between a pattern and an emitter.
			return this._nextID++;
		}
		#endregion
	}
}
