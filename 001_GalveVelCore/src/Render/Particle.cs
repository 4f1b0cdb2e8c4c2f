/*
 * Particles are produced by emitters and kept in a fixed static pool. Each ParticleEmitter.Update
 * turns elapsed time into a fractional spawn count, takes that many Particle objects from
 * ParticlePool and fills them from its ParticleEmitterType, whose Behaviour bit set picks the
 * spread, velocity and launch modes. SetPosition or SetOrientation, called between updates,
 * supplies the movement delta that Update uses to aim the emitter and, optionally, to scale
 * emission. ParticlePatternType and ParticlePattern group emitter type names and live emitters
 * under one depth.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;

using GalveVel.Core.Helpers;

namespace GalveVel.Core.Render
{
	/// <summary>
	/// ParticlePool reuses instances, so a field keeps its old value until the emitter assigns a
	/// new one.
	/// </summary>
	public class Particle
	{
		public XTexture2D Texture;
		public float DepthLevel;
		public Color StartColor;
		public Color MiddleColor;
		public Color EndColor;
		public float Lifetime;
		public Vector2 Position;
		public float SpriteAngle;
		public float RotationSpeed;
		public float Scale;
		public uint Behaviour;

		public float Age;
		public Vector2 Velocity;

		/// <summary>
		/// A particle whose Age equals its Lifetime is still live; with Lifetime 0 it expires as
		/// soon as Age is positive.
		/// </summary>
		public bool IsExpired
		{
			get { return Age > Lifetime; }
		}

		public Particle(
			XTexture2D texture,
			Vector2 position,
			Vector2 velocity,
			float lifetime,
			float scale,
			float rotationSpeed,
			Color sColor,
			Color eColor,
			float depthLevel,
			uint behaviour
			)
		{		
			this.Texture = texture;
			this.Position = position;
			this.Velocity = velocity;
			this.Lifetime = lifetime;
			this.Scale = scale;
			this.RotationSpeed = rotationSpeed;
			this.StartColor = sColor;
			this.EndColor = eColor;
			this.Age = 0.0f;
			this.DepthLevel = depthLevel;
			this.SpriteAngle = 0.0f;
			this.Behaviour = behaviour;
		}

		public Particle()
		{
		}
	}

	public class ParticleEmitterType
	{
		public string Name;

		public float Variance;

		public Color StartColor;
		public Color MiddleColor;
		public Color EndColor;

		public float Angle;
		public float AngleVariance;

		public float Frequency;
		public float Lifetime;	
		public float RotationSpeed;

		public float Scale;

		public string TextureName;

		public uint Behaviour;

		public float Delay;

		public float Velocity;

		/// <summary>
		/// Flag views derived from Behaviour; the serializer skips them, so only the bit set itself
		/// is stored in content.
		/// </summary>
		[ContentSerializerIgnore]
		public bool UsesThreeColors
		{
			get { return (this.Behaviour & (uint)ParticleEmitterBehaviour.AlterColorsThree) != 0x000; }
		}

		[ContentSerializerIgnore]
		public bool IsAmbientColored
		{
			get { return (this.Behaviour & (uint)ParticleEmitterBehaviour.AlterColorsAmbient) != 0x000; }
		}

		[ContentSerializerIgnore]
		public bool IsVelocityRelated
		{
			get { return (this.Behaviour & (uint)ParticleEmitterBehaviour.AlterVelocityRelated) != 0x000; }
		}

		[ContentSerializerIgnore]
		public bool IsCircularSpread
		{
			get { return (this.Behaviour & (uint)ParticleEmitterBehaviour.AlterAngleCircularSpread) != 0x000; }
		}

		[ContentSerializerIgnore]
		public bool IsAngleFixed
		{
			get { return (this.Behaviour & (uint)ParticleEmitterBehaviour.AlterAngleFixed) != 0x000; }
		}

		[ContentSerializerIgnore]
		public bool IsSingleShot
		{
			get { return (this.Behaviour & (uint)ParticleEmitterBehaviour.AlterLaunchSingleShot) != 0x000; }
		}

		public ParticleEmitterType()
		{}

		/// <summary>
		/// Takes the settings of emitterType under a new name; emitterType must not be null.
		/// </summary>
		public ParticleEmitterType(string name, ParticleEmitterType emitterType)
		{
			this.Name = name;
			this.StartColor = emitterType.StartColor;
			this.EndColor = emitterType.EndColor;
			this.Angle = emitterType.Angle;
			this.AngleVariance = emitterType.AngleVariance;
			this.Frequency = emitterType.Frequency;
			this.Lifetime = emitterType.Lifetime;
			this.RotationSpeed = emitterType.RotationSpeed;
			this.Scale = emitterType.Scale;
			this.TextureName = emitterType.TextureName;
			this.Behaviour = emitterType.Behaviour;
			this.Delay = emitterType.Delay;
			this.Velocity = emitterType.Velocity;
			this.Variance = emitterType.Variance;
		}
	}

	public class ParticleEmitter
	{
		int _id;
		float _age;

		ParticleEmitterType _type;

		Vector2 _position;
		float _angle;
		float _globalAngle;

		Vector2 _prevPosition;
		float _prevAngle;

		bool _isVarianceEnabled;

		/// <summary>
		/// Particles owed but not yet emitted; Update adds to it and subtracts the whole part it
		/// spawns, so rates below one per frame still emit across several frames.
		/// </summary>
		float _spawnCount;

		float _assignedDepthLevel;	// the excepted depth level of every emitted particles
		float _currDepthLevel;	// the depth level for the next particle to emit

		bool _paused;

		float _reduction;

		bool _isSingleShot;

		public int ID
		{
			get { return _id; }
		}

		public bool Paused
		{
			get { return _paused; }
			set { _paused = value; }
		}

		public bool ToDelete { get; set; }

		public bool IsVarianceEnabled
		{
			get { return _isVarianceEnabled; }
			set { this._isVarianceEnabled = value; }
		}

		public bool IsSingleShot
		{
			get { return _isSingleShot; }
		}

		/// <summary>
		/// Previous position and angle start equal to the current ones, so the first Update sees no
		/// movement.
		/// </summary>
		public ParticleEmitter(
			int id,
			ParticleEmitterType petype,
			Vector2 position,
			float angle,
			float globalAngle,
			float reduction,
			float depthLevel)
		{
			_id = id;
		    this._position = position;
			_prevPosition = position;
			_prevAngle = angle;
			this._type = petype;
			this._spawnCount = 0.0f;
			this._age = 0.0f;
			this._angle = angle;
			this._globalAngle = globalAngle;
			this._paused = false;
			this._reduction = reduction;
			this._assignedDepthLevel = depthLevel;
			this._currDepthLevel = _assignedDepthLevel;
			this._isVarianceEnabled = true;
			_isSingleShot = petype.IsSingleShot;
		}

		public void Update(float dt)
		{			
			// A paused emitter neither ages nor emits, and is never marked for deletion.
			if(_paused)
			{
				this.ToDelete = false;
				return;
			}
			
			bool hasDelay = _type.Delay > 0;
			
			this._age += dt;
			// Until Delay seconds have passed the emitter only ages.
			if(hasDelay && this._age < _type.Delay)
			{
				this.ToDelete = false;
				return;
			}

			// The texture is looked up by name on every emitting update, and a missing one throws.
			XTexture2D texture = GameContext.Current.Resources.GetXTexture(_type.TextureName, null);
			if(texture == null)
			{
			    throw new System.Exception("Particle System: texture non found = " + _type.TextureName);
			}

			bool isSingleShot = (_type.Behaviour & (uint)ParticleEmitterBehaviour.AlterLaunchSingleShot) != 0x000;
			
			// Evenly spaced angles apply only to single-shot types with circular spread; all
			// others get random angles.
			bool useVariance = (_type.Behaviour & (uint)ParticleEmitterBehaviour.AlterAngleCircularSpread) != 0X000 && isSingleShot;
			bool useVelocityRelated = (_type.Behaviour & (uint)ParticleEmitterBehaviour.AlterVelocityRelated) != 0x000;
			
			const float oneInSeconds = 1.0f;
			float tick = oneInSeconds / _type.Frequency;
			
			Vector2 delta = this._position - this._prevPosition;
			float linearVelocity = delta.Length();
			// Unless the angle is fixed, any move longer than 0.001 re-aims the emitter from the
			// reversed movement delta.
			if (!_type.IsAngleFixed && linearVelocity > 0.001f)
			{
				this._angle = MathCommon.GetAngleFromDirection(-delta);
			}

			// Example: Frequency 20, dt 0.016 and reduction 1 add 0.32 per update; after four
			// updates the count is 1.28, so one particle is emitted and 0.28 carries over. In
			// velocity-related mode the distance moved times 0.3 also multiplies in, so an emitter
			// that does not move emits nothing.
			if (!useVelocityRelated)
				_spawnCount += _type.Frequency * dt * _reduction;
			else
				_spawnCount += _type.Frequency * dt * _reduction * linearVelocity * 0.3f;
			int more = isSingleShot ?  (int)_type.Frequency : (int)System.Math.Floor(_spawnCount);
			
			// Remove the integer part from the count
			_spawnCount -= more;
			
			// Get a varianted step in angle
			float step = useVariance ? _type.AngleVariance / _type.Frequency : 0.0f;
			
			for(int p = 0; p < more; p++)
			{
				// move depth for next emitted particle
                _currDepthLevel = LayerDepth.GetAdjacentZ(_currDepthLevel, AdjacentDepth.Front);

				// One variance factor scales speed, lifetime and size together.
				float tvariance = 1.0f;
				if (this._isVarianceEnabled)
					tvariance = Randomizer.Variance(1.0f, _type.Variance * 100);
				
				float angle = 0.0f;
				// Example: Angle 0, AngleVariance 1 and Frequency 10 give a step of 0.1 and
				// offsets from -0.5 to 0.4 around _angle; otherwise the offset is random within
				// half of AngleVariance either side.
				if (useVariance)
					angle = _angle + (_type.Angle - _type.AngleVariance * 0.5f) + (step * p);
				else
					angle = _angle + _type.Angle + Randomizer.RandomFloat(-0.5f, 0.5f) * _type.AngleVariance;;

				// The sine is negated, so a positive angle points toward smaller Y; the vector is
				// then rotated by _globalAngle.
				Vector2 dir = new Vector2((float)System.Math.Cos(angle), -(float)System.Math.Sin(angle));
				Vector2 velocity = MathCommon.Rotate2DVector(dir * _type.Velocity * tvariance, _globalAngle);
				
				// Single-shot particles start aged by the time since the delay ended, while
				// continuous ones are staggered by tick * p as if spread evenly over time; any
				// already past its lifetime is skipped.
				float age = 0.0f;
				if(isSingleShot)
					age = _age - _type.Delay;
				else
					age = tick * p;

				float lifetime = _type.Lifetime * tvariance;

				if(age > lifetime)
					continue;

                // Get a particle from the pool
                Particle particle = ParticlePool.GetParticle();
				if (particle == null)
					continue;
				
				particle.Age = age;
				particle.Lifetime = lifetime;
				particle.Behaviour = _type.Behaviour;
				particle.Texture = texture;
				particle.Position = _position;
				particle.Velocity = velocity;
				particle.Scale = _type.Scale * tvariance;
				particle.StartColor = _type.StartColor;
			    particle.MiddleColor = _type.MiddleColor;  
				particle.EndColor = _type.EndColor;
				particle.DepthLevel = _currDepthLevel;
				particle.RotationSpeed = _type.RotationSpeed;
				
				// Adjust particle orientation if is moving
				if(velocity.Y != 0 || velocity.X != 0)
				{
					// A moving particle faces its launch angle, negated to match the flipped Y; a
					// still one gets a random angle added to its current one.
					particle.SpriteAngle = -angle;
				}
				else
				{
				    particle.SpriteAngle += Randomizer.RandomAngle180();
				}
				
			}
			
			// Make sure the depth level does not go above the assigned one
			if (_currDepthLevel < LayerDepth.GetAdjacentZ(_assignedDepthLevel, AdjacentDepth.Front, 50))
			{
				// Each particle moves one EPSILON nearer, and once the depth passes 50 steps in
				// front of the assigned one it goes back to it, so successive particles cycle
				// through that band.
				_currDepthLevel = _assignedDepthLevel;
			}
			
			// A single-shot emitter is flagged for deletion after the update in which it emits.
			this.ToDelete = isSingleShot;
		}

		/// <summary>
		/// The current position becomes the previous one, so the next Update sees only the move
		/// between the last two calls.
		/// </summary>
		public void SetPosition(Vector2 position)
		{
			this._prevAngle = this._angle;
			this._prevPosition = this._position;
			this._position = position;
		}

		public void SetOrientation(Vector2 position, float angle)
		{
			this._prevAngle = this._angle;
			this._angle = angle;
			this._prevPosition = this._position;
			this._position = position;
		}

		/// <summary>
		/// Both depths are reset, so the next particle starts again from the new depth.
		/// </summary>
		public void SetRenderDepth(float renderDepth)
		{
			this._assignedDepthLevel = renderDepth;
			this._currDepthLevel = renderDepth;
		}
	}

	public class ParticlePatternType
	{
		public string Name { get; set; }
		[ContentSerializer(ElementName = "Emitters", CollectionItemName = "Emitter", Optional = true)]
		public System.Collections.Generic.List<string> Emitters { get; set; }
	}

	public class ParticlePattern
	{
		public ParticlePattern(int id)
		{
			this.ID = id;
		}

		public int ID { get; set; }

		public float DepthLevel { get; set; }
		public ParticleEmitter[] Emitters { get; set; }
	}

    /// <summary>
    /// The first _activeParticles slots hold the live particles; the rest wait for reuse.
    /// </summary>
    public static class ParticlePool
    {
        public static Particle[] Particles;

        static int _activeParticles;
        static int _index;

        static ParticlePool()
        {
            Particles = new Particle[250];

            _activeParticles = 0;
            _index = 0;

            _activeParticles = 0;

            for(int i = 0; i < Particles.Length; i++)
            {
                Particle p = new Particle();
                p.Lifetime = 0.0f;

                Particles[i] = p;
            }
        }

        public static int ActiveParticles
        {
            get
            {
                return _activeParticles;
            }
        }

        public static Particle GetParticle()
        {
            // When all slots are live, slot 0 is handed out again and its particle is overwritten
            // instead of the pool growing.
            if(_activeParticles >= Particles.Length)
                return Particles[0];

            Particle particle = Particles[_activeParticles++];

            return particle;
        }
        
        /// <summary>
        /// Swaps the removed slot with the last live one, so the order of live particles changes;
        /// index must be below the live count.
        /// </summary>
        public static void RemoveParticle(int index)
        {
            _activeParticles--;

            if(_activeParticles > 0)
            {
                Particle p = Particles[index];
                Particles[index] = Particles[_activeParticles];
                Particles[_activeParticles] = p;
            }
        }

        public static void Clear()
        {
            // Only the count is reset; the Particle objects stay in place for reuse.
            _activeParticles = 0;
        }
    }
}
