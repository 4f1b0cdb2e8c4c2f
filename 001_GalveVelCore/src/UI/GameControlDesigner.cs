using System;
using System.Linq;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using GalveVel.Core.View;

namespace GalveVel.Core.UI
{
	// A helper class for manual layout of game views
	public class GameControlDesigner
	{
		/// <summary>
		/// Records layout changes as descriptors keyed by "View.Control[.Child]" paths, which are
		/// then looked up for each control at layout time.
		/// </summary>
		private GameControlAdapter _adapter;

		private String _currentView;
		private String _currentControl;
		private String _currentChild;

		private readonly Dictionary<String, GameControlDescriptor[]> _table;

		public GameControlDesigner(GameControlAdapter adapter)
		{	
			_adapter = adapter;

			_table = 
				new Dictionary<String, GameControlDescriptor[]>();
		}

		public GameControlDesigner View(String viewName)
		{  
			_currentView = viewName;
			// Selecting a view resets the control and child, so a stale child cannot leak into
			// another view's paths.
			_currentControl = null;
			_currentChild = null;

			return this;
		}

		public GameControlDesigner Control(String controlID)
		{
			_currentControl = controlID;
			_currentChild = null;

			return this;
		}

		public GameControlDesigner Child(String childID)
		{
			_currentChild = childID;  

			return this;
		}

		public GameControlDesigner Set<TValue>(String property, TValue value)
		{
			AddDescriptor(
				GetControlPath(),
				new PropertyControlDescriptor(property, value)
			);

			return this;
		}

		public GameControlDesigner Move(Single x, Single y)
		{
			// A value of -1 marks width and height as unchanged, so only the position is applied.
			AddDescriptor(
				GetControlPath(),
				new LocationControlDescriptor(
					x, y, 
					-1f, 
					-1f
				)
			);

			return this;
		}

		public GameControlDesigner Move(Vector2 position)
		{
			return 
				Move(position.X, position.Y);
		}

		public GameControlDesigner Resize(Single width, Single height)
		{
			// A value of -1 marks the position as unchanged, so only the size is applied.
			AddDescriptor(
				GetControlPath(),
				new LocationControlDescriptor(
					-1f, 
					-1f, 
					width, 
					height
				)
			);

			return this;
		}

		public GameControlDesigner Scale(Single scaleWidth, Single scaleHeight, Boolean keepCentered)
		{
			AddDescriptor(
				GetControlPath(),
				new ScaleControlDescriptor(scaleWidth, scaleHeight, keepCentered)
			);

			return this;
		}

		public GameControlDesigner Scale(Single scaleWidth, Single scaleHeight)
		{
			return 
				Scale(scaleWidth, scaleHeight, false);
		}

		// Gets existing descriptors matching with given view control path
		// The match may the exact or may not be exact paths will be collected.
		public List<GameControlDescriptor> GetDescriptors(GameView gameView, GameControl control)
		{
			// Construct the control path as is on the design step
			String controlPath = control.ID;
			// Builds the path from the outermost container inward; for example, a child "Fire"
			// inside "Pad" in GameView type MainView gives "MainView.Pad.Fire".
			var controlParent = control.Container;
			while (controlParent != null)
			{
				controlPath = 
					String.Format(
						"{0}.{1}", 
						controlParent.ID, 
						controlPath
					);

				controlParent = controlParent.Container;
			}

			controlPath = 
				String.Format("{0}.{1}", gameView.GetType().Name, controlPath);

			// Check if path is a simple one or is complex one
			if (!controlPath.Contains('.'))
			{
				// The path always contains the view name plus a dot, so this exact-key branch is
				// never reached.
				if (_table.ContainsKey(controlPath))
					return new List<GameControlDescriptor>(_table[controlPath]);

				return null;
			}

			// Split control path in subpaths
			var pathItems = controlPath.Split('.');

			// Now try to match all the specified descriptors
			var matches = new List<GameControlDescriptor>();

			foreach (var registeredPath in _table)
			{
				// If two paths doesn't have the same number of path items
				// skip it, they doesn't match
				var registeredPathItems = registeredPath.Key.Split('.');
				// A registered path only matches a control at the same nesting depth.
				if (registeredPathItems.Length != pathItems.Length)
					continue;

				// We have two paths with same number of path items, test
				// the two paths with simple wildcards match: 
				// '*' => any past chars
				var matchCount = pathItems.Length;

				for(int i = 0; i < pathItems.Length; i++)
				{
					// Query for wildcard
					int wildcardIndex = registeredPathItems[i].IndexOf('*');

					// No wildcard
					if (wildcardIndex == -1)
					{
						// A simple comparison to see if two items are equal
						if (String.Compare(pathItems[i], registeredPathItems[i], StringComparison.OrdinalIgnoreCase) == 0)
							matchCount--;
					}
					// Starts with wildcard
					else if (wildcardIndex == 0)
					{
						if(pathItems[i].EndsWith(registeredPathItems[i].Replace("*", String.Empty), StringComparison.OrdinalIgnoreCase))
							matchCount--;
					}
					// Ends with wildcard
					else if (wildcardIndex == registeredPathItems[i].Length - 1)
					{
						if(pathItems[i].StartsWith(registeredPathItems[i].Replace("*", String.Empty), StringComparison.OrdinalIgnoreCase))
							matchCount--;
					}
					// Wildcard in the middle
					else
					{
						// Only the text around the first '*' is used, and the start and end parts
						// may overlap; for example, "a*a" matches "a".
						if (pathItems[i].StartsWith(registeredPathItems[i].Split('*')[0], StringComparison.OrdinalIgnoreCase) &&
							pathItems[i].EndsWith(registeredPathItems[i].Split('*')[1], StringComparison.OrdinalIgnoreCase))
							matchCount--;
					}
				}

				// The two paths matches
				if (matchCount == 0)
					matches.AddRange(registeredPath.Value);
			}

			// Returns null rather than an empty list when nothing matches, so callers must check
			// for null.
			if (matches.Count == 0)
				return null;

			return matches;
		}

		private void AddDescriptor(String controlPath, GameControlDescriptor descriptor)
		{  
			var descriptors = new List<GameControlDescriptor>();

			// Keys are matched case-insensitively, so repeated calls that differ only in case add
			// to one list in order.
			var existingKey = _table.Keys.FirstOrDefault(key => String.Compare(key, controlPath, StringComparison.OrdinalIgnoreCase) == 0);
			if (existingKey != null)
				descriptors.AddRange(_table[existingKey]);

			descriptors.Add(descriptor);

			_table[existingKey ?? controlPath] = descriptors.ToArray();
		}

		private String GetControlPath()
		{
			// Set, Move, Resize and Scale throw unless View and Control have been called first.
			if (String.IsNullOrEmpty(_currentView))
				throw new InvalidOperationException("No GameView context specified.");

			if (String.IsNullOrEmpty(_currentControl))
				throw new InvalidOperationException("No GameControl context specified.");

			String controlPath = String.Format(
				"{0}.{1}", 
				_currentView, 
				_currentControl
			);

			if (!String.IsNullOrEmpty(_currentChild))
				controlPath =
					String.Format(
						"{0}.{1}", 
						controlPath, 
						_currentChild
					);

			return controlPath;
		}
	}
}
