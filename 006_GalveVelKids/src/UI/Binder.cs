/*
 * Lays out several pages of controls side by side and slides between them. Each page records its
 * controls' positions and enabled states when it is added. Update runs each frame and shifts every
 * page sideways by a multiple of GameUI.ReferenceWidth, worked out from a fractional page index.
 * While a slide runs, buttons are disabled and all pages are shown; once it stops, only the
 * current page stays visible. MoveLeft and MoveRight start a slide, and MoveLeft on the first page
 * raises ExitLeft instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using GalveVel.Core;
using GalveVel.Core.Logic;
using GalveVel.Core.UI;

namespace GalveVel.Kids.UI
{
    using GalveVel.Kids.View;

    using UI = GalveVel.Core.UI;

    /// <summary>
    /// Provides a binder UI to use for the implementation of interfaces that have multiple pages
    /// </summary>
    public class Binder
    {
        /// <summary>
        /// One page of controls. Positions and enable states are recorded when the page is built,
        /// so the controls must already sit at their resting layout before AddPage.
        /// </summary>
        private class Page
        {
            public List<UI.GameControl> Controls { get; private set; }
            public List<Vector2> Positions { get; private set; }
            public List<bool> EnableStates { get; private set; }

            public Page(List<UI.GameControl> controls)
            {
                this.Controls = new List<UI.GameControl>(controls);

                this.Positions = this.Controls.Select(c => new Vector2(c.Left, c.Top)).ToList();
                this.EnableStates = this.Controls.Select(c => c.IsEnabled).ToList();
            }

            /// <summary>
            /// Places each control at its recorded position minus offset, so a positive offset
            /// shifts the page left; Controls and Positions share the same order.
            /// </summary>
            public void Locate(Vector2 offset)
            {
                int i = 0;
                foreach(var cc in this.Controls)
                {
                    cc.Move(this.Positions[i++] - offset);
                }
            }

            /// <summary>
            /// Only Button and ButtonFrame controls are touched. Disabling turns all of them off;
            /// enabling turns back on only those recorded as enabled, so a button that started
            /// disabled stays disabled.
            /// </summary>
            public void SetEnable(bool isEnabled)
            {
                if(!isEnabled)
                {
                    this.Controls.ForEach(c =>
                    {
                        if (c is Button ||  c is ButtonFrame)
                        {
                            c.IsEnabled = false;
                        }
                    });
                }
                else
                {
                    for(int i = 0; i < this.Controls.Count; i++)
                    {
                        if(this.EnableStates[i])
                        {
                            if(this.Controls[i] is Button ||  this.Controls[i] is ButtonFrame)
                            {
                                this.Controls[i].IsEnabled = true;
                            }
                        }
                    }
                }
            }

            public void SetVisibility(bool isVisible)
            {
                this.Controls.ForEach(c =>
                {
                    c.IsVisible = isVisible;
                });
            }
        }

        /// <summary>
        /// Pages in the order they were added; list index i holds page number i+1.
        /// </summary>
        private List<Page> _pages;
        /// <summary>
        /// 1-based number of the current page.
        /// </summary>
        private int _pageIdx;
        /// <summary>
        /// Fractional page position, equal to _pageIdx at rest and between two whole numbers during
        /// a slide.
        /// </summary>
        private float _pageIdxF;
        /// <summary>
        /// Slide direction: +1 right, -1 left, 0 idle.
        /// </summary>
        private int _movingVerse;

        /// <summary>
        /// Measured in pages per second; the default of 3 makes a slide last about a third of a
        /// second.
        /// </summary>
        private float _transitionSpeed;
        public float TransitionSpeed
        {
            get { return _transitionSpeed; }
            set { _transitionSpeed = value; }
        }

        public int PagesCount { get { return _pages.Count; } }
        public int CurrentPageIndex { get { return _pageIdx; } }

        public event EventHandler<EventArgs> ExitLeft;

        /// <summary>
        /// Initialize a new instance of this class
        /// </summary> 
        public Binder()
        {
            _pages = new List<Page>();
            _transitionSpeed = 3f;

            // SetNextPage(1) moves the index from 0 to the first page, 1, and aligns _pageIdxF
            // with it.
            _pageIdx = 0;
            SetNextPage(1);
        }

        /// <summary>
        /// Update this binder UI
        /// </summary>
        /// <param name="gameTime"></param>
        public void Update(GameTime gameTime)
        {
            if(_movingVerse != 0)
            {
                // With speed 3 and a 0.1 s frame, a right slide moves _pageIdxF by 0.3.
                _pageIdxF += (float)gameTime.ElapsedGameTime.TotalSeconds * _movingVerse * _transitionSpeed;

                // A right slide from 2 ends when _pageIdxF reaches 3.0. A left slide from 2 ends
                // only once _pageIdxF falls below 1.0. SetNextPage then snaps _pageIdxF to the new
                // whole index.
                if( _movingVerse == 1 &&  Math.Truncate(_pageIdxF) > _pageIdx)
                {
                    _movingVerse = 0;
                    SetNextPage(1);
                }
                else if(_movingVerse == -1 && Math.Truncate(_pageIdxF) < _pageIdx-1)
                {
                    _movingVerse = 0;
                    SetNextPage(-1);
                }
            }

            bool isPaginationNotRunning = Math.Abs(_pageIdxF - _pageIdx) < 0.001f;

            int i = 0;
            foreach (var p in _pages)
            {
                // The current page gets offset 0. With _pageIdxF at 1.5, page 1 is shifted left by
                // half ReferenceWidth and page 2 right by half, so the two meet mid-slide.
                p.Locate(new Vector2(GameUI.ReferenceWidth * (_pageIdxF - i - 1f), 0f));
                p.SetEnable(isPaginationNotRunning);
                // During a slide every page stays visible so neighbours can slide in; at rest only
                // the current page is shown.
                if(i != (_pageIdx - 1) && isPaginationNotRunning != false)
                {
                    p.SetVisibility(false);
                }
                else
                {
                    p.SetVisibility(true);
                }
                i++;
            }
        }

        /// <summary>
        /// Adds a new page to this binder, that contains a list of UI controls
        /// </summary>
        /// <param name="controls"></param>
        public void AddPage(List<UI.GameControl> controls)
        {
            // Inserting at Count appends, so page numbers follow the order of AddPage calls,
            // starting from 1.
            _pages.Insert(_pages.Count, new Page(controls));
        }

        /// <summary>
        /// Change the page to the next left
        /// </summary>
        public void MoveLeft()
        {
            // On the first page a left move raises ExitLeft instead of sliding.
            if(this._pageIdx > 1)
            {
                _movingVerse = -1;
            }
            else
            {
                this.OnPressed();
            }
        }

        /// <summary>
        /// Change the page to the next right
        /// </summary>
        public void MoveRight()
        {
            // Stops at the last page; with no pages nothing happens, since _pageIdx starts at 1.
            if (this._pageIdx < this._pages.Count)
            {
                _movingVerse = 1;
            }
        }

        /// <summary>
        /// Sets the page to show
        /// </summary>
        /// <param name="direction">
        /// if positive the next page is shown at right of the current one, 
        /// if negative the next page is shown at left of the current one
        /// </param>
        private void SetNextPage(int direction)
        {
            // The decrement never goes below 1; the increment has no bound here, so the upper
            // limit is kept by MoveRight.
            if (direction < 0)
            {
                if (_pageIdx > 1)
                {
                    this._pageIdx--;
                }
            }
            else
            {
                this._pageIdx++;
            }
            this._pageIdxF = this._pageIdx;
        }

        /// <summary>
        /// Raises ExitLeft only if a handler is attached.
        /// </summary>
        protected void OnPressed()
        {
            if (this.ExitLeft != null)
                this.ExitLeft(this, EventArgs.Empty);
        }
    }
}
