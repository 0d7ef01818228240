namespace OpenWarfare
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.c_txt_search = new System.Windows.Forms.TextBox();
            this.c_btn_search = new System.Windows.Forms.Button();
            this.c_MainTabControl = new System.Windows.Forms.TabControl();
            this.c_tabLocalServer = new System.Windows.Forms.TabPage();
            this.c_btn_stop = new System.Windows.Forms.Button();
            this.c_btn_start = new System.Windows.Forms.Button();
            this.c_cmb_interfaces = new System.Windows.Forms.ComboBox();
            this.c_txt_commands = new System.Windows.Forms.TextBox();
            this.c_tabMaps = new System.Windows.Forms.TabPage();
            this.c_chk_GamelistView = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.c_gametypeMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.gameSelectMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gameDeselectMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.c_btn_SaveRotation = new System.Windows.Forms.Button();
            this.c_chk_randomGame = new System.Windows.Forms.CheckBox();
            this.c_chk_randomMap = new System.Windows.Forms.CheckBox();
            this.c_txt_MapRotation = new System.Windows.Forms.RichTextBox();
            this.c_list_maps = new System.Windows.Forms.ListBox();
            this.c_ListMapContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.selectAllMapsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deselectAllMapsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectFromMaprotationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.c_dataGridViewMaps = new System.Windows.Forms.DataGridView();
            this.MapName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Gametype = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.c_lblSelected = new System.Windows.Forms.Label();
            this.c_lblTotalMaps = new System.Windows.Forms.Label();
            this.c_btn_AddMap = new System.Windows.Forms.Button();
            this.c_lbl_gametype = new System.Windows.Forms.Label();
            this.c_lbl_Maps = new System.Windows.Forms.Label();
            this.c_lbl_maprotation = new System.Windows.Forms.Label();
            this.c_btn_generate = new System.Windows.Forms.Button();
            this.c_bwMaps = new System.ComponentModel.BackgroundWorker();
            this.c_MainMenuStrip = new System.Windows.Forms.MenuStrip();
            this.c_EditorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.c_reloadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.c_saveAllTabsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.c_exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.c_AbouttoolStripMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.c_btn_save = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.c_MainTabControl.SuspendLayout();
            this.c_tabLocalServer.SuspendLayout();
            this.c_tabMaps.SuspendLayout();
            this.c_gametypeMenuStrip.SuspendLayout();
            this.c_ListMapContextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c_dataGridViewMaps)).BeginInit();
            this.c_MainMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // c_txt_search
            // 
            this.c_txt_search.Location = new System.Drawing.Point(12, 26);
            this.c_txt_search.Name = "c_txt_search";
            this.c_txt_search.Size = new System.Drawing.Size(361, 20);
            this.c_txt_search.TabIndex = 3;
            this.c_txt_search.Text = "Search text...";
            this.c_txt_search.Click += new System.EventHandler(this.c_txt_search_Click);
            this.c_txt_search.TextChanged += new System.EventHandler(this.c_txt_search_TextChanged);
            this.c_txt_search.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.c_txt_search_KeyPress);
            // 
            // c_btn_search
            // 
            this.c_btn_search.BackColor = System.Drawing.Color.BurlyWood;
            this.c_btn_search.Location = new System.Drawing.Point(379, 26);
            this.c_btn_search.Name = "c_btn_search";
            this.c_btn_search.Size = new System.Drawing.Size(29, 20);
            this.c_btn_search.TabIndex = 5;
            this.c_btn_search.Text = "F3";
            this.c_btn_search.UseVisualStyleBackColor = false;
            this.c_btn_search.Click += new System.EventHandler(this.c_btn_search_Click);
            // 
            // c_MainTabControl
            // 
            this.c_MainTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.c_MainTabControl.Controls.Add(this.c_tabLocalServer);
            this.c_MainTabControl.Controls.Add(this.c_tabMaps);
            this.c_MainTabControl.Location = new System.Drawing.Point(12, 52);
            this.c_MainTabControl.Name = "c_MainTabControl";
            this.c_MainTabControl.SelectedIndex = 0;
            this.c_MainTabControl.Size = new System.Drawing.Size(847, 509);
            this.c_MainTabControl.TabIndex = 0;
            // 
            // c_tabLocalServer
            // 
            this.c_tabLocalServer.Controls.Add(this.label2);
            this.c_tabLocalServer.Controls.Add(this.label1);
            this.c_tabLocalServer.Controls.Add(this.c_btn_stop);
            this.c_tabLocalServer.Controls.Add(this.c_btn_start);
            this.c_tabLocalServer.Controls.Add(this.c_cmb_interfaces);
            this.c_tabLocalServer.Controls.Add(this.c_txt_commands);
            this.c_tabLocalServer.Location = new System.Drawing.Point(4, 22);
            this.c_tabLocalServer.Name = "c_tabLocalServer";
            this.c_tabLocalServer.Padding = new System.Windows.Forms.Padding(3);
            this.c_tabLocalServer.Size = new System.Drawing.Size(839, 483);
            this.c_tabLocalServer.TabIndex = 4;
            this.c_tabLocalServer.Text = "Local Server";
            this.c_tabLocalServer.UseVisualStyleBackColor = true;
            // 
            // c_btn_stop
            // 
            this.c_btn_stop.BackColor = System.Drawing.Color.Firebrick;
            this.c_btn_stop.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.c_btn_stop.Location = new System.Drawing.Point(419, 185);
            this.c_btn_stop.Name = "c_btn_stop";
            this.c_btn_stop.Size = new System.Drawing.Size(75, 23);
            this.c_btn_stop.TabIndex = 10;
            this.c_btn_stop.Text = "Stop";
            this.c_btn_stop.UseVisualStyleBackColor = false;
            this.c_btn_stop.Click += new System.EventHandler(this.c_btn_stop_Click);
            // 
            // c_btn_start
            // 
            this.c_btn_start.BackColor = System.Drawing.Color.LimeGreen;
            this.c_btn_start.Location = new System.Drawing.Point(338, 185);
            this.c_btn_start.Name = "c_btn_start";
            this.c_btn_start.Size = new System.Drawing.Size(75, 23);
            this.c_btn_start.TabIndex = 9;
            this.c_btn_start.Text = "Start";
            this.c_btn_start.UseVisualStyleBackColor = false;
            this.c_btn_start.Click += new System.EventHandler(this.c_btn_start_Click);
            // 
            // c_cmb_interfaces
            // 
            this.c_cmb_interfaces.FormattingEnabled = true;
            this.c_cmb_interfaces.Location = new System.Drawing.Point(6, 41);
            this.c_cmb_interfaces.Name = "c_cmb_interfaces";
            this.c_cmb_interfaces.Size = new System.Drawing.Size(121, 21);
            this.c_cmb_interfaces.TabIndex = 8;
            // 
            // c_txt_commands
            // 
            this.c_txt_commands.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.c_txt_commands.Location = new System.Drawing.Point(6, 81);
            this.c_txt_commands.Multiline = true;
            this.c_txt_commands.Name = "c_txt_commands";
            this.c_txt_commands.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.c_txt_commands.Size = new System.Drawing.Size(827, 98);
            this.c_txt_commands.TabIndex = 7;
            this.c_txt_commands.Text = "start hfs.bat\r\nstart iw3mp.exe +set dedicated 1 +set sv_punkbuster 0 +set fs_game \"mods/openwarfare\" +exec ow.cfg +map_rotate";
            // 
            // c_tabMaps
            // 
            this.c_tabMaps.Controls.Add(this.c_chk_GamelistView);
            this.c_tabMaps.Controls.Add(this.c_btn_SaveRotation);
            this.c_tabMaps.Controls.Add(this.c_chk_randomGame);
            this.c_tabMaps.Controls.Add(this.c_chk_randomMap);
            this.c_tabMaps.Controls.Add(this.c_txt_MapRotation);
            this.c_tabMaps.Controls.Add(this.c_list_maps);
            this.c_tabMaps.Controls.Add(this.c_dataGridViewMaps);
            this.c_tabMaps.Controls.Add(this.c_lblSelected);
            this.c_tabMaps.Controls.Add(this.c_lblTotalMaps);
            this.c_tabMaps.Controls.Add(this.c_btn_AddMap);
            this.c_tabMaps.Controls.Add(this.c_lbl_gametype);
            this.c_tabMaps.Controls.Add(this.c_lbl_Maps);
            this.c_tabMaps.Controls.Add(this.c_lbl_maprotation);
            this.c_tabMaps.Controls.Add(this.c_btn_generate);
            this.c_tabMaps.Location = new System.Drawing.Point(4, 22);
            this.c_tabMaps.Name = "c_tabMaps";
            this.c_tabMaps.Padding = new System.Windows.Forms.Padding(3);
            this.c_tabMaps.Size = new System.Drawing.Size(839, 483);
            this.c_tabMaps.TabIndex = 3;
            this.c_tabMaps.Text = "Maps";
            this.c_tabMaps.UseVisualStyleBackColor = true;
            // 
            // c_chk_GamelistView
            // 
            this.c_chk_GamelistView.AutoArrange = false;
            this.c_chk_GamelistView.CheckBoxes = true;
            this.c_chk_GamelistView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.c_chk_GamelistView.ContextMenuStrip = this.c_gametypeMenuStrip;
            this.c_chk_GamelistView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.c_chk_GamelistView.LabelWrap = false;
            this.c_chk_GamelistView.Location = new System.Drawing.Point(180, 26);
            this.c_chk_GamelistView.Name = "c_chk_GamelistView";
            this.c_chk_GamelistView.Size = new System.Drawing.Size(283, 268);
            this.c_chk_GamelistView.TabIndex = 6;
            this.c_chk_GamelistView.UseCompatibleStateImageBehavior = false;
            this.c_chk_GamelistView.View = System.Windows.Forms.View.Details;
            this.c_chk_GamelistView.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.c_chk_GamelistView_ItemChecked);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Width = 200;
            // 
            // c_gametypeMenuStrip
            // 
            this.c_gametypeMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.gameSelectMenuItem,
            this.gameDeselectMenuItem,
            this.toolStripSeparator2});
            this.c_gametypeMenuStrip.Name = "ListMapContextMenu";
            this.c_gametypeMenuStrip.Size = new System.Drawing.Size(129, 54);
            // 
            // gameSelectMenuItem
            // 
            this.gameSelectMenuItem.Name = "gameSelectMenuItem";
            this.gameSelectMenuItem.Size = new System.Drawing.Size(128, 22);
            this.gameSelectMenuItem.Text = "Select all";
            this.gameSelectMenuItem.Click += new System.EventHandler(this.gameSelectMenuItem_Click);
            // 
            // gameDeselectMenuItem
            // 
            this.gameDeselectMenuItem.Name = "gameDeselectMenuItem";
            this.gameDeselectMenuItem.Size = new System.Drawing.Size(128, 22);
            this.gameDeselectMenuItem.Text = "Deselect all";
            this.gameDeselectMenuItem.Click += new System.EventHandler(this.gameDeselectMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(125, 6);
            // 
            // c_btn_SaveRotation
            // 
            this.c_btn_SaveRotation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.c_btn_SaveRotation.BackColor = System.Drawing.Color.BurlyWood;
            this.c_btn_SaveRotation.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.c_btn_SaveRotation.Location = new System.Drawing.Point(413, 460);
            this.c_btn_SaveRotation.Margin = new System.Windows.Forms.Padding(2);
            this.c_btn_SaveRotation.Name = "c_btn_SaveRotation";
            this.c_btn_SaveRotation.Size = new System.Drawing.Size(167, 21);
            this.c_btn_SaveRotation.TabIndex = 25;
            this.c_btn_SaveRotation.Text = "Save to MapControl file";
            this.c_btn_SaveRotation.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.c_btn_SaveRotation.UseVisualStyleBackColor = false;
            this.c_btn_SaveRotation.Click += new System.EventHandler(this.c_btn_SaveRotation_Click);
            // 
            // c_chk_randomGame
            // 
            this.c_chk_randomGame.AutoSize = true;
            this.c_chk_randomGame.Enabled = false;
            this.c_chk_randomGame.Location = new System.Drawing.Point(180, 299);
            this.c_chk_randomGame.Name = "c_chk_randomGame";
            this.c_chk_randomGame.Size = new System.Drawing.Size(135, 17);
            this.c_chk_randomGame.TabIndex = 24;
            this.c_chk_randomGame.Text = "Randomize Gametypes";
            this.c_chk_randomGame.UseVisualStyleBackColor = true;
            // 
            // c_chk_randomMap
            // 
            this.c_chk_randomMap.AutoSize = true;
            this.c_chk_randomMap.Location = new System.Drawing.Point(321, 299);
            this.c_chk_randomMap.Name = "c_chk_randomMap";
            this.c_chk_randomMap.Size = new System.Drawing.Size(108, 17);
            this.c_chk_randomMap.TabIndex = 23;
            this.c_chk_randomMap.Text = "Randomize Maps";
            this.c_chk_randomMap.UseVisualStyleBackColor = true;
            // 
            // c_txt_MapRotation
            // 
            this.c_txt_MapRotation.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.c_txt_MapRotation.Location = new System.Drawing.Point(180, 320);
            this.c_txt_MapRotation.Name = "c_txt_MapRotation";
            this.c_txt_MapRotation.Size = new System.Drawing.Size(651, 138);
            this.c_txt_MapRotation.TabIndex = 22;
            this.c_txt_MapRotation.Text = "";
            // 
            // c_list_maps
            // 
            this.c_list_maps.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.c_list_maps.ContextMenuStrip = this.c_ListMapContextMenu;
            this.c_list_maps.FormattingEnabled = true;
            this.c_list_maps.Location = new System.Drawing.Point(18, 25);
            this.c_list_maps.Margin = new System.Windows.Forms.Padding(2);
            this.c_list_maps.Name = "c_list_maps";
            this.c_list_maps.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.c_list_maps.Size = new System.Drawing.Size(157, 433);
            this.c_list_maps.TabIndex = 6;
            this.c_list_maps.SelectedIndexChanged += new System.EventHandler(this.c_list_maps_SelectedIndexChanged);
            // 
            // c_ListMapContextMenu
            // 
            this.c_ListMapContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectAllMapsToolStripMenuItem,
            this.deselectAllMapsToolStripMenuItem,
            this.selectFromMaprotationToolStripMenuItem,
            this.toolStripSeparator1});
            this.c_ListMapContextMenu.Name = "ListMapContextMenu";
            this.c_ListMapContextMenu.Size = new System.Drawing.Size(182, 76);
            // 
            // selectAllMapsToolStripMenuItem
            // 
            this.selectAllMapsToolStripMenuItem.Name = "selectAllMapsToolStripMenuItem";
            this.selectAllMapsToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.selectAllMapsToolStripMenuItem.Text = "Select all maps";
            this.selectAllMapsToolStripMenuItem.Click += new System.EventHandler(this.selectAllMapsToolStripMenuItem_Click);
            // 
            // deselectAllMapsToolStripMenuItem
            // 
            this.deselectAllMapsToolStripMenuItem.Name = "deselectAllMapsToolStripMenuItem";
            this.deselectAllMapsToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.deselectAllMapsToolStripMenuItem.Text = "Deselect all maps";
            this.deselectAllMapsToolStripMenuItem.Click += new System.EventHandler(this.deselectAllMapsToolStripMenuItem_Click);
            // 
            // selectFromMaprotationToolStripMenuItem
            // 
            this.selectFromMaprotationToolStripMenuItem.Name = "selectFromMaprotationToolStripMenuItem";
            this.selectFromMaprotationToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.selectFromMaprotationToolStripMenuItem.Text = "Select from loaded cfg";
            this.selectFromMaprotationToolStripMenuItem.Click += new System.EventHandler(this.selectFromMaprotationToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(178, 6);
            // 
            // c_dataGridViewMaps
            // 
            this.c_dataGridViewMaps.AllowUserToAddRows = false;
            this.c_dataGridViewMaps.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.c_dataGridViewMaps.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.c_dataGridViewMaps.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.MapName,
            this.Gametype});
            this.c_dataGridViewMaps.Location = new System.Drawing.Point(553, 25);
            this.c_dataGridViewMaps.MinimumSize = new System.Drawing.Size(200, 100);
            this.c_dataGridViewMaps.Name = "c_dataGridViewMaps";
            this.c_dataGridViewMaps.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.c_dataGridViewMaps.Size = new System.Drawing.Size(278, 269);
            this.c_dataGridViewMaps.TabIndex = 18;
            this.c_dataGridViewMaps.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.c_dataGridViewMaps_RowsAdded);
            this.c_dataGridViewMaps.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.c_dataGridViewMaps_RowsRemoved);
            // 
            // MapName
            // 
            this.MapName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.MapName.HeaderText = "Map Name";
            this.MapName.MinimumWidth = 50;
            this.MapName.Name = "MapName";
            this.MapName.ReadOnly = true;
            this.MapName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.MapName.Width = 65;
            // 
            // Gametype
            // 
            this.Gametype.HeaderText = "Gametype";
            this.Gametype.MinimumWidth = 50;
            this.Gametype.Name = "Gametype";
            this.Gametype.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Gametype.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Gametype.Width = 150;
            // 
            // c_lblSelected
            // 
            this.c_lblSelected.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.c_lblSelected.AutoSize = true;
            this.c_lblSelected.Location = new System.Drawing.Point(97, 467);
            this.c_lblSelected.Name = "c_lblSelected";
            this.c_lblSelected.Size = new System.Drawing.Size(52, 13);
            this.c_lblSelected.TabIndex = 21;
            this.c_lblSelected.Text = "Selected:";
            // 
            // c_lblTotalMaps
            // 
            this.c_lblTotalMaps.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.c_lblTotalMaps.AutoSize = true;
            this.c_lblTotalMaps.Location = new System.Drawing.Point(15, 467);
            this.c_lblTotalMaps.Name = "c_lblTotalMaps";
            this.c_lblTotalMaps.Size = new System.Drawing.Size(34, 13);
            this.c_lblTotalMaps.TabIndex = 17;
            this.c_lblTotalMaps.Text = "Total:";
            // 
            // c_btn_AddMap
            // 
            this.c_btn_AddMap.BackColor = System.Drawing.Color.Beige;
            this.c_btn_AddMap.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.c_btn_AddMap.Location = new System.Drawing.Point(469, 122);
            this.c_btn_AddMap.Name = "c_btn_AddMap";
            this.c_btn_AddMap.Size = new System.Drawing.Size(78, 32);
            this.c_btn_AddMap.TabIndex = 19;
            this.c_btn_AddMap.Text = ">";
            this.c_btn_AddMap.UseVisualStyleBackColor = false;
            this.c_btn_AddMap.Click += new System.EventHandler(this.c_btn_AddMap_Click);
            // 
            // c_lbl_gametype
            // 
            this.c_lbl_gametype.AutoSize = true;
            this.c_lbl_gametype.Location = new System.Drawing.Point(177, 7);
            this.c_lbl_gametype.Name = "c_lbl_gametype";
            this.c_lbl_gametype.Size = new System.Drawing.Size(58, 13);
            this.c_lbl_gametype.TabIndex = 11;
            this.c_lbl_gametype.Text = "Gametype:";
            // 
            // c_lbl_Maps
            // 
            this.c_lbl_Maps.AutoSize = true;
            this.c_lbl_Maps.Location = new System.Drawing.Point(15, 7);
            this.c_lbl_Maps.Name = "c_lbl_Maps";
            this.c_lbl_Maps.Size = new System.Drawing.Size(36, 13);
            this.c_lbl_Maps.TabIndex = 12;
            this.c_lbl_Maps.Text = "Maps:";
            // 
            // c_lbl_maprotation
            // 
            this.c_lbl_maprotation.AutoSize = true;
            this.c_lbl_maprotation.Location = new System.Drawing.Point(550, 7);
            this.c_lbl_maprotation.Name = "c_lbl_maprotation";
            this.c_lbl_maprotation.Size = new System.Drawing.Size(69, 13);
            this.c_lbl_maprotation.TabIndex = 13;
            this.c_lbl_maprotation.Text = "Map rotation:";
            // 
            // c_btn_generate
            // 
            this.c_btn_generate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.c_btn_generate.BackColor = System.Drawing.Color.Bisque;
            this.c_btn_generate.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.c_btn_generate.Location = new System.Drawing.Point(624, 296);
            this.c_btn_generate.Margin = new System.Windows.Forms.Padding(2);
            this.c_btn_generate.Name = "c_btn_generate";
            this.c_btn_generate.Size = new System.Drawing.Size(133, 21);
            this.c_btn_generate.TabIndex = 8;
            this.c_btn_generate.Text = "Generate";
            this.c_btn_generate.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.c_btn_generate.UseVisualStyleBackColor = false;
            this.c_btn_generate.Click += new System.EventHandler(this.c_btn_generate_Click);
            // 
            // c_bwMaps
            // 
            this.c_bwMaps.DoWork += new System.ComponentModel.DoWorkEventHandler(this.c_bwMaps_DoWork);
            this.c_bwMaps.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.c_bwMaps_RunWorkerCompleted);
            // 
            // c_MainMenuStrip
            // 
            this.c_MainMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.c_EditorToolStripMenuItem,
            this.c_AbouttoolStripMenu});
            this.c_MainMenuStrip.Location = new System.Drawing.Point(0, 0);
            this.c_MainMenuStrip.Name = "c_MainMenuStrip";
            this.c_MainMenuStrip.Size = new System.Drawing.Size(871, 24);
            this.c_MainMenuStrip.TabIndex = 8;
            this.c_MainMenuStrip.Text = "c_MainMenuStrip";
            // 
            // c_EditorToolStripMenuItem
            // 
            this.c_EditorToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.c_reloadToolStripMenuItem,
            this.c_saveAllTabsToolStripMenuItem,
            this.c_exitToolStripMenuItem});
            this.c_EditorToolStripMenuItem.Name = "c_EditorToolStripMenuItem";
            this.c_EditorToolStripMenuItem.Size = new System.Drawing.Size(47, 20);
            this.c_EditorToolStripMenuItem.Text = "Editor";
            // 
            // c_reloadToolStripMenuItem
            // 
            this.c_reloadToolStripMenuItem.Name = "c_reloadToolStripMenuItem";
            this.c_reloadToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.c_reloadToolStripMenuItem.Text = "Reload";
            this.c_reloadToolStripMenuItem.Click += new System.EventHandler(this.c_reloadToolStripMenuItem_Click);
            // 
            // c_saveAllTabsToolStripMenuItem
            // 
            this.c_saveAllTabsToolStripMenuItem.Name = "c_saveAllTabsToolStripMenuItem";
            this.c_saveAllTabsToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.c_saveAllTabsToolStripMenuItem.Text = "Save changes";
            this.c_saveAllTabsToolStripMenuItem.Click += new System.EventHandler(this.c_saveAllTabsToolStripMenuItem_Click);
            // 
            // c_exitToolStripMenuItem
            // 
            this.c_exitToolStripMenuItem.Name = "c_exitToolStripMenuItem";
            this.c_exitToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.c_exitToolStripMenuItem.Text = "Exit";
            this.c_exitToolStripMenuItem.Click += new System.EventHandler(this.c_exitToolStripMenuItem_Click);
            // 
            // c_AbouttoolStripMenu
            // 
            this.c_AbouttoolStripMenu.Name = "c_AbouttoolStripMenu";
            this.c_AbouttoolStripMenu.Size = new System.Drawing.Size(24, 20);
            this.c_AbouttoolStripMenu.Text = "?";
            this.c_AbouttoolStripMenu.Click += new System.EventHandler(this.c_AbouttoolStripMenu_Click);
            // 
            // c_btn_save
            // 
            this.c_btn_save.BackColor = System.Drawing.Color.LimeGreen;
            this.c_btn_save.Location = new System.Drawing.Point(438, 27);
            this.c_btn_save.Name = "c_btn_save";
            this.c_btn_save.Size = new System.Drawing.Size(125, 41);
            this.c_btn_save.TabIndex = 9;
            this.c_btn_save.Text = "Save Changes";
            this.c_btn_save.UseVisualStyleBackColor = false;
            this.c_btn_save.Click += new System.EventHandler(this.c_btn_save_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 65);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(167, 13);
            this.label1.TabIndex = 11;
            this.label1.Text = "Insert command to launch at start:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(149, 13);
            this.label2.TabIndex = 12;
            this.label2.Text = "Select interface for the server:";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(871, 573);
            this.Controls.Add(this.c_btn_save);
            this.Controls.Add(this.c_MainMenuStrip);
            this.Controls.Add(this.c_MainTabControl);
            this.Controls.Add(this.c_btn_search);
            this.Controls.Add(this.c_txt_search);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.c_MainMenuStrip;
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "MainForm";
            this.Text = "OpenWarfare Editor";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.c_MainTabControl.ResumeLayout(false);
            this.c_tabLocalServer.ResumeLayout(false);
            this.c_tabLocalServer.PerformLayout();
            this.c_tabMaps.ResumeLayout(false);
            this.c_tabMaps.PerformLayout();
            this.c_gametypeMenuStrip.ResumeLayout(false);
            this.c_ListMapContextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.c_dataGridViewMaps)).EndInit();
            this.c_MainMenuStrip.ResumeLayout(false);
            this.c_MainMenuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox c_txt_search;
        private System.Windows.Forms.Button c_btn_search;
        private System.Windows.Forms.TabControl c_MainTabControl;
        private System.Windows.Forms.TabPage c_tabMaps;
        private System.Windows.Forms.RichTextBox c_txt_MapRotation;
        private System.Windows.Forms.ListBox c_list_maps;
        private System.Windows.Forms.DataGridView c_dataGridViewMaps;
        private System.Windows.Forms.DataGridViewTextBoxColumn MapName;
        private System.Windows.Forms.DataGridViewComboBoxColumn Gametype;
        private System.Windows.Forms.Label c_lblSelected;
        private System.Windows.Forms.Label c_lblTotalMaps;
        private System.Windows.Forms.Button c_btn_AddMap;
        private System.Windows.Forms.Label c_lbl_gametype;
        private System.Windows.Forms.Label c_lbl_Maps;
        private System.Windows.Forms.Label c_lbl_maprotation;
        private System.Windows.Forms.Button c_btn_generate;
        private System.Windows.Forms.CheckBox c_chk_randomGame;
        private System.Windows.Forms.CheckBox c_chk_randomMap;
        private System.Windows.Forms.ContextMenuStrip c_ListMapContextMenu;
        private System.Windows.Forms.ToolStripMenuItem selectAllMapsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deselectAllMapsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem selectFromMaprotationToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.ComponentModel.BackgroundWorker c_bwMaps;
        private System.Windows.Forms.Button c_btn_SaveRotation;
        private System.Windows.Forms.ContextMenuStrip c_gametypeMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem gameSelectMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gameDeselectMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ListView c_chk_GamelistView;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.TextBox c_txt_commands;
        private System.Windows.Forms.MenuStrip c_MainMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem c_EditorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem c_reloadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem c_saveAllTabsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem c_exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem c_AbouttoolStripMenu;
        private System.Windows.Forms.TabPage c_tabLocalServer;
        private System.Windows.Forms.Button c_btn_stop;
        private System.Windows.Forms.Button c_btn_start;
        private System.Windows.Forms.ComboBox c_cmb_interfaces;
        private System.Windows.Forms.Button c_btn_save;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
    }
}
