// Stands in for Android.Widget: the native widgets and layouts that the game places over its view
// (text views and edit boxes, image buttons, progress and seek bars, date picker, frame, linear
// and relative layouts). They keep their state and raise their events; Xna/NativeViewLayer.cs draws
// their backgrounds, images and text.
using System;
using System.Collections.Generic;

using Android.Content;
using Android.Graphics;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;

namespace Android.Widget
{
    public class TextView : View
    {
        private string _text = string.Empty;
        private int _maxLines = int.MaxValue;
        private int _maxWidth = int.MaxValue;
        private int _maxHeight = int.MaxValue;

        public TextView(Context context)
            : base(context)
        {
            TextSize = 14f;
            Gravity = GravityFlags.Top | GravityFlags.Left;
            Typeface = Typeface.Default;
        }

        /// <summary>Setting the text raises BeforeTextChanged, then AfterTextChanged, as typing does.</summary>
        public string Text
        {
            get { return _text; }
            set
            {
                string newText = value ?? string.Empty;
                var before = BeforeTextChanged;
                if (before != null)
                    before(this, new TextChangedEventArgs(_text, 0, _text.Length, newText.Length));
                _text = newText;
                RequestLayout();
                var after = AfterTextChanged;
                if (after != null)
                    after(this, new AfterTextChangedEventArgs(_text));
            }
        }

        public string Hint { get; set; }

        internal int MaxWidth
        {
            get { return _maxWidth; }
        }

        public GravityFlags Gravity { get; set; }

        public InputTypes InputType { get; set; }

        public ImeAction ImeOptions { get; set; }

        /// <summary>The text size in pixels.</summary>
        public float TextSize { get; private set; }

        public Typeface Typeface { get; private set; }

        public Color CurrentTextColor { get; private set; }

        public event EventHandler<TextChangedEventArgs> BeforeTextChanged;

        public event EventHandler<AfterTextChangedEventArgs> AfterTextChanged;

        public void SetSingleLine()
        {
            // Only limits the lines to one, so WrapLines keeps the first paragraph and drops any
            // text after a newline; Android's SetSingleLine shows line breaks as spaces and
            // scrolls the text horizontally.
            _maxLines = 1;
        }

        public void SetMaxLines(int maxLines)
        {
            _maxLines = maxLines;
        }

        public void SetMaxWidth(int maxPixels)
        {
            _maxWidth = maxPixels;
        }

        public void SetMaxHeight(int maxPixels)
        {
            _maxHeight = maxPixels;
        }

        public void SetTextColor(Color color)
        {
            CurrentTextColor = color;
        }

        public void SetTypeface(Typeface tf, TypefaceStyle style)
        {
            // The style is ignored here and only the typeface is kept; Android applies the style,
            // faking bold or italic when the typeface lacks it.
            Typeface = tf;
        }

        /// <summary>Pixels stay pixels; other units are taken at 160 dpi, where they equal pixels.</summary>
        public void SetTextSize(ComplexUnitType unit, float size)
        {
            TextSize = size;
            RequestLayout();
        }

        /// <summary>
        /// Without a font renderer the text is measured with average glyph metrics: 0.55 em per
        /// character and 1.2 em per line, wrapped by words at the maximum width.
        /// </summary>
        protected override void OnMeasure(int width, out int contentWidth, out int contentHeight)
        {
            float charWidth = TextSize * 0.55f;
            float lineHeight = TextSize * 1.2f;
            int available = width >= 0 ? width - PaddingLeft - PaddingRight : _maxWidth - PaddingLeft - PaddingRight;
            int maxChars = charWidth > 0 && available > 0 ? Math.Max(1, (int)(available / charWidth)) : int.MaxValue;

            List<string> lines = WrapLines(line => line.Length * charWidth, maxChars == int.MaxValue ? float.MaxValue : maxChars * charWidth);
            int longest = 0;
            foreach (string line in lines)
                longest = Math.Max(longest, line.Length);

            contentWidth = Math.Min((int)Math.Ceiling(longest * charWidth), Math.Max(0, available));
            contentHeight = Math.Min((int)Math.Ceiling(lines.Count * lineHeight), _maxHeight);
        }

        /// <summary>
        /// The text's lines, wrapped by words where a line would grow wider than available (by the
        /// given measure) when the view has more than one line, and cut at its maximum lines.
        /// </summary>
        internal List<string> WrapLines(Func<string, float> measure, float available)
        {
            var lines = new List<string>();
            foreach (string paragraph in _text.Split('\n'))
            {
                string line = null;
                foreach (string word in paragraph.Split(' '))
                {
                    string longer = line == null ? word : line + " " + word;
                    if (line != null && _maxLines > 1 && measure(longer) > available)
                    {
                        lines.Add(line);
                        longer = word;
                    }
                    line = longer;
                }
                lines.Add(line);
            }
            if (lines.Count > _maxLines)
                lines.RemoveRange(_maxLines, lines.Count - _maxLines);
            return lines;
        }
    }

    public class EditText : TextView
    {
        public EditText(Context context)
            : base(context)
        {
        }
    }

    public class ImageView : View
    {
        public ImageView(Context context)
            : base(context)
        {
        }

        public Bitmap ImageBitmap { get; private set; }

        public void SetImageBitmap(Bitmap bm)
        {
            ImageBitmap = bm;
        }
    }

    /// <summary>A button showing an image; a press reaches the Click handlers.</summary>
    public class ImageButton : ImageView
    {
        public ImageButton(Context context)
            : base(context)
        {
        }

        public event EventHandler Click;

        public bool PerformClick()
        {
            var handler = Click;
            // Returns false and skips the handlers when the button is disabled; Android's
            // PerformClick calls the click listener whatever the enabled state and returns true
            // whenever one is set.
            if (handler == null || !Enabled)
                return false;
            handler(this, EventArgs.Empty);
            return true;
        }
    }

    public class ProgressBar : View
    {
        public ProgressBar(Context context)
            : base(context)
        {
            Max = 100;
        }

        public bool Indeterminate { get; set; }

        /// <summary>
        /// Lowering Max here leaves a larger Progress untouched until Progress is next set;
        /// Android's ProgressBar clamps the current progress to the new maximum.
        /// </summary>
        public int Max { get; set; }

        /// <summary>Kept between 0 and Max, as on Android.</summary>
        public int Progress
        {
            get { return _progress; }
            set { _progress = Math.Max(0, Math.Min(Max, value)); }
        }

        private int _progress;
    }

    public class SeekBar : ProgressBar
    {
        public SeekBar(Context context)
            : base(context)
        {
        }
    }

    public class DatePicker : FrameLayout
    {
        public DatePicker(Context context)
            : base(context)
        {
        }

        public int Year { get; private set; }

        /// <summary>Zero-based, as on Android: 0 is January.</summary>
        public int Month { get; private set; }

        public int DayOfMonth { get; private set; }

        public void UpdateDate(int year, int month, int dayOfMonth)
        {
            Year = year;
            Month = month;
            DayOfMonth = dayOfMonth;
        }
    }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context)
            : base(context)
        {
        }

        protected override ViewGroup.LayoutParams GenerateDefaultLayoutParams()
        {
            return new LayoutParams(LayoutParams.MatchParent, LayoutParams.MatchParent);
        }

        public new class LayoutParams : ViewGroup.MarginLayoutParams
        {
            public LayoutParams(int width, int height)
                : base(width, height)
            {
            }

            public GravityFlags Gravity { get; set; }
        }
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context)
            : base(context)
        {
        }

        public new class LayoutParams : ViewGroup.MarginLayoutParams
        {
            public LayoutParams(int width, int height)
                : base(width, height)
            {
            }
        }
    }

    public enum LayoutRules
    {
        AlignParentLeft = 9,
        AlignParentTop = 10,
        AlignParentRight = 11,
        AlignParentBottom = 12,
        CenterInParent = 13,
        CenterHorizontal = 14,
        CenterVertical = 15,
    }

    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context)
            : base(context)
        {
        }

        public new class LayoutParams : ViewGroup.MarginLayoutParams
        {
            private readonly List<LayoutRules> _rules = new List<LayoutRules>();

            public LayoutParams(int width, int height)
                : base(width, height)
            {
            }

            public void AddRule(LayoutRules verb)
            {
                if (!_rules.Contains(verb))
                    _rules.Add(verb);
            }
        }
    }
}
