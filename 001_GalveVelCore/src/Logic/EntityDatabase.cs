/*
 * Keeps the live game entities in a list for ordered update and draw, plus a dictionary keyed by
 * ID for lookup. AddEntity initializes an entity with either the given initializer or the shared
 * Initializer, assigns it the next counter ID, and then registers it in both collections. Update
 * first runs every entity, then removes those flagged ToRemove. The physics World is only stored,
 * for subclasses to use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using GalveVel.Core.Render;
using FarseerPhysics.Dynamics;

namespace GalveVel.Core.Logic
{
	public class EntityDatabase
	{
        /// <summary>
        /// Creates a database with no physics world and empty collections. The ID counter starts at
        /// 0.
        /// </summary>
        public EntityDatabase()
		{
            _physicalWorld = null;
            _entities = new List<GameEntity>();
			_table = new Dictionary<int, GameEntity>();
		}

        public EntityDatabase(World physicWorld)
            : this()
		{
            _physicalWorld = physicWorld;
		}

        public object Initializer
        {
            get { return _initializer; }
            set { _initializer = value; }
        }

        public int TotalEntities
        {
            get { return _entities.Count; }
        }

		public IEnumerable<GameEntity> AllEntities
		{
            get { return _entities; }
		}

        public virtual void Update(GameTime gameTime)
        {
            // All entities update before any removal, so an entity flagged this frame still gets
            // its Update call.
            _entities.ForEach(e => e.Update(gameTime));

            // Walking backwards lets RemoveEntity shrink the list without shifting entries that
            // have not yet been visited.
            for (int i = _entities.Count - 1; i >= 0; i--)
			{
                GameEntity entity = _entities[i];

                if (!entity.ToRemove)
                    continue;

                RemoveEntity(entity);
			}
        }

        public virtual void Draw(SpriteBatch spriteBatch, ICamera camera)
        {
            _entities.ForEach(e => e.Draw(spriteBatch, camera, -1f));
        }

        /// <summary>
        /// Yields lazily over the live list, so adding or removing entities while enumerating makes
        /// the List enumerator throw.
        /// </summary>
        public virtual IEnumerable<GameEntity> GetAllEntities()
		{
            foreach (GameEntity entity in _entities)
                yield return entity;
		}

        /// <summary>
        /// A null predicate returns the list itself, unfiltered.
        /// </summary>
        public IEnumerable<GameEntity> GetAllEntities(Func<GameEntity, bool> predicate)
        {
            IEnumerable<GameEntity> collection = _entities;
            if (predicate != null)
                collection = _entities.Where(predicate);
            return collection;
        }

        /// <summary>
        /// An unknown ID returns null rather than throwing.
        /// </summary>
        public virtual GameEntity GetEntity(int ID)
		{
            if (_entities.Count == 0)
                return null;

            if (!_table.ContainsKey(ID))
				return null;

			return _table[ID];
        }

        public virtual GameEntity AddEntity(GameEntity entity, object initializer = null)
        {
            // Initialize runs before the ID is assigned, so inside Initialize the entity still
            // carries its previous ID.
            entity.Initialize(initializer == null ? _initializer : initializer);
            // With the base counter, the first entity gets 1, then 2, and so on.
            entity.ID = GetNextID();

            _entities.Add(entity);
            
            // An ID of 0 keeps the entity out of the lookup table. Dictionary.Add throws on a
            // duplicate ID, which the base counter never produces.
            if (entity.ID != 0)
                _table.Add(entity.ID, entity);

            return entity;
        }

        public virtual void AddEntities(IEnumerable<GameEntity> entities)
        {
            foreach (GameEntity entity in entities)
                AddEntity(entity);
        }

        public virtual void RemoveEntity(GameEntity entity)
        {
            if (entity == null)
                return;

            // If the entity is not in the list, List.Remove does nothing.
            _entities.Remove(entity);

            if (entity.ID != 0)
                _table.Remove(entity.ID);
        }

        /// <summary>
        /// The ID counter is not reset, so IDs issued after Clear keep increasing.
        /// </summary>
        public void Clear()
        {
            _entities.Clear();
            _table.Clear();
        }

        /// <summary>
        /// Pre-increments, so the first ID issued is 1.
        /// </summary>
        protected virtual int GetNextID()
        {
            return ++_nextID;
        }

        private int _nextID;
		protected List<GameEntity> _entities;
        protected Dictionary<int, GameEntity> _table;
        protected World _physicalWorld;
        private object _initializer;
	}
}
