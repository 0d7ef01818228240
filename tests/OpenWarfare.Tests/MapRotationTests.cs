/*
 * Covers the Maps tab, which turns selected maps and checked gametypes into an sv_mapRotation text
 * and saves it into mapcontrol.cfg. The add and generate helpers drive the buttons through
 * Game.Click. The tests check the generated text, where it is saved in the file, random order,
 * splitting over numbered lines past 1024 characters, and the select and check menus of both
 * lists.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace OpenWarfare.Tests
{
    public class MapRotationTests
    {
        /// <summary>
        /// Relative to the mod folder, as passed to Game.Cfg.
        /// </summary>
        private const string MapControl = "configs/server/mapcontrol.cfg";

        // Selects the maps, checks the gametypes and clicks ">" on the Maps tab.
        private static void add(Game g, string[] maps, params string[] gametypes)
        {
            ListBox list = g.Get<ListBox>("c_list_maps");
            list.ClearSelected();
            foreach (string map in maps) list.SetSelected(list.Items.IndexOf(map), true);
            // Every gametype not named is unchecked, so only the given gametypes apply; the text
            // before " - " is what appears in the rotation, such as "dm".
            foreach (ListViewItem item in g.Get<ListView>("c_chk_GamelistView").Items) item.Checked = gametypes.Contains(item.Text);
            g.Click(g.Get<TabPage>("c_tabMaps"), "c_btn_AddMap");
        }

        private static string generate(Game g)
        {
            g.Click(g.Get<TabPage>("c_tabMaps"), "c_btn_generate");
            // The rotation is read from the text box, not the file; saving is a separate button.
            return g.Get<RichTextBox>("c_txt_MapRotation").Text;
        }

        [Fact]
        public void Generated_rotation_is_saved_in_place_of_the_rotation_line()
        {
            using (Game g = new Game())
            {
                string[] lines = File.ReadAllLines(g.Cfg(MapControl));
                add(g, new[] { "mp_strike", "mp_backlot" }, "dm - deathmatch");
                // Expected entries follow the list's order, not the order maps were selected in,
                // with mp_crash left out. Each entry ends with a space inside the quotes.
                string[] maps = g.Get<ListBox>("c_list_maps").Items.Cast<string>().Where(m => m != "mp_crash").ToArray();
                Assert.Equal("set sv_mapRotation \"" + string.Concat(maps.Select(m => "gametype dm map " + m + " ")) + "\"", generate(g));
                g.Click(g.Get<TabPage>("c_tabMaps"), "c_btn_SaveRotation");
                // The third line of the file holds the rotation; only it is replaced, and every
                // other line must stay.
                lines[2] = g.Get<RichTextBox>("c_txt_MapRotation").Text;
                Assert.Equal(lines, File.ReadAllLines(g.Cfg(MapControl)));
            }
        }

        [Fact]
        public void Rotation_line_is_appended_to_a_mapcontrol_file_without_one()
        {
            using (Game g = new Game(before => File.WriteAllText(before.Cfg(MapControl), "set sv_randomMapRotation \"0\"\n")))
            {
                add(g, new[] { "mp_crash" }, "war - teamdeathmatch");
                Assert.Equal("set sv_mapRotation \"gametype war map mp_crash \"", generate(g));
                g.Click(g.Get<TabPage>("c_tabMaps"), "c_btn_SaveRotation");
                Assert.Equal(new[] { "set sv_randomMapRotation \"0\"", "set sv_mapRotation \"gametype war map mp_crash \"" },
                    File.ReadAllLines(g.Cfg(MapControl)));
            }
        }

        [Fact]
        public void Rotation_read_from_several_lines_is_saved_back_unchanged()
        {
            // A rotation loaded from two numbered lines and saved without generating must come
            // back exactly as it was.
            string[] lines = { "set sv_mapRotation \"gametype dm map mp_backlot \"", "set sv_mapRotation_1 \"gametype war map mp_crash \"" };
            using (Game g = new Game(before => File.WriteAllLines(before.Cfg(MapControl), lines)))
            {
                g.Click(g.Get<TabPage>("c_tabMaps"), "c_btn_SaveRotation");
                Assert.Equal(lines, File.ReadAllLines(g.Cfg(MapControl)));
            }
        }

        [Fact]
        public void Randomize_gives_each_map_a_checked_gametype_and_keeps_the_maps()
        {
            using (Game g = new Game())
            {
                string[] maps = { "mp_backlot", "mp_crash", "mp_strike" };
                add(g, maps, "dm - deathmatch", "war - teamdeathmatch");
                // After adding, random gametype is expected to be on already; random map is
                // switched on by hand.
                Assert.True(g.Get<CheckBox>("c_chk_randomGame").Checked);
                g.Get<CheckBox>("c_chk_randomMap").Checked = true;
                string rotation = generate(g);
                Assert.StartsWith("set sv_mapRotation \"", rotation);
                // "set sv_mapRotation \"" is 20 characters long. Three maps give 3 × 4 = 12 words,
                // in the pattern gametype, code, map, name.
                string[] words = rotation.Substring(20).TrimEnd('"', ' ').Split(' ');
                Assert.Equal(12, words.Length);
                for (int i = 0; i < words.Length; i += 4)
                {
                    Assert.Equal("gametype", words[i]);
                    Assert.Contains(words[i + 1], new[] { "dm", "war" });
                    Assert.Equal("map", words[i + 2]);
                }
                // Maps are sorted before comparing, since random order moves them, but each must
                // appear exactly once.
                Assert.Equal(maps, words.Where((w, i) => i % 4 == 3).OrderBy(m => m));

                g.Menu("c_reloadToolStripMenuItem").PerformClick();
                // A reload clears the added entries, so the next rotation holds no gametype.
                Assert.DoesNotContain("gametype", generate(g));
            }
        }

        [Fact]
        public void Rotation_longer_than_1024_characters_goes_on_over_numbered_lines()
        {
            using (Game g = new Game())
            {
                // 20 adds × 3 maps gives 60 entries. Entries are 27, 25 and 26 characters long
                // (backlot, crash, strike), so about 1560 characters in all, which needs exactly
                // two lines of at most 1024.
                for (int i = 0; i < 20; i++) add(g, new[] { "mp_backlot", "mp_crash", "mp_strike" }, "dm - deathmatch");
                // Two parts mean a single "\n" between the lines and no trailing line break.
                string[] lines = generate(g).Split('\r', '\n');
                Assert.Equal(2, lines.Length);
                Assert.StartsWith("set sv_mapRotation \"gametype dm map ", lines[0]);
                Assert.StartsWith("set sv_mapRotation_1 \"gametype dm map ", lines[1]);
                Assert.All(lines, l => Assert.True(l.Length <= 1024 && l.EndsWith(" \"")));
                // Counting map names across both lines proves no entry is lost or doubled at the
                // split.
                Assert.Equal(60, lines.Sum(l => l.Split(' ').Count(w => w.StartsWith("mp_"))));
            }
        }

        [Fact]
        public void Map_list_menu_selects_all_none_and_the_loaded_rotation()
        {
            using (Game g = new Game())
            {
                ListBox list = g.Get<ListBox>("c_list_maps");
                ToolStripItemCollection menu = list.ContextMenuStrip.Items;
                menu["selectAllMapsToolStripMenuItem"].PerformClick();
                Assert.Equal(3, list.SelectedItems.Count);
                Assert.Equal("Selected: 3", g.Get<Label>("c_lblSelected").Text);
                menu["deselectAllMapsToolStripMenuItem"].PerformClick();
                Assert.Equal("Selected: 0", g.Get<Label>("c_lblSelected").Text);
                // The maps selected are those in the rotation loaded from mapcontrol.cfg.
                menu["selectFromMaprotationToolStripMenuItem"].PerformClick();
                Assert.Equal(new[] { "mp_backlot", "mp_strike" }, list.SelectedItems.Cast<string>().OrderBy(m => m));
                Assert.Equal("Selected: 2", g.Get<Label>("c_lblSelected").Text);
            }
        }

        [Fact]
        public void Gametype_list_menu_checks_and_unchecks_all()
        {
            using (Game g = new Game())
            {
                ListView gametypes = g.Get<ListView>("c_chk_GamelistView");
                gametypes.ContextMenuStrip.Items["gameSelectMenuItem"].PerformClick();
                Assert.Equal(2, gametypes.CheckedItems.Count);
                gametypes.ContextMenuStrip.Items["gameDeselectMenuItem"].PerformClick();
                Assert.Empty(gametypes.CheckedItems);
            }
        }
    }
}
