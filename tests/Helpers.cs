using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ItemEditor.Tests
{
    /// <summary>
    /// Test parallelization is off for the whole assembly because AnswerForm looks for dialogs in
    /// the process-wide Application.OpenForms, where another test's form could be picked up.
    /// </summary>
    static class Helpers
    {
        /// <summary>
        /// These flags reach private instance members. GetField and GetMethod return null for a
        /// misspelt name, so the helpers below then fail with a NullReferenceException.
        /// </summary>
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// Six records, each followed by its trigger count and trigger lines.
        /// SaveWritesTheFileBackUnchanged compares against this text byte for byte, so spacing
        /// matters, including the double spaces around mesh names and the trailing spaces.
        /// </summary>
        public const string ItemKindsText =
            "itemsfile version 2\n6\n" +
            " itm_sword Sword Swords 1  sword_medieval_a 0  2 268435471 120 1 1.500000 100 0 0 0 9 0 99 0 95 0 0 27 \n0\n\n" +
            " itm_helmet Helmet Helmets 1  helmet_a 0  12 0 200 0 2.000000 100 30 0 0 7 0 0 0 0 0 0 0 \n0\n\n" +
            " itm_bread Bread Bread 2  bread_a 1152921504606846976  bread_b 1152921504606846976  65547 0 30 0 3.000000 100 40 0 0 0 0 0 0 0 50 0 0 \n1\n0.0 0 1 2 3\n\n" +
            " itm_horse Horse Horses 1  horse_a 0  1 0 900 0 1.000000 100 0 20 0 0 100 40 40 0 0 12 0 \n0\n\n" +
            " itm_shield Shield Shields 1  shield_a 0  7 0 50 0 4.000000 100 0 10 0 0 300 100 0 40 0 0 0 \n0\n\n" +
            " itm_bow Bow Bows 1  bow_a 0  8 4096 80 0 1.000000 100 0 0 90 2 0 95 55 0 0 0 0 \n0\n\n";

        public static string WriteItemKinds()
        {
            // Each call gets a fresh random directory so tests never share a file. Nothing deletes
            // it.
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, "item_kinds1.txt");
            File.WriteAllText(path, ItemKindsText);
            return path;
        }

        public static T Get<T>(object o, string field)
        {
            return (T)o.GetType().GetField(field, Private).GetValue(o);
        }

        public static void Set(object o, string field, object value)
        {
            o.GetType().GetField(field, Private).SetValue(o, value);
        }

        public static object Call(object o, string method, params object[] args)
        {
            return o.GetType().GetMethod(method, Private).Invoke(o, args);
        }

        // Shows Form1 (Form1_Load runs) and, given a file, opens it as openFileToolStripMenuItem_Click does after its dialog.
        public static Form1 OpenForm(string path)
        {
            Form1 form = new Form1();
            form.Show();
            if (path != null)
            {
                // ik is replaced before InitializeControls so the controls are filled from the new
                // file.
                Set(form, "ik", new ItemKinds(path));
                Call(form, "InitializeControls", 0);
            }
            return form;
        }

        // Runs action with the thread's culture set to name, as on a machine set to that culture.
        public static void InCulture(string name, Action action)
        {
            // The culture is saved first so the finally block restores it even when an assertion
            // inside action throws.
            CultureInfo culture = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo(name);
            try
            {
                action();
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
        }

        public static void Choose(Form1 form, int index)
        {
            Get<ComboBox>(form, "cbItems").SelectedIndex = index;
        }

        // Runs action and, once a form of the type named typeName is open (a modal loop is running), hands it to answer.
        public static void AnswerForm(string typeName, Action<Form> answer, Action action)
        {
            // This WinForms timer ticks on this thread's message loop. It only fires while action
            // is pumping messages, as a modal dialog does, and checks for the form every 200 ms.
            Timer timer = new Timer();
            timer.Interval = 200;
            timer.Tick += (s, e) =>
            {
                // LastOrDefault takes the most recently opened form of that type.
                Form shown = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.GetType().Name == typeName);
                if (shown != null)
                {
                    // The timer is stopped before answer runs, so a handler that opens its own
                    // modal loop is not entered again by later ticks.
                    timer.Stop();
                    answer(shown);
                }
            };
            timer.Start();
            action();
            // This also covers the case where the form never appeared; otherwise the timer would
            // go on ticking in later message loops.
            timer.Stop();
        }

        // Runs Program.Main and, once its window is shown, whileShown on it; returns when Main does.
        public static void RunProgram(Action<Form1> whileShown)
        {
            // Invoke with null arguments fits a parameterless Main. The test blocks until Main
            // returns, so whileShown has to end the program.
            AnswerForm("Form1", form => whileShown((Form1)form), () => typeof(Form1).Assembly.EntryPoint.Invoke(null, null));
        }

        // Runs action and answers the file dialog it shows (Mono's own form) with path.
        public static void AnswerFileDialog(string path, Action action)
        {
            AnswerForm("DialogForm", dialog =>
            {
                // The owner field of the dialog form holds the FileDialog. The path is typed into
                // its file name box and then accepted, as a user would do it.
                object fileDialog = dialog.GetType().GetField("owner", Private).GetValue(dialog);
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Private).GetValue(fileDialog)).Text = path;
                ((Button)dialog.AcceptButton).PerformClick();
            }, action);
        }

        // Runs action and answers the message box it shows; returns its title and text, or null if none was shown.
        public static string AnswerMessageBox(Action action)
        {
            // shown stays null if no message box was found before action returned.
            string shown = null;
            AnswerForm("MessageBoxForm", box =>
            {
                // This is read before Close, as caption, colon, message.
                shown = box.Text + ": " + box.GetType().GetField("msgbox_text", Private).GetValue(box);
                box.Close();
            }, action);
            return shown;
        }
    }
}
