/*
 * Keeps named handles to particle patterns started in a shared ParticleSystem, so callers can
 * later move, turn, re-layer, pause, resume or remove a pattern by a string name instead of its
 * numeric ID. Every Spawn overload fills in defaults and passes everything to the seven-argument
 * Spawn. That overload asks the system for a new pattern and records its ID in the name table,
 * unless all of the pattern's emitters are single-shot. The other methods look the name up in that
 * table and pass the stored ID to the system, and names not in the table do nothing. Each method
 * returns the handler itself so calls can be chained.
 */
using GalveVel.Core.Render;
using GalveVel.Core.View;
using Microsoft.Xna.Framework;
using System.Collections.Generic;
using System.Linq;

namespace GalveVel.Core.Logic
{
    public class ParticleHandler
    {
        #region Constants

        /// <summary>
        /// Render depth used when no entity is attached; the short "_SingleShot" Spawn uses it even
        /// when one is.
        /// </summary>
        public const float DefaultDepth = 0.1f;

        #endregion

        #region Private Instance Fields

        private ParticleSystem _particleSystem;
        /// <summary>
        /// Optional owner; when null, overloads that would read its Position or RenderDepth fall
        /// back to Vector2.Zero and DefaultDepth.
        /// </summary>
        private GameEntity _entity;

        /// <summary>
        /// Maps a name to the pattern ID of each tracked pattern this handler spawned; single-shot
        /// patterns never enter it, so the other methods ignore their names.
        /// </summary>
        private readonly Dictionary<string, int> _table;

        #endregion

        #region Constructor

        public ParticleHandler(ParticleSystem particleSystem, GameEntity entity)
        {
            _particleSystem = particleSystem;
            _entity = entity;

            _table = new Dictionary<string, int>();
        }

        /// <summary>
        /// Builds a handler with no entity, so default positions become Vector2.Zero and default
        /// depths become DefaultDepth.
        /// </summary>
        public ParticleHandler(ParticleSystem particleSystem)
            : this(particleSystem, null)
        {

        }

        #endregion

        #region Public Instance Methods

        /// <summary>
        /// Every other Spawn overload ends here; the pattern starts at position + offset, e.g.
        /// (100, 50) plus (0, -20) gives (100, 30).
        /// </summary>
        public ParticleHandler Spawn(
            string name,
            string particle,
            Vector2 position,
            Vector2 offset,
            float angle,
            float depthLevel,
            ParticlePosition particlePosition)
        {
            if(_particleSystem != null)
            {
                if (particle == null)
                    return this;

                // A name already in the table is not spawned again, so calling this each frame
                // with the same name starts only one pattern; Remove the name first to respawn it.
                if(_table.ContainsKey(name))
                    return this;

                var id = _particleSystem.SpawnParticle(
                particle,
                position + offset,
                angle,
                depthLevel,
                particlePosition
                );

                // Single throws unless exactly one pattern in the system carries the returned ID.
                var pattern = _particleSystem.Patterns.Single(p => p.ID == id);

                // All returns true for an empty emitter list, so a pattern with no emitters is
                // also treated as single-shot and is not tracked.
                var isSingleShot = pattern.Emitters.All(e => e.IsSingleShot);

                // Single-shot patterns are not recorded, so their name stays free and later Move,
                // Pause or Remove calls by that name do nothing.
                if(!isSingleShot)
                    _table.Add(name, id);
            }

            return this;
        }

        public ParticleHandler Spawn(
            string name,
            string particle,
            Vector2 position,
            float depthLevel, 
            ParticlePosition particlePosition)
        {
            return Spawn(
                name,
                particle, 
                position, 
                Vector2.Zero, 
                0,
                depthLevel, 
                particlePosition
                );
        }

        public ParticleHandler Spawn(
           string name,
           string particle,
           Vector2 position,
           ParticlePosition particlePosition)
        {
            // Depth follows the attached entity's RenderDepth, or DefaultDepth when there is none.
            return Spawn(
                name,
                particle,
                position,
                Vector2.Zero,
                0,
                (_entity == null ? DefaultDepth : _entity.RenderDepth),
                particlePosition
            );
        }

        public ParticleHandler Spawn(
            string name,
            string particle,
            Vector2 position, 
            float depthLevel)
        {
            return Spawn(
                name, 
                particle,
                position,
                Vector2.Zero,
                0,
                depthLevel,
                ParticlePosition.Back
                );
        }

        public ParticleHandler Spawn(
            string name, 
            string particle,
            Vector2 position,
            Vector2 offset,
            float angle)
        {
            return Spawn(
                name, 
                particle,
                position,
                offset,
                angle,
                (_entity == null ? DefaultDepth : _entity.RenderDepth),
                ParticlePosition.Back
                );
        }

        public ParticleHandler Spawn(string name, string particle, Vector2 position)
        {
            return Spawn(
                name, 
                particle,
                position,
                Vector2.Zero, 
                0,
                (_entity == null ? DefaultDepth : _entity.RenderDepth),
                ParticlePosition.Back
                );
        }

        public ParticleHandler Spawn(
            string name,
            string particle,
            float depthLevel,
            ParticlePosition particlePosition)
        {
            // The entity's position is read once at call time; the pattern does not follow later
            // entity movement unless Move(name) is called.
            return Spawn(name, particle,
                _entity != null ? _entity.Position : Vector2.Zero, 
                Vector2.Zero, 0, 
                depthLevel, 
                particlePosition);
        }

        public ParticleHandler Spawn(string name, string particle, float depthLevel)
        {
            return Spawn(name, particle, 
                _entity != null ? _entity.Position : Vector2.Zero, 
                Vector2.Zero, 0, 
                depthLevel,
                ParticlePosition.Back);
        }

        public ParticleHandler Spawn(
            string name, 
            string particle, 
            ParticlePosition particlePosition)
        {
            return Spawn(name, particle, 
                _entity != null ? _entity.Position : Vector2.Zero, 
                Vector2.Zero, 0, 
                (_entity == null ? DefaultDepth : _entity.RenderDepth), 
                particlePosition);
        }

        public ParticleHandler Spawn(
            string name, string particle)
        {
            return Spawn(
                name, 
                particle,
                _entity != null ? _entity.Position : Vector2.Zero, 
                Vector2.Zero, 0f, 
                (_entity == null ? DefaultDepth : _entity.RenderDepth), 
                ParticlePosition.Back
                );
        }

        /// <summary>
        /// Fire-and-forget form that always spawns at DefaultDepth in front, under the fixed name
        /// "_SingleShot". If the pattern is not all single-shot it is stored under that name, and
        /// further calls of this overload are skipped until Remove("_SingleShot") is called.
        /// </summary>
        public ParticleHandler Spawn(
            string particle,  
            Vector2 position, 
            float angle = 0f)
        {
            return Spawn(
                "_SingleShot", 
                particle, 
                position, 
                Vector2.Zero,
                angle,
                DefaultDepth, 
                ParticlePosition.Front
                );
        }

        public ParticleHandler Orientate(
            string name, Vector2 position, float angle)
        {
            if (!_table.ContainsKey(name))
                return this;

            if (_particleSystem != null)
            {
                var patternID = _table[name];

                _particleSystem.OrientateParticle(patternID, position, angle);
            }

            return this;
        }

        public ParticleHandler ChangeRenderDepth(string name, float renderDepth)
        {
            if (!_table.ContainsKey(name))
                return this;

            if (_particleSystem != null)
            {
                var patternID = _table[name];

                _particleSystem.ChangePatternRenderDepth(patternID, renderDepth);
            }

            return this;
        }


        /// <summary>
        /// Sends position + offset to the system as the pattern's new location; the shorter forms
        /// pass a zero offset, and the one-argument form uses the entity's current Position.
        /// </summary>
        public ParticleHandler Move(string name, Vector2 position, Vector2 offset)
        {
            if (!_table.ContainsKey(name))
                return this;

            if (_particleSystem != null)
            {
                var patternID = _table[name];

                _particleSystem.MoveParticle(patternID, position + offset);
            }

            return this;
        }

        public ParticleHandler Move(string name, Vector2 position)
        {
            Move(name, position, Vector2.Zero);

            return this;
        }

        public ParticleHandler Move(string name)
        {
            Move(name, _entity != null ? _entity.Position : Vector2.Zero);

            return this;
        }

        /// <summary>
        /// Pause and Resume keep the name in the table, so a paused pattern can still be moved or
        /// removed.
        /// </summary>
        public ParticleHandler Pause(string name)
        {
            if (!_table.ContainsKey(name))
                return this;

            if (_particleSystem != null)
            {
                var patternID = _table[name];

                _particleSystem.PauseParticle(patternID);
            }

            return this;
        }

        public ParticleHandler Resume(string name)
        {
            if (!_table.ContainsKey(name))
                return this;

            if (_particleSystem != null)
            {
                var patternID = _table[name];

                _particleSystem.ResumeParticle(patternID);
            }

            return this;
        }

        public ParticleHandler Remove(string name)
        {
            if (!_table.ContainsKey(name))
                return this;

            // The entry is dropped before the system call, so the name is freed even when there is
            // no particle system.
            var patternID = _table[name];

            _table.Remove(name);

            if (_particleSystem != null)
            {
                _particleSystem.RemoveParticle(patternID);
            }


            return this;
        }

        public ParticleHandler RemoveAll()
        {
            if (_table.Count == 0)
                return this;

            // Keys are copied to an array first because removing from a Dictionary while
            // enumerating its Keys throws.
            var names = _table.Keys.ToArray();

            foreach (var n in names)
            {
                var patternID = _table[n];

                _table.Remove(n);

                if (_particleSystem != null)
                {
                    _particleSystem.RemoveParticle(patternID);
                }
            }


            return this;
        }

        /// <summary>
        /// Calls Clear on the particle system first, then RemoveAll, which still passes each stored
        /// ID to RemoveParticle and empties the table.
        /// </summary>
        public ParticleHandler ClearAll()
        {
            if (_particleSystem != null)
                _particleSystem.Clear();

            RemoveAll();

            return this;
        }

        #endregion
    }
}
