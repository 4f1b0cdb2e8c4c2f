using System;
using System.Collections.Generic;
using System.Linq;

namespace GalveVel.Kids.Logic
{
	/// <summary>
	/// The map holds key to item and the list holds items ordered most recent first; eviction takes
	/// the list tail.
	/// </summary>
	public class SimpleLRU<K,T> where T : class
	{
		private Dictionary<K, T> _map; 
		private List<T> _items;
		private int _capacity;

		public SimpleLRU(int capacity)
		{

			_capacity = capacity;
			_items = new List<T>();
			_map = new Dictionary<K, T>();
		}

		public T this[K key]
		{
			// Unlike Get, the indexer does not refresh recency and throws for a missing key.
			get { return _map[key]; }
		}

		public void Add(K key, T item)
		{

			if (_map.Keys.Contains(key))
			{
				// An existing key keeps its old value; the stored item is only moved to the top.
				this.MoveToTop(_map[key]);
				return;
			}

			if (_items.Count == _capacity)
			{
				T last = _items[_items.Count - 1];
				_items.RemoveAt(_items.Count - 1);
				// Eviction removes every key mapped to the evicted item, since one item may sit
				// under several keys.
				foreach (var pair in _map.Where(p => p.Value == last).ToList())
					_map.Remove(pair.Key);
			}

			_map.Add(key, item);
			_items.Insert(0, item);
		}

		public T Get(K key)
		{

			// No such a key in LRU
			if (!_map.Keys.Contains(key))
				return default(T);

			// A key is present, so move it to the top
			T res = _map[key];
			this.MoveToTop(res);

			return res;
		}

		public bool Contains(K key)
		{

			return _map.Keys.Contains(key);
		}

		private void MoveToTop(T item)
		{

			_items.Remove(item);
			_items.Insert(0, item);
		}
	}
}
