/*
 * Drives the cfg editor of MainForm through a Game fixture. The tests cover search across files
 * and categories, saving edited lines, reloading, Exit and the About box. They find lines by text
 * prefix and pages by caption, then check the files on disk and the dialog texts that Game
 * records. Every test disposes its Game, so each one starts from a fresh copy of the game folder.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace OpenWarfare.Tests
{
    public class EditorTests
    {
        /// <summary>
        /// Single throws when no text box, or more than one, on the page starts with the prefix, so
        /// each prefix used must pick exactly one line; a call with its result ignored also works
        /// as an assertion that the line exists.
        /// </summary>
        private static TextBox line(TabPage page, string start)
        {
            return page.Controls.OfType<TextBox>().Single(t => t.Text.StartsWith(start));
        }

        /// <summary>
        /// Category returns the TabControl inside the category's main tab; the file's page is
        /// matched by caption, such as "weapons.cfg".
        /// </summary>
        private static TabPage subTab(Game g, string category, string file)
        {
            return g.Category(category).TabPages.Cast<TabPage>().Single(p => p.Text == file);
        }

        /// <summary>
        /// Four presses with upper-case "ENABLE" are expected to land on the four lower-case
        /// "enable" lines, each in a different tab or file position.
        /// </summary>
        [Fact]
        public void Search_moves_through_matching_lines_across_files_and_categories()
        {
            using (Game g = new Game())
            {
                TabControl main = g.Get<TabControl>("c_MainTabControl");
                g.Get<TextBox>("c_txt_search").Text = "ENABLE";
                string[] found = new string[4];
                for (int i = 0; i < found.Length; i++)
                {
                    g.Get<Button>("c_btn_search").PerformClick();
                    // Search is expected to leave focus on the matching line's text box, whose
                    // parent is the file's page.
                    TextBox focused = (TextBox)g.Form.ActiveControl;
                    TabPage page = (TabPage)focused.Parent;
                    // The file's page must be the selected sub-tab, and its category page (two
                    // parents up) the selected main tab, or the match would be hidden.
                    Assert.Same(page, ((TabControl)page.Parent).SelectedTab);
                    Assert.Same(page.Parent.Parent, main.SelectedTab);
                    found[i] = page.Text + ": " + focused.Text;
                }
                // Results are sorted before comparing, because the visiting order across
                // categories is only pinned by the check on the fourth press below.
                Assert.Equal(new[] { "hud.cfg: set scr_hud_enable_score \"1\"", "movers.cfg: set scr_mover_enable \"0\"",
                    "weapons.cfg: set scr_enable_claymore \"0\"", "weapons.cfg: set scr_enable_rpg \"1\"" }, found.OrderBy(f => f));
                Assert.StartsWith("movers.cfg", found[3]);
                // No dialog may appear while matches remain; "End of search" only comes after the
                // last one.
                Assert.Empty(g.Dialogs);
            }
        }

        [Fact]
        public void Search_says_end_of_search_past_the_last_match_and_not_found_for_missing_text()
        {
            using (Game g = new Game())
            {
                Button search = g.Get<Button>("c_btn_search");
                g.Get<TextBox>("c_txt_search").Text = "claymore";
                search.PerformClick();
                // Enter in the search box must be used up by the window and search again; with the
                // single claymore match already shown, that second search gives "End of search".
                Assert.True(Game.Enter(g.Get<TextBox>("c_txt_search")));
                g.Get<TextBox>("c_txt_search").Text = "nowhere";
                search.PerformClick();
                Assert.Equal(new[] { "End of search", "Not found" }, g.Dialogs);
            }
        }

        [Fact]
        public void Save_changes_writes_edited_lines_back_to_their_files()
        {
            // The extra root file is written before MainForm is built, so it is loaded as its own
            // tab.
            using (Game g = new Game(before => File.WriteAllText(before.Cfg("motd.cfg"), "set sv_motd \"Hi\"\n")))
            {
                string[] root = File.ReadAllLines(g.Cfg("ow.cfg"));
                string[] weapons = File.ReadAllLines(g.Cfg("configs/gameplay/weapons.cfg"));
                // Tabs for files directly in the mod folder sit in the main TabControl and carry
                // the name "openwarfare", unlike the category tabs.
                TabPage[] rootTabs = g.Get<TabControl>("c_MainTabControl").TabPages.Cast<TabPage>().Where(p => p.Name == "openwarfare").ToArray();
                line(rootTabs.Single(p => p.Text == "ow.cfg"), "set sv_hostname").Text = "set sv_hostname \"Edited\"";
                line(rootTabs.Single(p => p.Text == "motd.cfg"), "set sv_motd").Text = "set sv_motd \"Bye\"";
                g.Get<Button>("c_btn_save").PerformClick();
                // The hostname is the second line of ow.cfg; every other line must come back
                // byte-for-byte unchanged.
                root[1] = "set sv_hostname \"Edited\"";
                Assert.Equal(root, File.ReadAllLines(g.Cfg("ow.cfg")));
                Assert.Equal(new[] { "set sv_motd \"Bye\"" }, File.ReadAllLines(g.Cfg("motd.cfg")));

                line(subTab(g, "gameplay", "weapons.cfg"), "set scr_enable_rpg").Text = "set scr_enable_rpg \"0\"";
                g.Menu("c_saveAllTabsToolStripMenuItem").PerformClick();
                weapons[1] = "set scr_enable_rpg \"0\"";
                Assert.Equal(weapons, File.ReadAllLines(g.Cfg("configs/gameplay/weapons.cfg")));
                // The Save button and the Save All menu item each report once.
                Assert.Equal(new[] { "Tabs saved", "Tabs saved" }, g.Dialogs);
            }
        }

        [Fact]
        public void Save_changes_without_a_root_file_still_saves_the_other_files()
        {
            // ow.cfg is deleted before start, so no root tab exists; saving must neither fail nor
            // skip the category files.
            using (Game g = new Game(before => File.Delete(before.Cfg("ow.cfg"))))
            {
                line(subTab(g, "mover", "movers.cfg"), "set scr_mover_enable").Text = "set scr_mover_enable \"1\"";
                g.Get<Button>("c_btn_save").PerformClick();
                Assert.Equal(new[] { "// Map movers", "set scr_mover_enable \"1\"" }, File.ReadAllLines(g.Cfg("configs/mover/movers.cfg")));
                Assert.Equal(new[] { "Tabs saved" }, g.Dialogs);
            }
        }

        [Fact]
        public void Reload_shows_changed_file_without_doubling_tabs()
        {
            using (Game g = new Game())
            {
                // The line is appended after startup, so only a reload can show it.
                File.AppendAllText(g.Cfg("configs/mover/movers.cfg"), "set scr_mover_speed \"5\"\n");
                TabControl main = g.Get<TabControl>("c_MainTabControl");
                System.Drawing.Size size = main.Size;
                g.Menu("c_reloadToolStripMenuItem").PerformClick();
                // A reload must rebuild the tabs in place: same size, still 7 main tabs, 2
                // gameplay sub-tabs and 2 gametypes, not twice as many.
                Assert.Equal(size, main.Size);
                Assert.Equal(7, main.TabPages.Count);
                Assert.Equal(2, g.Category("gameplay").TabPages.Count);
                Assert.Equal(2, g.Get<ListView>("c_chk_GamelistView").Items.Count);
                line(subTab(g, "mover", "movers.cfg"), "set scr_mover_speed");
            }
        }

        [Fact]
        public void Exit_closes_the_window()
        {
            using (Game g = new Game())
            {
                g.Menu("c_exitToolStripMenuItem").PerformClick();
                Assert.True(g.Form.IsDisposed);
            }
        }

        [Fact]
        public void About_box_shows_name_and_version_and_OK_closes_it()
        {
            using (Game g = new Game())
            {
                g.Menu("c_AbouttoolStripMenu").PerformClick();
                // Game records a plain form as its controls' texts joined with "|" in Controls
                // order: product label, version label, OK.
                Assert.Equal(new[] { "OpenWarfare Editor|Version 1.0.0.0|OK" }, g.Dialogs);
            }
        }
    }
}
