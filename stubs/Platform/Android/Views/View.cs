// Stands in for Android.Views.View, ViewGroup and SurfaceView: the native view tree that the game
// lays its native controls in (position, size, visibility, parent, focus, key presses). The game's
// own view is the MonoGame window; Xna/NativeViewLayer.cs shows the other views over it.
using System;
using System.Collections.Generic;

using Android.Content;
using Android.OS;

namespace Android.Views
{
    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8,
    }

    public interface IViewParent
    {
        IViewParent Parent { get; }
    }

    public class View : IViewParent, IDisposable
    {
        private readonly Context _context;
        private float _x;
        private float _y;
        private ViewGroup.LayoutParams _layoutParameters;
        /// <summary>
        /// Focus is one static field for the whole process, so focusing any view unfocuses every
        /// other, in any tree; Android tracks focus per window.
        /// </summary>
        private static View _focused;

        public View(Context context)
        {
            _context = context;
            Enabled = true;
            Visibility = ViewStates.Visible;
        }

        public Context Context
        {
            get { return _context; }
        }

        public int Id { get; set; }

        public IViewParent Parent { get; internal set; }

        public bool Enabled { get; set; }

        public ViewStates Visibility { get; set; }

        public bool KeepScreenOn { get; set; }

        public bool HasFocus
        {
            get { return _focused == this; }
        }

        /// <summary>The token of the window the view is in; null while it is not attached.</summary>
        public IBinder WindowToken
        {
            // Every view with a parent gets one shared token, even in a tree never attached to a
            // window; Android gives each window its own.
            get { return Parent != null ? WindowTokenImpl.Instance : null; }
        }

        public ViewGroup.LayoutParams LayoutParameters
        {
            get { return _layoutParameters; }
            set
            {
                _layoutParameters = value;
                // This measures the view at once; Android only schedules a layout pass.
                RequestLayout();
            }
        }

        public int MeasuredWidth { get; private set; }

        public int MeasuredHeight { get; private set; }

        public int PaddingLeft { get; private set; }
        public int PaddingTop { get; private set; }
        public int PaddingRight { get; private set; }
        public int PaddingBottom { get; private set; }

        public event EventHandler<KeyEventArgs> KeyPress;

        public float GetX() { return _x; }
        public float GetY() { return _y; }
        public void SetX(float x) { _x = x; }
        public void SetY(float y) { _y = y; }

        public void SetPadding(int left, int top, int right, int bottom)
        {
            PaddingLeft = left;
            PaddingTop = top;
            PaddingRight = right;
            PaddingBottom = bottom;
        }

        public virtual void SetBackgroundColor(Android.Graphics.Color color)
        {
            BackgroundColor = color;
        }

        public void SetBackgroundResource(int resid)
        {
            BackgroundResource = resid;
        }

        internal Android.Graphics.Color BackgroundColor { get; private set; }

        internal int BackgroundResource { get; private set; }

        public bool RequestFocus()
        {
            // Unlike Android, focusability is not checked: any enabled, visible view can take
            // focus.
            if (!Enabled || Visibility != ViewStates.Visible)
                return false;
            _focused = this;
            return true;
        }

        public void RefreshDrawableState()
        {
        }

        /// <summary>Lays the view out again: its size follows its layout parameters (exact sizes, or its content).</summary>
        public void RequestLayout()
        {
            // MatchParent (-1) and WrapContent (-2) both become -1, so a view set to match its
            // parent is sized by its content instead.
            int width = _layoutParameters != null && _layoutParameters.Width >= 0 ? _layoutParameters.Width : -1;
            int height = _layoutParameters != null && _layoutParameters.Height >= 0 ? _layoutParameters.Height : -1;
            Measure(width, height);
        }

        /// <summary>Measures the view; a negative size means "as its content needs".</summary>
        public void Measure(int width, int height)
        {
            int contentWidth;
            int contentHeight;
            OnMeasure(width, out contentWidth, out contentHeight);
            // Sizes are raw pixels, not MeasureSpecs; padding adds only to content sizes: content
            // 100 wide with 10 padding each side measures 120.
            MeasuredWidth = width >= 0 ? width : contentWidth + PaddingLeft + PaddingRight;
            MeasuredHeight = height >= 0 ? height : contentHeight + PaddingTop + PaddingBottom;
        }

        protected virtual void OnMeasure(int width, out int contentWidth, out int contentHeight)
        {
            contentWidth = 0;
            contentHeight = 0;
        }

        public virtual View FindViewById(int id)
        {
            return Id == id ? this : null;
        }

        /// <summary>Delivers a key event as the system would: the KeyPress handlers see it first.</summary>
        public virtual bool DispatchKeyEvent(KeyEvent e)
        {
            var handler = KeyPress;
            if (handler == null)
                return false;
            var args = new KeyEventArgs(e.KeyCode, e);
            handler(this, args);
            return args.Handled;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (_focused == this)
                _focused = null;
        }

        public class KeyEventArgs : EventArgs
        {
            public KeyEventArgs(Keycode keyCode, KeyEvent e)
            {
                KeyCode = keyCode;
                Event = e;
            }

            public Keycode KeyCode { get; private set; }

            public KeyEvent Event { get; private set; }

            public bool Handled { get; set; }
        }

        private sealed class WindowTokenImpl : IBinder
        {
            public static readonly WindowTokenImpl Instance = new WindowTokenImpl();
        }
    }

    public class ViewGroup : View
    {
        private readonly List<View> _children = new List<View>();

        public ViewGroup(Context context)
            : base(context)
        {
        }

        public int ChildCount
        {
            get { return _children.Count; }
        }

        public View GetChildAt(int index)
        {
            return index >= 0 && index < _children.Count ? _children[index] : null;
        }

        /// <summary>As on Android, a view that already has a parent cannot be added.</summary>
        public virtual void AddView(View child)
        {
            if (child == null)
                throw new ArgumentNullException("child");
            if (child.Parent != null)
                throw new InvalidOperationException("The specified child already has a parent. You must call removeView() on the child's parent first.");
            _children.Add(child);
            child.Parent = this;
            if (child.LayoutParameters == null)
                child.LayoutParameters = GenerateDefaultLayoutParams();
        }

        public virtual void RemoveView(View child)
        {
            if (child != null && _children.Remove(child))
                child.Parent = null;
        }

        public virtual void RemoveAllViews()
        {
            foreach (View child in _children)
                child.Parent = null;
            _children.Clear();
        }

        public override View FindViewById(int id)
        {
            if (Id == id)
                return this;
            foreach (View child in _children)
            {
                View found = child.FindViewById(id);
                if (found != null)
                    return found;
            }
            return null;
        }

        protected virtual LayoutParams GenerateDefaultLayoutParams()
        {
            return new LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent);
        }

        protected override void OnMeasure(int width, out int contentWidth, out int contentHeight)
        {
            contentWidth = 0;
            contentHeight = 0;
            foreach (View child in _children)
            {
                // Unlike Android, a plain ViewGroup sizes itself to its children: a child at X 50,
                // measured 100 wide, makes the content 150 wide.
                contentWidth = Math.Max(contentWidth, (int)child.GetX() + child.MeasuredWidth);
                contentHeight = Math.Max(contentHeight, (int)child.GetY() + child.MeasuredHeight);
            }
        }

        public class LayoutParams
        {
            public const int MatchParent = -1;
            public const int FillParent = -1;
            public const int WrapContent = -2;

            public LayoutParams(int width, int height)
            {
                Width = width;
                Height = height;
            }

            public int Width { get; set; }

            public int Height { get; set; }
        }

        public class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(int width, int height)
                : base(width, height)
            {
            }

            public int LeftMargin { get; set; }
            public int TopMargin { get; set; }
            public int RightMargin { get; set; }
            public int BottomMargin { get; set; }
        }
    }
}

namespace Android.Views
{
    /// <summary>A view whose surface a media player or renderer draws into.</summary>
    public class SurfaceView : View
    {
        public SurfaceView(Android.Content.Context context)
            : base(context)
        {
        }
    }
}
