using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Lottery_C_Sharp.Tests
{
    /// <summary>
    /// Points the program's start-folder paths at the test output folder, which holds the
    /// database and ProgramFiles folders the build copies there.
    /// </summary>
    public static class TestEnv
    {
        public static readonly string Out = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\') + "/";

        public static void UseOutputFolder()
        {
            DataOps.appStart_DB_Path = Out + "database/";
            Utilities.dbPathStart = Out + "database/";
            Utilities.appStartProgramFilesFolder = Out + "ProgramFiles/";
        }

        /// <summary>Every control below a form, at any depth.</summary>
        public static IEnumerable<Control> AllControls(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control d in AllControls(c)) yield return d;
            }
        }

        /// <summary>
        /// The texts a form shows: its controls' texts, and the message that Mono's message box
        /// draws itself (held in a string field of its own form class).
        /// </summary>
        public static string Text(Form f)
        {
            IEnumerable<string> drawn = f.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Where(x => x.FieldType == typeof(string) && x.DeclaringType == f.GetType()).Select(x => (string)x.GetValue(f));
            return string.Join("\n", drawn.Concat(AllControls(f).Where(c => !(c is Button)).Select(c => c.Text)).Where(s => !string.IsNullOrEmpty(s)));
        }
    }

    /// <summary>
    /// While it lives, answers every modal window that opens (message boxes and ShowDialog
    /// dialogs): it records the window's text, lets the test fill it in, then clicks the button
    /// whose text the test's function returns ("OK" unless told otherwise).
    /// </summary>
    public class Answerer : IDisposable
    {
        public readonly List<string> Seen = new List<string>();
        private readonly Func<Form, string> answer;
        private readonly Timer timer = new Timer();

        public Answerer(Func<Form, string> answer = null)
        {
            this.answer = answer ?? (f => "OK");
            timer.Interval = 100;
            timer.Tick += Tick;
            timer.Start();
        }

        private void Tick(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
            {
                if (!f.Modal || !f.Visible) continue;
                timer.Stop();
                string text = f.Text + "\n" + TestEnv.Text(f);
                Seen.Add(text);
                string choice = answer(f);
                Button b = TestEnv.AllControls(f).OfType<Button>().FirstOrDefault(x => x.Text.Replace("&", "") == choice);
                if (b != null) b.PerformClick();
                else { f.DialogResult = choice == "Cancel" ? DialogResult.Cancel : DialogResult.OK; f.Close(); }
                timer.Start();
                return;
            }
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
        }
    }
}
