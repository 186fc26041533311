/*
 * Main window of an image-collection manager. It opens a container box, a single project or a bare
 * image database, shows a tree of projects, their collection and its image tables, and lists the
 * selected table's images in gmLv1 with a preview below. Most menu and list handlers share the
 * open container cb, its selected project sel_prj and that project's current table set
 * sel_tbaset_src. Tree nodes carry Tni* tags, and each context menu's items are tagged with the
 * tree node they act on. The recent file is reopened on load, and the panes stay disabled until
 * the licence check in Shown passes; after a file opens, a background worker builds missing
 * thumbnails.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Text.Json;
using System.Windows.Forms;
using CommunityToolkit.Mvvm.Input;
using Dark.Net;
using DaldaLin;
using DaldaLin.FileAccess;
using DaldaLin.GuiControls;
using DaldaLin.GuiTreeView;
using DaldaLin.License;
using DaldaLin.Project;
using DaldaLin.Settings;
using BradaNix.TZTreeViews;
using BradaNix.Themes;
using BradaNix.Themes.ColorTables;
using BradaNix.Themes.Renderers;

namespace DaldaLin
{
    public class FormMain : Form
    {
        /// <summary>
        /// Loaded in FormMain_Load before the recent file is reopened. Its Recents paths are
        /// written back with SaveSettings each time a dialog or OpenAny changes them.
        /// </summary>
        private SystemSettings systemSettings;
        /// <summary>
        /// Filled from the e-mail or account name of the last licence file read, before that file's
        /// checks run, and shown by the registered-information menu item. Stays empty when no
        /// licence file has been read.
        /// </summary>
        private string registed_user_account_name = "";
        /// <summary>
        /// One renderer instance is shared by the menu strip, tool strip and status strip. The
        /// constructor assigns it after InitializeComponent has created them.
        /// </summary>
        private ToolStripProfessionalRenderer renderer;
        private Color windowBorderColor = Color.FromArgb(1, 122, 204);
        private ListViewItemComparer listViewItemSorter;
        /// <summary>
        /// The open container box. It is null until a file is opened or created, and OpenAny, the
        /// new-container command and the close command replace it rather than reset it. Handlers
        /// that dereference cb or cb.sel_prj assume one of those has run.
        /// </summary>
        private ContainerBoxInfo cb;

        /// <summary>
        /// Sizes the window, adds the gmLv1 columns and hides the menus not meant for end users.
        /// Anything that touches designer fields has to come after InitializeComponent.
        /// </summary>
        public FormMain()
        {
            // The dark theme is set for the whole process here, before the window handle is forced
            // below.
            DarkNet.Instance.SetCurrentProcessTheme(Theme.Dark);

            Screen myScreen = Screen.FromControl(this);
            // FromControl makes the window on Windows but not under Mono, where a window made after
            // FormMain_Load keeps that handler's Enabled = false for good and the menu bar stays
            // dead after a refused licence. Asking for the handle makes it here on both.
            IntPtr handle = this.Handle;
            // Width and height are 70% of the screen holding the form, truncated: a 1920x1080
            // screen gives 1344x756, which StartPosition then centres.
            Width = ((int)(myScreen.Bounds.Width * 0.7));
            Height = ((int)(myScreen.Bounds.Height * 0.7));
            StartPosition = FormStartPosition.CenterScreen;

            renderer = new ProfessionalRenderer(Color.FromArgb(241, 241, 241), new WindowsDarkColorTable());

            windowBorderColor = Color.FromArgb(49, 49, 49);

            // Every designer control used below is created here, so nothing above this call may
            // touch those fields.
            InitializeComponent();
            // The designer gives listView1 one "test" item and one column. Both are cleared and
            // the control is hidden, leaving gmLv1 as the list on screen; the listView1 branches
            // in the list handlers then find an empty selection.
            this.listView1.Visible = false;
            this.listView1.Columns.Clear();
            this.listView1.Items.Clear();

            // Each column pairs a caption and width with a key. A header click sends the key
            // through ColHedClickedCommand into sort_col_name, and InitListView passes that key to
            // GmLvDataAdaptor as the sort column.
            gmLv1.SelectChangedEventHandler = gmLv1_SelectedIndexChanged;
            gmLv1.Columns.Add(new GmColHederItem("イメージ名", 150, "name", ColHedClickedCommand));
            gmLv1.Columns.Add(new GmColHederItem("タグ", 150, "tags", ColHedClickedCommand));
            gmLv1.Columns.Add(new GmColHederItem("タグ数", 40, "count_tags", ColHedClickedCommand));
            gmLv1.Columns.Add(new GmColHederItem("Pass/Fail", 80, "pass", ColHedClickedCommand));
            gmLv1.Columns.Add(new GmColHederItem("Like", 40, "like", ColHedClickedCommand));
            gmLv1.Columns.Add(new GmColHederItem("Dislike", 40, "dislike", ColHedClickedCommand));
            gmLv1.Columns.Add(new GmColHederItem("Good", 40, "good", ColHedClickedCommand));
            gmLv1.Columns.Add(new GmColHederItem("Bad", 40, "bad", ColHedClickedCommand));
            gmLv1.Columns.Add(new GmColHederItem("Width", 40, "width", ColHedClickedCommand));
            gmLv1.Columns.Add(new GmColHederItem("Height", 40, "height", ColHedClickedCommand));
            gmLv1.Columns.Add(new GmColHederItem("ファイル作成日", 120, "file_create_date", ColHedClickedCommand));
            gmLv1.Columns.Add(new GmColHederItem("ファイル更新日", 120, "file_last_update_date", ColHedClickedCommand));
            gmLv1.Columns.Add(new GmColHederItem("登録日", 120, "reg_date", ColHedClickedCommand));
            gmLv1.Columns.Add(new GmColHederItem("更新日", 120, "upd_date", ColHedClickedCommand));
            gmLv1.Columns.Add(new GmColHederItem("MD5", 150, "md5", ColHedClickedCommand));
            // The same context menu the designer gives listView1, so rename, trash and delete
            // serve both lists.
            gmLv1.ContextMenuStrip = contextMenuStrip_ListView;
            // Wheel scrolling is routed by hand to gmLv1.ScrollTo; GmLv1_MouseWheel turns the
            // delta into lines.
            gmLv1.MouseWheel += GmLv1_MouseWheel;

            // The hidden items keep their Click handlers; hiding removes only the entry points
            // from the menu bar.
            this.編集EToolStripMenuItem.Visible = false;
            this.表示VToolStripMenuItem.Visible = false;
            this.testToolStripMenuItem.Visible = false;
            this.projectToolStripMenuItem.Visible = false;
            this.runImageProcWndToolStripMenuItem.Visible = false;
            this.devToolStripMenuItem.Visible = false;

            // InitializeComponent set MainMenuStrip to menuStrip1, so this themes the menu bar.
            this.MainMenuStrip.Renderer = this.renderer;
            this.toolStrip1.Renderer = this.renderer;
            this.statusStripMain.Renderer = this.renderer;

            // Reapplied after the designer code, which sets the same theme.
            treeView1.Theme = ThemeType.NormalDark;


        }
        /// <summary>
        /// Created on first use and then reused, so all fifteen columns share one command instance.
        /// </summary>
        private RelayCommand<string> colHedClickedCommand;

        public RelayCommand<string> ColHedClickedCommand
        {
            get
            {
                if (colHedClickedCommand == null)
                {
                    colHedClickedCommand = new RelayCommand<string>(OnColHedClicked);
                }
                return colHedClickedCommand;
            }
        }

        /// <summary>
        /// Sort state shared by the list reload and by export. It survives table switches, so a
        /// newly selected table opens with the last sort. Trace: a first click on "name" leaves
        /// sort_by_desc false, a second click on "name" sets it true, and a click on "tags" then
        /// keeps true and changes only the column.
        /// </summary>
        string sort_col_name = string.Empty;
        bool sort_by_desc = false;
        /// <summary>
        /// Clicking the column already sorted flips the direction. A new column keeps the current
        /// direction. The list is then reloaded from the database when a table is selected.
        /// </summary>
        void OnColHedClicked(string col_name)
        {
            if (sort_col_name == col_name)
            {
                sort_by_desc = !sort_by_desc;
            }
            sort_col_name = col_name;

            // The null-conditional chain returns when there is no container, project or current
            // table set. The new sort is still stored, and the next list load uses it.
            var table_name = cb?.sel_prj?.sel_tbaset_src?.tba_image.TableName;
            if (table_name == null)
                return;
            // The reload reads sort_col_name and sort_by_desc, so both have to be set before this
            // call.
            InitListView(cb.sel_prj, table_name);
        }

        /// <summary>
        /// Load runs before Shown. Settings are read, the recent file is reopened, and the form is
        /// disabled until Shown has the licence result.
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            // Settings have to be loaded first, because OpenAny and the dialogs read and write
            // their Recents.
            systemSettings = SystemSettings.LoadSettings();
            // With cb still null this only clears the tree and the container label.
            InitTreeViewWithDbLoad();

            // Everything is disabled here. FormMain_Shown re-enables it according to the licence
            // result.
            this.Enabled = false;
            this.treeView1.Enabled = false;
            this.listView1.Enabled = false;
            this.gmLv1.Enabled = false;
            this.panel1.Enabled = false;
            this.panel2.Enabled = false;

            // 最終保存ファイル情報を参照ファイルとしてオープンする
            if (systemSettings.Recents.RecentFilePath != "")
            {
                // OpenAny returns false with no message when the file no longer exists, and the
                // tree stays empty.
                OpenAny(systemSettings.Recents.RecentFilePath);
            }
        }

        /// <summary>
        /// The form is re-enabled in both outcomes so the menu bar stays usable for licence and
        /// file commands. On a failed check the tree, lists and panels stay disabled, and nothing
        /// in this form enables them again. LicTest may show modal dialogs before it returns.
        /// </summary>
        private void FormMain_Shown(object sender, EventArgs e)
        {

            if (LicTest())
            {
                this.Enabled = true;
                this.treeView1.Enabled = true;
                this.listView1.Enabled = true;
                this.gmLv1.Enabled = true;
                this.panel1.Enabled = true;
                this.panel2.Enabled = true;
            }
            else
            {
                this.Enabled = true;
                this.treeView1.Enabled = false;
                this.listView1.Enabled = false;
                this.gmLv1.Enabled = false;
                this.panel1.Enabled = false;
                this.panel2.Enabled = false;

            }

        }

        /// <summary>
        /// cb is null when nothing was opened, hence the check.
        /// </summary>
        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (cb != null)
                cb.Close();
        }

        /// <summary>
        /// Builds a fresh table set for the named table on prj.db and makes it the project's
        /// current source, dropping any destination set. Import, export, rename and the filter
        /// buttons read prj.sel_tbaset_src, so calling this is what makes a table current.
        /// </summary>
        private void InitTbas(Project.ProjectInfo prj, string image_table_name)
        {
            // dest_image_tableはここでは指定せず、処理メソッドごとにこのメソッドで初期化するかソース<=>デストを入替えを行う

            prj.sel_tbaset_src = new DB.TbaSet_Image(prj.db, image_table_name);
            prj.sel_tbaset_dest = null;
        }

        /// <summary>
        /// Clears both table sets. Handlers that test sel_tbaset_src for null, such as the filter
        /// buttons, then report that no table is selected.
        /// </summary>
        private void DisposeTbas(Project.ProjectInfo prj)
        {
            // dest_image_tableはここでは指定せず、処理メソッドごとにこのメソッドで初期化するかソース<=>デストを入替えを行う

            prj.sel_tbaset_src = null;
            prj.sel_tbaset_dest = null;
        }

        /// <summary>
        /// Opens a new Database on the project's file, stores it in prj.db in place of the earlier
        /// reference, then rebuilds tn_db's children with one node per image table. A failed open
        /// clears the table sets and shows an error, and a failed table query only logs; in both
        /// cases tn_db keeps its existing children.
        /// </summary>
        private void InitTreeViewUnderTheDB(Project.ProjectInfo prj, TreeNode tn_db)
        {
            List<TableInfoRecord> tirs = new List<TableInfoRecord>();
            string db_filepath = "";
            // Both branches read the same db_filepath, so a null prjSettings does not change the
            // path.
            if (prj.prjSettings == null)
            {
                db_filepath = prj.db_filepath;
            }
            else
            {
                db_filepath = prj.db_filepath;

            }

            prj.db = new Database(db_filepath);
            if (prj.db.Open() == false)
            {
                DisposeTbas(prj);
                MessageBox.Show(this, "データベースのオープンに失敗しました。\r" + prj.db_filepath,
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            var result = DaldaLin.DB.Tba_TbImage.SelectImageTables(prj.db, out tirs);

            if (!result)
            {
                Console.WriteLine("cant select tables.");
                return;
            }
            tn_db.Nodes.Clear();
            foreach (var tir in tirs)
            {
                // The staging table that ImportFiles fills is registered under this user-defined
                // name and is kept out of the tree.
                if (tir.user_defined_table_name == "__Temporary__")
                    continue;

                var tn = tn_db.Nodes.Add(tir.user_defined_table_name);
                // The node text is the user-defined name. The tag keeps the real table name, which
                // InitTbas, InitListView and the filters map use as their key.
                tn.Tag = new TniImageTable(prj, tir.table_name);
                tn.ImageKey = "table";
                tn.SelectedImageKey = "table";
                tn.ContextMenuStrip = this.contextMenuStrip_ImageMaster;
                // All table nodes share one context menu, so its items are retagged on each pass.
                // After the loop they point at the last table node, and treeView1_NodeMouseClick
                // retags them for the node actually clicked.
                SetNodeTagToMenuItems(this.contextMenuStrip_ImageMaster.Items, tn);

            }

        }
        /// <summary>
        /// Walks the menu tree recursively and stores tn in the Tag of each ToolStripMenuItem;
        /// every context-menu handler casts that tag back to TreeNode. The exact type test skips
        /// separators and any subclass of ToolStripMenuItem. Because nodes share menus, a tag names
        /// whichever node last set it.
        /// </summary>
        void SetNodeTagToMenuItems(ToolStripItemCollection items, TreeNode tn)
        {
            for (int i = 0; i < items.Count; i++)
            {
                if (items[i].GetType() == typeof(ToolStripMenuItem))
                {
                    var tsmi = (ToolStripMenuItem)items[i];
                    tsmi.Tag = tn;
                    SetNodeTagToMenuItems(tsmi.DropDownItems, tn);
                }
            }
        }

        /// <summary>
        /// Rebuilds the whole tree from cb. A null cb leaves it empty, and an empty solName shows
        /// only the container label. A null solSettings builds one project node from cb.sel_prj;
        /// otherwise one node is built per entry of solSettings.ProjectPaths. That last case pairs
        /// ProjectPaths[i] with cb.projects[i], so both lists must hold the same projects in the
        /// same order.
        /// </summary>
        private void InitTreeViewWithDbLoad()
        {

            this.labelContainerBox.Text = "";
            this.treeView1.Nodes.Clear();
            if (cb == null)
                return;

            if (cb.solName == "")
            {
                labelContainerBox.Text = "コンテナボックス";
                return;
            }
            else
            {
                this.labelContainerBox.Text = "コンテナボックス '" + cb.solName + "'";
                labelContainerBox.Tag = new TniSolution();
            }

            // This branch builds a single project from cb.sel_prj. Its node gets no context menu,
            // so the project delete command is offered only under the container branch below.
            if (cb.solSettings == null)
            {
                var tn_prj = this.treeView1.Nodes.Add("新規プロジェクト");
                tn_prj.Tag = new TniProject(cb.sel_prj);
                tn_prj.ImageKey = "project";
                tn_prj.SelectedImageKey = "project";

                // A missing database file stops here with a message, and the project node gets no
                // collection node.
                if (System.IO.File.Exists(cb.sel_prj.db_filepath) == false)
                {
                    Console.WriteLine("db file not found.");
                    MessageBox.Show("データベースファイルが見つかりませんでした。\r" + cb.sel_prj.db_filepath);
                    return;
                }
                else
                {
                    TreeNode tn_db = tn_prj.Nodes.Add("イメージコレクション");
                    tn_db.Tag = new TniImageDb(cb.sel_prj);
                    tn_db.ImageKey = "collection";
                    tn_db.SelectedImageKey = "collection";
                    tn_db.ContextMenuStrip = contextMenuStrip_DB;
                    InitTreeViewUnderTheDB(cb.sel_prj, tn_db);
                }

            }
            else
            {
                for (int i = 0; i < cb.solSettings.ProjectPaths.Count; i++)
                {
                    string project_path = cb.solSettings.ProjectPaths[i];
                    // The project node shows the project file name without its extension.
                    var tn_prj = this.treeView1.Nodes.Add(Path.GetFileNameWithoutExtension(project_path));
                    tn_prj.Tag = new TniProject(cb.projects[i]);
                    tn_prj.ImageKey = "project";
                    tn_prj.SelectedImageKey = "project";
                    tn_prj.ContextMenuStrip = this.contextMenuStrip_Prj;
                    SetNodeTagToMenuItems(this.contextMenuStrip_Prj.Items, tn_prj);

                    if (System.IO.File.Exists(cb.projects[i].db_filepath) == false)
                    {
                        Console.WriteLine("db file not found.");
                        MessageBox.Show("データベースファイルが見つかりませんでした。\r" + cb.projects[i].db_filepath);
                        // This return leaves the loop, so projects listed after a missing database
                        // get no node at all.
                        return;
                    }
                    else
                    {
                        FileInfo finfo = new FileInfo(cb.projects[i].db_filepath);
                        long size = finfo.Length;
                        string str_size = string.Empty;
                        // Sizes of 1048576 bytes or more show whole MB. From 1000 bytes they show
                        // size divided by 1024 as KB, and below that raw bytes, all truncated:
                        // 3,000,000 bytes gives "2MB", 1,500 gives "1KB" and 999 gives "999bytes".
                        if (size >= 1048576)
                        {
                            str_size = (size / 1048576).ToString() + "MB";
                        }
                        else if (size >= 1000)
                        {
                            str_size = (size / 1024).ToString() + "KB";
                        }
                        else
                        {
                            str_size = size.ToString() + "bytes";
                        }


                        TreeNode tn_db = tn_prj.Nodes.Add("イメージコレクション (" + str_size + ")");
                        tn_db.Tag = new TniImageDb(cb.projects[i]);
                        tn_db.ImageKey = "collection";
                        tn_db.SelectedImageKey = "collection";
                        tn_db.ContextMenuStrip = contextMenuStrip_DB;
                        // Each project opens its own Database here and stores it in its prj.db,
                        // which the background worker reads later.
                        InitTreeViewUnderTheDB(cb.projects[i], tn_db);
                    }
                }

            }

        }


        private void UpdateProjectView()
        {
        }
        /// <summary>
        /// A null value still adds an empty cell, so the cells after it keep their column
        /// positions.
        /// </summary>
        void AddNullOrStr(ListViewItem lvi, string val)
        {
            if (val == null)
                lvi.SubItems.Add("");
            else
                lvi.SubItems.Add(val);
        }

        /// <summary>
        /// Callback handed to the preview panel in InitListView. The md5 is not used, and the whole
        /// list is redrawn.
        /// </summary>
        private void ImagePropertiesUpdated(string md5)
        {
            this.gmLv1.UpdateControls();
        }

        void UpdateLvi(ListViewItem lvi, string name, DaldaLin.DB.ListViewRecord rec)
        {
        }
        /// <summary>
        /// The row Tag holds the md5. Every list handler uses it to find the record again. The
        /// cells are those gmLv1 gives a row, and the row, still the selected one, is redrawn.
        /// </summary>
        void UpdateGmLvi(GmLvRow row, string name, DaldaLin.DB.ListViewRecord rec)
        {
            // The cells are cleared first so that only those AddRowItems builds from rec remain in
            // the row.
            row.Tag = rec.img_rec.md5;
            row.Items.Clear();
            this.gmLv1.AddRowItems(row, rec);
            row.UpdateControls();
            row.UpdateSelectedColor(true);
        }


        /// <summary>
        /// Resets the preview and the status label, then binds gmLv1 to the named table. An empty
        /// name means no table: the list is unbound and prj is not touched, which is why callers
        /// pass "" after rebuilding the tree or closing. Otherwise the table becomes the project's
        /// current source, the preview is bound to it, and a new data adaptor gets the table's
        /// filter and the current sort.
        /// </summary>
        private void InitListView(DaldaLin.Project.ProjectInfo prj, string image_table_name)
        {
            this.ucOneImagePanelPreview.ClearImage();
            // Unbinds the preview from the previous table before it may be bound to the new one
            // below.
            this.ucOneImagePanelPreview.Init(null, null, null);
            listView1.Items.Clear();
            this.toolStripMainStatusLabelRecords.Text = "";
            if ("" == image_table_name)
            {
                // The shown list is gmLv1; listView1 above stays hidden.
                this.gmLv1.DataSource = null;
                return;
            }
            InitTbas(prj, image_table_name);
            this.ucOneImagePanelPreview.Init(null, prj.sel_tbaset_src,
                new UcOneImagePanel.ImagePropertiesUpdated(ImagePropertiesUpdated));


            // Filters are keyed by real table name. A table with no entry gets a null filter here,
            // whereas handlers that index filters directly need the entry to exist.
            DaldaLin.DB.FilterInfo fltinfo = prj.filters.ContainsKey(image_table_name) ? prj.filters[image_table_name] : null;

            this.gmLv1.DataSource = new GmLvDataAdaptor(prj.sel_tbaset_src.vw_lv, fltinfo, sort_col_name, sort_by_desc);
            this.gmLv1.UpdateControls();

        }
        void UpdateListView()
        {
        }
        void InitImageView()
        {

        }
        void UpdateImageView()
        {
        }
        /// <summary>
        /// UseShellExecute lets the shell open the URL in the default browser rather than treating
        /// it as a program path. Off Windows there is no such shell: the desktop opener gets the URL.
        /// </summary>
        Process OpenUrl(string url)
        {
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                return Process.Start("xdg-open", url);
            }

            var psi = new ProcessStartInfo
            {
                FileName = url,
                UseShellExecute = true
            };
            return Process.Start(psi);
        }
        private void licenseToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Validates the saved Stripe licence file without going online. Check one decrypts
        /// UserInfo and compares it with the file's e-mail, the OS user name and the machine name
        /// joined by tabs; a mismatch deletes the file, so the next attempt asks for the address
        /// again. Check two needs LastCheckedInfo to decrypt to exactly two tab-separated fields:
        /// the same e-mail and a timestamp less than seven whole days old. A missing file returns
        /// false with info null.
        /// </summary>
        private bool LicTest_Stripe(string crypt_key, string license_settings_fpath,
            out DaldaLin.License.LicenseUserInfo info)
        {
            info = null;
            if (System.IO.File.Exists(license_settings_fpath))
            {
                var json = System.IO.File.ReadAllText(license_settings_fpath);
                info = System.Text.Json.JsonSerializer.Deserialize<DaldaLin.License.LicenseUserInfo>(json);
                // The displayed account name is taken before any check, so it is set even for a
                // file that then fails.
                registed_user_account_name = info.EMail;

                // チェック１ ユーザーがローカル操作でuser_infoの書き換えることができないようにする
                var crypt = info.UserInfo;
                var dec = CryptUtil.DecryptString(crypt, crypt_key);
                string user_name = System.Environment.UserName;
                string machine_name = System.Environment.MachineName;
                string check = info.EMail + '\t' + user_name + '\t' + machine_name;
                if (dec != check)
                {
                    System.IO.File.Delete(license_settings_fpath);
                }
                else
                {
                    // チェック２ 最終チェック日に１週間以上の間隔があった場合はDBのチェック日時を最新化させる
                    var last_checked_info_enc = info.LastCheckedInfo;
                    var last_checked_info_dec = CryptUtil.DecryptString(last_checked_info_enc, crypt_key);
                    string last_checked_info_str = last_checked_info_dec;
                    var v = last_checked_info_str.Split('\t');
                    if (2 != v.Length)
                        return false;
                    string last_checked_email = v[0];
                    string last_checked_datetime = v[1];
                    if (info.EMail != last_checked_email)
                        return false;

                    // ts.Days counts whole days. A check 6 days 23 hours ago gives 6 and passes;
                    // one 7 days ago gives 7 and fails. The file is kept after that failure, and
                    // LicTest then re-checks online with the info read here.
                    var last_checked_date = DateTime.Parse(last_checked_datetime);
                    var ts = (DateTime.Now - last_checked_date);
                    if (7 <= ts.Days)
                        return false;
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Asks for the payment e-mail and fills info without writing anything; cancel or an empty
        /// entry returns false. UserInfo binds the address to this OS user and machine in the
        /// tab-joined form LicTest_Stripe checks. LastCheckedInfo stays empty until CheckStripeLic
        /// succeeds and saves the file.
        /// </summary>
        private bool InputStripeLic(string crypt_key, string license_settings_fpath,
            out DaldaLin.License.LicenseUserInfo info)
        {
            info = new DaldaLin.License.LicenseUserInfo();

            string emailAddress = "";

            // 入力もしくは保存ファイルからアカウント名を取得する
            DlgInputString dlg = new DlgInputString("stripe E-Mailアドレス入力", "stripe E-Mailアドレス : ", "");
            if (DialogResult.OK != dlg.ShowDialog())
            {
                return false;
            }
            if (dlg.val == "")
                return false;
            emailAddress = dlg.val;
            info.EMail = dlg.val;

            string user_name = System.Environment.UserName;
            string machine_name = System.Environment.MachineName;

            string user_name_and_machine_name = CryptUtil.EncryptString(emailAddress + '\t' + user_name + '\t' + machine_name, crypt_key);
            info.UserInfo = user_name_and_machine_name;
            info.LastCheckedInfo = "";

            return true;
        }
        /// <summary>
        /// Confirms the licence online. The e-mail must match a customer, and any exception during
        /// that lookup counts as not found; the customer must also have an active subscription to
        /// the product. Only on success is LastCheckedInfo refreshed with the e-mail and the
        /// current time and the file written, after the app data directory is created. Each failure
        /// shows a message and writes nothing.
        /// </summary>
        private bool CheckStripeLic(string crypt_key, DaldaLin.License.LicenseUserInfo info, string license_settings_fpath)
        {
            string api_key = "YOUR_STRIPE_API_KEY";
            string email_address = info.EMail;
            string cus_id = null;
            string product_id = "YOUR_STRIPE_PRODUCT_ID";

            try
            {
                if (!StripeUtil.SearchCustomer(api_key, email_address, out cus_id))
                {
                    MessageBox.Show("ユーザーが見つかりませんでした。\r入力したEメールアドレスがstripeでお支払い時に使用したEメールアドレスとあっているか確認してください。");
                    return false;
                }
            }
            catch (System.Exception e)
            {
                MessageBox.Show("ユーザーが見つかりませんでした。\r入力したEメールアドレスがstripeでお支払い時に使用したEメールアドレスとあっているか確認してください。");
                Console.WriteLine(e.Message);
                return false;
            }

            // ユーザにサブスクリプション有効期限切れがないかを確認する
            if (StripeUtil.CheckSubscriptionIsActive(api_key, cus_id, product_id))
            {
                // This text is what LicTest_Stripe later reads back with DateTime.Parse to age the
                // check.
                var last_checked_datetime = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");

                var last_checked_info_enc = CryptUtil.EncryptString(email_address + '\t' + last_checked_datetime, crypt_key);
                info.LastCheckedInfo = last_checked_info_enc;
                // ファイルへ保存
                Directory.CreateDirectory(SysAppData.GetAppDataGmIbDirPath());
                var sstr = System.Text.Json.JsonSerializer.Serialize(info);
                System.IO.File.WriteAllText(license_settings_fpath, sstr);
                return true;
            }
            MessageBox.Show("ライセンスの有効期限が切れています。\rメニューのLicenceから確認しライセンスを更新してください。");
            return false;
        }

        /// <summary>
        /// The monitor counterpart of LicTest_Stripe, keyed by account name instead of e-mail. It
        /// uses the same tab-joined user and machine binding, deletes the file on a mismatch, and
        /// applies the under-seven-days rule to the last check. It takes a file name and builds the
        /// path itself by appending it to the app data directory string, adding no separator.
        /// </summary>
        private bool LicTest_Monitor(string crypt_key, string license_settings_filename)
        {
            string monitor_license_settings_fpath = DaldaLin.Settings.SysAppData.GetAppDataGmIbDirPath() + license_settings_filename;
            var info = new DaldaLin.License.MonitorLicenseUserInfo();

            // ライセンスファイルを参照する
            if (System.IO.File.Exists(monitor_license_settings_fpath))
            {
                var json = System.IO.File.ReadAllText(monitor_license_settings_fpath);
                info = System.Text.Json.JsonSerializer.Deserialize<DaldaLin.License.MonitorLicenseUserInfo>(json);
                registed_user_account_name = info.UserAccountName;

                // チェック１ ユーザーがローカル操作でuser_infoの書き換えることができないようにする
                var crypt = info.UserInfo;
                var dec = CryptUtil.DecryptString(crypt, crypt_key);
                string user_name = System.Environment.UserName;
                string machine_name = System.Environment.MachineName;
                string check = info.UserAccountName + '\t' + user_name + '\t' + machine_name;
                if (dec != check)
                {
                    System.IO.File.Delete(monitor_license_settings_fpath);
                }
                else
                {
                    // チェック２ 最終チェック日に１週間以上の間隔があった場合はDBのチェック日時を最新化させる
                    var last_checked_info_enc = info.LastCheckedInfo;
                    var last_checked_info_dec = CryptUtil.DecryptString(last_checked_info_enc, crypt_key);
                    string last_checked_info_str = last_checked_info_dec;
                    var v = last_checked_info_str.Split('\t');
                    if (2 != v.Length)
                        return false;
                    string last_checked_accountname = v[0];
                    string last_checked_datetime = v[1];
                    if (info.UserAccountName != last_checked_accountname)
                        return false;

                    var last_checked_date = DateTime.Parse(last_checked_datetime);
                    var ts = (DateTime.Now - last_checked_date);
                    if (7 <= ts.Days)
                        return false;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Reads an account name and a licence key through two dialogs; cancel or an empty entry
        /// returns false. The key is accepted only if it decrypts with crypt_key, and it is stored
        /// still encrypted in ExpirationDatetime for CheckMonitorLic. Like InputStripeLic, it binds
        /// the account to this OS user and machine and writes nothing.
        /// </summary>
        private bool InputMonitorLic(string crypt_key, string license_settings_fpath,
            out DaldaLin.License.MonitorLicenseUserInfo info)
        {
            info = new DaldaLin.License.MonitorLicenseUserInfo();

            // 入力もしくは保存ファイルからアカウント名を取得する
            DlgInputString dlg = new DlgInputString("ユーザーアカウント名入力", "ユーザーアカウント名 : ", "");
            if (DialogResult.OK != dlg.ShowDialog())
            {
                return false;
            }
            if (dlg.val == "")
                return false;
            info.UserAccountName = dlg.val;

            // ここでライセンスキーをチェックする
            dlg = new DlgInputString("ライセンスキー入力", "ライセンスキー : ", "");
            if (DialogResult.OK != dlg.ShowDialog())
            {
                return false;
            }
            if (dlg.val == "")
            {
                return false;
            }
            try
            {
                // The decrypted text is thrown away. The call only proves that the key decrypts,
                // and any exception rejects it.
                CryptUtil.DecryptString(dlg.val, crypt_key);
                info.ExpirationDatetime = dlg.val;
            }
            catch (System.Exception)
            {
                return false;
            }

            string user_name = System.Environment.UserName;
            string machine_name = System.Environment.MachineName;

            var user_name_and_machine_name = CryptUtil.EncryptString(info.UserAccountName + '\t' + user_name + '\t' + machine_name, crypt_key);
            info.UserInfo = user_name_and_machine_name;
            info.LastCheckedInfo = "";
            return true;
        }
        /// <summary>
        /// The key decrypts to the account name and an expiration timestamp separated by one tab,
        /// and the name must equal the one typed. The licence passes until a whole day has passed
        /// since expiration: 23 hours late gives ts.Days 0 and passes, 25 hours gives 1 and fails.
        /// A pass saves the account and the current time as LastCheckedInfo, so LicTest_Monitor
        /// accepts the file for the next seven days without asking.
        /// </summary>
        private bool CheckMonitorLic(string crypt_key, DaldaLin.License.MonitorLicenseUserInfo info, string monitor_license_settings_fpath)
        {
            // ライセンスキーチェック
            var email_and_datetime_dec = CryptUtil.DecryptString(info.ExpirationDatetime, crypt_key);
            var v = email_and_datetime_dec.Split('\t');
            if (2 != v.Length)
                return false;
            string last_checked_accountname = v[0];
            string last_checked_datetime = v[1];
            if (info.UserAccountName != last_checked_accountname)
                return false;

            var expiration_date = DateTime.Parse(last_checked_datetime);
            var ts = (DateTime.Now - expiration_date);
            if (0 < ts.Days)
                return false;

            // チェック済み情報を更新
            var last_checked_datetime_str = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
            var last_checked_info_enc = CryptUtil.EncryptString(last_checked_accountname + '\t' + last_checked_datetime_str, crypt_key);
            info.LastCheckedInfo = last_checked_info_enc;

            // ファイルへ保存
            Directory.CreateDirectory(SysAppData.GetAppDataGmIbDirPath());
            var sstr = System.Text.Json.JsonSerializer.Serialize(info);
            System.IO.File.WriteAllText(monitor_license_settings_fpath, sstr);
            return true;
        }
        /// <summary>
        /// Issues a monitor key from an account name and a number of months. The account, a tab and
        /// now plus those months are encrypted in the same layout CheckMonitorLic parses. The key
        /// is shown in an input dialog so it can be copied, and whatever that dialog returns is not
        /// used; the constructor hides this menu item.
        /// </summary>
        private void makeMonitorLicenceToolStripMenuItem_Click(object sender, EventArgs e)
        {

            var target_keyiv = "YOUR_CRYPT_KEY";
            var info = new DaldaLin.License.MonitorLicenseUserInfo();

            // ライセンス発行者用ツール
            DlgInputString dlg = new DlgInputString("ユーザーアカウント名入力 E-Mailアドレス または twitterの場合 : @xxx",
                "ユーザーアカウント名 : ", "");
            if (DialogResult.OK != dlg.ShowDialog())
            {
                return;
            }
            if (dlg.val == "")
                return;

            info.UserAccountName = dlg.val;
            int month = 0;
            DlgInputNumInt numdlg = new DlgInputNumInt("ライセンス期間月数", 6, 1, 12);
            if (DialogResult.OK != numdlg.ShowDialog())
            {
                return;
            }
            month = numdlg.value;

            var added = DateTime.Now.AddMonths(month);
            var expiration_date = added.ToString("yyyy/MM/dd HH:mm:ss");
            var expiration_date_enc = CryptUtil.EncryptString(info.UserAccountName + "\t" + expiration_date, target_keyiv);
            var target_key = expiration_date_enc;

            DlgInputString targdlg = new DlgInputString("モニターライセンスキー発行", "キー : ", target_key);
            if (DialogResult.OK != targdlg.ShowDialog())
            {
                return;
            }
            if (targdlg.val == "")
            {
                return;
            }
        }

        /// <summary>
        /// Decides whether the tree and lists are enabled. A monitor licence file is tried first
        /// and a Stripe file only if that fails; either passing returns true with no dialog.
        /// Otherwise the user picks a licence type. Choice 0 re-checks an existing Stripe file
        /// online, or asks for an e-mail when there is none; choice 1 asks for an account name and
        /// key. Cancel, any other choice or any failed check returns false.
        /// </summary>
        private bool LicTest()
        {
            string crypt_key = "YOUR_CRYPT_KEY";

            // お支払いでの確認 stripe
            string license_settings_filename = "license_settings.json";
            string license_settings_fpath = DaldaLin.Settings.SysAppData.GetAppDataGmIbDirPath() + license_settings_filename;

            // お支払いでの確認 monitor
            string monitor_license_settings_filename = "monitor_license_settings.json";
            string monitor_license_settings_fpath = DaldaLin.Settings.SysAppData.GetAppDataGmIbDirPath() + monitor_license_settings_filename;

            DaldaLin.License.LicenseUserInfo info = new DaldaLin.License.LicenseUserInfo();

            // LicTest_Monitor gets the file name, not the path built above, and joins it with the
            // directory itself.
            var withMonitor = LicTest_Monitor(crypt_key, monitor_license_settings_filename);
            bool withStripe = false;
            // When the Stripe file exists and survives check one, info holds its contents, which
            // the online re-check below reuses. A file deleted by check one sends the flow to the
            // e-mail prompt instead.
            if (withMonitor == false) withStripe = LicTest_Stripe(crypt_key, license_settings_fpath, out info);
            if (withMonitor == false && withStripe == false)
            {
                DlgSelectLicense sel_lic_dlg = new DlgSelectLicense();
                if (DialogResult.OK != sel_lic_dlg.ShowDialog())
                {
                    return false;
                }
                if (sel_lic_dlg.selectedLic == 0)
                {
                    if (System.IO.File.Exists(license_settings_fpath))
                    {
                        if (CheckStripeLic(crypt_key, info, license_settings_fpath) == true)
                        {
                            return true;
                        }
                    }
                    else
                    {
                        DaldaLin.License.LicenseUserInfo info2;
                        if (false == InputStripeLic(crypt_key, license_settings_fpath, out info2))
                            return false;
                        if (CheckStripeLic(crypt_key, info2, license_settings_fpath) == true)
                        {
                            return true;
                        }
                    }
                }
                else if (1 == sel_lic_dlg.selectedLic)
                {
                    DaldaLin.License.MonitorLicenseUserInfo info12;
                    if (InputMonitorLic(crypt_key, monitor_license_settings_fpath, out info12) == true)
                    {
                        if (CheckMonitorLic(crypt_key, info12, monitor_license_settings_fpath) == true)
                        {
                            return true;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            else
            {
                return true;
            }

            return false;
            }

        /// <summary>
        /// Runs the full check from the menu. The result is ignored, so a pass here does not
        /// re-enable the disabled panes.
        /// </summary>
        private void stripeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LicTest();
        }
        /// <summary>
        /// Opens the selected project's database file and creates its tables; the constructor hides
        /// this menu.
        /// </summary>
        private void createDatabaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Database db = new Database(cb.sel_prj.db_filepath);
            db.Open();
            db.InitTables();
        }
        private void importImagesToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }


        private void testToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens the image processing window on the tables whose user-defined names are "face" and
        /// "body"; this menu is hidden.
        /// </summary>
        private void runImageProcWndToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowImageProc("face", "body");
        }

        /// <summary>
        /// Makes the project of a collection or table node current before the selection changes, so
        /// AfterSelect and the context menus see the right cb.sel_prj. A project node leaves it
        /// unchanged, and a node without a tag is only logged. NodeMouseClick also calls this, with
        /// arguments it builds.
        /// </summary>
        private void treeView1_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            var tn = e.Node;
            if (tn.Tag == null)
            {
                Console.WriteLine("tree tag is null");
                return;
            }
            Console.WriteLine(tn.Tag.ToString());

            if (tn.Tag.GetType() == typeof(TniProject))
            {
                return;
            }
            else if (tn.Tag.GetType() == typeof(TniImageDb))
            {
                var tag_db = (TniImageDb)tn.Tag;
                cb.sel_prj = tag_db.refPrj;
            }
            else if (tn.Tag.GetType() == typeof(TniImageTable))
            {
                var tag_table = (TniImageTable)tn.Tag;
                cb.sel_prj = tag_table.refPrj;
            }
        }

        /// <summary>
        /// For a table node, the table becomes the current source of cb.sel_prj, which BeforeSelect
        /// has already set, and the list is reloaded. A project node changes nothing.
        /// </summary>
        private async void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            var tn = e.Node;
            if (tn.Tag == null)
            {
                Console.WriteLine("tree tag is null");
                return;
            }
            Console.WriteLine(tn.Tag.ToString());

            if (tn.Tag.GetType() == typeof(TniProject))
            {
                Console.WriteLine(menuStrip1.Items.ToString());

                var it = menuStrip1.Items[0];
            }
            else if (tn.Tag.GetType() == typeof(TniImageTable))
            {

                var tn_table = tn;
                var tag_table = (TniImageTable)tn_table.Tag;
                InitTbas(cb.sel_prj, tag_table.TableName);
                var tn_db = tn_table.Parent;
                var tag_db = (TniImageDb)tn_db.Tag;

                // The previous cursor is saved here and put back once the list has loaded.
                var tmpc = System.Windows.Forms.Cursor.Current;
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                InitListView(cb.sel_prj, tag_table.TableName);
                System.Windows.Forms.Cursor.Current = tmpc;
            }
        }


        /// <summary>
        /// Runs for left and right clicks. It retags the node's context menu so its handlers act on
        /// this node, updates cb.sel_prj through BeforeSelect, and for a table node selects it and
        /// makes it the current source.
        /// </summary>
        private void treeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            var tn = e.Node;

            if (tn.ContextMenuStrip != null)
                SetNodeTagToMenuItems(tn.ContextMenuStrip.Items, tn);


            if (tn.Tag == null)
            {

                return;
            }
            // A right-click selects no node, so cb.sel_prj follows the clicked node here as it
            // does in BeforeSelect; the menu handlers act on cb.sel_prj.
            treeView1_BeforeSelect(sender, new TreeViewCancelEventArgs(tn, false, TreeViewAction.ByMouse));
            if (tn.Tag.GetType() == typeof(TniProject))
            {

            }
            else if (tn.Tag.GetType() == typeof(TniImageTable))
            {
                this.ucOneImagePanelPreview.ClearImage();

                var tn_table = tn;
                var tag_table = (TniImageTable)tn_table.Tag;
                // Clicking a table, right or left, selects it, so the list shows the table that
                // the menus act on, and makes it the current source even if the selection does not
                // change. Menu handlers such as Import, Export and Delete read sel_tbaset_src.
                treeView1.SelectedNode = tn;
                InitTbas(cb.sel_prj, tag_table.TableName);
                SetNodeTagToMenuItems(tn.ContextMenuStrip.Items, tn);
            }
        }

        /// <summary>
        /// Opens the viewer only when the double-clicked node is a table and the selected node is a
        /// table too. The filter lookup uses the indexer, so the current table must have an entry
        /// in filters.
        /// </summary>
        private void treeView1_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            var tn = e.Node;
            if (tn.Tag == null)
            {

                return;
            }
            if (tn.Tag.GetType() == typeof(TniProject))
            {

            }
            else if (tn.Tag.GetType() == typeof(TniImageTable))
            {

                if (treeView1.SelectedNode.Tag.GetType() == typeof(TniImageTable))
                {
                    ShowImageViewer(
                        cb.sel_prj.sel_tbaset_src, 
                        cb.sel_prj.filters[cb.sel_prj.sel_tbaset_src.tba_image.TableName]
                        , cb.sel_prj.prjSettings);
                }
            }
        }

        private void treeView1_NodeMouseHover(object sender, TreeNodeMouseHoverEventArgs e)
        {
        }
        /// <summary>
        /// 新規作成
        /// </summary>
        /// <param name="cb"></param>
        /// <param name="prj"></param>
        /// <param name="project_dir_path"></param>
        /// <returns></returns>
        private bool CreateNewProject(ContainerBoxInfo cb, ProjectInfo prj, string project_dir_path)
        {
            if (cb != null)
            {
                var fpath = cb.GetFilePath();
                if (File.Exists(fpath) == false)
                {
                    MessageBox.Show("コンテナボックスファイルが見つかりませんでした。\r" + fpath);
                    return false;
                }
                cb.solSettings.AddPrj(prj.prjName);
                cb.solSettings.Save(fpath);
                cb.projects.Add(prj);
            }

            // The settings keep only the database file name, which OpenPrj later joins to the
            // project file's folder.
            ProjectSettings prjSettings = new ProjectSettings(prj.GetFileRelPath());
            prjSettings.DatabasePath = Path.GetFileName(prj.db_filepath);
            prjSettings.Save();
            prj.prjSettings = prjSettings;

            // An existing database file is refused rather than reused.
            if (File.Exists(prj.db_filepath))
            {
                MessageBox.Show(this, "データベースファイルが既に存在します。\r" + prj.db_filepath,
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }


            prj.db = new Database(prj.db_filepath);
            if (prj.db.Open() == false)
            {
                DisposeTbas(prj);
                MessageBox.Show(this, "データベースの作成に失敗しました。\r" + prj.db_filepath,
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // db情報テーブルを作っておく
            if (prj.db.InitTables() == false)
            {
                MessageBox.Show(this, "データベースの初期化に失敗しました。\r" + prj.db_filepath,
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // Every new project gets the staging table that ImportFiles needs. A failure here is
            // only reported, and the method still returns true.
            var user_defined_image_table_name_for_work = "__Temporary__";
            var tba_image = DaldaLin.DB.Tba_TbImage.CreateAndRegistImageTable(prj.db, user_defined_image_table_name_for_work);
            if (tba_image == null)
            {
                MessageBox.Show("__Temporary__の作成に失敗しました。");
            }

            return true;
        }
        /// <summary>
        /// Adds a new project to the open container. cb must exist, because its folder and name
        /// seed the dialog.
        /// </summary>
        private void 新規作成ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog starts in the container folder's parent. For example, "C:\work\box" gives
            // "C:\work\". A path from File>Open under Mono has '/' separators. With no separator,
            // LastIndexOfAny returns -1 and the start path is empty.
            DlgNewProject dlg = new DlgNewProject(cb.solDirPath.Substring(0, cb.solDirPath.LastIndexOfAny(new[] { '\\', '/' }) + 1), cb.solName);
            if (DialogResult.OK != dlg.ShowDialog())
            {
                return;
            }
            // The chosen folder is remembered for the next dialog.
            systemSettings.Recents.RecentDirPath = dlg.GetDirPath();
            SystemSettings.SaveSettings(systemSettings);

            cb.solName = dlg.GetSolutionName();



            ProjectInfo prj = new ProjectInfo();

            prj.prjDirPath = dlg.GetProjectDirPath();
            prj.prjName = dlg.GetProjectName();
            // The database path is the project folder, a backslash and the file name from the
            // dialog.
            prj.db_filepath = dlg.GetProjectDirPath() +
                @"\" + dlg.GetProjectFileNameWithExt();

            // On failure the selection and the tree stay as they were, though the container name
            // set above is kept.
            if (CreateNewProject(cb, prj, dlg.GetProjectDirPath()) == false)
                return;

            // The new project becomes current and the tree is rebuilt; the list stays empty until
            // a table is chosen.
            cb.sel_prj = prj;
            InitTreeViewWithDbLoad();
            this.treeView1.ExpandAll();
            InitListView(cb.sel_prj, "");
        }
        /// <summary>
        /// Creates a new container holding one project. cb is replaced first, and the container
        /// settings file is saved empty before CreateNewProject, whose existence check on that file
        /// would otherwise fail.
        /// </summary>
        private void プロジェクトToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DlgNewProject dlg = new DlgNewProject(systemSettings.Recents.RecentDirPath, null);
            if (DialogResult.OK != dlg.ShowDialog())
            {
                return;
            }
            systemSettings.Recents.RecentDirPath = dlg.GetDirPath();
            SystemSettings.SaveSettings(systemSettings);

            cb = new ContainerBoxInfo();
            cb.solName = dlg.GetSolutionName();


            // プロジェクト一つのみ作る
            // CreateNewProject adds the project to cb.projects.
            ProjectInfo prj = new ProjectInfo();
            cb.projects = new List<ProjectInfo>();
            cb.sel_prj = prj;

            prj.prjDirPath = dlg.GetProjectDirPath();
            prj.prjName = dlg.GetProjectName();
            prj.db_filepath = dlg.GetProjectDirPath() +
                @"\" + dlg.GetProjectFileNameWithExt();

            cb.solDirPath = dlg.GetSolutionDirPath();
            var cb_fpath = cb.GetFilePath();
            cb.solSettings = new ContainerBoxSettings();
            cb.solSettings.Save(cb_fpath);

            CreateNewProject(cb, prj, dlg.GetProjectDirPath());

            InitTreeViewWithDbLoad();
            this.treeView1.ExpandAll();
            cb.sel_prj = prj;
            InitListView(cb.sel_prj, "");
        }
        /// <summary>
        /// Opens the database of prj. On failure it clears the table sets, reports the error,
        /// forgets the recent file so the next launch does not retry it, and returns null. On
        /// success it creates the app version table when needed and upserts the running assembly's
        /// version into it.
        /// </summary>
        Database OpenDB(ProjectInfo prj)
        {
            Database db = new Database(prj.db_filepath);
            if (db.Open() == false)
            {
                DisposeTbas(prj);
                MessageBox.Show(this, "データベースファイルが開けませんでした。\r" + prj.db_filepath,
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                systemSettings.Recents.RecentFilePath = "";
                SystemSettings.SaveSettings(systemSettings);
                return null;
            }
            DaldaLin.DB.Tba_TbAppVer tbappver = new DaldaLin.DB.Tba_TbAppVer(db.GetConn());
            tbappver.CreateTable();
            var rappver = new DaldaLin.DB.AppVerRecord();
            var gmibver = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
            rappver.app_ver = gmibver.ToString();
            tbappver.Upsert(rappver);

            return db;
        }

        /// <summary>
        /// 指定プロジェクトファイルを開く
        /// </summary>
        /// <param name="prj"></param>
        /// <param name="prj_fpath"></param>
        /// <returns></returns>
        bool OpenPrj(ProjectInfo prj, string prj_fpath)
        {
            // A failed settings load is the only false return. The database path then comes from
            // the settings, relative to the project file's folder.
            prj.prjSettings = new ProjectSettings(prj_fpath);
            if (!prj.prjSettings.Load())
                return false;
            // An empty DatabasePath leaves db_filepath unchanged. With D:\a\p.gmibprj and
            // DatabasePath p.gmimdb, the path becomes D:\a\p.gmimdb.
            if (prj.prjSettings.DatabasePath != "")
            {
                prj.db_filepath =
                    Path.GetDirectoryName(prj_fpath) +
                    @"\" + prj.prjSettings.DatabasePath;
            }
            return true;
        }

        /// <summary>
        /// 拡張子により適切な物をオープンする
        /// </summary>
        /// <param name="fpath">フルパス</param>
        /// <returns></returns>
        bool OpenAny(string fpath)
        {
            // A missing file returns false before cb is touched, so the open container stays as it
            // was.
            if (false == File.Exists(fpath))
            {
                return false;
            }

            // The extension test is an exact, case-sensitive string comparison, so only these
            // three lowercase forms are recognised.
            var ext = Path.GetExtension(fpath);
            // cb is replaced before the extension is examined.
            cb = new ContainerBoxInfo();

            if (".gmibcb" == ext)
            {
                // A .gmibcb file is a JSON container whose ProjectPaths are relative to the
                // container's folder. The first project becomes selected, and each project's
                // settings are read through OpenPrj.
                cb.solDirPath = Path.GetDirectoryName(fpath);
                cb.solName = Path.GetFileNameWithoutExtension(fpath);

                var str = File.ReadAllText(fpath);
                cb.solSettings = System.Text.Json.JsonSerializer.Deserialize<ContainerBoxSettings>(str);
                cb.projects = new List<ProjectInfo>();

                for (int i = 0; i < cb.solSettings.ProjectPaths.Count; i++)
                {
                    ProjectInfo prj = new ProjectInfo();
                    prj.prjDirPath = Path.GetDirectoryName(cb.solSettings.ProjectPaths[i]);
                    prj.prjName = Path.GetFileNameWithoutExtension(cb.solSettings.ProjectPaths[i]);
                    cb.projects.Add(prj);
                    if (i == 0)
                    {
                        cb.sel_prj = prj;
                    }
                    // Project paths are joined to the container folder with a backslash.
                    OpenPrj(prj, cb.solDirPath + "\\" + cb.solSettings.ProjectPaths[i]);

                }
            }
            else if (".gmibprj" == ext)
            {
                // コンテナボックス一つにプロジェクトを一つ含む形にして設計を発展させる

                ProjectInfo prj = new ProjectInfo();
                cb.projects = new List<ProjectInfo>();
                cb.projects.Add(prj);
                cb.sel_prj = prj;

                cb.solDirPath = Path.GetDirectoryName(fpath);
                // A single project file is wrapped in a new container under a fixed default name.
                cb.solName = "新規コンテナボックス";

                prj.prjDirPath = Path.GetDirectoryName(fpath);
                prj.prjName = Path.GetFileNameWithoutExtension(fpath);
                OpenPrj(prj, fpath);

            }
            else if (".gmimdb" == ext)
            {
                // コンテナボックス一つにプロジェクトを一つ含む形にして設計を発展させる
                ProjectInfo prj = new ProjectInfo();
                cb.projects = new List<ProjectInfo>();
                cb.projects.Add(prj);
                cb.sel_prj = prj;

                // A .gmimdb file is a bare database. The container and project get default names,
                // the file itself is the database path, and no project settings are loaded.
                cb.solName = "新規コンテナボックス";
                prj.prjName = "新規プロジェクト";
                prj.prjDirPath = prj.prjName;
                prj.db_filepath = fpath;
            }


            // The path is recorded before any database opens. OpenDB clears it again if the
            // selected project's database will not open.
            systemSettings.Recents.RecentFilePath = fpath;
            SystemSettings.SaveSettings(systemSettings);
            // Each project's database is opened only to read its table list, and one FilterInfo is
            // made per table, keyed by real name and labelled with both names. A project whose
            // file will not open, or whose query fails, is skipped; the finally block closes the
            // database in every case.
            foreach (var prj in cb.projects)
            {
                try
                {
                    prj.db = new Database(prj.db_filepath);
                    if (prj.db.Open() == false)
                    {
                        continue;
                    }

                    var tbl = new DaldaLin.DB.Tba_MstImageTables(prj.db.GetConn());
                    List<string> table_names, user_defined_table_names;
                    if (!tbl.SelectAllTableNames(out table_names, out user_defined_table_names))
                    {
                        continue;
                    }
                    // The real and user-defined name lists are read in step, index by index.
                    for (int i = 0; i < table_names.Count; i++)
                    {
                        var info = new DaldaLin.DB.FilterInfo();
                        info.target_project_name = prj.prjName;
                        info.target_image_table_name = table_names[i];
                        info.target_userdefined_image_table_name = user_defined_table_names[i];
                        prj.filters[table_names[i]] = info;
                    }


                }
                finally
                {
                    prj.db.Close();
                }
            }


            if (cb.sel_prj != null)
            {
                // The selected project is reopened through OpenDB. If that fails, OpenAny returns
                // false before the tree is built.
                cb.sel_prj.db = OpenDB(cb.sel_prj);
                if (cb.sel_prj.db == null)
                {
                    return false;
                }
            }



            // The tree build opens each project's database again and stores it in prj.db, which
            // the worker uses.
            InitTreeViewWithDbLoad();
            InitListView(cb.sel_prj, "");


            // Thumbnail building starts only after the tree build has given each project an open
            // prj.db. DoWork skips projects whose db is null. A worker still busy with the file
            // opened before is stopped first: RunWorkerAsync throws while it runs.
            this.bgWorker.CancelAsync();
            while (this.bgWorker.IsBusy)
                Application.DoEvents();
            this.bgWorker.RunWorkerAsync();

            this.treeView1.ExpandAll();

            return true;
        }

        /// <summary>
        /// Offers the three file types OpenAny understands. Its result is not checked, so a failed
        /// open shows only OpenDB's message, or nothing.
        /// </summary>
        private void プロジェクトコンテナボックスPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Container Box|*.gmibcb|Project|*.gmibprj|Image Collection|*.gmimdb";
            if (DialogResult.OK != dlg.ShowDialog())
            {
                return;
            }
            OpenAny(dlg.FileName);

        }

        /// <summary>
        /// Closing raises FormClosed, which closes the container.
        /// </summary>
        private void 終了ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void contextMenuStrip_DB_Opening(object sender, CancelEventArgs e)
        {
            return;
        }

        /// <summary>
        /// Creates an empty image table under the name the user types, in the selected project. The
        /// collection node comes from the menu item's tag, set when that node was clicked. The new
        /// table becomes the current source and gets an empty filter entry, so the filter buttons
        /// and the viewer can index it. Then the collection node is rebuilt.
        /// </summary>
        private void イメージマスターMToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            TreeNode tn = (TreeNode)((ToolStripMenuItem)sender).Tag;
            DlgInputString dlg = new DlgInputString("イメージマスター名入力", "イメージマスター名 : ", "");
            if (DialogResult.OK != dlg.ShowDialog())
            {
                return;
            }
            if (dlg.val == "")
            {
                return;
            }
            var name = dlg.val;

            // Creation returns null on failure, which is reported, and nothing else changes.
            var tba_image = DaldaLin.DB.Tba_TbImage.CreateAndRegistImageTable(cb.sel_prj.db, name);
            if (tba_image == null)
            {
                MessageBox.Show("イメージマスターの作成に失敗しました。\r" + name);
                return;
            }
            cb.sel_prj.sel_tbaset_src = new DaldaLin.DB.TbaSet_Image(cb.sel_prj.db, tba_image.TableName);
            cb.sel_prj.filters[tba_image.TableName] = new DaldaLin.DB.FilterInfo();
            InitTreeViewUnderTheDB(cb.sel_prj, tn);
        }

        /// <summary>
        /// Imports a folder into a new table named after the folder's last segment; for example,
        /// C:\pics\cats gives cats. The new table is made current before ImportFiles runs, because
        /// ImportFiles moves the staged images into prj.sel_tbaset_src.
        /// </summary>
        private void インポートIToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            TreeNode tn = (TreeNode)((ToolStripMenuItem)sender).Tag;
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            if (DialogResult.OK != dlg.ShowDialog())
            {
                return;
            }
            var name = Path.GetFileName(dlg.SelectedPath);
            var tba_image = DaldaLin.DB.Tba_TbImage.CreateAndRegistImageTable(cb.sel_prj.db, name);
            if (tba_image == null)
            {
                MessageBox.Show("イメージマスターの作成に失敗しました。\r" + name);
                return;
            }
            cb.sel_prj.sel_tbaset_src = new DaldaLin.DB.TbaSet_Image(cb.sel_prj.db, tba_image.TableName);
            cb.sel_prj.filters[tba_image.TableName] = new DaldaLin.DB.FilterInfo();

            ImportFiles(cb.sel_prj, dlg.SelectedPath);

            InitTreeViewUnderTheDB(cb.sel_prj, tn);
            this.treeView1.ExpandAll();
            InitListView(cb.sel_prj, tba_image.TableName);
        }

        /// <summary>
        /// Shows the viewer modally with the main form hidden, then redraws the list, since the
        /// viewer may change rows. A null settings object is replaced with default settings.
        /// ImportFiles calls this with a null filter for the staging table.
        /// </summary>
        private void ShowImageViewer(
            DaldaLin.DB.TbaSet_Image tbaset,
            DaldaLin.DB.FilterInfo flt,
            ProjectSettings prjSettings)
        {
            ImageDbManager idbm = new ImageDbManager(
                tbaset.tba_image, tbaset.tba_Thumbnail, tbaset.vw_lv, null, flt, "", false, false, true);
            if (prjSettings == null)
            {
                prjSettings = new ProjectSettings();
            }
            FormImageWithPropertiesViewer dlg = new FormImageWithPropertiesViewer(tbaset, idbm, prjSettings, null);
            this.Visible = false;
            dlg.ShowDialog();
            this.Visible = true;
            this.gmLv1.UpdateControls();
        }

        /// <summary>
        /// Acts only when the clicked table is the current source, which NodeMouseClick arranges;
        /// otherwise nothing happens.
        /// </summary>
        private void イメージ表示VToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode tn = (TreeNode)((ToolStripMenuItem)sender).Tag;
            TniImageTable tag = (TniImageTable)tn.Tag;

            if (cb.sel_prj.sel_tbaset_src == null) return;
            if (tag.TableName != cb.sel_prj.sel_tbaset_src.tba_image.TableName) return;
            ShowImageViewer(cb.sel_prj.sel_tbaset_src, cb.sel_prj.filters[cb.sel_prj.sel_tbaset_src.tba_image.TableName]
                , cb.sel_prj.prjSettings);
        }

        /// <summary>
        /// Same pattern as ShowImageViewer, with no filter and no settings.
        /// </summary>
        private void ShowImageEditor(
            DaldaLin.DB.TbaSet_Image tbaset)
        {
            ImageDbManager idbm = new ImageDbManager(
                tbaset.tba_image, tbaset.tba_Thumbnail, tbaset.vw_lv, null, null, "", false, false, true);
            FormImageEditor dlg = new FormImageEditor(tbaset, idbm, 0);
            this.Visible = false;
            dlg.ShowDialog();
            this.Visible = true;
            this.gmLv1.UpdateControls();
        }

        private void イメージ編集EToolStripMenuItem_Click(object sender, EventArgs e)
        {

            TreeNode tn = (TreeNode)((ToolStripMenuItem)sender).Tag;
            TniImageTable tag = (TniImageTable)tn.Tag;

            // The editor gets its own table set, built from the node's table rather than from the
            // project's current source.
            var tbaset = new DaldaLin.DB.TbaSet_Image(cb.sel_prj.db, tag.TableName);
            ShowImageEditor(tbaset);
        }

        /// <summary>
        /// Adds one image to the current source table. An image with no file path is cloned and
        /// inserted under the dialog's name; otherwise the file itself is inserted. The list is
        /// then reloaded from the node's table.
        /// </summary>
        private void イメージ追加AToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode tn = (TreeNode)((ToolStripMenuItem)sender).Tag;
            TniImageTable tag = (TniImageTable)tn.Tag;
            DlgAddImage dlg = new DlgAddImage();
            if (DialogResult.OK != dlg.ShowDialog())
            {
                return;
            }
            // A null image means nothing was chosen, so nothing is inserted.
            if (dlg.image == null)
            {
                return;
            }
            if (dlg.fpath == "")
            {
                var img = (Image)dlg.image.Clone();
                cb.sel_prj.sel_tbaset_src.tba_image.InsertImage(img, dlg.name);
            }
            else
            {
                cb.sel_prj.sel_tbaset_src.tba_image.InsertImage(dlg.fpath);
            }
            InitListView(cb.sel_prj, tag.TableName);


        }

        /// <summary>
        /// フォルダ以下の画像を取り込む
        /// </summary>
        /// <param name="prj"></param>
        /// <param name="folderPath">フォルダパス</param>
        private void ImportFiles(DaldaLin.Project.ProjectInfo prj, string folderPath)
        {
            // Imports pass through the staging table, whose real name is looked up from its
            // reserved user-defined name.
            var tbams = new DaldaLin.DB.Tba_MstImageTables(prj.db.GetConn());
            string real_tablename = null;
            tbams.SelectTableNameByUserdefinedName("__Temporary__", out real_tablename);



            var tmp_tbaset = new DaldaLin.DB.TbaSet_Image(prj.db, real_tablename);

            // The folder's image files go into the staging table first. A failure is reported, but
            // the review menu below still opens.
            var names = ImageFilesManager.GetImageFiles(folderPath, null);
            if (!tmp_tbaset.tba_image.ImportImageFiles(names))
            {
                MessageBox.Show("インポート失敗");
            }


            DlgImportMenu dlg = null;
            DialogResult result = DialogResult.None;
            // The menu repeats until OK or Cancel. Any other result opens the editor or the viewer
            // on the staging table, chosen by the dialog's flags, and then shows the menu again.
            while (true)
            {
                dlg = new DlgImportMenu();
                result = dlg.ShowDialog();

                if (result == DialogResult.OK)// インポート終了
                    break;

                if (result == DialogResult.Cancel)
                    break;

                if (dlg.req_edit == true)
                {
                    ShowImageEditor(tmp_tbaset);
                }
                else if (dlg.req_properties == true)
                {
                    ShowImageViewer(tmp_tbaset, null, null);
                }
            }

            if (result == DialogResult.OK)// インポート終了
            {
                // 確認済みにして移動する場合
                tmp_tbaset.MoveTo(prj.sel_tbaset_src, dlg.import_passed, dlg.dont_import_failed, dlg.clear_pass_fail_flag);
            }
            // The staging table is emptied after both OK and Cancel, so each import starts from an
            // empty table; on Cancel nothing reaches the target.
            tmp_tbaset.DeleteAllRec();
        }

        /// <summary>
        /// Imports a folder into the current source table, which NodeMouseClick has set to the
        /// clicked table. The directory dialog receives systemSettings.Recents, which is saved
        /// after it closes.
        /// </summary>
        private void インポートIToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode tn = (TreeNode)((ToolStripMenuItem)sender).Tag;
            TniImageTable tag = (TniImageTable)tn.Tag;
            DlgSelectDir dlg = new DlgSelectDir(systemSettings.Recents);
            if (DialogResult.OK != dlg.ShowDialog())
            {
                return;
            }
            SystemSettings.SaveSettings(systemSettings);
            ImportFiles(cb.sel_prj, dlg.SelectedPath);
            InitListView(cb.sel_prj, tag.TableName);

        }

        /// <summary>
        /// Exports with the list's current filter and sort, so the exported set follows the list's
        /// settings; a table with no filter entry gets a null filter. It reads the current source,
        /// not the node's table.
        /// </summary>
        private void エクスポートEToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode tn = (TreeNode)((ToolStripMenuItem)sender).Tag;
            TniImageTable tag = (TniImageTable)tn.Tag;
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            if (DialogResult.OK != dlg.ShowDialog())
            {
                return;
            }


            var tablename = cb.sel_prj.sel_tbaset_src.tba_image.TableName;
            List<DaldaLin.DB.ListViewRecord> recs;
            DaldaLin.DB.FilterInfo fltinfo = cb.sel_prj.filters.ContainsKey(tablename) ? cb.sel_prj.filters[tablename] : null;
            if (!cb.sel_prj.sel_tbaset_src.vw_lv.SelectAll(fltinfo, sort_col_name, sort_by_desc, null, null, null, out recs))
            {
                return;
            }


            if (!cb.sel_prj.sel_tbaset_src.tba_image.ExportImageFiles(recs, dlg.SelectedPath))
            {
                MessageBox.Show("エクスポート失敗");
            }
        }

        /// <summary>
        /// Drops the current source table after confirmation. The thumbnail worker reads every
        /// table, so it is asked to stop first, with messages pumped and 100 ms pauses while
        /// cancellation is pending.
        /// </summary>
        private void 削除DToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode tn = (TreeNode)((ToolStripMenuItem)sender).Tag;
            TniImageTable tag = (TniImageTable)tn.Tag;
            TreeNode tpn = tn.Parent;
            if (DialogResult.No == MessageBox.Show(this, "”" + tn.Text +
                "”は削除を実行すると完全に削除され元に戻せません。\r削除してもよろしいですか？", "削除確認",
                MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
            {
                return;
            }

            if (bgWorker.IsBusy)
            {
                bgWorker.CancelAsync();
                while (bgWorker.CancellationPending)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(100);
                }
            }
            if (!cb.sel_prj.sel_tbaset_src.tba_image.DropAndUnRegistImageTable())
            {
                MessageBox.Show(this, "イメージマスターの削除に失敗しました。\r" + cb.sel_prj.db_filepath,
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The collection menu is retagged to the parent node, because its table child is gone.
            SetNodeTagToMenuItems(contextMenuStrip_DB.Items, tpn);

            // After the rebuild, the table sets are cleared and the list is emptied, leaving no
            // current table.
            InitTreeViewUnderTheDB(cb.sel_prj, tpn);
            DisposeTbas(cb.sel_prj);
            InitListView(cb.sel_prj, "");
        }

        /// <summary>
        /// Renames the current source table. The user-defined name is shown as the default, an
        /// empty entry is ignored, and the rename is applied by real name. On success only the node
        /// text changes; the real name, and with it the filter key, stays the same.
        /// </summary>
        private void 名前の変更ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode tn = (TreeNode)((ToolStripMenuItem)sender).Tag;
            cb.sel_prj.sel_tbaset_src.tba_image.SelectImageTableUserNameByRealName(out string user_defined_table_name);
            DlgInputString dlg = new DlgInputString("名前入力", "名前 :", user_defined_table_name);
            if (DialogResult.OK != dlg.ShowDialog())
            {
                return;
            }
            if (dlg.val == "")
            {
                return;
            }
            var name = dlg.val;
            var tbams = new DaldaLin.DB.Tba_MstImageTables(cb.sel_prj.db.GetConn());
            if (tbams.RenameTableName(cb.sel_prj.sel_tbaset_src.tba_image.TableName, name) == true)
            {
                tn.Text = name;
            }
        }

        /// <summary>
        /// Same lookup as gmLv1_SelectedIndexChanged, for listView1.
        /// </summary>
        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count == 0)
            {
                return;
            }
            var md5 = (string)listView1.SelectedItems[0].Tag;
            string guid;
            cb.sel_prj.sel_tbaset_src.tba_image.SelectImage(md5, out cb.sel_prj.selectedImage, out guid);
            this.ucOneImagePanelPreview.SetImage(cb.sel_prj.selectedImage, md5, guid);
        }
        /// <summary>
        /// Selection callback for gmLv1. The row tag is the md5 stored with the row; the full image
        /// and its guid are loaded into sel_prj.selectedImage and shown in the preview. The index
        /// argument is not used.
        /// </summary>
        private void gmLv1_SelectedIndexChanged(int index)
        {
            var md5 = (string)gmLv1.SelectedRow.Tag;
            string guid;
            cb.sel_prj.sel_tbaset_src.tba_image.SelectImage(md5, out cb.sel_prj.selectedImage, out guid);
            this.ucOneImagePanelPreview.SetImage(cb.sel_prj.selectedImage, md5, guid);
        }

        private void listView1_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            e.DrawDefault = true;
        }

        /// <summary>
        /// With OwnerDraw on, rows are drawn through their sub-items, which use the default
        /// drawing.
        /// </summary>
        private void listView1_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            e.DrawDefault = false;
        }

        /// <summary>
        /// Draws the header as a dark fill with light grey text, vertically centred, on one line,
        /// and cut with an ellipsis when too wide.
        /// </summary>
        private void listView1_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawBackground();


            Rectangle r = e.Bounds;

            // Adjust for borders
            if (e.ColumnIndex != 0)
            {
                r.X += 1;
                r.Width -= 1;
            }

            // fill background
            using (Brush b = new SolidBrush(Color.FromArgb(24, 24, 24)))
            {
                e.Graphics.FillRectangle(b, r);
            }

            StringFormat f = new StringFormat();
            f.LineAlignment = StringAlignment.Center;
            f.Trimming = StringTrimming.EllipsisCharacter;
            f.FormatFlags |= StringFormatFlags.NoWrap;

            e.Graphics.DrawString(e.Header.Text, listView1.Font, Brushes.LightGray, r, f);
        }

        /// <summary>
        /// Sorts listView1 by the clicked column with the shared comparer.
        /// </summary>
        private void listView1_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            listViewItemSorter.Column = e.Column;
            this.listView1.ListViewItemSorter = listViewItemSorter;
            this.listView1.Sort();
        }

        /// <summary>
        /// Edits the current table's image filter and reloads the list with it. The table must have
        /// an entry in filters; OpenAny and table creation add one.
        /// </summary>
        private void toolStripButtonFilter_Click(object sender, EventArgs e)
        {
            if (cb.sel_prj.sel_tbaset_src == null)
            {
                MessageBox.Show("イメージマスターを選択してください。");
                return;
            }
            var tablename = cb.sel_prj.sel_tbaset_src.tba_image.TableName;

            DlgFilterSettings fdlg = new DlgFilterSettings(cb.sel_prj.filters[tablename].filterImages);
            if (DialogResult.OK != fdlg.ShowDialog())
            {
                return;
            }
            cb.sel_prj.filters[tablename].filterImages = fdlg.filterImages;
            InitListView(cb.sel_prj, tablename);
        }
        /// <summary>
        /// Replaces the selected tags and the no-tag flag of the current table's filter, then
        /// reloads the list.
        /// </summary>
        private void toolStripButtonTagFilter_Click(object sender, EventArgs e)
        {
            if (cb.sel_prj.sel_tbaset_src == null)
            {
                MessageBox.Show("イメージマスターを選択してください。");
                return;
            }
            var tablename = cb.sel_prj.sel_tbaset_src.tba_image.TableName;
            var dlg = new DlgTagFilterSettings(cb.sel_prj.filters[tablename],
                cb.sel_prj.sel_tbaset_src.tba_MstTag,
                cb.sel_prj.sel_tbaset_src.tba_tag);
            if (DialogResult.OK != dlg.ShowDialog())
            {
                return;
            }
            cb.sel_prj.filters[tablename].filterTags = dlg.mstTagRecords_Selected;
            cb.sel_prj.filters[tablename].noTag = dlg.noTag;
            InitListView(cb.sel_prj, tablename);
        }

        /// <summary>
        /// Opens the product page through OpenUrl.
        /// </summary>
        private void 製品ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenUrl("http://www.bralebex.com/products/daldalin/");
        }

        /// <summary>
        /// Opens the purchase page through OpenUrl.
        /// </summary>
        private void 購入ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenUrl("https://buy.stripe.com/7sI7sW6Pf2XIbAI289");
        }

        /// <summary>
        /// Opens the billing portal through OpenUrl.
        /// </summary>
        private void 支払い確認ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenUrl("https://billing.stripe.com/p/login/28o4i3fnZ6EUdeodQQ");
        }

        /// <summary>
        /// Shows the account name from the last licence file read, or an empty string when none has
        /// been read.
        /// </summary>
        private void 登録EメールアドレスToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show(registed_user_account_name);
        }

        /// <summary>
        /// Replaces cb with a new empty container and clears the tree and the list. The list call
        /// passes an empty table name, so it does not use the new container's project.
        /// </summary>
        private void 閉じるCToolStripMenuItem_Click(object sender, EventArgs e)
        {
            cb = new ContainerBoxInfo();
            InitTreeViewWithDbLoad();
            InitListView(cb.sel_prj, "");
        }

        /// <summary>
        /// Renames the image in the selected gmLv1 row. The record is found by the md5 in the row
        /// tag, its name is updated, and the row is rebuilt from the list view record; any failed
        /// step returns silently. The loop after it does the same for listView1 and stops after its
        /// first item.
        /// </summary>
        private void 名称変更RToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (gmLv1.SelectedRow != null)
            {
                if (gmLv1.SelectedRow.Tag == null) return;

                var md5 = (string)gmLv1.SelectedRow.Tag;
                DaldaLin.DB.MstImageRecord rec;
                if (!cb.sel_prj.sel_tbaset_src.tba_image.SelectByMd5(md5, out rec))
                {
                    return;
                }
                DlgInputString dlg = new DlgInputString("名称変更", "名称", rec.name);
                if (DialogResult.OK != dlg.ShowDialog())
                {
                    return;
                }
                if (!cb.sel_prj.sel_tbaset_src.tba_image.UpdateName(md5, dlg.val))
                {
                    return;
                }
                DaldaLin.DB.ListViewRecord lvrec;
                if (!cb.sel_prj.sel_tbaset_src.vw_lv.Select(md5, out lvrec))
                {
                    return;
                }
                UpdateGmLvi(gmLv1.SelectedRow, lvrec.img_rec.name, lvrec);
            }
            foreach (ListViewItem item in listView1.SelectedItems)
            {
                if (item.Tag == null) continue;
                var md5 = (string)item.Tag;
                DaldaLin.DB.MstImageRecord rec;
                if (!cb.sel_prj.sel_tbaset_src.tba_image.SelectByMd5(md5, out rec))
                {
                    return;
                }
                DlgInputString dlg = new DlgInputString("名称変更", "名称", rec.name);
                if (DialogResult.OK != dlg.ShowDialog())
                {
                    return;
                }
                if (!cb.sel_prj.sel_tbaset_src.tba_image.UpdateName(md5, dlg.val))
                {
                    return;
                }
                DaldaLin.DB.ListViewRecord lvrec;
                if (!cb.sel_prj.sel_tbaset_src.vw_lv.Select(md5, out lvrec))
                {
                    return;
                }
                UpdateLvi(item, lvrec.img_rec.name, lvrec);
                break;
            }
        }

        /// <summary>
        /// Moves the selected image's record to the trash, removes its row and clears the preview;
        /// the same runs for any listView1 selection.
        /// </summary>
        private void ごみ箱へ移動TToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (gmLv1.SelectedRow != null)
            {
                if (gmLv1.SelectedRow.Tag == null) return;

                var md5 = (string)gmLv1.SelectedRow.Tag;
                cb.sel_prj.sel_tbaset_src.tba_image.MoveToTrashRecord(md5);
                gmLv1.Rows.Remove(gmLv1.SelectedRow);
                gmLv1.UpdateControls();
            }
            foreach (ListViewItem item in listView1.SelectedItems)
            {
                if (item.Tag == null) continue;
                var md5 = (string)item.Tag;
                cb.sel_prj.sel_tbaset_src.tba_image.MoveToTrashRecord(md5);
                listView1.Items.Remove(item);
            }

            ucOneImagePanelPreview.ClearImage();
        }

        /// <summary>
        /// Works like the trash command, but through RequestDeleteRecord.
        /// </summary>
        private void 削除DToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (gmLv1.SelectedRow != null)
            {
                if (gmLv1.SelectedRow.Tag == null) return;
                var md5 = (string)gmLv1.SelectedRow.Tag;
                cb.sel_prj.sel_tbaset_src.tba_image.RequestDeleteRecord(md5);
                gmLv1.Rows.Remove(gmLv1.SelectedRow);
                gmLv1.UpdateControls();
            }
            foreach (ListViewItem item in listView1.SelectedItems)
            {
                if (item.Tag == null) continue;
                var md5 = (string)item.Tag;
                cb.sel_prj.sel_tbaset_src.tba_image.RequestDeleteRecord(md5);
                listView1.Items.Remove(item);
            }


            ucOneImagePanelPreview.ClearImage();
        }

        /// <summary>
        /// Shows the running assembly's version.
        /// </summary>
        private void バージョンToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var curver = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            MessageBox.Show("Ver. " + curver);
        }

        /// <summary>
        /// Reads tracking data from a CSV and stores one three-point face anchor per image of the
        /// current table. Points 0, 1 and 2 are the left eye, right eye and nose, truncated to
        /// whole pixels. Images are matched by md5 and linked by their record guid; an empty md5,
        /// an md5 not in the table or an empty guid skips the image.
        /// </summary>
        private void importAnchorPointsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var images = new List<ImageProcInfo>();
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.InitialDirectory = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
            dlg.Filter = "csv|*.csv";
            if (System.Windows.Forms.DialogResult.OK != dlg.ShowDialog())
            {
                return;
            }
            TrackDataFile.LoadTrackData(dlg.FileName, out images);

            var anchors = new DB.Tba_Anchor(cb.sel_prj.db.GetConn(), cb.sel_prj.sel_tbaset_src.tba_image.TableName);
            foreach (var img in images)
            {
                if (img.imageFile.GetMD5Str() == "")
                    continue;
                var md5rec = new DaldaLin.DB.MstImageRecord();
                if (!cb.sel_prj.sel_tbaset_src.tba_image.SelectByMd5(img.imageFile.GetMD5Str(), out md5rec))
                    continue;
                if (md5rec.guid == "")
                    continue;

                var anchor = new DaldaLin.DB.TbAnchorRecord();
                // Format "N" gives 32 hex digits with no hyphens.
                anchor.anchor_guid = System.Guid.NewGuid().ToString("N");
                anchor.anchor_type = (long)DaldaLin.DB.TbAnchorRecord.AnchorType.P3_Face_EEN;
                anchor.target_guid = md5rec.guid;
                anchor.target_type = (long)DaldaLin.DB.TbAnchorRecord.TargetType.Image;
                anchor.point_count = 3;
                anchor.point_0_x = (long)img.faceTrack.EyeL.Value.X;
                anchor.point_0_y = (long)img.faceTrack.EyeL.Value.Y;
                anchor.point_1_x = (long)img.faceTrack.EyeR.Value.X;
                anchor.point_1_y = (long)img.faceTrack.EyeR.Value.Y;
                anchor.point_2_x = (long)img.faceTrack.Nose.Value.X;
                anchor.point_2_y = (long)img.faceTrack.Nose.Value.Y;
                anchors.Insert(anchor);

            }

        }
        /// <summary>
        /// Opens the image processing window between two tables named by their user-defined names.
        /// The source becomes the project's current source and the destination its destination set.
        /// Each gets its own manager built from its image table, its thumbnail table, its list view
        /// and its filter, so both tables must have filter entries. The wait cursor covers only
        /// this setup.
        /// </summary>
        void ShowImageProc(string src, string dest)
        {
            if (src == null) return;
            if (dest == null) return;


            var tmpc = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            string src_table_name = null;
            DB.Tba_TbImage.SelectImageTableRealNameByUserName(cb.sel_prj.db, src, out src_table_name);

            var vw_lv_src = new DB.Vw_ListView(cb.sel_prj.db.GetConn(), src_table_name);
            cb.sel_prj.sel_tbaset_src = new DB.TbaSet_Image(cb.sel_prj.db, src_table_name);

            var src_idbm = new ImageDbManager(
                cb.sel_prj.sel_tbaset_src.tba_image,
                new DB.Tba_TbThumbnail(cb.sel_prj.db.GetConn(), cb.sel_prj.sel_tbaset_src.tba_image.TableName),
                vw_lv_src,
                null,
                cb.sel_prj.filters[cb.sel_prj.sel_tbaset_src.tba_image.TableName]
                , "", false, true, true);


            string dest_table_name = null;
            DB.Tba_TbImage.SelectImageTableRealNameByUserName(cb.sel_prj.db, dest, out dest_table_name);

            var vw_lv_dest = new DB.Vw_ListView(cb.sel_prj.db.GetConn(), dest_table_name);
            cb.sel_prj.sel_tbaset_dest = new DB.TbaSet_Image(cb.sel_prj.db, dest_table_name);

            var dest_idbm = new ImageDbManager(
                cb.sel_prj.sel_tbaset_dest.tba_image,
                new DB.Tba_TbThumbnail(cb.sel_prj.db.GetConn(), cb.sel_prj.sel_tbaset_dest.tba_image.TableName),
                vw_lv_dest,
                null,
                cb.sel_prj.filters[cb.sel_prj.sel_tbaset_dest.tba_image.TableName]
                , "", false, true, true);

            Cursor.Current = tmpc;

            FormImageProc dlg = new FormImageProc(cb.sel_prj, src_idbm, dest_idbm);
            dlg.ShowDialog();

        }

        /// <summary>
        /// The dialog picks the user-defined names of the source and destination tables.
        /// </summary>
        private void マスク合成MToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DlgSelectSrcDestTables dlg = new DlgSelectSrcDestTables(cb.sel_prj.db);
            if (DialogResult.OK != dlg.ShowDialog())
            {
                return;
            }
            ShowImageProc(dlg.src_image_table_name, dlg.dest_image_table_name);
        }

        /// <summary>
        /// Opens the preview's image in its own window; an empty preview does nothing.
        /// </summary>
        private void ucOneImagePanelPreview_Click(object sender, EventArgs e)
        {

            var img = this.ucOneImagePanelPreview.GetImage();
            if (img == null)
                return;
            FormOneImageDisp dlg = new FormOneImageDisp(img);
            dlg.ShowDialog();
        }

        /// <summary>
        /// Runs on the worker thread and fills in missing thumbnails. For every project with a
        /// non-null db, every image table and every image, a thumbnail is registered from the full
        /// image when none exists. Cancellation is checked before each project, table and image, so
        /// a stop request takes effect within one image. Images that already have a thumbnail are
        /// skipped, so a rerun only fills gaps.
        /// </summary>
        private void bgWorker_DoWork(object sender, DoWorkEventArgs e)
        {


            foreach (var cbprj in cb.projects)
            {
                if (bgWorker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                if (cbprj.db == null) continue;
                List<TableInfoRecord> tirs = new List<TableInfoRecord>();
                var result = DaldaLin.DB.Tba_TbImage.SelectImageTables(cbprj.db, out tirs);

                if (!result)
                {
                    Console.WriteLine("cant select tables.");
                    continue;
                }
                foreach (TableInfoRecord tir in tirs)
                {
                    if (bgWorker.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }
                    var tbaset = new DaldaLin.DB.TbaSet_Image(cbprj.db, tir.table_name);
                    List<DaldaLin.DB.MstImageRecord> mimgrecs = new List<DaldaLin.DB.MstImageRecord>();

                    if (!tbaset.tba_image.SelectAllWithoutImage(out mimgrecs))
                        continue;

                    foreach (DaldaLin.DB.MstImageRecord mimgrec in mimgrecs)
                    {
                        if (bgWorker.CancellationPending)
                        {
                            e.Cancel = true;
                            return;
                        }
                        System.Drawing.Image img;
                        DaldaLin.DB.ThumbnailRecord rec_t;
                        tbaset.tba_Thumbnail.Select(mimgrec.md5, out rec_t);
                        // Only a missing thumbnail record triggers the full image load, and an
                        // image that fails to load is skipped.
                        if (rec_t == null)
                        {
                            string guid;
                            if (tbaset.tba_image.SelectImage(mimgrec.md5, out img, out guid))
                            {

                                tbaset.tba_Thumbnail.RegThumbnail(mimgrec.md5, img);
                            }
                        }
                    }
                }
            }
        }

        private void bgWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {

        }

        /// <summary>
        /// Only cancellation is logged; errors and results are not inspected.
        /// </summary>
        private void bgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

            if (e.Cancelled == true)
            {
                Console.WriteLine("bgWorker -- Cancelled.");
            }

        }

        private void 編集EToolStripMenuItem1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Deletes a project's database and settings files after confirmation; only project nodes
        /// qualify. The worker is stopped and the database disposed first, so the file can be
        /// deleted. A deletion error is shown and the method stops before the container changes. On
        /// success the project leaves the container, the container settings are saved, and the tree
        /// is rebuilt.
        /// </summary>
        private void 削除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode tn = (TreeNode)((ToolStripMenuItem)sender).Tag;
            if (tn.Tag.GetType() != typeof(TniProject))
                return;
            if (DialogResult.No == MessageBox.Show(this, "”" + tn.Text +
                "”は削除を実行すると完全に削除され元に戻せません。\r削除してもよろしいですか？", "削除確認",
                MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
            {
                return;
            }

            if (bgWorker.IsBusy)
            {
                bgWorker.CancelAsync();
                while (bgWorker.CancellationPending)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(100);
                }
            }
            TniProject prjnode = (TniProject)tn.Tag;
            prjnode.prj.db.Dispose();
            try
            {
                System.IO.File.Delete(prjnode.prj.db_filepath);
                System.IO.File.Delete(prjnode.prj.prjSettings.GetFileFullPath());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                MessageBox.Show("後で再度試して下さい。");
                return;
            }

            cb.DelPrj(prjnode.prj.prjName);
            cb.solSettings.Save(cb.GetFilePath());

            InitTreeViewWithDbLoad();
            this.treeView1.ExpandAll();
        }
        /// <summary>
        /// Opens the development list window behind the hidden Dev menu.
        /// </summary>
        private void listViewToolStripMenuItem_Click(object sender, EventArgs e)
        {

            DevListViewForm dlg = new DevListViewForm();
            dlg.ShowDialog();

        }
        /// <summary>
        /// Turns wheel notches into lines. A notch is 120 units, so Delta 120 with 3 lines per
        /// notch scrolls 3, and Delta -240 scrolls -6.
        /// </summary>
        private void GmLv1_MouseWheel(object sender, MouseEventArgs e)
        {
            int delta = e.Delta * SystemInformation.MouseWheelScrollLines / 120;
            this.gmLv1.ScrollTo(delta);
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the components container, which owns the context menus and image lists created
        /// with it, then the form itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls, sets their dark colours and wires the form's event handlers,
        /// including Load, Shown and FormClosed. The constructor afterwards empties and hides
        /// listView1 and adds gmLv1's columns, which are not set here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("test");
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.n新規作成ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pプロジェクトToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.開くToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.プロジェクトコンテナボックスPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.終了ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.編集EToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.表示VToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.製品ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.licenseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.購入ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.支払い確認ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.登録EメールアドレスToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.バージョンToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.testToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stripeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.makeMonitorLicenceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.projectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createDatabaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importImagesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importAnchorPointsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.runImageProcWndToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.devToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lvToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.listViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonFilter = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonTagFilter = new System.Windows.Forms.ToolStripButton();
            this.statusStripMain = new System.Windows.Forms.StatusStrip();
            this.toolStripMainStatusLabelRecords = new System.Windows.Forms.ToolStripStatusLabel();
            this.contextMenuStrip_DB = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.NewToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.イメージマスターMToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.インポートIToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.マスク合成MToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.treeView1 = new BradaNix.TZTreeViews.TZTreeView();
            this.panel2 = new System.Windows.Forms.Panel();
            this.labelContainerBox = new System.Windows.Forms.Label();
            this.contextMenuStripContainerBox = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.新規作成ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.閉じるCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.gmLv1 = new DaldaLin.GuiControls.GmDbLv();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip_ListView = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.名称変更RToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.ごみ箱へ移動TToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.削除DToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ucOneImagePanelPreview = new UcOneImagePanel();
            this.contextMenuStrip_ImageMaster = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.イメージ表示VToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.イメージ編集EToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.イメージ追加AToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.インポートIToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.エクスポートEToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.削除DToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.名前変更ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageListForLv = new System.Windows.Forms.ImageList(this.components);
            this.imageListIcon = new System.Windows.Forms.ImageList(this.components);
            this.bgWorker = new System.ComponentModel.BackgroundWorker();
            this.contextMenuStrip_Prj = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.削除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.statusStripMain.SuspendLayout();
            this.contextMenuStrip_DB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.contextMenuStripContainerBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.contextMenuStrip_ListView.SuspendLayout();
            this.panel1.SuspendLayout();
            this.contextMenuStrip_ImageMaster.SuspendLayout();
            this.contextMenuStrip_Prj.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.編集EToolStripMenuItem,
            this.表示VToolStripMenuItem,
            this.helpToolStripMenuItem,
            this.testToolStripMenuItem,
            this.projectToolStripMenuItem,
            this.runImageProcWndToolStripMenuItem,
            this.devToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new System.Windows.Forms.Padding(5, 1, 0, 1);
            this.menuStrip1.Size = new System.Drawing.Size(1284, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.n新規作成ToolStripMenuItem,
            this.開くToolStripMenuItem,
            this.toolStripSeparator3,
            this.終了ToolStripMenuItem});
            this.fileToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(70, 22);
            this.fileToolStripMenuItem.Text = "ファイル (&F)";
            // 
            // n新規作成ToolStripMenuItem
            // 
            this.n新規作成ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pプロジェクトToolStripMenuItem});
            this.n新規作成ToolStripMenuItem.Name = "n新規作成ToolStripMenuItem";
            this.n新規作成ToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.n新規作成ToolStripMenuItem.Text = "新規作成 (&N)";
            // 
            // pプロジェクトToolStripMenuItem
            // 
            this.pプロジェクトToolStripMenuItem.Name = "pプロジェクトToolStripMenuItem";
            this.pプロジェクトToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.pプロジェクトToolStripMenuItem.Text = "プロジェクト (&P)";
            this.pプロジェクトToolStripMenuItem.Click += new System.EventHandler(this.プロジェクトToolStripMenuItem_Click);
            // 
            // 開くToolStripMenuItem
            // 
            this.開くToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.プロジェクトコンテナボックスPToolStripMenuItem});
            this.開くToolStripMenuItem.Name = "開くToolStripMenuItem";
            this.開くToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.開くToolStripMenuItem.Text = "開く (&O)";
            // 
            // プロジェクトコンテナボックスPToolStripMenuItem
            // 
            this.プロジェクトコンテナボックスPToolStripMenuItem.Name = "プロジェクトコンテナボックスPToolStripMenuItem";
            this.プロジェクトコンテナボックスPToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.プロジェクトコンテナボックスPToolStripMenuItem.Text = "プロジェクト/コンテナボックス (&P)";
            this.プロジェクトコンテナボックスPToolStripMenuItem.Click += new System.EventHandler(this.プロジェクトコンテナボックスPToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(139, 6);
            // 
            // 終了ToolStripMenuItem
            // 
            this.終了ToolStripMenuItem.Name = "終了ToolStripMenuItem";
            this.終了ToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.終了ToolStripMenuItem.Text = "終了 (&X)";
            this.終了ToolStripMenuItem.Click += new System.EventHandler(this.終了ToolStripMenuItem_Click);
            // 
            // 編集EToolStripMenuItem
            // 
            this.編集EToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.編集EToolStripMenuItem.Name = "編集EToolStripMenuItem";
            this.編集EToolStripMenuItem.Size = new System.Drawing.Size(60, 22);
            this.編集EToolStripMenuItem.Text = "編集 (&E)";
            // 
            // 表示VToolStripMenuItem
            // 
            this.表示VToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.表示VToolStripMenuItem.Name = "表示VToolStripMenuItem";
            this.表示VToolStripMenuItem.Size = new System.Drawing.Size(61, 22);
            this.表示VToolStripMenuItem.Text = "表示 (&V)";
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.製品ToolStripMenuItem,
            this.licenseToolStripMenuItem,
            this.バージョンToolStripMenuItem});
            this.helpToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(68, 22);
            this.helpToolStripMenuItem.Text = "ヘルプ (&H)";
            // 
            // 製品ToolStripMenuItem
            // 
            this.製品ToolStripMenuItem.Name = "製品ToolStripMenuItem";
            this.製品ToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.製品ToolStripMenuItem.Text = "製品Web (&W)";
            this.製品ToolStripMenuItem.Click += new System.EventHandler(this.製品ToolStripMenuItem_Click);
            // 
            // licenseToolStripMenuItem
            // 
            this.licenseToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.購入ToolStripMenuItem,
            this.支払い確認ToolStripMenuItem,
            this.登録EメールアドレスToolStripMenuItem});
            this.licenseToolStripMenuItem.Name = "licenseToolStripMenuItem";
            this.licenseToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.licenseToolStripMenuItem.Text = "ライセンス (&L)";
            this.licenseToolStripMenuItem.Click += new System.EventHandler(this.licenseToolStripMenuItem_Click);
            // 
            // 購入ToolStripMenuItem
            // 
            this.購入ToolStripMenuItem.Name = "購入ToolStripMenuItem";
            this.購入ToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.購入ToolStripMenuItem.Text = "購入";
            this.購入ToolStripMenuItem.Click += new System.EventHandler(this.購入ToolStripMenuItem_Click);
            // 
            // 支払い確認ToolStripMenuItem
            // 
            this.支払い確認ToolStripMenuItem.Name = "支払い確認ToolStripMenuItem";
            this.支払い確認ToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.支払い確認ToolStripMenuItem.Text = "支払い確認";
            this.支払い確認ToolStripMenuItem.Click += new System.EventHandler(this.支払い確認ToolStripMenuItem_Click);
            // 
            // 登録EメールアドレスToolStripMenuItem
            // 
            this.登録EメールアドレスToolStripMenuItem.Name = "登録EメールアドレスToolStripMenuItem";
            this.登録EメールアドレスToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.登録EメールアドレスToolStripMenuItem.Text = "ユーザー登録情報確認";
            this.登録EメールアドレスToolStripMenuItem.Click += new System.EventHandler(this.登録EメールアドレスToolStripMenuItem_Click);
            // 
            // バージョンToolStripMenuItem
            // 
            this.バージョンToolStripMenuItem.Name = "バージョンToolStripMenuItem";
            this.バージョンToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.バージョンToolStripMenuItem.Text = "バージョン (&V)";
            this.バージョンToolStripMenuItem.Click += new System.EventHandler(this.バージョンToolStripMenuItem_Click);
            // 
            // testToolStripMenuItem
            // 
            this.testToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.stripeToolStripMenuItem,
            this.makeMonitorLicenceToolStripMenuItem});
            this.testToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.testToolStripMenuItem.Name = "testToolStripMenuItem";
            this.testToolStripMenuItem.Size = new System.Drawing.Size(39, 22);
            this.testToolStripMenuItem.Text = "Test";
            this.testToolStripMenuItem.Click += new System.EventHandler(this.testToolStripMenuItem_Click);
            // 
            // stripeToolStripMenuItem
            // 
            this.stripeToolStripMenuItem.Name = "stripeToolStripMenuItem";
            this.stripeToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.stripeToolStripMenuItem.Text = "Stripe";
            this.stripeToolStripMenuItem.Click += new System.EventHandler(this.stripeToolStripMenuItem_Click);
            // 
            // makeMonitorLicenceToolStripMenuItem
            // 
            this.makeMonitorLicenceToolStripMenuItem.Name = "makeMonitorLicenceToolStripMenuItem";
            this.makeMonitorLicenceToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.makeMonitorLicenceToolStripMenuItem.Text = "Make Monitor License";
            this.makeMonitorLicenceToolStripMenuItem.Click += new System.EventHandler(this.makeMonitorLicenceToolStripMenuItem_Click);
            // 
            // projectToolStripMenuItem
            // 
            this.projectToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.createDatabaseToolStripMenuItem,
            this.importImagesToolStripMenuItem,
            this.importAnchorPointsToolStripMenuItem});
            this.projectToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.projectToolStripMenuItem.Name = "projectToolStripMenuItem";
            this.projectToolStripMenuItem.Size = new System.Drawing.Size(56, 22);
            this.projectToolStripMenuItem.Text = "&Project";
            // 
            // createDatabaseToolStripMenuItem
            // 
            this.createDatabaseToolStripMenuItem.Name = "createDatabaseToolStripMenuItem";
            this.createDatabaseToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.createDatabaseToolStripMenuItem.Text = "Create Database";
            this.createDatabaseToolStripMenuItem.Click += new System.EventHandler(this.createDatabaseToolStripMenuItem_Click);
            // 
            // importImagesToolStripMenuItem
            // 
            this.importImagesToolStripMenuItem.Name = "importImagesToolStripMenuItem";
            this.importImagesToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.importImagesToolStripMenuItem.Text = "Import Images";
            this.importImagesToolStripMenuItem.Click += new System.EventHandler(this.importImagesToolStripMenuItem_Click);
            // 
            // importAnchorPointsToolStripMenuItem
            // 
            this.importAnchorPointsToolStripMenuItem.Name = "importAnchorPointsToolStripMenuItem";
            this.importAnchorPointsToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.importAnchorPointsToolStripMenuItem.Text = "Import Anchor Points";
            this.importAnchorPointsToolStripMenuItem.Click += new System.EventHandler(this.importAnchorPointsToolStripMenuItem_Click);
            // 
            // runImageProcWndToolStripMenuItem
            // 
            this.runImageProcWndToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.runImageProcWndToolStripMenuItem.Name = "runImageProcWndToolStripMenuItem";
            this.runImageProcWndToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
            this.runImageProcWndToolStripMenuItem.Tag = "debug";
            this.runImageProcWndToolStripMenuItem.Text = "Run Image Proc Window";
            this.runImageProcWndToolStripMenuItem.Click += new System.EventHandler(this.runImageProcWndToolStripMenuItem_Click);
            // 
            // devToolStripMenuItem
            // 
            this.devToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lvToolStripMenuItem});
            this.devToolStripMenuItem.Name = "devToolStripMenuItem";
            this.devToolStripMenuItem.Size = new System.Drawing.Size(39, 22);
            this.devToolStripMenuItem.Text = "Dev";
            this.devToolStripMenuItem.Visible = false;
            // 
            // lvToolStripMenuItem
            // 
            this.lvToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.listViewToolStripMenuItem});
            this.lvToolStripMenuItem.Name = "lvToolStripMenuItem";
            this.lvToolStripMenuItem.Size = new System.Drawing.Size(93, 22);
            this.lvToolStripMenuItem.Text = "GUI";
            // 
            // listViewToolStripMenuItem
            // 
            this.listViewToolStripMenuItem.Name = "listViewToolStripMenuItem";
            this.listViewToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.listViewToolStripMenuItem.Text = "ListView";
            this.listViewToolStripMenuItem.Click += new System.EventHandler(this.listViewToolStripMenuItem_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonFilter,
            this.toolStripButtonTagFilter});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1284, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButtonFilter
            // 
            this.toolStripButtonFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonFilter.Image = global::DaldaLin.Properties.Resources.filter;
            this.toolStripButtonFilter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonFilter.Name = "toolStripButtonFilter";
            this.toolStripButtonFilter.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonFilter.Text = "フィルタ";
            this.toolStripButtonFilter.Click += new System.EventHandler(this.toolStripButtonFilter_Click);
            // 
            // toolStripButtonTagFilter
            // 
            this.toolStripButtonTagFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonTagFilter.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonTagFilter.Image")));
            this.toolStripButtonTagFilter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonTagFilter.Name = "toolStripButtonTagFilter";
            this.toolStripButtonTagFilter.Size = new System.Drawing.Size(58, 22);
            this.toolStripButtonTagFilter.Text = "Tag Filter";
            this.toolStripButtonTagFilter.Click += new System.EventHandler(this.toolStripButtonTagFilter_Click);
            // 
            // statusStripMain
            // 
            this.statusStripMain.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.statusStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMainStatusLabelRecords});
            this.statusStripMain.Location = new System.Drawing.Point(0, 739);
            this.statusStripMain.Name = "statusStripMain";
            this.statusStripMain.Padding = new System.Windows.Forms.Padding(1, 0, 12, 0);
            this.statusStripMain.Size = new System.Drawing.Size(1284, 22);
            this.statusStripMain.TabIndex = 2;
            this.statusStripMain.Text = "statusStrip1";
            // 
            // toolStripMainStatusLabelRecords
            // 
            this.toolStripMainStatusLabelRecords.Name = "toolStripMainStatusLabelRecords";
            this.toolStripMainStatusLabelRecords.Size = new System.Drawing.Size(66, 17);
            this.toolStripMainStatusLabelRecords.Text = "イメージ数：";
            // 
            // contextMenuStrip_DB
            // 
            this.contextMenuStrip_DB.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.NewToolStripMenuItem1,
            this.toolStripSeparator1,
            this.インポートIToolStripMenuItem1,
            this.toolStripSeparator6,
            this.マスク合成MToolStripMenuItem});
            this.contextMenuStrip_DB.Name = "contextMenuStrip1";
            this.contextMenuStrip_DB.Size = new System.Drawing.Size(181, 104);
            this.contextMenuStrip_DB.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_DB_Opening);
            // 
            // NewToolStripMenuItem1
            // 
            this.NewToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.イメージマスターMToolStripMenuItem1});
            this.NewToolStripMenuItem1.Name = "NewToolStripMenuItem1";
            this.NewToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.NewToolStripMenuItem1.Text = "新規作成 (&N)";
            // 
            // イメージマスターMToolStripMenuItem1
            // 
            this.イメージマスターMToolStripMenuItem1.Name = "イメージマスターMToolStripMenuItem1";
            this.イメージマスターMToolStripMenuItem1.Size = new System.Drawing.Size(166, 22);
            this.イメージマスターMToolStripMenuItem1.Text = "イメージマスター (&M)";
            this.イメージマスターMToolStripMenuItem1.Click += new System.EventHandler(this.イメージマスターMToolStripMenuItem1_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(177, 6);
            // 
            // インポートIToolStripMenuItem1
            // 
            this.インポートIToolStripMenuItem1.Name = "インポートIToolStripMenuItem1";
            this.インポートIToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.インポートIToolStripMenuItem1.Text = "インポート (&I)";
            this.インポートIToolStripMenuItem1.Click += new System.EventHandler(this.インポートIToolStripMenuItem1_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(177, 6);
            // 
            // マスク合成MToolStripMenuItem
            // 
            this.マスク合成MToolStripMenuItem.Name = "マスク合成MToolStripMenuItem";
            this.マスク合成MToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.マスク合成MToolStripMenuItem.Text = "マスク合成 (&M)";
            this.マスク合成MToolStripMenuItem.Click += new System.EventHandler(this.マスク合成MToolStripMenuItem_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 49);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.treeView1);
            this.splitContainer1.Panel1.Controls.Add(this.panel2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(1284, 690);
            this.splitContainer1.SplitterDistance = 326;
            this.splitContainer1.SplitterWidth = 3;
            this.splitContainer1.TabIndex = 4;
            // 
            // treeView1
            // 
            this.treeView1.BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.treeView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.treeView1.LineColor = System.Drawing.Color.LightGray;
            this.treeView1.Location = new System.Drawing.Point(0, 16);
            this.treeView1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(326, 674);
            this.treeView1.TabIndex = 0;
            this.treeView1.Theme = BradaNix.Themes.ThemeType.NormalDark;
            this.treeView1.NodeMouseHover += new System.Windows.Forms.TreeNodeMouseHoverEventHandler(this.treeView1_NodeMouseHover);
            this.treeView1.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeView1_BeforeSelect);
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            this.treeView1.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView1_NodeMouseClick);
            this.treeView1.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView1_NodeMouseDoubleClick);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.labelContainerBox);
            this.panel2.Controls.Add(this.pictureBox1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(326, 16);
            this.panel2.TabIndex = 2;
            // 
            // labelContainerBox
            // 
            this.labelContainerBox.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.labelContainerBox.ContextMenuStrip = this.contextMenuStripContainerBox;
            this.labelContainerBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelContainerBox.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.labelContainerBox.Location = new System.Drawing.Point(16, 0);
            this.labelContainerBox.Name = "labelContainerBox";
            this.labelContainerBox.Size = new System.Drawing.Size(310, 16);
            this.labelContainerBox.TabIndex = 2;
            this.labelContainerBox.Text = "コンテナボックス";
            this.labelContainerBox.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // contextMenuStripContainerBox
            // 
            this.contextMenuStripContainerBox.BackColor = System.Drawing.SystemColors.Control;
            this.contextMenuStripContainerBox.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.新規作成ToolStripMenuItem,
            this.toolStripSeparator5,
            this.閉じるCToolStripMenuItem});
            this.contextMenuStripContainerBox.Name = "contextMenuStrip1";
            this.contextMenuStripContainerBox.Size = new System.Drawing.Size(143, 54);
            // 
            // 新規作成ToolStripMenuItem
            // 
            this.新規作成ToolStripMenuItem.Name = "新規作成ToolStripMenuItem";
            this.新規作成ToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.新規作成ToolStripMenuItem.Text = "新規作成 (&N)";
            this.新規作成ToolStripMenuItem.Click += new System.EventHandler(this.新規作成ToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(139, 6);
            // 
            // 閉じるCToolStripMenuItem
            // 
            this.閉じるCToolStripMenuItem.Name = "閉じるCToolStripMenuItem";
            this.閉じるCToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.閉じるCToolStripMenuItem.Text = "閉じる (&C)";
            this.閉じるCToolStripMenuItem.Click += new System.EventHandler(this.閉じるCToolStripMenuItem_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.ContextMenuStrip = this.contextMenuStripContainerBox;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox1.Image = global::DaldaLin.Properties.Resources.container_box;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(16, 16);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.gmLv1);
            this.splitContainer2.Panel1.Controls.Add(this.listView1);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.panel1);
            this.splitContainer2.Size = new System.Drawing.Size(955, 690);
            this.splitContainer2.SplitterDistance = 197;
            this.splitContainer2.SplitterWidth = 3;
            this.splitContainer2.TabIndex = 0;
            // 
            // gmLv1
            // 
            this.gmLv1.BackColor = System.Drawing.Color.Black;
            this.gmLv1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gmLv1.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.gmLv1.Location = new System.Drawing.Point(0, 0);
            this.gmLv1.Margin = new System.Windows.Forms.Padding(0);
            this.gmLv1.Name = "gmLv1";
            this.gmLv1.SelectedRow = null;
            this.gmLv1.Size = new System.Drawing.Size(521, 197);
            this.gmLv1.TabIndex = 1;
            // 
            // listView1
            // 
            this.listView1.BackColor = System.Drawing.SystemColors.Control;
            this.listView1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.listView1.ContextMenuStrip = this.contextMenuStrip_ListView;
            this.listView1.Dock = System.Windows.Forms.DockStyle.Right;
            this.listView1.ForeColor = System.Drawing.Color.Black;
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.HideSelection = false;
            this.listView1.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1});
            this.listView1.Location = new System.Drawing.Point(521, 0);
            this.listView1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.listView1.Name = "listView1";
            this.listView1.OwnerDraw = true;
            this.listView1.Size = new System.Drawing.Size(434, 197);
            this.listView1.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.listView1.TabIndex = 0;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listView1_ColumnClick);
            this.listView1.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.listView1_DrawColumnHeader);
            this.listView1.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.listView1_DrawItem);
            this.listView1.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.listView1_DrawSubItem);
            this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            // 
            // contextMenuStrip_ListView
            // 
            this.contextMenuStrip_ListView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.名称変更RToolStripMenuItem,
            this.toolStripSeparator7,
            this.ごみ箱へ移動TToolStripMenuItem,
            this.削除DToolStripMenuItem1});
            this.contextMenuStrip_ListView.Name = "contextMenuStripListView";
            this.contextMenuStrip_ListView.Size = new System.Drawing.Size(158, 76);
            // 
            // 名称変更RToolStripMenuItem
            // 
            this.名称変更RToolStripMenuItem.Name = "名称変更RToolStripMenuItem";
            this.名称変更RToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.名称変更RToolStripMenuItem.Text = "名称変更 (&R)";
            this.名称変更RToolStripMenuItem.Click += new System.EventHandler(this.名称変更RToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(154, 6);
            // 
            // ごみ箱へ移動TToolStripMenuItem
            // 
            this.ごみ箱へ移動TToolStripMenuItem.Name = "ごみ箱へ移動TToolStripMenuItem";
            this.ごみ箱へ移動TToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.ごみ箱へ移動TToolStripMenuItem.Text = "ごみ箱へ移動 (&T)";
            this.ごみ箱へ移動TToolStripMenuItem.Click += new System.EventHandler(this.ごみ箱へ移動TToolStripMenuItem_Click);
            // 
            // 削除DToolStripMenuItem1
            // 
            this.削除DToolStripMenuItem1.Name = "削除DToolStripMenuItem1";
            this.削除DToolStripMenuItem1.Size = new System.Drawing.Size(157, 22);
            this.削除DToolStripMenuItem1.Text = "削除 (&D)";
            this.削除DToolStripMenuItem1.Click += new System.EventHandler(this.削除DToolStripMenuItem1_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ucOneImagePanelPreview);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(955, 490);
            this.panel1.TabIndex = 0;
            // 
            // ucOneImagePanelPreview
            // 
            this.ucOneImagePanelPreview.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.ucOneImagePanelPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucOneImagePanelPreview.Location = new System.Drawing.Point(0, 0);
            this.ucOneImagePanelPreview.Name = "ucOneImagePanelPreview";
            this.ucOneImagePanelPreview.Size = new System.Drawing.Size(955, 490);
            this.ucOneImagePanelPreview.TabIndex = 0;
            this.ucOneImagePanelPreview.Click += new System.EventHandler(this.ucOneImagePanelPreview_Click);
            // 
            // contextMenuStrip_ImageMaster
            // 
            this.contextMenuStrip_ImageMaster.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.イメージ表示VToolStripMenuItem,
            this.イメージ編集EToolStripMenuItem,
            this.イメージ追加AToolStripMenuItem,
            this.toolStripSeparator2,
            this.インポートIToolStripMenuItem,
            this.エクスポートEToolStripMenuItem,
            this.toolStripSeparator4,
            this.削除DToolStripMenuItem,
            this.名前変更ToolStripMenuItem});
            this.contextMenuStrip_ImageMaster.Name = "contextMenuStrip_ImageMaster";
            this.contextMenuStrip_ImageMaster.Size = new System.Drawing.Size(155, 170);
            // 
            // イメージ表示VToolStripMenuItem
            // 
            this.イメージ表示VToolStripMenuItem.Name = "イメージ表示VToolStripMenuItem";
            this.イメージ表示VToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.イメージ表示VToolStripMenuItem.Text = "イメージ表示 (&V)";
            this.イメージ表示VToolStripMenuItem.Click += new System.EventHandler(this.イメージ表示VToolStripMenuItem_Click);
            // 
            // イメージ編集EToolStripMenuItem
            // 
            this.イメージ編集EToolStripMenuItem.Name = "イメージ編集EToolStripMenuItem";
            this.イメージ編集EToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.イメージ編集EToolStripMenuItem.Text = "イメージ編集 (&E)";
            this.イメージ編集EToolStripMenuItem.Click += new System.EventHandler(this.イメージ編集EToolStripMenuItem_Click);
            // 
            // イメージ追加AToolStripMenuItem
            // 
            this.イメージ追加AToolStripMenuItem.Name = "イメージ追加AToolStripMenuItem";
            this.イメージ追加AToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.イメージ追加AToolStripMenuItem.Text = "イメージ追加 (&A)";
            this.イメージ追加AToolStripMenuItem.Click += new System.EventHandler(this.イメージ追加AToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(151, 6);
            // 
            // インポートIToolStripMenuItem
            // 
            this.インポートIToolStripMenuItem.Name = "インポートIToolStripMenuItem";
            this.インポートIToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.インポートIToolStripMenuItem.Text = "インポート (&I)";
            this.インポートIToolStripMenuItem.Click += new System.EventHandler(this.インポートIToolStripMenuItem_Click);
            // 
            // エクスポートEToolStripMenuItem
            // 
            this.エクスポートEToolStripMenuItem.Name = "エクスポートEToolStripMenuItem";
            this.エクスポートEToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.エクスポートEToolStripMenuItem.Text = "エクスポート (&E)";
            this.エクスポートEToolStripMenuItem.Click += new System.EventHandler(this.エクスポートEToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(151, 6);
            // 
            // 削除DToolStripMenuItem
            // 
            this.削除DToolStripMenuItem.Name = "削除DToolStripMenuItem";
            this.削除DToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.削除DToolStripMenuItem.Text = "削除 (&D)";
            this.削除DToolStripMenuItem.Click += new System.EventHandler(this.削除DToolStripMenuItem_Click);
            // 
            // 名前変更ToolStripMenuItem
            // 
            this.名前変更ToolStripMenuItem.Name = "名前変更ToolStripMenuItem";
            this.名前変更ToolStripMenuItem.ShortcutKeyDisplayString = "";
            this.名前変更ToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.名前変更ToolStripMenuItem.Text = "名前の変更 (&M)";
            this.名前変更ToolStripMenuItem.Click += new System.EventHandler(this.名前の変更ToolStripMenuItem_Click);
            // 
            // imageListForLv
            // 
            this.imageListForLv.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageListForLv.ImageSize = new System.Drawing.Size(16, 16);
            this.imageListForLv.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // imageListIcon
            // 
            this.imageListIcon.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListIcon.ImageStream")));
            this.imageListIcon.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListIcon.Images.SetKeyName(0, "app");
            this.imageListIcon.Images.SetKeyName(1, "container_box");
            this.imageListIcon.Images.SetKeyName(2, "project");
            this.imageListIcon.Images.SetKeyName(3, "collection");
            this.imageListIcon.Images.SetKeyName(4, "table");
            // 
            // bgWorker
            // 
            this.bgWorker.WorkerReportsProgress = true;
            this.bgWorker.WorkerSupportsCancellation = true;
            this.bgWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWorker_DoWork);
            this.bgWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgWorker_ProgressChanged);
            this.bgWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgWorker_RunWorkerCompleted);
            // 
            // contextMenuStrip_Prj
            // 
            this.contextMenuStrip_Prj.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.削除ToolStripMenuItem});
            this.contextMenuStrip_Prj.Name = "contextMenuStrip_Prj";
            this.contextMenuStrip_Prj.Size = new System.Drawing.Size(118, 26);
            // 
            // 削除ToolStripMenuItem
            // 
            this.削除ToolStripMenuItem.Name = "削除ToolStripMenuItem";
            this.削除ToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.削除ToolStripMenuItem.Text = "削除 (&D)";
            this.削除ToolStripMenuItem.Click += new System.EventHandler(this.削除ToolStripMenuItem_Click);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(16, 16, 16);
            this.ClientSize = new System.Drawing.Size(1284, 761);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.statusStripMain);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "FormMain";
            this.Text = "DaldaLin";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.Shown += new System.EventHandler(this.FormMain_Shown);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStripMain.ResumeLayout(false);
            this.statusStripMain.PerformLayout();
            this.contextMenuStrip_DB.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.contextMenuStripContainerBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.contextMenuStrip_ListView.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.contextMenuStrip_ImageMaster.ResumeLayout(false);
            this.contextMenuStrip_Prj.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.StatusStrip statusStripMain;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_DB;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private BradaNix.TZTreeViews.TZTreeView treeView1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem licenseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem testToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stripeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem projectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createDatabaseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importImagesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem runImageProcWndToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem n新規作成ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pプロジェクトToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 開くToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem プロジェクトコンテナボックスPToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 終了ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem 編集EToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 表示VToolStripMenuItem;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label labelContainerBox;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ToolStripMenuItem NewToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem イメージマスターMToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_ImageMaster;
        private System.Windows.Forms.ToolStripMenuItem インポートIToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem エクスポートEToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripContainerBox;
        private System.Windows.Forms.ToolStripMenuItem イメージ表示VToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ImageList imageListForLv;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem 削除DToolStripMenuItem;
        private System.Windows.Forms.ImageList imageListIcon;
        private System.Windows.Forms.ToolStripMenuItem インポートIToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem イメージ追加AToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton toolStripButtonFilter;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ToolStripMenuItem 製品ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 購入ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 支払い確認ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 登録EメールアドレスToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 閉じるCToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_ListView;
        private System.Windows.Forms.ToolStripMenuItem ごみ箱へ移動TToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 削除DToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 名前変更ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 新規作成ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem バージョンToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importAnchorPointsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem マスク合成MToolStripMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel toolStripMainStatusLabelRecords;
        private UcOneImagePanel ucOneImagePanelPreview;
        private System.Windows.Forms.ToolStripButton toolStripButtonTagFilter;
        /// <summary>
        /// Reports progress and supports cancellation. OpenAny starts it, and both delete commands
        /// cancel it.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bgWorker;
        private System.Windows.Forms.ToolStripMenuItem 名称変更RToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem makeMonitorLicenceToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_Prj;
        private System.Windows.Forms.ToolStripMenuItem 削除ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem イメージ編集EToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem devToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lvToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem listViewToolStripMenuItem;
        /// <summary>
        /// The list shown on screen; its columns are added in the constructor.
        /// </summary>
        private DaldaLin.GuiControls.GmDbLv gmLv1;
    }
}
