using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Office.Tools.Ribbon;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FENVOTIX.Tests
{
    /// <summary>
    /// Answers the modal forms and message boxes that the code under test opens, so that no test waits
    /// for a person. Each answer gets the topmost visible form and returns true when it dealt with it.
    /// </summary>
    public static class Ui
    {
        public static void Run(Action action, params Func<Form, bool>[] answers)
        {
            // Mono's timer does not tick again while its own Tick runs, so each answer is posted to run
            // after the tick; a dialog that the answer opens then gets its own answer.
            int next = 0;
            bool pending = false;
            var before = Application.OpenForms.Cast<Form>().ToList();
            Exception failure = null;
            using (var timer = new Timer { Interval = 150 })
            {
                timer.Tick += (s, e) =>
                {
                    if (pending) return;
                    var top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.IsHandleCreated);
                    if (top == null) return;
                    if (next >= answers.Length)
                    {
                        // A dialog that no answer expects fails the test instead of waiting for a person.
                        if (top.Modal && !before.Contains(top))
                        {
                            failure = failure ?? new Exception("Unexpected dialog: " + Text(top));
                            top.DialogResult = DialogResult.Cancel;
                        }
                        return;
                    }
                    var answer = answers[next++];
                    pending = true;
                    top.BeginInvoke((Action)(() =>
                    {
                        pending = false;
                        try
                        {
                            if (!answer(top)) next--;
                        }
                        catch (Exception ex)
                        {
                            failure = failure ?? ex;
                            top.DialogResult = DialogResult.Cancel;
                        }
                    }));
                };
                timer.Start();
                action();
            }
            if (failure != null) throw new Exception("A dialog answer failed", failure);
            Assert.True(next == answers.Length, "Not every expected dialog opened: " + next + " of " + answers.Length);
        }

        /// <summary>The text a form shows: its caption, its controls' texts and a message box's message.</summary>
        public static string Text(Form form)
        {
            var field = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            return form.Text + "\n" + (field == null ? "" : field.GetValue(form) + "\n") + Texts(form);
        }

        private static string Texts(Control control) =>
            string.Concat(control.Controls.Cast<Control>().Select(c => c.Text + "\n" + Texts(c)));

        public static bool Answer(Form form, DialogResult result)
        {
            form.DialogResult = result;
            return true;
        }

        /// <summary>Closes a message box whose text holds the given part, answering it with the result.</summary>
        public static Func<Form, bool> Message(string part, DialogResult result = DialogResult.OK) =>
            f =>
            {
                Assert.Contains(part, Text(f));
                return Answer(f, result);
            };

        /// <summary>Answers Mono's file dialog: the file goes into its name box, then the dialog is accepted.</summary>
        public static bool PickFile(Form form, string file)
        {
            All(form).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
            ((Button)form.AcceptButton).PerformClick();
            return true;
        }

        private static System.Collections.Generic.IEnumerable<Control> All(Control c) =>
            c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

        public static T Find<T>(Form form, string name) where T : Control =>
            (T)form.Controls.Find(name, true).Single();

        public static bool Click(Form form, string name)
        {
            Find<Button>(form, name).PerformClick();
            return true;
        }

        public static void Set(Form form, string name, string text) => Find<Control>(form, name).Text = text;

        /// <summary>Clicks the gallery's item that has the given tag, as a user picks it from the drop-down.</summary>
        public static void Pick(RibbonGallery gallery, string tag) =>
            gallery.PerformClick(gallery.Items.Single(i => (string)i.Tag == tag));
    }
}
