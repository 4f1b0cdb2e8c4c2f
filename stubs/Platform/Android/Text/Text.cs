// Stands in for Android.Text: the input types of an editable text and the arguments of its change
// events.
using System;

namespace Android.Text
{
    [Flags]
    public enum InputTypes
    {
        Null = 0,
        ClassText = 1,
        TextVariationPassword = 128,
        TextFlagNoSuggestions = 524288,
    }

    public class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(string text, int start, int beforeCount, int afterCount)
        {
            Text = text;
            Start = start;
            BeforeCount = beforeCount;
            AfterCount = afterCount;
        }

        public string Text { get; private set; }
        public int Start { get; private set; }
        public int BeforeCount { get; private set; }
        public int AfterCount { get; private set; }
    }

    public class AfterTextChangedEventArgs : EventArgs
    {
        public AfterTextChangedEventArgs(string editable)
        {
            Editable = editable;
        }

        /// <summary>
        /// A plain string here; Xamarin gives an IEditable that handlers can change in place.
        /// </summary>
        public string Editable { get; private set; }
    }
}
