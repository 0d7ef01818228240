/*
 * Edits a game mod's configuration from a WinForms window. At load it lists IPv4 interfaces, fills
 * a map list from usermaps subfolders on a background worker, reads the map rotation from
 * mapcontrol.cfg, and turns every .cfg file under Mods/openwarfare into tab pages with one control
 * per file line. Pages are grouped into four nested TabControls by a path keyword, and saving
 * writes each page's controls back to its file in control order. The search box walks those nested
 * pages with cursors kept in fields, so repeated F3 presses continue from the last match. The Maps
 * tab builds sv_mapRotation lines from a grid of map and gametype pairs and writes them into the
 * cached mapcontrol.cfg lines, while the Local Server tab runs shell commands and opens a TCP
 * listener.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;

namespace OpenWarfare
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// One IPv4 address of a network adapter as found by getAllInterfaceInfo; an adapter with
        /// several IPv4 addresses yields one instance per address.
        /// </summary>
        public class InterfaceStruct
        {
            /// <summary>
            /// Address and mask are dotted-decimal strings, the MAC is the hex text from
            /// PhysicalAddress.ToString, and the index is the adapter's IPv4 interface index.
            /// </summary>
            public string m_IP;
            public string m_MASK;
            public string m_MAC;
            public int m_INDEX;
        }

        /// <summary>
        /// Delegates used to re-run the UI update helpers on the UI thread when the background
        /// worker or another thread calls them.
        /// </summary>
        private delegate void UpdateMapDelegate(string map);
        private delegate void UpdatelblMapCounterDelegate(int counter);
        private delegate void UpdatelblSelectedMapDelegate(int counter);

        private List<string> m_gametypes = new List<string>();



        /// <summary>
        /// Path keywords tested in this order by parseFile; the first one found anywhere in a
        /// file's full path picks its group, so .../configs/server/mapcontrol.cfg lands in the
        /// server group.
        /// </summary>
        private string[] m_settings = { "gameplay", "gametypes", "mover", "server" };
       
        /// <summary>
        /// Nested tab controls, one per keyword, each placed on the top-level tab page of the same
        /// name; each of their sub-pages holds one file.
        /// </summary>
        private TabControl m_tab_gametypes = new TabControl();
        private TabControl m_tab_gameplay = new TabControl();
        private TabControl m_tab_mover = new TabControl();
        private TabControl m_tab_server = new TabControl();

        /// <summary>
        /// Every .cfg path found by the last scanDir; saveTab looks up a page's file here.
        /// </summary>
        private string[] m_mainDir;

        /// <summary>
        /// Sub-page last selected through setFocusToPage, refocused after saving.
        /// </summary>
        private TabPage m_lastfocusTab;
        /// <summary>
        /// Search cursors per nested control: the m_i_tab* fields hold the page index to resume
        /// from, and the m_i_*Index fields hold the control index inside that page.
        /// </summary>
        private int m_i_tabgametypes;
        private int m_i_tabgameplay;
        private int m_i_tabmover;
        private int m_i_tabserver;
        private int m_i_gametypesIndex;
        private int m_i_gameplayIndex;
        private int m_i_moverIndex;
        private int m_i_serverIndex;
        /// <summary>
        /// Control of the last match, recolored gray before the next search step.
        /// </summary>
        private Control m_lastControl;
        /// <summary>
        /// True once any match was found since the cursors were last reset; it picks the message
        /// shown when the search runs out.
        /// </summary>
        private bool m_b_everFound;

        /// <summary>
        /// Listener opened by startServer and stopped by stopServer.
        /// </summary>
        private TcpListener m_tcpListener;

        /// <summary>
        /// Every line of mapcontrol.cfg as read by writeConfigtoTxtb; c_btn_SaveRotation_Click
        /// rewrites the file from this cache, not from disk.
        /// </summary>
        private List<string> m_StrArray_configFile;
        private string m_str_filename;
        /// <summary>
        /// Index of the last rotation line seen in the cached file.
        /// </summary>
        private int m_int_pos_RotationString;

        private string m_Str_Workingpath;

        public MainForm()
        {
            
            // Controls must exist before the lines below touch them.
            this.InitializeComponent();
            this.m_Str_Workingpath = Directory.GetCurrentDirectory();
            
            // The rotation file path is fixed relative to the working directory at startup.
            this.m_str_filename = Path.Combine(this.m_Str_Workingpath, "Mods", "openwarfare", "configs", "server", "mapcontrol.cfg");
            this.m_int_pos_RotationString = 0;
            this.m_StrArray_configFile = new List<string>();
            this.c_MainTabControl.SelectedIndex = 0;
            this.c_MainTabControl.SelectedIndexChanged += setFocusToFirstController;
            // The tooltip points at the F3 shortcut handled in ProcessCmdKey.
            ToolTip t = new ToolTip();
            t.SetToolTip(c_btn_search, "press F3 to search");
        }

        /// <summary>
        /// Interfaces and the map list are filled asynchronously, then the rotation file and all
        /// config tabs are read synchronously. The rotation selection run here may see a partly
        /// filled map list, so c_bwMaps_RunWorkerCompleted runs it again once the worker finishes.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            try
            {
                // The thread body marshals straight back to the UI thread through Invoke, so the
                // combo box is filled there.
                Thread t = new Thread(() => loadcmbInt());
                t.Start();
            }
            catch (Exception eThread)
            {
                Console.WriteLine(eThread.Message);
            }
            try
            {
                string str_dir = Path.Combine(m_Str_Workingpath, "usermaps");
                c_list_maps.Items.Clear();
                c_bwMaps.RunWorkerAsync(str_dir);
                // A missing file is only logged; writeConfigtoTxtb then logs its own open failure
                // with the rotation box cleared, and reload_configuration still runs.
                if (!File.Exists(m_str_filename))
                {
                    Console.WriteLine("File doesn't exist " + m_str_filename);
                }
                writeConfigtoTxtb(m_str_filename);
                reload_configuration();

            }
            catch (Exception eLOAD)
            {
                Console.WriteLine(eLOAD.Message);
            }
            // Fits the tab control to the form after the tabs are built, 20 pixels narrower and 80
            // pixels shorter than the form.
            c_MainTabControl.Size = new Size(Size.Width - 20, Size.Height - 80);
        }

        /// <summary>
        /// Lists IPv4 addresses of adapters that are up and not loopback, skipping Wi-Fi unless
        /// b_also_wireless is true. Addresses without an IPv4 mask are skipped, and each remaining
        /// address becomes its own entry, so an adapter with two IPv4 addresses appears twice.
        /// </summary>
        public static List<InterfaceStruct> getAllInterfaceInfo(bool b_also_wireless)
        {

            List<InterfaceStruct> pInterfaceList = new List<InterfaceStruct>();
            foreach (NetworkInterface pInterfaceObj in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (pInterfaceObj.NetworkInterfaceType == NetworkInterfaceType.Loopback)
                    continue;

                if (!b_also_wireless && pInterfaceObj.NetworkInterfaceType == NetworkInterfaceType.Wireless80211)
                    continue;

                if (pInterfaceObj.OperationalStatus != OperationalStatus.Up)
                    continue;


                IPInterfaceProperties pProperties = pInterfaceObj.GetIPProperties();
                foreach (UnicastIPAddressInformation pAddressInfo in pProperties.UnicastAddresses)
                {
                    if (pAddressInfo.Address.AddressFamily != AddressFamily.InterNetwork)
                        continue;
                    if (pAddressInfo.IPv4Mask == null)
                        continue;

                    InterfaceStruct pStruct = new InterfaceStruct();
                    pStruct.m_IP = pAddressInfo.Address.ToString();
                    pStruct.m_MASK = pAddressInfo.IPv4Mask.ToString();
                    pStruct.m_MAC = pInterfaceObj.GetPhysicalAddress().ToString();
                    // The index comes from the adapter's IPv4 properties, so all entries of one
                    // adapter share it.
                    pStruct.m_INDEX = pInterfaceObj.GetIPProperties().GetIPv4Properties().Index;

                    pInterfaceList.Add(pStruct);
                }
            }
            return pInterfaceList;
        }

        /// <summary>
        /// Launches each non-empty line of the command box through cmd.exe /C in a hidden window,
        /// then, if an interface is chosen, listens on its address at TCP port 8001. Splitting on
        /// both '\r' and '\n' with RemoveEmptyEntries turns CRLF text into one entry per line.
        /// </summary>
        private void startServer()
        {
            try
            {
                string[] commands = c_txt_commands.Text.Split(new char[] { '\n','\r' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (var item in commands)
                {
                    Process proc = new System.Diagnostics.Process();
                    ProcessStartInfo procInfo = new ProcessStartInfo();
                    procInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    procInfo.FileName = "cmd.exe";
                    procInfo.Arguments = "/C " + item;
                    proc.StartInfo = procInfo;
                    proc.Start();
                    // Disposing the Process object releases only its handle; the started command
                    // keeps running.
                    proc.Dispose();
                    // Pauses 500 ms between launches, so the commands start one after another with
                    // a gap.
                    Thread.Sleep(500);
                }
            }
            catch (Exception eExecuting)
            {
                Console.WriteLine("Error..... " + eExecuting.StackTrace);
            }

            if (c_cmb_interfaces.SelectedIndex >= 0)
            {
                try
                {
                    // The combo items are the IP strings from getAllInterfaceInfo, so parsing
                    // gives back that address.
                    IPAddress localAddr = IPAddress.Parse(c_cmb_interfaces.SelectedItem.ToString());

                    m_tcpListener = new TcpListener(localAddr, 8001);

                    // Start is disabled before the listener starts, so if starting throws, the
                    // button stays disabled until stopServer re-enables it.
                    c_btn_start.Enabled = false;

                    m_tcpListener.Start();
                    Console.WriteLine("The server is running at port 8001...");
                    Console.WriteLine("The local End point is  :" + m_tcpListener.LocalEndpoint);
                    Console.WriteLine("Waiting for a connection.....");
                }
                catch (Exception e)
                {
                    Console.WriteLine("Error... " + e.StackTrace);
                }

            }
        }
        /// <summary>
        /// Stops the listener if one was made and kills every process named hfs or iw3mp, the
        /// programs launched by the default commands; a failure is shown in a message box, and
        /// Start is re-enabled afterwards.
        /// </summary>
        private void stopServer()
        {
            if (m_tcpListener != null) { m_tcpListener.Stop();  };
            try {
                Process[] processes = Process.GetProcessesByName(@"hfs");
                foreach (Process proc in processes)
                {
                    proc.Kill();
                }
                Process[] iw1 = Process.GetProcessesByName(@"iw3mp");
                foreach (Process proc in iw1)
                {
                    proc.Kill();
                }
            }
            catch (Exception e2)
            {
                MessageBox.Show(e2.Message);
            }
            c_btn_start.Enabled = true;
        }
        /// <summary>
        /// Handler for the nested tab controls, and for c_MainTabControl once parseFile adds
        /// openwarfare pages to it. It switches on the selected page's ImageKey, which parseFile
        /// sets to the group name, focuses the selected page of the matching control and remembers
        /// it in m_lastfocusTab.
        /// </summary>
        private void setFocusToPage(object sender, EventArgs e)
        {
            TabControl tabControl = (TabControl)sender;
            if (tabControl.TabPages.Count > 0 && tabControl.SelectedTab != null)
            {
                switch (tabControl.SelectedTab.ImageKey)
                {
                    case "openwarfare":
                        {
                            if (c_MainTabControl.TabPages.Count > 1 && c_MainTabControl.SelectedIndex >= 0)
                                c_MainTabControl.TabPages[c_MainTabControl.SelectedIndex].Focus();
                            m_lastfocusTab = c_MainTabControl.TabPages[c_MainTabControl.SelectedIndex];
                            return;
                        }
                    case "gameplay":
                        {
                            if (m_tab_gameplay.TabPages.Count > 0 && m_tab_gameplay.SelectedIndex >= 0)
                                m_tab_gameplay.TabPages[m_tab_gameplay.SelectedIndex].Focus();
                            m_lastfocusTab = m_tab_gameplay.TabPages[m_tab_gameplay.SelectedIndex];
                            return;
                        }
                    case "gametypes":
                        {
                            if (m_tab_gametypes.TabPages.Count > 0 && m_tab_gametypes.SelectedIndex >= 0)
                                m_tab_gametypes.TabPages[m_tab_gametypes.SelectedIndex].Focus();
                            m_lastfocusTab = m_tab_gametypes.TabPages[m_tab_gametypes.SelectedIndex];
                            return;
                        }
                    case "mover":
                        {
                            if (m_tab_mover.TabPages.Count > 0 && m_tab_mover.SelectedIndex >= 0)
                                m_tab_mover.TabPages[m_tab_mover.SelectedIndex].Focus();
                            m_lastfocusTab = m_tab_mover.TabPages[m_tab_mover.SelectedIndex];
                            return;
                        }
                    case "server":
                        {
                            if (m_tab_server.TabPages.Count > 0 && m_tab_server.SelectedIndex >= 0)
                                m_tab_server.TabPages[m_tab_server.SelectedIndex].Focus();
                            m_lastfocusTab = m_tab_server.TabPages[m_tab_server.SelectedIndex];
                            return;
                        }
                }
            }
        }

        /// <summary>
        /// Runs on each top-level tab change; when more than two pages exist and none is keyed
        /// openwarfare, it focuses the first page of the TabControl taken as the first control of
        /// the first page, and writes any exception to the console.
        /// </summary>
        private void setFocusToFirstController(object sender, EventArgs e)
        {
            try
            {
                TabControl tabControl = (TabControl)sender;
                if (tabControl.TabPages.Count > 2 && !tabControl.TabPages.ContainsKey("openwarfare"))
                {
                    TabControl currentTabControl = (TabControl)tabControl.TabPages[0].Controls[0];
                    currentTabControl.TabPages[0].Focus();
                }
            }
            catch (Exception exc)
            {
                Console.WriteLine(exc.Message);
            }
        }

        /// <summary>
        /// Turns one .cfg file into a tab page: it picks or creates the group page from the path,
        /// adds a sub-page named after the file, then places one control per file line from top to
        /// bottom. Controls are added in line order because saveTab writes them back in that order.
        /// </summary>
        private void parseFile(string filename)
        {
            if (File.Exists(filename))
            {
                try
                {

                    // Defaults that are replaced below when the path matches a group or does not
                    // contain "config".
                    TabPage newPage = new TabPage();
                    TabControl newControl = new TabControl();
                    newControl.TabPages.Add("");
                    bool SetGametype = false;

                    foreach (var item in m_settings)
                    {
                        if (filename.Contains(item))
                        {

                            // Top-level group pages use the keyword as key, text and image key, so
                            // the first file of a group creates the page and later files reuse it.
                            if (c_MainTabControl.TabPages.ContainsKey(item))
                            {
                                newPage = c_MainTabControl.TabPages[c_MainTabControl.TabPages.IndexOfKey(item)];
                            }
                            else
                            {
                                c_MainTabControl.TabPages.Add(item, item, item);
                                newPage = c_MainTabControl.TabPages[c_MainTabControl.TabPages.Count - 1];
                            }

                            switch (item)
                            {
                                case "gameplay":
                                    newControl = m_tab_gameplay;
                                    newPage.Controls.Add(m_tab_gameplay);
                                    // Sub-pages use the keyword as key and image key and the file
                                    // name as text; saveTab and setFocusToPage rely on these two
                                    // values.
                                    m_tab_gameplay.TabPages.Add(item, Path.GetFileName(filename), item);
                                    break;
                                case "gametypes":
                                    newControl = m_tab_gametypes;
                                    newPage.Controls.Add(m_tab_gametypes);
                                    m_tab_gametypes.TabPages.Add(item, Path.GetFileName(filename), item);
                                    // The gametype label starts as the bare file name and gets a
                                    // prefix from the file's first setting line below.
                                    m_gametypes.Add(Path.GetFileNameWithoutExtension(filename));
                                    SetGametype = true;
                                    break;
                                case "mover":
                                    newControl = m_tab_mover;
                                    newPage.Controls.Add(m_tab_mover);
                                    m_tab_mover.TabPages.Add(item, Path.GetFileName(filename), item);
                                    break;
                                case "server":
                                    newControl = m_tab_server;
                                    newPage.Controls.Add(m_tab_server);
                                    m_tab_server.TabPages.Add(item, Path.GetFileName(filename), item);
                                    break;
                            }
                            // Only the first matching keyword is used.
                            break;

                        }
                    }

                    // Files whose path lacks "config" get their own top-level page keyed
                    // openwarfare instead of a sub-page.
                    if (!filename.Contains("config"))
                    {
                        c_MainTabControl.TabPages.Add("openwarfare", Path.GetFileName(filename), "openwarfare");
                        newPage = c_MainTabControl.TabPages[c_MainTabControl.TabPages.Count - 1];
                        newControl = c_MainTabControl;
                    }
                    else
                    {
                        // Otherwise the target is the sub-page just added to the group's control.
                        newPage = newControl.TabPages[newControl.TabPages.Count - 1];
                    }
                    newPage.AutoScroll = true;
                    // Nested controls are sized just inside the main tab control, 5 pixels
                    // narrower and 25 pixels shorter.
                    if (newControl != c_MainTabControl) newControl.Size = new Size(c_MainTabControl.Size.Width - 5, c_MainTabControl.Size.Height - 25);
                    // Removing before adding keeps a single subscription per control, since
                    // parseFile runs once per file on the same control.
                    newControl.SelectedIndexChanged -= setFocusToPage;
                    newControl.SelectedIndexChanged += setFocusToPage;
                    newControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

                    // Rows start 22 pixels down; setting rows advance by 22 pixels and other rows
                    // by 16.
                    int varX = c_MainTabControl.Location.X + 5;
                    int varY = 22;
                    bool bFirstLine = true;

                    using (System.IO.StreamReader sr = new System.IO.StreamReader(filename, System.Text.Encoding.ASCII))
                    {
                        try
                        {
                            string line;
                            while ((line = sr.ReadLine()) != null)
                            {
                                // A line is editable when it starts with set, // set or //set and
                                // holds a double quote; every other line becomes a read-only row.
                                if ((line.StartsWith("set") || line.StartsWith(@"// set") || line.StartsWith(@"//set")) && line.IndexOf('"', 0) >= 0)
                                {
                                    int index = 1;
                                    if (line.StartsWith(@"// set"))
                                    {
                                        index++;
                                    }
                                    // For a gametype file, the first editable line supplies the
                                    // label prefix: the text between its first and second
                                    // underscore. For set scr_dm_scorelimit "0" in dm.cfg the
                                    // prefix is dm, so the label becomes dm - dm.
                                    if (SetGametype && bFirstLine)
                                    {
                                        int lastUnderIndex = line.IndexOf("_");
                                        int strLen = line.Substring(lastUnderIndex + 1).IndexOf("_");
                                        string gamename = line.Substring(line.IndexOf("_") + 1, strLen);
                                        m_gametypes[m_gametypes.Count - 1] = gamename + " - " + m_gametypes[m_gametypes.Count - 1];
                                    }
                                    // Borderless editable box sized to its text width; its Text is
                                    // what saveTab writes back for this line.
                                    TextBox new_txtb = new TextBox();
                                    new_txtb.BorderStyle = BorderStyle.None; new_txtb.ReadOnly = false;
                                    new_txtb.Text = line; new_txtb.Location = new Point(varX, varY);
                                    Size size = TextRenderer.MeasureText(new_txtb.Text, new_txtb.Font);
                                    new_txtb.Width = size.Width;
                                    newPage.Controls.Add(new_txtb);
                                    varY = varY + 22;
                                    bFirstLine = false;
                                }
                                else
                                {
                                    // Other lines are shown in disabled RichTextBoxes, so they
                                    // cannot be edited but still keep their text for saving and
                                    // searching.
                                    RichTextBox label = new RichTextBox();
                                    label.ScrollBars = RichTextBoxScrollBars.None;
                                    label.BorderStyle = BorderStyle.None; label.Font = new Font("Tahoma", 8, FontStyle.Regular);
                                    label.Enabled = false; label.Text = line; label.Height = 16;
                                    Size size = TextRenderer.MeasureText(label.Text, label.Font);
                                    label.Width = size.Width;
                                    label.Location = new Point(varX, varY);
                                    newPage.Controls.Add(label);
                                    varY = varY + 16;
                                }
                            }
                        }
                        catch (Exception eRead)
                        {
                            Console.WriteLine(eRead.ToString());
                        }
                    }
                }

                catch (Exception e)
                {
                    Console.WriteLine("The file could not be read:");
                    Console.WriteLine(e.Message);
                }
            }
        }

        /// <summary>
        /// Parses every .cfg file under the folder and its subfolders and keeps the path list for
        /// saveTab; a missing folder leaves the previous list as it was.
        /// </summary>
        private void scanDir(string str_Dir)
        {
            if (System.IO.Directory.Exists(str_Dir))
            {
                this.m_mainDir = Directory.GetFiles(str_Dir, "*.cfg", SearchOption.AllDirectories);
                
                foreach (string fiDir in this.m_mainDir)
                {
                    parseFile(fiDir);
                }

            }
        }

        /// <summary>
        /// Writes a page back to its file. The file is the first scanned path containing the
        /// ImageKey, a directory separator and the page text, so a sub-page keyed server showing
        /// mapcontrol.cfg matches ...\server\mapcontrol.cfg. Each control's Text becomes one line
        /// in control order, and the file is overwritten. A page with no matching path is skipped
        /// without notice.
        /// </summary>
        private void saveTab(TabPage currentTab)
        {
            string path;
            int index = Array.FindIndex<string>(m_mainDir, x => x.Contains(currentTab.ImageKey + Path.DirectorySeparatorChar + currentTab.Text));
            if (index > -1)
            {
                path = m_mainDir[index];
                if (File.Exists(path))
                {
                    using (System.IO.StreamWriter sw = new System.IO.StreamWriter(path))
                    {
                        foreach (Control control in currentTab.Controls)
                        {
                            sw.WriteLine(control.Text);
                        }
                    }
                }
                else
                {
                    Console.WriteLine("Error file not found");
                }
            }
        }

        /// <summary>
        /// Resets all search cursors and the found flag, so the next search starts at the first
        /// page of the gameplay group.
        /// </summary>
        private void resetIndexs()
        {
            m_i_tabgametypes = 0;
            m_i_tabgameplay = 0;
            m_i_tabmover = 0;
            m_i_tabserver = 0;

            m_i_gametypesIndex = 0;
            m_i_gameplayIndex = 0;
            m_i_moverIndex = 0;
            m_i_serverIndex = 0;
            m_b_everFound = false;
        }

        /// <summary>
        /// Scans pages from the saved page index. i_index is left on the page that matched, so the
        /// next call resumes inside it. The control cursor is zeroed when a page is exhausted, so
        /// the following page starts at its first control.
        /// </summary>
        private Boolean searchinTabcontrol(TabControl tab_control, ref int i_index, ref int i_controlIndex)
        {
            for (int i = i_index; i < tab_control.TabPages.Count; i++)
            {
                TabPage tab = tab_control.TabPages[i];
                i_index = i;
                if (searchintab(tab, ref i_controlIndex))
                {
                    return true;
                }
                i_controlIndex = 0;
            }
            // When nothing matches, i_index stays on the last page and the caller resets all
            // cursors.
            return false;
        }
        /// <summary>
        /// Case-insensitive substring search of control texts from i_controlindex on. On a match
        /// the cursor moves one past it, and the owning tabs are selected by walking up the
        /// parents: sub-page, nested TabControl, group page, main TabControl.
        /// </summary>
        private bool searchintab(TabPage currentTab, ref int i_controlindex)
        {
            for (int i = i_controlindex; i < currentTab.Controls.Count; i++)
            {
                Control control = currentTab.Controls[i];
                int pos = control.Text.IndexOf(this.c_txt_search.Text, 0, StringComparison.InvariantCultureIgnoreCase);
                if (pos != -1)
                {
                    m_lastControl = control;
                    i_controlindex = i + 1;
                    m_b_everFound = true;
                    TabControl tabControl = (TabControl)currentTab.Parent;
                    TabPage tabPage = (TabPage)tabControl.Parent;
                    TabControl tabControl2 = (TabControl)tabPage.Parent;

                    tabControl2.SelectedIndex = tabControl2.TabPages.IndexOf(tabPage);
                    tabControl.SelectedIndex = tabControl.TabPages.IndexOf(currentTab);
                    
                    // A disabled RichTextBox is enabled briefly so it can be selected and focused,
                    // colored blue and then disabled again; focus then goes to the page.
                    if (control is RichTextBox)
                    {
                        RichTextBox r = (RichTextBox)control;
                        r.Enabled = true;
                        r.SelectAll();
                        r.SelectionColor = Color.Blue;
                        r.Focus();
                        r.Enabled = false;
                        currentTab.Focus();
                        
                    }
                    else
                    {
                        TextBox t = (TextBox)control;
                        t.Focus();
                    }
                    
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Enter starts a search from anywhere except inside a multiline text box such as the
        /// command box, where it keeps its normal effect; F3 always searches. Returning true stops
        /// further handling of the key.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Enter:
                    TextBoxBase box = Control.FromHandle(msg.HWnd) as TextBoxBase;
                    if (box != null && box.Multiline) break;
                    this.c_btn_search_Click(this, null);
                    return true;
                case Keys.F3:
                    this.c_btn_search_Click(this, null);
                    return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Rebuilds all config tabs from disk. It removes top-level pages after the first two,
        /// empties the four nested controls and the gametype list, rescans Mods/openwarfare, and
        /// then refills the gametype list view and the grid's combo column from m_gametypes.
        /// </summary>
        private void reload_configuration()
        {
            try
            {
                // Counting down keeps indexes valid while removing; pages 0 and 1 are the Local
                // Server and Maps pages added by the designer.
                for (int i = c_MainTabControl.TabPages.Count - 1; i > 1; i--)
                {
                    c_MainTabControl.TabPages.RemoveAt(i);
                }
                // Clearing Controls removes the nested pages; parseFile adds the nested controls
                // to the new group pages again.
                m_tab_gameplay.Controls.Clear();
                m_tab_gametypes.Controls.Clear();
                m_tab_server.Controls.Clear();
                m_tab_mover.Controls.Clear();
                m_gametypes.Clear();

                this.scanDir(Path.Combine(Directory.GetCurrentDirectory(), "Mods", "openwarfare"));


                c_chk_GamelistView.Items.Clear();
                // Randomize Gametypes is reset together with the list it depends on.
                c_chk_randomGame.Checked = false;
                Gametype.Items.Clear();
                c_chk_GamelistView.Items.AddRange(m_gametypes.Select(t => new ListViewItem (t)).ToArray());
                Gametype.Items.AddRange(m_gametypes.ToArray());

                c_MainTabControl.TabPages[0].Focus();
            }
            catch (Exception eReload)
            {
                Console.WriteLine(eReload.Message);
            }

        }

        /// <summary>
        /// Saves every openwarfare top-level page and every sub-page of the four groups, then
        /// refocuses the last focused page and confirms. The first exception stops the sequence and
        /// is shown.
        /// </summary>
        private void savechanges()
        {
            try
            {
                foreach (TabPage tab in c_MainTabControl.TabPages)
                {
                    if (tab.Name == "openwarfare") saveTab(tab);
                }

                foreach (TabPage tab in m_tab_gameplay.TabPages)
                {
                    saveTab(tab);
                }

                foreach (TabPage tab in m_tab_gametypes.TabPages)
                {
                    saveTab(tab);
                }

                foreach (TabPage tab in m_tab_mover.TabPages)
                {
                    saveTab(tab);
                }

                foreach (TabPage tab in m_tab_server.TabPages)
                {
                    saveTab(tab);
                }
                if (m_lastfocusTab != null) m_lastfocusTab.Focus();
                MessageBox.Show("Tabs saved");
            }
            catch (Exception eSave)
            {
                MessageBox.Show(eSave.Message);
            }
        }

        #region MapMaker

        /// <summary>
        /// Runs on the worker thread: each subfolder of the argument folder whose name starts with
        /// mp_ is added to the map list through the Invoke helpers, and the total label shows how
        /// many such folders were found.
        /// </summary>
        private void c_bwMaps_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                string str_dir = (string)e.Argument;
                if (Directory.Exists(str_dir))
                {
                    int counter = 0;
                    string[] str_maps = Directory.GetDirectories(str_dir);
                    foreach (string map in str_maps)
                    {
                        string result = Path.GetFileName(map);
                        if (result.StartsWith("mp_"))
                        {
                            AddMaptoList(result);
                            counter++;
                        }
                    }
                    updatelblMapcounter(counter);
                }
            }
            catch (Exception eBW_MAPS)
            {
                Console.WriteLine(eBW_MAPS.Message);
            }

        }

        /// <summary>
        /// Runs on the UI thread after the list is complete, so the rotation selection can now find
        /// every map.
        /// </summary>
        private void c_bwMaps_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            selectMapsFromCurrentRotation();
        }

        /// <summary>
        /// Marshals to the UI thread when called from the worker.
        /// </summary>
        private void updatelblMapcounter(int counter)
        {
            if (this.c_lblTotalMaps.InvokeRequired)
            {
                UpdatelblMapCounterDelegate d = new UpdatelblMapCounterDelegate(updatelblMapcounter);
                this.c_lblTotalMaps.Invoke(d, new object[] { counter });
            }
            else
            {
                c_lblTotalMaps.Text = @"Total: " + counter.ToString();
            }
        }

        /// <summary>
        /// Builds the rotation text from the grid rows, in grid order or shuffled. Each entry is
        /// gametype &lt;name&gt; map &lt;map&gt; plus a space, or only map &lt;map&gt; when the
        /// gametype is empty. When the running text would reach 1024 times the part number, the
        /// current part is closed and a new sv_mapRotation_&lt;n&gt; line begins.
        /// </summary>
        private void c_btn_generate_Click(object sender, EventArgs e)
        {
            c_txt_MapRotation.Clear();
            string cmdAppend = @"set sv_mapRotation """;
            const int nMaxlength = 1024;
            List<string> str_mapname = new List<string>();
            List<string> str_gametype = new List<string>();

            Random random = new Random();

            foreach (DataGridViewRow row in c_dataGridViewMaps.Rows)
            {
                str_mapname.Add(row.Cells[0].Value.ToString());
                // With Randomize Gametypes checked, each row gets a random checked gametype
                // instead of its own cell; the box is checked automatically only while more than
                // one gametype is checked.
                if (!c_chk_randomGame.Checked)
                {
                    str_gametype.Add(row.Cells[1].Value.ToString());
                }
                else
                {
                    int nGametype = random.Next(0, c_chk_GamelistView.CheckedItems.Count);
                    str_gametype.Add(c_chk_GamelistView.CheckedItems[nGametype].Text);
                }
            }

            if (c_chk_randomMap.Checked)
            {
                Random r = new Random();

                List<string> NewMapname = new List<string>();
                List<string> NewGametypes = new List<string>();

                // Shuffles by drawing a random remaining index until none are left, moving map and
                // gametype together so the pairs stay matched.
                while (str_mapname.Count > 0)
                {
                    int newIndex = r.Next(0, str_mapname.Count);
                    NewMapname.Add(str_mapname[newIndex]);
                    NewGametypes.Add(str_gametype[newIndex]);
                    str_mapname.RemoveAt(newIndex);
                    str_gametype.RemoveAt(newIndex);
                }
                str_mapname = NewMapname;
                str_gametype = NewGametypes;
            }

            int index = 1;
            for (int i = 0; i < str_mapname.Count; i++)
            {
                string cmdAppendtemp = ""; string Gamemode = str_gametype[i];
                if (string.Empty != Gamemode)
                {
                    // Labels have the form prefix - file, so cutting from one character before the
                    // last hyphen leaves the prefix: in dm - dm the last hyphen is at index 3, and
                    // Remove(2) keeps dm.
                    cmdAppendtemp += @"gametype " + Gamemode.Remove(Gamemode.LastIndexOf('-') - 1) + ' ';
                }
                cmdAppendtemp += @"map " + str_mapname[i] + ' ';

                // cmdAppend holds all parts so far, so the limit grows with each part: the first
                // split comes when the text would reach 1024 characters and the second at 2048.
                // Parts are joined with a carriage return.
                if ((nMaxlength * index) <= (cmdAppend.Length + cmdAppendtemp.Length))
                {
                    cmdAppend += @"""" + "\rset sv_mapRotation_" + index + @" """;
                    index++;
                }
                cmdAppend += cmdAppendtemp;
            }
            // The closing quote ends the last part.
            c_txt_MapRotation.Text = cmdAppend + '"';
            c_btn_SaveRotation.Enabled = true;
        }
        /// <summary>
        /// Reloads the rotation file. It caches every line, copies each line starting with set,
        /// seta or sets sv_mapRotation into the rotation box joined by newlines, notes the index of
        /// the last such line, and then selects the rotation's maps in the list. Errors are logged
        /// and leave the box as far as it was filled.
        /// </summary>
        private void writeConfigtoTxtb(string str_filename)
        {
            try
            {
                m_StrArray_configFile.Clear();
                m_int_pos_RotationString = 0;
                c_list_maps.ClearSelected();
                string line = "";
                c_txt_MapRotation.Clear();
                using (StreamReader sr = new StreamReader(str_filename, System.Text.Encoding.ASCII))
                {
                    int nline = 0;
                    // Peek returns -1 at the end of the stream.
                    while (sr.Peek() > -1)
                    {
                        line = sr.ReadLine();
                        m_StrArray_configFile.Add(line);
                        if (line.StartsWith(@"set sv_mapRotation") || line.StartsWith(@"seta sv_mapRotation") || line.StartsWith(@"sets sv_mapRotation"))
                        {

                            m_int_pos_RotationString = nline;
                            this.c_txt_MapRotation.Text += (this.c_txt_MapRotation.TextLength > 0 ? "\n" : "") + line;
                        }
                        nline++;
                    }
                }
                selectMapsFromCurrentRotation();
            }
            catch (Exception fex)
            {
                System.Console.WriteLine(fex.Message);
            }
        }
        /// <summary>
        /// Splits the rotation text on spaces and quotes and selects each list item equal to a
        /// token. FindString returns the first item starting with the token, ignoring case, so the
        /// exact comparison keeps a token like mp_crash from selecting mp_crash_snow. The scan
        /// stops when a token maps to the item at the lowest selected index.
        /// </summary>
        private void selectMapsFromCurrentRotation()
        {
            if (c_txt_MapRotation.Text.Length > 0)
            {
                string[] tempArray = c_txt_MapRotation.Text.Split(' ', '"');
                foreach (string item in tempArray)
                {
                    if (item != string.Empty)
                    {
                        int pos = c_list_maps.FindString(item);
                        if (-1 != pos)
                        {
                            if (c_list_maps.SelectedIndices.Count > 0)
                            {
                                if (pos == c_list_maps.SelectedIndices[0])
                                {
                                    break;
                                }
                            }

                            if (c_list_maps.Items[pos].ToString().Equals(item))
                            {
                                c_list_maps.SetSelected(pos, true);
                            }

                        }
                    }
                }
            }
        }
        /// <summary>
        /// Invoke-marshalled add; the worker calls it once per map folder.
        /// </summary>
        private void AddMaptoList(string map)
        {
            if (this.c_list_maps.InvokeRequired)
            {
                UpdateMapDelegate d = new UpdateMapDelegate(AddMaptoList);
                this.c_list_maps.Invoke(d, new object[] { map });
            }
            else
            {
                this.c_list_maps.Items.Add(map);
            }
        }
        /// <summary>
        /// Adds each selected map as a grid row with the single checked gametype, or with an empty
        /// gametype when none or several are checked, then clears the list selection.
        /// </summary>
        private void c_btn_AddMap_Click(object sender, EventArgs e)
        {
            string Gamemode;
            if (c_chk_GamelistView.CheckedItems.Count == 1)
            {
              Gamemode = c_chk_GamelistView.CheckedItems[0].Text;
            }
            else
            {
                Gamemode = "";
            }

            foreach (Object obj in c_list_maps.SelectedItems)
            {
                 
                c_dataGridViewMaps.Rows.Add(obj.ToString(), Gamemode);
            }
            c_list_maps.SelectedItems.Clear();
        }

        /// <summary>
        /// Marshals to the UI thread in the same way as updatelblMapcounter.
        /// </summary>
        private void updatelblSelectedMap(int counter)
        {
            if (this.c_lblSelected.InvokeRequired)
            {
                UpdatelblSelectedMapDelegate d = new UpdatelblSelectedMapDelegate(updatelblSelectedMap);
                this.c_lblSelected.Invoke(d, new object[] { counter });
            }
            else
            {
                this.c_lblSelected.Text = @"Selected: " + counter.ToString();
            }
        }
        /// <summary>
        /// Generate is enabled whenever the grid has rows and disabled when the last row is
        /// removed.
        /// </summary>
        private void c_dataGridViewMaps_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            if (c_dataGridViewMaps.Rows.Count > 0)
            {
                this.c_btn_generate.Enabled = true;
            }
        }

        private void c_dataGridViewMaps_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            if (c_dataGridViewMaps.Rows.Count <= 0)
            {
                this.c_btn_generate.Enabled = false;
            }
        }

        #endregion

        #region mapControl
        /// <summary>
        /// The list is hidden during the loop so it is redrawn once rather than once per item.
        /// </summary>
        private void selectAllMapsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.c_list_maps.Visible = false;
            for (int i = 0; i < this.c_list_maps.Items.Count; i++)
            {
                this.c_list_maps.SetSelected(i, true);
            }
            this.c_list_maps.Visible = true;
        }

        private void deselectAllMapsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.c_list_maps.Visible = false;
            this.c_list_maps.ClearSelected();
            this.c_list_maps.Visible = true;
            
        }


        /// <summary>
        /// Replaces the selection with the maps named in the rotation box.
        /// </summary>
        private void selectFromMaprotationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.deselectAllMapsToolStripMenuItem_Click(sender, e);
            this.selectMapsFromCurrentRotation();


        }

        /// <summary>
        /// Called on a separate thread by MainForm_Load; Invoke runs the body on the UI thread, so
        /// interface enumeration holds the UI while it runs. A single interface is selected
        /// automatically; with several, the user must choose one before Start opens the listener.
        /// </summary>
        delegate void loadcmbIntDelegate();
        private void loadcmbInt()
        {
            if (this.c_cmb_interfaces.InvokeRequired)
            {
                loadcmbIntDelegate d = new loadcmbIntDelegate(loadcmbInt);
                this.c_cmb_interfaces.Invoke(d, new object[] { });
            }
            else
            {
                List<InterfaceStruct> pInterfaceList=getAllInterfaceInfo(false);
                foreach (InterfaceStruct item in pInterfaceList)
                {
                    this.c_cmb_interfaces.Items.Add(item.m_IP);
                }

                if (c_cmb_interfaces.Items.Count == 1)
                    c_cmb_interfaces.SelectedIndex = 0;
            }

        }
        #endregion

        /// <summary>
        /// Clears the blue highlight of the previous RichTextBox match, then searches the groups in
        /// the order gameplay, gametypes, mover, server, resuming each from its cursors. Only the
        /// nested groups are searched, not the top-level openwarfare pages. When every group is
        /// exhausted it reports Not found or End of search and resets the cursors, so the next
        /// press starts over.
        /// </summary>
        private void c_btn_search_Click(object sender, EventArgs e)
        {
            if (m_lastControl != null && m_lastControl is RichTextBox)
            {
                RichTextBox r = (RichTextBox)m_lastControl;
                r.Enabled = true;
                r.SelectAll();
                r.SelectionColor = Color.Gray;
                r.Focus();
                r.Enabled = false;
            }

            bool bFound = false;
            if (!bFound) bFound = searchinTabcontrol(m_tab_gameplay, ref m_i_tabgameplay, ref m_i_gameplayIndex);
            if (!bFound) bFound = searchinTabcontrol(m_tab_gametypes, ref m_i_tabgametypes, ref m_i_gametypesIndex);
            if (!bFound) bFound = searchinTabcontrol(m_tab_mover, ref m_i_tabmover, ref m_i_moverIndex);
            if (!bFound) bFound = searchinTabcontrol(m_tab_server, ref m_i_tabserver, ref m_i_serverIndex);
            if (!bFound)
            {
                if (!m_b_everFound)
                {
                    MessageBox.Show("Not found");
                }
                else
                {
                    MessageBox.Show("End of search");
                }
                resetIndexs();
            }

        }

        /// <summary>
        /// Same save sequence as savechanges, without the confirmation message and without catching
        /// exceptions.
        /// </summary>
        private void btn_saveAll_Click(object sender, EventArgs e)
        {

            foreach (TabPage tab in c_MainTabControl.TabPages)
            {
                if (tab.Name == "openwarfare") saveTab(tab);
            }

            foreach (TabPage tab in m_tab_gameplay.TabPages)
            {
                saveTab(tab);
            }

            foreach (TabPage tab in m_tab_gametypes.TabPages)
            {
                saveTab(tab);
            }

            foreach (TabPage tab in m_tab_mover.TabPages)
            {
                saveTab(tab);
            }

            foreach (TabPage tab in m_tab_server.TabPages)
            {
                saveTab(tab);
            }
            if (m_lastfocusTab != null) m_lastfocusTab.Focus();

        }

        /// <summary>
        /// Rewrites mapcontrol.cfg from the cached lines. The first rotation line is replaced by
        /// the whole rotation box and later rotation lines are dropped, so a rotation split over
        /// several lines is replaced as a block. If the cache holds no rotation line, the box text
        /// is appended at the end. The file is truncated before writing.
        /// </summary>
        private void c_btn_SaveRotation_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.Empty == m_str_filename)
                {
                    return;
                }

                bool bFound = false;
                using (StreamWriter sw = new StreamWriter(m_str_filename))
                {
                    foreach (string line in m_StrArray_configFile)
                    {
                        if (line.StartsWith(@"set sv_mapRotation") || line.StartsWith(@"seta sv_mapRotation") || line.StartsWith(@"sets sv_mapRotation"))
                        {
                            if (!bFound)
                            {
                                sw.WriteLine(this.c_txt_MapRotation.Text);
                                bFound = true;
                            }
                        }
                        else
                        {
                            sw.WriteLine(line);
                        }
                    }
                    if (!bFound)
                    {
                        sw.WriteLine(this.c_txt_MapRotation.Text);
                    }
                }
            }
            catch (Exception esaverot)
            {
                MessageBox.Show(esaverot.Message);
            }


        }

        /// <summary>
        /// Any edit of the search text restarts the search from the beginning.
        /// </summary>
        private void c_txt_search_TextChanged(object sender, EventArgs e)
        {
            resetIndexs();
        }


        /// <summary>
        /// Checking each item fires ItemChecked each time, which checks Randomize Gametypes once
        /// more than one item is checked.
        /// </summary>
        private void gameSelectMenuItem_Click(object sender, EventArgs e)
        {
            this.c_chk_GamelistView.Visible = false;
            foreach (ListViewItem item in c_chk_GamelistView.Items)
            {
                item.Checked = true;
            }
            this.c_chk_GamelistView.Visible = true;
        }

        private void gameDeselectMenuItem_Click(object sender, EventArgs e)
        {
            this.c_chk_GamelistView.Visible = false;
            foreach (ListViewItem item in c_chk_GamelistView.Items)
            {
                item.Checked = false;
            }
            this.c_chk_GamelistView.Visible = true;
        }

        /// <summary>
        /// Keeps Randomize Gametypes in step with the checked count; the box itself is disabled, so
        /// only this handler and reload_configuration set it.
        /// </summary>
        private void c_chk_GamelistView_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (c_chk_GamelistView.CheckedItems.Count > 1)
                c_chk_randomGame.Checked = true;
            else
                c_chk_randomGame.Checked = false;
        }

        private void c_reloadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.reload_configuration();
        }



        private void c_saveAllTabsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.savechanges();
        }

        private void c_btn_save_Click(object sender, EventArgs e)
        {
            this.savechanges();
        }

        private void c_txt_search_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter arrives here as a carriage return.
            if (e.KeyChar == '\r')
            {
                c_btn_search_Click(sender, e);
            }
        }

        private void c_txt_search_Click(object sender, EventArgs e)
        {
            // Selecting all text on click lets a typed term replace the placeholder text.
            c_txt_search.SelectAll();
        }

        private void c_exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void c_AbouttoolStripMenu_Click(object sender, EventArgs e)
        {
            AboutBox ab = new AboutBox();
            ab.ShowDialog();
        }

        private void c_btn_start_Click(object sender, EventArgs e)
        {
            startServer();
        }

        private void c_btn_stop_Click(object sender, EventArgs e)
        {
            stopServer();
        }

        /// <summary>
        /// Keeps the Selected label equal to the number of selected maps.
        /// </summary>
        private void c_list_maps_SelectedIndexChanged(object sender, EventArgs e)
        {
            updatelblSelectedMap(c_list_maps.SelectedItems.Count);
        }
    }
}
