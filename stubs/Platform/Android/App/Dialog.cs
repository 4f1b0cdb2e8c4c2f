// Stands in for Android.App dialogs (Dialog, AlertDialog and its Builder, DatePickerDialog,
// DialogFragment, Fragment and its manager/transaction). Nothing draws them here: a shown alert
// dialog is written to the terminal the program was started from and the person answers it there
// (the text field's content, then a button); code may also press one of its buttons or dismiss it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which)
        {
            Which = which;
        }

        public int Which { get; private set; }
    }

    public class Dialog
    {
        public Dialog(Context context)
        {
            Context = context;
        }

        public Context Context { get; private set; }

        public bool IsShowing { get; private set; }

        /// <summary>The dialog that is showing now, if any (the last one shown).</summary>
        public static Dialog Current { get; private set; }

        public virtual void Show()
        {
            IsShowing = true;
            Current = this;
        }

        public virtual void Dismiss()
        {
            IsShowing = false;
            if (Current == this)
                Current = null;
        }
    }

    public class AlertDialog : Dialog
    {
        public const int ButtonPositive = -1;
        public const int ButtonNegative = -2;

        private readonly Dictionary<int, EventHandler<DialogClickEventArgs>> _handlers = new Dictionary<int, EventHandler<DialogClickEventArgs>>();
        private readonly Dictionary<int, string> _buttonTexts = new Dictionary<int, string>();

        // One dialog at a time asks the terminal.
        private static readonly object _terminal = new object();

        protected AlertDialog(Context context)
            : base(context)
        {
        }

        public string Title { get; private set; }

        public string Message { get; private set; }

        public View View { get; private set; }

        public override void Show()
        {
            base.Show();
            new Thread(AskTerminal) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Writes the dialog to the terminal and reads the person's answer: the text field's
        /// content, then the number or text of a button, which is pressed on the UI thread as a
        /// touch on Android would. The end of the input leaves the dialog to the code.
        /// </summary>
        private void AskTerminal()
        {
            lock (_terminal)
            {
                var buttons = _buttonTexts.Keys.OrderByDescending(k => k).ToList();
                var field = View as Android.Widget.EditText;
                if (!IsShowing || buttons.Count == 0)
                    return;
                Console.WriteLine("[dialog] " + Title);
                if (!string.IsNullOrEmpty(Message))
                    Console.WriteLine("  " + Message);
                string text = null;
                if (field != null)
                {
                    Console.Write("  {0} (type it, then Enter): ", field.Hint);
                    if ((text = Console.ReadLine()) == null)
                        return;
                }
                int which = 0;
                while (!buttons.Contains(which))
                {
                    Console.Write("  " + string.Join("  ", buttons.Select((b, i) => string.Format("[{0}] {1}", i + 1, _buttonTexts[b]))) + ": ");
                    string choice = Console.ReadLine();
                    if (choice == null)
                        return;
                    int number;
                    which = int.TryParse(choice, out number) && number >= 1 && number <= buttons.Count ? buttons[number - 1]
                        : buttons.FirstOrDefault(b => string.Equals(_buttonTexts[b], choice.Trim(), StringComparison.OrdinalIgnoreCase));
                }
                Action answer = () =>
                {
                    if (!IsShowing)
                        return;
                    if (field != null)
                        field.Text = text;
                    Press(which);
                };
                var activity = Context as Activity;
                if (activity != null)
                    activity.RunOnUiThread(answer);
                else
                    answer();
            }
        }

        /// <summary>Presses the button (ButtonPositive or ButtonNegative): its handler runs, then the dialog closes.</summary>
        public void Press(int which)
        {
            EventHandler<DialogClickEventArgs> handler;
            _handlers.TryGetValue(which, out handler);
            Dismiss();
            if (handler != null)
                handler(this, new DialogClickEventArgs(which));
        }

        public class Builder
        {
            private readonly AlertDialog _dialog;

            public Builder(Context context)
            {
                _dialog = new AlertDialog(context);
            }

            public Builder SetTitle(string title) { _dialog.Title = title; return this; }
            public Builder SetMessage(string message) { _dialog.Message = message; return this; }
            public Builder SetView(View view) { _dialog.View = view; return this; }

            // There is no back key or touch outside a dialog here, so nothing cancels one.
            public Builder SetCancelable(bool cancelable) { return this; }

            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                _dialog._handlers[ButtonPositive] = handler;
                _dialog._buttonTexts[ButtonPositive] = text;
                return this;
            }

            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                _dialog._handlers[ButtonNegative] = handler;
                _dialog._buttonTexts[ButtonNegative] = text;
                return this;
            }

            public AlertDialog Create()
            {
                return _dialog;
            }

            public AlertDialog Show()
            {
                _dialog.Show();
                return _dialog;
            }
        }
    }

    public class DatePickerDialog : AlertDialog
    {
        public interface IOnDateSetListener
        {
            void OnDateSet(DatePicker view, int year, int month, int dayOfMonth);
        }

        private readonly IOnDateSetListener _listener;
        private readonly DatePicker _picker;

        /// <summary>The month is zero-based, as on Android.</summary>
        public DatePickerDialog(Context context, IOnDateSetListener listener, int year, int month, int dayOfMonth)
            : base(context)
        {
            _listener = listener;
            _picker = new DatePicker(context);
            _picker.UpdateDate(year, month, dayOfMonth);
        }

        public DatePicker DatePicker
        {
            get { return _picker; }
        }

        /// <summary>Confirms the picked date: the listener gets it, then the dialog closes.</summary>
        public void SetDate()
        {
            Dismiss();
            if (_listener != null)
                _listener.OnDateSet(_picker, _picker.Year, _picker.Month, _picker.DayOfMonth);
        }
    }

    public class Fragment
    {
        public Activity Activity { get; internal set; }

        public FragmentManager FragmentManager { get; internal set; }

        public string Tag { get; internal set; }

        internal int ContainerId { get; set; }

        internal bool IsAttached { get; set; }
    }

    public class DialogFragment : Fragment
    {
        public virtual Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            return new Dialog(Activity);
        }
    }

    public class FragmentManager
    {
        private readonly Activity _activity;
        private readonly List<Fragment> _fragments = new List<Fragment>();

        public FragmentManager(Activity activity)
        {
            _activity = activity;
        }

        public Fragment FindFragmentById(int id)
        {
            return _fragments.Find(f => f.ContainerId == id && f.IsAttached);
        }

        public FragmentTransaction BeginTransaction()
        {
            return new FragmentTransaction(this);
        }

        internal void Place(int containerId, Fragment fragment, string tag)
        {
            _fragments.RemoveAll(f => f.ContainerId == containerId);
            fragment.ContainerId = containerId;
            fragment.Tag = tag;
            fragment.FragmentManager = this;
            fragment.Activity = _activity;
            fragment.IsAttached = true;
            _fragments.Add(fragment);
        }
    }

    /// <summary>Changes are applied at once (no separate commit step is needed here).</summary>
    public class FragmentTransaction
    {
        private readonly FragmentManager _manager;

        internal FragmentTransaction(FragmentManager manager)
        {
            _manager = manager;
        }

        public FragmentTransaction Replace(int containerViewId, Fragment fragment, string tag)
        {
            _manager.Place(containerViewId, fragment, tag);
            return this;
        }

        public FragmentTransaction Detach(Fragment fragment)
        {
            fragment.IsAttached = false;
            return this;
        }

        public FragmentTransaction Attach(Fragment fragment)
        {
            fragment.IsAttached = true;
            return this;
        }

        public int Commit()
        {
            return 0;
        }
    }
}
