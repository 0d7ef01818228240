/*
 * Checks what MainForm shows after start on the game folder: main tabs, category sub-tabs,
 * gametypes, maps and the maps selected from the loaded rotation.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace OpenWarfare.Tests
{
    public class StartTests
    {
        [Fact]
        public void Start_shows_cfg_tabs_gametypes_and_maps()
        {
            using (Game g = new Game())
            {
                TabControl main = g.Get<TabControl>("c_MainTabControl");
                // Ordinal ordering puts the capitalised fixed tabs before the lower-case category
                // and file tabs, where a culture ordering would mix them.
                Assert.Equal(new[] { "Local Server", "Maps", "gameplay", "gametypes", "mover", "ow.cfg", "server" },
                    main.TabPages.Cast<TabPage>().Select(p => p.Text).OrderBy(t => t, System.StringComparer.Ordinal));
                Assert.Equal("openwarfare", main.TabPages.Cast<TabPage>().Single(p => p.Text == "ow.cfg").Name);
                // Captions of one category's sub-tabs, sorted so the file order on disk does not
                // matter.
                string[] sub(string category) => g.Category(category).TabPages.Cast<TabPage>().Select(p => p.Text).OrderBy(t => t).ToArray();
                Assert.Equal(new[] { "hud.cfg", "weapons.cfg" }, sub("gameplay"));
                Assert.Equal(new[] { "deathmatch.cfg", "teamdeathmatch.cfg" }, sub("gametypes"));
                Assert.Equal(new[] { "movers.cfg" }, sub("mover"));
                Assert.Equal(new[] { "mapcontrol.cfg" }, sub("server"));
                Assert.Equal(new[] { "dm - deathmatch", "war - teamdeathmatch" },
                    g.Get<ListView>("c_chk_GamelistView").Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(t => t));
                Assert.Equal(new[] { "mp_backlot", "mp_crash", "mp_strike" },
                    g.Get<ListBox>("c_list_maps").Items.Cast<string>().OrderBy(t => t));
                Assert.Equal("Total: 3", g.Get<Label>("c_lblTotalMaps").Text);
                // mp_backlot and mp_strike start selected because they are in the loaded rotation;
                // mp_crash is not.
                Assert.Equal(new[] { "mp_backlot", "mp_strike" }, g.Get<ListBox>("c_list_maps").SelectedItems.Cast<string>().OrderBy(t => t));
            }
        }
    }
}
