using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using GalveVel.Core.View;
using GalveVel.Core.Render;

namespace GalveVel.Core.UI
{
	// A collection that contains GameControl class objects 
	public class GameControlCollection : Collection<GameControl>
	{
		private UserInterface _ui;
		private GameControl _container;
		private float _renderDepth;
		private readonly List<String> _controlIDs;

		// An important event to be always tracked.
		// Whenever you will manually manage a collection (add or remove
		// items), its events MUST be handled in order to assign the existing
		// UserInterface to the controls being added (or that will be).
		//
		public event EventHandler<CollectionChangeEventArgs> CollectionChanged;

		private GameControlCollection()
		{
			// Starts every collection at the minimum depth; a collection owned by a control
			// overwrites this with the container's depth in its constructor.
			_controlIDs = new List<String>();
            _renderDepth = GameUI.MinRenderDepth;
		}

		// Builds a game control collection for a GameView component.
		// (the container is the UserInterface itself).
		public GameControlCollection(UserInterface ui) : this()
		{
			_ui = ui;
		}

		// Builds a game control collection for a GameControl component.
		// (GameView is the container).
		public GameControlCollection(GameControl container) : this()
		{
			_container = container;
			// Captured when the collection is built, so it is zero if the container had no depth
			// yet; InsertItem retries reading it later.
			_renderDepth = container.RenderDepth;
		}

		// It raises the CollectionChanged event to other listeners
		private void OnCollectionChanged(GameControl item, UI.CollectionChange change)
		{
			if (CollectionChanged != null)
				CollectionChanged(
					this,
					new CollectionChangeEventArgs(item, change)
				);
		}

		/// <summary>
		/// Recomputes depths for the whole subtree under the container. A collection with no
		/// container control does nothing here.
		/// </summary>
		internal void ResetRenderDepths()
		{
			// The collection must be, at the end, added to some container (any
			// GameView component or GameControl component)
			if (_container == null)
				return;

			// If there are not child controls, do nothing
			if (!_container.HasChildControls)
				return;

			// Now get the depth of the container
			int containerDepth = 0;
			// Counts the container and each of its ancestors, so a control sitting directly in the
			// view gives a depth of 1.
			GameControl control = _container;
			while (control != null)
			{
				++containerDepth;
				control = control.Container;
			}
		
			// Set the render depth to all child controls (recursively)
			SetRenderDepthToAllChildren(_container, containerDepth - 1);
		}

		// We must ensure controls ID uniqueness and set parent and UI objects.
		// after that, the base class method is called.
		protected override void InsertItem (int index, GameControl item)
		{
			// Search for controls that have the same specified ID
			int count = _controlIDs.Count(id => 
				String.Compare(id, item.ID, StringComparison.OrdinalIgnoreCase) == 0
			);

			// Ensure ID uniqueness
			if (count > 0)
				throw new InvalidOperationException(
					String.Format(
						"Unable to add control. A control with ID {0} already exists.",
						item.ID
					)
				);

			// We set the UserInterface object
			var ui = 
				_ui != null ? 
				_ui : 
				GameContext.Current.GetViewComponent<UserInterface>("UserInterface");

			// Controls added to a control collection also get the UserInterface, looked up from
			// the current context by name.
			item.UI = ui;

			// We set to what the item will belong (could be another GameControl object)
			item.Container = _container;

            // Get the controls container depth
            int containerDepth = 0;
            GameControl cntr = _container;
            while (cntr != null)
            {
                ++containerDepth;
                cntr = cntr.Container;
            }

			// Solve Z rendering layer
			if (_container == null)
			{
                // For a top-level control, the depth depends only on its index, and the latest
                // result is kept as the collection's depth.
                _renderDepth = LayerDepth.GetChildrenZ(null, 0, index);

                item.RenderDepth = _renderDepth;

				// If the item already contains child controls, we must 
				// compute their render depth
				if (item.HasChildControls)
                    SetRenderDepthToAllChildren(item, 0);
			}
			else
			{
				// IMPORTANT
				// The container (GameControl) MUST be added to GameView component
				// before containing other child control, because only if it has
				// been added to a GameView, its render depth would be initialized;
				if (_renderDepth == 0)
					_renderDepth = _container.RenderDepth;

				// When the container still has no depth, the item keeps whatever depth it already
				// had and its children are not recalculated.
				if (_renderDepth != 0)
				{
                    item.RenderDepth = LayerDepth.GetChildrenZ(_container, containerDepth, index);

					// If the item already contains child controls, we must 
					// compute their render depth
					if (item.HasChildControls)
                        SetRenderDepthToAllChildren(item, containerDepth);
				}
			}

			// The item is stored before its ID is recorded, so if the base call throws, the ID
			// list does not gain an entry.
			base.InsertItem (index, item);

			// Track for ID uniqueness
			_controlIDs.Add(item.ID);

			// IMPORTANT
			// We call this AFTER the call to base method, because maybe we
			// need to access the collection and the added item.
			// i.e. in PanelControl class, we need the count of its current controls
			item.ControlAdded();

			// Notify observers
			OnCollectionChanged(item, UI.CollectionChange.Added);
		}

		// We must ensure controls ID uniqueness and set parent and UI objects.
		// after that, the base class method is called.
		protected override void SetItem (int index, GameControl item)
		{
			// We are replacing an item, so we must remove the old ID
			GameControl old = this[index];
			// The old item releases its ID, is detached and notified as removed.
			_controlIDs.Remove(old.ID);
			old.Container = null;
			old.ControlRemoved();
			OnCollectionChanged(old, UI.CollectionChange.Removed);

			var ui = 
				_ui != null ? 
				_ui : 
				GameContext.Current.GetViewComponent<UserInterface>("UserInterface");

			item.UI = ui;

			item.Container = _container;

            // Get the controls container depth
            int containerDepth = 0;
            GameControl cntr = _container;
            while (cntr != null)
            {
                ++containerDepth;
                cntr = cntr.Container;
            }

			// Solve Z rendering layer
			if (_container == null)
			{
                _renderDepth = LayerDepth.GetChildrenZ(null, 0, index);

                item.RenderDepth = _renderDepth;

				if (item.HasChildControls)
                    SetRenderDepthToAllChildren(item, 0);
			}
			else
			{
				if (_renderDepth == 0)
					_renderDepth = _container.RenderDepth;

				if (_renderDepth != 0)
				{
					item.RenderDepth = LayerDepth.GetChildrenZ(_container, containerDepth, index);

					if (item.HasChildControls)
						SetRenderDepthToAllChildren(item, containerDepth);
				}
			}

			base.SetItem (index, item);

			// Unlike InsertItem, the new ID is not checked for uniqueness before it is recorded.
			_controlIDs.Add(item.ID);

			item.ControlAdded();

			OnCollectionChanged(item, UI.CollectionChange.Added);
		}

		// We must track ID uniqueness, then we call base method.
		protected override void RemoveItem (int index)
		{
			GameControl deleted = this[index];
			// The item is read before removal because the index is no longer valid afterwards.
			base.RemoveItem (index);

			_controlIDs.Remove(deleted.ID);
			deleted.Container = null;
			deleted.ControlRemoved();

			OnCollectionChanged(deleted, UI.CollectionChange.Removed);
		}

		// We must track ID uniqueness, then we call base method.
		protected override void ClearItems ()
		{
			// Every child is detached and notified before the base clear; no CollectionChanged
			// event is raised for these removals.
			foreach (var control in this)
			{
				control.Container = null;
				control.ControlRemoved();
			}

			base.ClearItems ();

			_controlIDs.Clear();
		}

		// Sets ResetRenderDepths recursively
		private void SetRenderDepthToAllChildren(GameControl container, Int32 level)
		{
			if (!container.HasChildControls)
				return;

			int index = 0;

			foreach (var control in container.GetChildControls())
			{
                // Children are placed one level below their container, ordered by their position
                // in the container's child list.
                control.RenderDepth = LayerDepth.GetChildrenZ(container, level + 1, index);
				index++;

				if (control.HasChildControls)
					SetRenderDepthToAllChildren(control, level + 1);
			}
		}
	}
}
