using System;
using Microsoft.Xna.Framework;
using GalveVel.Core.UI;

namespace GalveVel.Kids.View
{
	public abstract partial class PlayView
	{
		/// <summary>
		/// Anchors a control naming only what changes: relativeScale sizes it from its image (as
		/// scale does in the other forms), anchorX and anchorY are its centre's offset from the
		/// screen centre in design pixels (0 when left out, so AnchorControl(c, 1.1f) centres c on
		/// the screen), and angle defaults to the control's own. Tag, image and enabled state stay.
		/// </summary>
		protected GameControl AnchorControl(
			GameControl control,
			float? relativeScale = null,
			float? angle = null,
			float? anchorX = null,
			float? anchorY = null)
		{
			return AnchorControl(
				control,
				control.Tag,
				relativeScale,
				angle ?? control.Angle,
				anchorX ?? 0,
				anchorY ?? 0,
				control.Image,
				control.IsEnabled);
		}

		/// <summary>
		/// Anchors a control at anchorX, anchorY (offset of its centre from the screen centre, in
		/// design pixels) and then gives it relativeWidth and relativeHeight in UI units; a null or
		/// 0 side follows the other one in the image's proportion, and with both left out the size
		/// stays. applyLayoutTransform turns the control with the layout, as an explicit angle does.
		/// </summary>
		protected GameControl AnchorControl<TControl>(
			TControl control,
			float? relativeWidth,
			float? relativeHeight,
			float anchorX,
			float anchorY,
			bool applyLayoutTransform)
			where TControl : GameControl
		{
			float width = relativeWidth ?? 0;
			float height = relativeHeight ?? 0;

			if (width > 0 || height > 0)
			{
				// The missing side keeps the control's present proportion (its image's, once sized
				// by it).
				Vector2 ratio = control.Width > 0 && control.Height > 0
					? new Vector2(control.Width, control.Height)
					: Vector2.One;
				if (width <= 0)
					width = height * ratio.X / ratio.Y;
				if (height <= 0)
					height = width * ratio.Y / ratio.X;
				control.Resize(width, height);
			}

			return AnchorControl<TControl>(
				control,
				control.Tag,
				null,
				applyLayoutTransform ? control.Angle : (float?)null,
				anchorX,
				anchorY,
				control.Image,
				control.IsEnabled);
		}

		/// <summary>
		/// Anchors a control at offsetX, offsetY (its centre's offset from the screen centre, in
		/// design pixels), sets its tag and its image (two names joined by a comma for a button's up
		/// and down images) and runs fn on it once placed; unlike the form with enabled, its enabled
		/// state stays. While the stage lays its controls out every control is sized from its image
		/// at the given scale; once play has started a control anchored before keeps its size
		/// unless refreshArea asks for its area to be taken again (a pulsing control, a button whose
		/// image changed).
		/// </summary>
		protected GameControl AnchorControl<TControl>(
			TControl control,
			string tag,
			float? scale,
			float? angle,
			float? offsetX,
			float? offsetY,
			string imageName = "",
			bool refreshArea = false,
			Action<TControl> fn = null)
			where TControl : GameControl
		{
			bool keepSize = !refreshArea && _isLayoutControlsDone && _anchoredControls.ContainsKey(control.ID);

			return AnchorControl<TControl>(
				control,
				tag,
				keepSize ? null : scale,
				angle,
				offsetX ?? 0,
				offsetY ?? 0,
				imageName,
				control.IsEnabled,
				fn);
		}
	}
}
