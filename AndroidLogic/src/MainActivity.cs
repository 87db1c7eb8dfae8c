/*
 * Builds a one-screen editor for propositional formulas: buttons append operator characters to a
 * text field, and the calculate button passes that text to CalculateFormula.IsTotology and shows
 * the verdict in a dialog. The text field is the only shared state, and each append handler
 * replaces its whole Text, which fires AfterTextChanged and puts the cursor back at the end.
 * IsTotology returns a pair whose first item says whether the formula always holds and whose
 * second is printed as the case where it does not.
 */
using System;

using Android.App;
using Android.Content;
using Android.Widget;
using Android.OS;
using Android.Text;
using Java.Interop;
using Logic;

namespace AndroidLogic
{
    [Activity(Label = "AndroidLogic", MainLauncher = true, Icon = "@drawable/icon")]
    public class MainActivity : Activity
    {
        EditText txtInput;
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // Set our view from the "main" layout resource
            SetContentView(Resource.Layout.Main);
            // Handlers are wired after SetContentView because FindViewById only finds views in the
            // layout already set.
            FindViewById<Button>(Resource.Id.btnCalculate).Click += btnCalculate_Click;
            FindViewById<Button>(Resource.Id.btnAnd).Click += btnAnd_Click;
            FindViewById<Button>(Resource.Id.btnBut).Click += btnBut_Click;
            FindViewById<Button>(Resource.Id.btnEquals).Click += btnEquals_Click;
            FindViewById<Button>(Resource.Id.btnNot).Click += btnNot_Click;
            FindViewById<Button>(Resource.Id.btnOr).Click += btnOr_Click;
            FindViewById<Button>(Resource.Id.btnThen).Click += btnThen_Click;
            FindViewById<Button>(Resource.Id.btnTotology).Click += btnTotology_Click;
            FindViewById<Button>(Resource.Id.btnAbout).Click += btnAbout_Click;

            txtInput = FindViewById<EditText>(Resource.Id.txtInput);
            txtInput.TextAlignment = Android.Views.TextAlignment.Center;
            // The append handlers assign a new Text, so this hook keeps typing position at the end
            // instead of wherever the reset leaves it.
            txtInput.AfterTextChanged += TxtInput_AfterTextChanged;
        }

        private void btnAbout_Click(object sender, EventArgs e)
        {
            // Lists the character each operator button inserts, with an example formula using
            // numbered atoms.
            string msg = "گزاره مورد نظر را وارد کرده و محاسبه را بزنید\r\nمعادل اوپراتور های منطقی عبارتند از \r\nAnd &\r\nOr |\r\nNot !\r\nThen >\r\nIf Only If =\r\nBut B\r\n!B : T\r\nAtomics  : Positive Numbers {1,2,3 , . . .}"+
                        "\r\n\r\nExample : (1>2)=(!1|2)   for (A=>B) <=> (!A|B)\r\n\r\nبرنامه نویس : سامان رضایی\r\ndeveloper@mail.example\r\n\r\nاستاد راهنما : دکتر کریمی";
            MessageBox(msg, "");
        }

        private void TxtInput_AfterTextChanged(object sender, AfterTextChangedEventArgs e)
        {
            // For text "1&" the length is 2, so the cursor goes after the "&".
            txtInput.SetSelection(txtInput.Text.Length);
        }

        private void btnBut_Click(object sender, EventArgs e)
        {
            // The help text pairs this symbol with "T", which it describes as its negation.
            txtInput.Text = txtInput.Text + "B";
        }

        private void btnTotology_Click(object sender, EventArgs e)
        {
            txtInput.Text = txtInput.Text + "T";
        }

        private void btnThen_Click(object sender, EventArgs e)
        {
            txtInput.Text = txtInput.Text + ">";
        }

        private void btnOr_Click(object sender, EventArgs e)
        {
            txtInput.Text = txtInput.Text + "|";
        }

        private void btnNot_Click(object sender, EventArgs e)
        {
            txtInput.Text = txtInput.Text + "!";
        }

        private void btnEquals_Click(object sender, EventArgs e)
        {
            txtInput.Text = txtInput.Text + "=";
        }

        private void btnAnd_Click(object sender, EventArgs e)
        {
            txtInput.Text = txtInput.Text + "&";
        }

        private void btnCalculate_Click(object sender, EventArgs e)
        {
            try
            {
                // Item2 is only read when Item1 is false, to name the falsifying assignment.
                var result = CalculateFormula.IsTotology(txtInput.Text);
                if (result.Item1)
                {
                    MessageBox(string.Format("{0} is always true", txtInput.Text), "همانگو");
                }
                else
                {
                    MessageBox(string.Format("{0} is false for {1}", txtInput.Text, result.Item2), "همانگو نیست");
                }
            }
            catch (Exception)
            {
                // Any parse or evaluation exception empties the field, and no dialog is shown.
                txtInput.Text="";
            }
        }

        private void MessageBox(string content,string title)
        {
            AlertDialog.Builder dlgAlert = new AlertDialog.Builder(this);
            dlgAlert.SetMessage(content);
            dlgAlert.SetTitle(title);
            dlgAlert.SetPositiveButton("OK", (e, r) =>
            {
                dlgAlert.Dispose();
            });
            // A cancelable dialog can also be closed with the back key, which skips the OK
            // callback.
            dlgAlert.SetCancelable(true);
            dlgAlert.Create().Show();
        }
    }
}
