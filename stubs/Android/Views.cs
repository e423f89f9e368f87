// Stand-in for Android.Views, Android.Views.InputMethods and Android.Widget: views that take
// taps, and a window that keeps its flags.
using System;

namespace Android.Views
{
    public class View
    {
        internal string Name;
        public event EventHandler Click;
        public object WindowToken { get; }

        public void PerformClick() => Click?.Invoke(this, EventArgs.Empty);
    }

    public class Window
    {
        public WindowManagerFlags Flags { get; private set; }

        public void AddFlags(WindowManagerFlags flags) => Flags |= flags;
    }

    [Flags]
    public enum WindowManagerFlags
    {
        DrawsSystemBarBackgrounds = int.MinValue
    }
}

namespace Android.Views.InputMethods
{
    public class InputMethodManager
    {
        // The device has no soft keyboard to hide.
        public bool HideSoftInputFromWindow(object windowToken, int flags) => false;
    }
}

namespace Android.Widget
{
    public class LinearLayout : Android.Views.View { }
}
