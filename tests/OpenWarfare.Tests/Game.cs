/*
 * Gives the tests a MainForm running on a temporary copy of stubs/game. The fixture finds controls
 * and menu items by name and replays Enter the way the message loop would. It pumps messages until
 * a condition holds. A UI-thread timer records each dialog the form opens and dismisses it, so
 * modal boxes do not block the test. Construction order matters: copy the folder, run the caller's
 * hook, change the current directory, then build the form. Parallel runs are turned off because
 * the current directory and Application.OpenForms are shared by the whole process.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using OpenWarfare;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace OpenWarfare.Tests
{
    // MainForm shown on a fresh copy of stubs/game, as the program is started in the game folder.
    public sealed class Game : IDisposable
    {
        /// <summary>
        /// A new GUID per instance, so no two tests ever share files.
        /// </summary>
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "ow-" + Guid.NewGuid().ToString("N"));
        public readonly MainForm Form;
        /// <summary>
        /// Dialog texts in the order the timer found them; tests compare the whole list, so an
        /// unexpected dialog fails them.
        /// </summary>
        public readonly List<string> Dialogs = new List<string>();
        /// <summary>
        /// Forms already handled; meeting one again on a later tick means pressing its default
        /// button did not close it.
        /// </summary>
        private readonly HashSet<Form> m_seen = new HashSet<Form>();
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread, including inside the nested loop of a
        /// modal dialog, so it can dismiss a box while PerformClick is still blocked waiting for
        /// it.
        /// </summary>
        private readonly System.Windows.Forms.Timer m_timer = new System.Windows.Forms.Timer();

        /// <summary>
        /// Walks up from the test binaries until a folder holds stubs/game. TrimEnd is needed
        /// because BaseDirectory ends with a separator, and GetDirectoryName("C:\a\b\") gives
        /// "C:\a\b" rather than "C:\a".
        /// </summary>
        public static string Stubs
        {
            get
            {
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                while (!Directory.Exists(Path.Combine(dir, "stubs", "game")))
                {
                    dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
                }
                return Path.Combine(dir, "stubs");
            }
        }

        public Game(Action<Game> before = null)
        {
            Copy(Path.Combine(Stubs, "game"), Dir);
            // Runs after the copy but before the form exists, so file edits made here are what the
            // form loads.
            if (before != null) before(this);
            Directory.SetCurrentDirectory(Dir);
            Form = new MainForm();
            Form.Show();
            m_timer.Interval = 100;
            m_timer.Tick += closeDialogs;
            m_timer.Start();
            // The map-loading BackgroundWorker is private, so it is read by reflection; a label
            // text alone could be set before the worker finishes.
            BackgroundWorker maps = (BackgroundWorker)typeof(MainForm).GetField("c_bwMaps", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
            Pump(() => Get<Label>("c_lblTotalMaps").Text == "Total: 3" && !maps.IsBusy);
        }

        public string Cfg(string name)
        {
            return Path.Combine(Dir, "Mods", "openwarfare", name);
        }

        /// <summary>
        /// Find searches nested controls; Single fails the lookup when the name is missing or used
        /// twice.
        /// </summary>
        public T Get<T>(string name) where T : Control
        {
            return (T)Form.Controls.Find(name, true).Single();
        }

        // The sub-tabs of a category's main tab, such as "gameplay".
        public TabControl Category(string name)
        {
            // The main tab is looked up by its Name key, and its first control is taken as the
            // category's sub-tab control.
            return (TabControl)Get<TabControl>("c_MainTabControl").TabPages[name].Controls[0];
        }

        public ToolStripItem Menu(string name)
        {
            ToolStripMenuItem editor = (ToolStripMenuItem)Form.MainMenuStrip.Items["c_EditorToolStripMenuItem"];
            // Items of the Editor drop-down are searched first; the indexer gives null for an
            // unknown key, which falls back to the top-level menu items, such as the About entry.
            return editor.DropDownItems[name] ?? Form.MainMenuStrip.Items[name];
        }

        // Passes Enter to a control as the message loop does; true when the window used it up.
        public static bool Enter(Control control)
        {
            // 0x100 is WM_KEYDOWN; PreProcessMessage lets the form treat Enter as a dialog key,
            // for example to click its AcceptButton.
            Message key = Message.Create(control.Handle, 0x100, (IntPtr)Keys.Enter, IntPtr.Zero);
            return control.PreProcessMessage(ref key);
        }

        public void Click(TabPage page, string button)
        {
            // The tab is selected before the click, so the button acts while its page is current.
            Get<TabControl>("c_MainTabControl").SelectedTab = page;
            Get<Button>(button).PerformClick();
        }

        public void Pump(Func<bool> until)
        {
            // Fails the test after 15 seconds instead of hanging when the condition never becomes
            // true.
            DateTime end = DateTime.Now.AddSeconds(15);
            while (!until())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        // Records the text of each dialog, then presses its default button; closes it if that did not.
        private void closeDialogs(object sender, EventArgs e)
        {
            // ToList takes a snapshot, because closing a form changes Application.OpenForms during
            // the loop.
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != Form).ToList())
            {
                if (!m_seen.Add(f))
                {
                    Dialogs.Add("not closed");
                    f.Close();
                    continue;
                }
                // A form with a private msgbox_text field is recorded by that text alone; any
                // other form by its control texts.
                FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                Dialogs.Add(text != null ? (string)text.GetValue(f) : string.Join("|", f.Controls.Cast<Control>().Select(c => c.Text)));
                if (f.AcceptButton != null) f.AcceptButton.PerformClick(); else f.Close();
            }
        }

        private static void Copy(string from, string to)
        {
            // Recursive copy into a fresh folder; File.Copy would throw on a name that already
            // exists.
            Directory.CreateDirectory(to);
            foreach (string file in Directory.GetFiles(from)) File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
            foreach (string dir in Directory.GetDirectories(from)) Copy(dir, Path.Combine(to, Path.GetFileName(dir)));
        }

        public void Dispose()
        {
            // The timer goes first so no tick runs against a disposed form. The current directory
            // is then moved out of Dir, because Windows will not delete a folder that is some
            // process's current directory.
            m_timer.Dispose();
            Form.Dispose();
            Directory.SetCurrentDirectory(Path.GetTempPath());
            Directory.Delete(Dir, true);
        }
    }
}
