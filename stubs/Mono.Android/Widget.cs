// A plain stand-in for the Android views and widgets that AndroidLogic's layout holds.
// No Android runtime runs on these machines.
using System;
using Android.Text;

namespace Android.Views
{
    public enum TextAlignment
    {
        Inherit = 0,
        Center = 4
    }

    public class View
    {
        public int Id { get; set; }
        public TextAlignment TextAlignment { get; set; }
        public event EventHandler Click;

        /// <summary>
        /// A tap: runs the Click handlers and tells whether there were any.
        /// </summary>
        public bool PerformClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
            return Click != null;
        }
    }
}

namespace Android.Widget
{
    public class LinearLayout : Android.Views.View
    {
    }

    public class TextView : Android.Views.View
    {
        public virtual string Text { get; set; } = "";
    }

    public class Button : TextView
    {
    }

    public class EditText : TextView
    {
        public event EventHandler<AfterTextChangedEventArgs> AfterTextChanged;

        /// <summary>
        /// The caret's position.
        /// </summary>
        public int SelectionStart { get; private set; }

        /// <summary>
        /// As on Android, new text puts the caret at 0, then AfterTextChanged is raised.
        /// </summary>
        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                SelectionStart = 0;
                AfterTextChanged?.Invoke(this, new AfterTextChangedEventArgs());
            }
        }

        public void SetSelection(int index)
        {
            SelectionStart = index;
        }
    }
}

namespace Android.Text
{
    public class AfterTextChangedEventArgs : EventArgs
    {
    }
}
