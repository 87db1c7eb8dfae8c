// A plain stand-in for the Android host's activity, dialog and resource API, only what
// AndroidLogic calls. No Android runtime runs on these machines.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
        public string Icon { get; set; }
    }

    public class Activity : Context
    {
        static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";

        /// <summary>
        /// The views inflated by SetContentView, in the layout's order.
        /// </summary>
        public List<View> Views { get; private set; } = new List<View>();

        /// <summary>
        /// The host's way in: creates the screen as Android does when the activity starts.
        /// </summary>
        public void PerformCreate(Bundle savedInstanceState)
        {
            OnCreate(savedInstanceState);
        }

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        /// <summary>
        /// Inflates Resources/layout/NAME.axml from the app's output, NAME being the Resource.Layout
        /// constant with this value, in the class that the app's ResourceDesignerAttribute names.
        /// </summary>
        public void SetContentView(int layoutResID)
        {
            string name = ResourceClass("Layout").GetFields().First(f => (int)f.GetRawConstantValue() == layoutResID).Name;
            Type ids = ResourceClass("Id");
            string file = Path.Combine(Path.GetDirectoryName(GetType().Assembly.Location), "Resources", "layout", name + ".axml");
            Views = XDocument.Load(file).Descendants().Select(e =>
            {
                var view = (View)Activator.CreateInstance(typeof(View).Assembly.GetType("Android.Widget." + e.Name.LocalName, true));
                string id = (string)e.Attribute(AndroidNs + "id");
                if (id != null)
                    view.Id = (int)ids.GetField(id.Substring(id.IndexOf('/') + 1)).GetRawConstantValue();
                string text = (string)e.Attribute(AndroidNs + "text");
                if (text != null)
                    ((TextView)view).Text = text;
                return view;
            }).ToList();
        }

        /// <summary>
        /// The nested class for one kind of resource, such as "Id", of the Resource class that the
        /// app's ResourceDesignerAttribute names.
        /// </summary>
        public Type ResourceClass(string kind)
        {
            Assembly app = GetType().Assembly;
            return app.GetType(app.GetCustomAttribute<ResourceDesignerAttribute>().FullName + "+" + kind);
        }

        public T FindViewById<T>(int id) where T : View
        {
            return (T)Views.FirstOrDefault(v => v.Id == id);
        }
    }

    public class AlertDialog
    {
        /// <summary>
        /// The dialog on screen, or null. The host reads it, confirms it or cancels it.
        /// </summary>
        public static AlertDialog Shown { get; private set; }

        public string Title { get; private set; }
        public string Message { get; private set; }
        public bool Cancelable { get; private set; }
        EventHandler<DialogClickEventArgs> positive;

        public void Show()
        {
            Shown = this;
        }

        /// <summary>
        /// Presses the positive button: runs its handler, then the dialog closes.
        /// </summary>
        public void ClickPositive()
        {
            positive?.Invoke(this, new DialogClickEventArgs());
            Dismiss();
        }

        /// <summary>
        /// The back key: closes the dialog only when it is cancelable, and runs no button handler.
        /// </summary>
        public void Cancel()
        {
            if (Cancelable)
                Dismiss();
        }

        void Dismiss()
        {
            if (Shown == this)
                Shown = null;
        }

        public class Builder : Java.Interop.IJavaPeerable
        {
            readonly AlertDialog dialog = new AlertDialog();

            public Builder(Context context)
            {
            }

            public Builder SetMessage(string message)
            {
                dialog.Message = message;
                return this;
            }

            public Builder SetTitle(string title)
            {
                dialog.Title = title;
                return this;
            }

            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                dialog.positive = handler;
                return this;
            }

            public Builder SetCancelable(bool cancelable)
            {
                dialog.Cancelable = cancelable;
                return this;
            }

            public AlertDialog Create()
            {
                return dialog;
            }

            /// <summary>
            /// Android releases the builder's Java peer here; this stand-in holds none.
            /// </summary>
            public void Dispose()
            {
            }
        }
    }
}

namespace Android.Content
{
    public class Context
    {
    }

    public class DialogClickEventArgs : EventArgs
    {
    }
}

namespace Android.OS
{
    public class Bundle
    {
    }
}

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.Assembly)]
    public class ResourceDesignerAttribute : Attribute
    {
        public ResourceDesignerAttribute(string fullName)
        {
            FullName = fullName;
        }

        public string FullName { get; private set; }
        public bool IsApplication { get; set; }
    }

    public static class ResourceIdManager
    {
        /// <summary>
        /// Android renumbers library resources here; the one app's ids are already final.
        /// </summary>
        public static void UpdateIdValues()
        {
        }
    }
}

namespace Java.Interop
{
    public interface IJavaPeerable : IDisposable
    {
    }
}
