/*
 * Drives the launcher activity through the host's Run commands, as a user would, and checks the
 * field, its caret and the dialog in the static AlertDialog.Shown. xUnit builds a fresh instance
 * for each test, so each test gets a new activity. Shown is static, though, so a test that opens a
 * dialog closes it with ok, and later tests then start with none.
 */
using Android.App;
using Android.Widget;
using Xunit;
using static AndroidHost.Host;

namespace AndroidLogic.Tests
{
    // One class, so that these tests never share the shown dialog at the same time.
    public class MainActivityTests
    {
        readonly Activity activity = Launch(typeof(MainActivity).Assembly);

        /// <summary>
        /// Looks the field up through the Resource.Id constant that SetContentView gave it from the
        /// layout's android:id.
        /// </summary>
        EditText Field => activity.FindViewById<EditText>(Resource.Id.txtInput);

        [Fact]
        public void OperatorButtonsAppendAndKeepTheCaretAtTheEnd()
        {
            foreach (string id in new[] { "btnAnd", "btnOr", "btnNot", "btnThen", "btnEquals", "btnBut", "btnTotology" })
                Run(activity, "tap " + id);
            // Setting Text puts the caret at 0, so a caret of 7 shows that the activity moves the
            // caret to the end after each symbol it appends.
            Assert.Equal(("&|!>=BT", 7), (Field.Text, Field.SelectionStart));
        }

        [Fact]
        public void CalculateShowsWhetherTheFormulaIsAlwaysTrue()
        {
            // Run inserts the typed text at the caret, which is 0 on a new field.
            Run(activity, "type 1|!1");
            Run(activity, "tap btnCalculate");
            Assert.Equal(("همانگو", "1|!1 is always true"), (AlertDialog.Shown.Title, AlertDialog.Shown.Message));
            Run(activity, "ok");
            Run(activity, "clear");
            Run(activity, "type 1");
            // Typing 1 resets the caret to 0. The tap must move the caret back to the end, so that
            // 2 lands after > and the field reads 1>2.
            Run(activity, "tap btnThen");
            Run(activity, "type 2");
            Run(activity, "tap btnCalculate");
            Assert.Equal(("همانگو نیست", "1>2 is false for [1=True,2=False]"), (AlertDialog.Shown.Title, AlertDialog.Shown.Message));
            Run(activity, "ok");
        }

        [Theory]
        [InlineData("")]
        [InlineData("1>")]
        public void CalculateOnMalformedInputClearsTheFieldWithoutADialog(string formula)
        {
            // For the empty case, the command is "type ", which gives an empty argument, so
            // nothing is inserted.
            Run(activity, "type " + formula);
            Run(activity, "tap btnCalculate");
            Assert.Equal("", Field.Text);
            // A malformed formula leaves no dialog behind.
            Assert.Null(AlertDialog.Shown);
        }

        [Fact]
        public void AboutShowsTheHelpTextAndOkClosesIt()
        {
            Run(activity, "tap btnAbout");
            Assert.Equal("", AlertDialog.Shown.Title);
            // The help message names each operator with its symbol, for example Then with >.
            Assert.Contains("Then >", AlertDialog.Shown.Message);
            Run(activity, "ok");
            // ok runs the positive handler, and then Dismiss clears Shown.
            Assert.Null(AlertDialog.Shown);
        }
    }
}
