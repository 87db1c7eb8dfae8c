// A stand-in for the Android host: starts the app's launcher activity through the Mono.Android
// stand-in, as Android would, then plays a user's commands read from standard input.
using System;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Views;
using Android.Widget;

namespace AndroidHost
{
    public static class Host
    {
        static void Main()
        {
            Activity activity = Launch(Assembly.Load("AndroidLogic"));
            Console.WriteLine(Screen(activity.Views.OfType<EditText>().First(), null));
            string line;
            while ((line = Console.ReadLine()) != null)
                Console.WriteLine("> " + line + Environment.NewLine + Run(activity, line));
        }

        /// <summary>
        /// Creates the class marked [Activity(MainLauncher = true)] and runs its OnCreate.
        /// </summary>
        public static Activity Launch(Assembly app)
        {
            Type launcher = app.GetTypes().First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            var activity = (Activity)Activator.CreateInstance(launcher);
            activity.PerformCreate(null);
            return activity;
        }

        /// <summary>
        /// Runs one command: type TEXT, clear, tap ID, ok or back. Returns the field, and the
        /// dialog when the command showed one.
        /// </summary>
        public static string Run(Activity activity, string command)
        {
            EditText field = activity.Views.OfType<EditText>().First();
            AlertDialog before = AlertDialog.Shown;
            string[] words = command.Split(new[] { ' ' }, 2);
            string arg = words.Length > 1 ? words[1] : "";
            switch (words[0])
            {
                case "type":
                    field.Text = field.Text.Insert(field.SelectionStart, arg);
                    break;
                case "clear":
                    field.Text = "";
                    break;
                case "tap":
                    activity.FindViewById<View>((int)activity.ResourceClass("Id").GetField(arg).GetRawConstantValue()).PerformClick();
                    break;
                case "ok":
                    AlertDialog.Shown?.ClickPositive();
                    break;
                case "back":
                    AlertDialog.Shown?.Cancel();
                    break;
                default:
                    return "unknown command; use type TEXT, clear, tap ID, ok or back";
            }
            return Screen(field, AlertDialog.Shown == before ? null : AlertDialog.Shown);
        }

        static string Screen(EditText field, AlertDialog shown)
        {
            string screen = string.Format("field: \"{0}\" caret {1}", field.Text, field.SelectionStart);
            if (shown != null)
                screen += string.Format("{0}dialog: \"{1}\"{0}{2}", Environment.NewLine, shown.Title, shown.Message);
            return screen;
        }
    }
}
