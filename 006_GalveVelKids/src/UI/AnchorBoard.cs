using System;
using Microsoft.Xna.Framework;
using GalveVel.Core;
using GalveVel.Core.Input;
using GalveVel.Core.UI;

namespace GalveVel.Kids.UI
{
    /// <summary>
    /// A full-screen board that places its controls on named anchors (offsets from the screen
    /// centre in background units, see GameUI.ToRelativeFromAnchor) and lets them be dragged and
    /// dropped. A drag starts only when a MouseDragBegin handler clears Cancel.
    /// </summary>
    public class AnchorBoard : GameControl
    {
        #region Fields

        private AnchorTable _anchors;

        private GameControl _dragControl;
        private DragDropState _dragDropState;
        private DragDropAnchor _dragDropAnchor;
        private Vector2 _dragStartPosition;
        private Vector2 _dragOffset;
        private float _dragStartAngle;

        #endregion

        #region Events

        public event EventHandler<MouseDragEventArgs> MouseDragBegin;
        public event EventHandler<MouseDragEventArgs> MouseDragEnd;
        public event EventHandler<MouseDragEventArgs> ControlRestored;

        #endregion

        #region Constructors

        public AnchorBoard()
            : base()
        {
            this._anchors = new AnchorTable();
            this._dragDropState = DragDropState.Inactive;

            // The board itself never becomes the active control, so its children take the input.
            this._canBecomeActive = false;

            this.Resize(GameUI.ReferenceWidth, GameUI.ReferenceHeight);
        }

        #endregion

        #region Public Properties

        public AnchorTable Anchors
        {
            get { return this._anchors; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Adds the control to the board, if it is not already there, and centres it on the named
        /// anchor.
        /// </summary>
        public void AnchorControl(string anchorName, GameControl control)
        {
            Vector2 anchor = this._anchors[anchorName];

            if (!this.Controls.Contains(control))
                this.Controls.Add(control);

            control.Center(this.GetRelativeFromAnchor(anchor) - this._rectangle.Location);
        }

        /// <summary>
        /// Converts an anchor (offset from the screen centre) to a relative screen position.
        /// </summary>
        public Vector2 GetRelativeFromAnchor(Vector2 anchor)
        {
            return GameUI.ToRelativeFromAnchor(anchor);
        }

        /// <summary>
        /// The anchor of the control's centre, taking the positions of its containers into
        /// account.
        /// </summary>
        public Vector2 GetAnchorFromControl(GameControl control)
        {
            Vector2 center = control.Rectangle.Center;

            GameControl parent = control.Container;
            while (parent != null)
            {
                center += parent.Rectangle.Location;
                parent = parent.Container;
            }

            return GameUI.FromRelativeToAnchor(center);
        }

        /// <summary>
        /// Sends a control being dragged or rotated back to where the drag started.
        /// </summary>
        public void UndoDragDrop()
        {
            if (this._dragDropState == DragDropState.Dragging ||
                this._dragDropState == DragDropState.Rotating)
                this._dragDropState = DragDropState.Restoring;
        }

        #endregion

        #region Control Content

        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);

            this.UpdateDragDrop();

            this.UpdateChildControls(gameTime);
        }

        public override void Draw(GameTime gameTime)
        {
            base.Draw(gameTime);

            this.DrawChildControls(gameTime);
        }

        #endregion

        #region Drag and Drop

        private void UpdateDragDrop()
        {
            InputController input = this.Input;

            if (this.IsVisible && this.IsEnabled && this._userInterface != null)
            {
                if (input.IsButtonPress(MouseButton.LeftButton))
                {
                    GameControl control = this._userInterface.ActiveControl;
                    // A press on a control of this board starts a drag; a press on the control
                    // being restored catches it again and keeps its first start position.
                    if (control != null && this.Controls.Contains(control))
                    {
                        if (this._dragDropState == DragDropState.Inactive)
                            this.OnMouseDragBegin(control);
                        else if (this._dragDropState == DragDropState.Restoring && control == this._dragControl)
                        {
                            Vector2 startPosition = this._dragStartPosition;
                            this.OnMouseDragBegin(control);
                            this._dragStartPosition = startPosition;
                        }
                    }
                }
                else if (input.IsButtonRelease(MouseButton.LeftButton) &&
                    (this._dragDropState == DragDropState.Dragging || this._dragDropState == DragDropState.Rotating))
                {
                    this.OnMouseDragEnd();
                }
            }

            Vector2 cursor = GameUI.ToRelative(input.CursorPosition) - this._rectangle.Location;

            switch (this._dragDropState)
            {
                case DragDropState.Dragging:
                    if (this._dragDropAnchor == DragDropAnchor.Center)
                        this._dragControl.Center(cursor);
                    else
                        this._dragControl.Move(cursor + this._dragOffset);
                    break;

                case DragDropState.Rotating:
                    this._dragControl.Angle = this._dragStartAngle + GetAngle(cursor - this._dragControl.Rectangle.Center);
                    break;

                case DragDropState.Restoring:
                    // Each frame covers a fifth of the way back; within 2 units it snaps home.
                    Vector2 location = this._dragControl.Rectangle.Location;
                    this._dragControl.Move(location + (this._dragStartPosition - location) / 5);
                    if ((this._dragStartPosition - this._dragControl.Rectangle.Location).Length() < 2)
                        this.RestoreControl();
                    break;
            }
        }

        private void OnMouseDragBegin(GameControl control)
        {
            MouseDragEventArgs args = new MouseDragEventArgs(control);

            if (this.MouseDragBegin != null)
                this.MouseDragBegin(this, args);

            if (args.Cancel)
            {
                this._dragDropState = DragDropState.Inactive;
                this._dragControl = null;
                return;
            }

            Vector2 cursor = GameUI.ToRelative(this.Input.CursorPosition) - this._rectangle.Location;

            this._dragControl = args.Control;
            this._dragDropAnchor = args.Anchoring;
            this._dragDropState = args.IsRotating ? DragDropState.Rotating : DragDropState.Dragging;
            this._dragStartPosition = this._dragControl.Rectangle.Location;
            // The grab offset keeps a top-left anchored piece from jumping to the cursor.
            this._dragOffset = this._dragStartPosition - cursor;
            // Stored minus the cursor direction, so the piece turns relative to where it was grabbed.
            this._dragStartAngle = this._dragControl.Angle - GetAngle(cursor - this._dragControl.Rectangle.Center);

            this._dragControl.BringToFront();
        }

        private void OnMouseDragEnd()
        {
            MouseDragEventArgs args = new MouseDragEventArgs(this._dragControl);
            args.IsRotating = this._dragDropState == DragDropState.Rotating;

            if (this.MouseDragEnd != null)
                this.MouseDragEnd(this, args);

            // A rotation ends where it is; the drop action applies to moves only.
            if (args.IsRotating)
            {
                this._dragDropState = DragDropState.Inactive;
                this._dragControl = null;
                return;
            }

            switch (args.Action)
            {
                case MouseDropAction.Reposition:
                    this._dragControl.Move(this._dragStartPosition);
                    this.RestoreControl();
                    break;

                case MouseDropAction.PushBack:
                    this._dragDropState = DragDropState.Restoring;
                    break;

                case MouseDropAction.MakeInvisible:
                    this._dragControl.IsVisible = false;
                    this._dragDropState = DragDropState.Inactive;
                    this._dragControl = null;
                    break;

                case MouseDropAction.Nothing:
                default:
                    this._dragDropState = DragDropState.Inactive;
                    this._dragControl = null;
                    break;
            }
        }

        private void RestoreControl()
        {
            GameControl control = this._dragControl;

            control.Move(this._dragStartPosition);
            this._dragDropState = DragDropState.Inactive;
            this._dragControl = null;

            if (this.ControlRestored != null)
                this.ControlRestored(this, new MouseDragEventArgs(control));
        }

        private static float GetAngle(Vector2 direction)
        {
            return (float)Math.Atan2(direction.Y, direction.X);
        }

        #endregion
    }
}
