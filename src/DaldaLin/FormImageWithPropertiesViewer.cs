/*
 * Browses the images held by `im` one or two at a time, drawing them into the left and right
 * `UcOneImagePanel` controls from the shared index `idx` and the image count `dispPic`. Every way
 * of moving through the images ends in `disp()`, which redraws both panels and the counter: the
 * mouse wheel, arrow and Home/End keys, toolbar buttons, the slide-show timer and the jump dialog.
 * Ctrl+T switches on tag mode, which shows a strip of F1–F12 buttons built from the project's
 * shortcut settings; pressing one inserts a tag row for the image at `idx`. The constructor must
 * run `InitializeComponent` before the panels are initialised, and `Form_Load` builds the key maps
 * before the first `disp()`.
 */
using Dark.Net;
using BradaNix.Themes;
using BradaNix.Themes.ColorTables;
using BradaNix.Themes.Renderers;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;

namespace DaldaLin
{
    public partial class FormImageWithPropertiesViewer : Form
    {
        string md5KeySearch= null;
        public string Md5KeySearch {
            get {
                return md5KeySearch;
            }
            set { md5KeySearch = value; } 
        }
        /// <summary>
        /// Image set passed to both panels; its `db` connection serves the tag master lookups, and
        /// its `tba_tag` table receives the inserts from `OnTag`.
        /// </summary>
        DaldaLin.DB.TbaSet_Image tbaImageSet;

        /// <summary>
        /// Ordered image source; `idx` indexes into it through `Count`, `GetImage`, `GetMd5` and
        /// `GetGuid`.
        /// </summary>
        ImageDbManager im;
        /// <summary>
        /// Holds `TagClassificationShortcutKeys`, which `LoadKeyMap` reads and `OnTagShiwake`
        /// rewrites and saves.
        /// </summary>
        ProjectSettings prjSettings;

        /// <summary>
        /// Slide-show timer, kept apart from the designer's `timer1`; `Form_Load` wires it to
        /// `MyClock` and sets 3000 ms, and it runs only while `Enabled` is set by `PlaySlideShow`.
        /// </summary>
        Timer timerSlideShow = new Timer();

        /// <summary>
        /// Maps a key name such as "F3" to its tag master record; it is filled by `LoadKeyMap` or
        /// replaced by the dialog in `OnTagShiwake`.
        /// </summary>
        Dictionary<string, DaldaLin.DB.MstTagRecord> tagKeyMapSettings = new Dictionary<string, DaldaLin.DB.MstTagRecord>();


        /// <summary>
        /// Maps a key such as `Keys.F3` to the strip button carrying its tag record, so
        /// `Form_KeyDown` can call `OnTag` as if that button were clicked.
        /// </summary>
        Dictionary<Keys, ToolStripItem> keyMap = new Dictionary<Keys, ToolStripItem>();

        // ImageDbManager index
        int idx;
        //表示画像数
        int dispPic;


        /// <summary>
        /// The dark theme is applied before `InitializeComponent`, and the panels are initialised
        /// after it, because the panel controls only exist once that call has run.
        /// </summary>
        public FormImageWithPropertiesViewer(DaldaLin.DB.TbaSet_Image tbaset,ImageDbManager im,ProjectSettings prjSettings,string md5KeySearch)
        {
            DarkNet.Instance.SetWindowThemeForms(this, Theme.Dark);

            tbaImageSet = tbaset;

            this.im = im;
            this.prjSettings = prjSettings;

            this.md5KeySearch= md5KeySearch;

            InitializeComponent();


            // One renderer instance is shared by all three strips.
            ProfessionalRenderer pr = new ProfessionalRenderer(System.Drawing.Color.FromArgb(241, 241, 241), new WindowsDarkColorTable());
            this.toolStrip1.Renderer = pr;
            this.statusStripMain.Renderer= pr;
            this.toolStripFunctionKeys.Renderer = pr;

            // The strip's visibility doubles as the tag-mode flag that `Form_KeyDown` tests, so
            // the form starts outside tag mode.
            toolStripFunctionKeys.Visible = false;

            // Both panels share the same image set and callback; only the left panel gets the
            // context menu with the full-screen item.
            ucOneImagePanelL.Init(null, tbaImageSet,this.ImagePropertiesUpdated );
            ucOneImagePanelR.Init(null, tbaImageSet, this.ImagePropertiesUpdated);
            ucOneImagePanelL.ContextMenuStrip= this.contextMenuStripL;
        }
        private void ImagePropertiesUpdated(string md5 )
        {
                
        }

        private void Form_Load(object sender, EventArgs e)
        {
            // The wheel handler is attached here rather than in the designer.
            this.MouseWheel += new MouseEventHandler(this.Form_MouseWheel);

            // Must run before the next call, which builds the strip and `keyMap` from the
            // `tagKeyMapSettings` filled here.
            LoadKeyMap();
            LoadFunctionKeysMapFromKeyMapSettings(tagKeyMapSettings);


                // Starts in single-image mode.
                dispPic = 1;

            disp();
            ucOneImagePanelL.Focus();


            // The handler and interval are set up here, but nothing plays until `PlaySlideShow`
            // enables the timer.
            timerSlideShow.Tick += new EventHandler(MyClock);
            timerSlideShow.Interval = 3000;
        }

        /// <summary>
        /// Splits the width in two-image mode; with a client width of 1176, `panelL` gets 588. In
        /// any other mode the left panel takes the full width.
        /// </summary>
        private void Form_Resize(object sender, EventArgs e)
        {
            if (2 == dispPic)
            {
                panelL.Width = this.ClientSize.Width / 2;
                panelR.Width = this.ClientSize.Width / 2;
            }
            else
            {
                panelL.Width = this.ClientSize.Width ;
                panelR.Width = 0;
            }
        }

        /// <summary>
        /// When the setting is null, the existing map is left as it is. Shortcuts whose `TagGuid`
        /// has no master record are skipped, and if two shortcuts share a key, the later one wins.
        /// </summary>
        private void LoadKeyMap()
        {
            if (prjSettings.TagClassificationShortcutKeys == null)
                return;
            //
            this.tagKeyMapSettings.Clear();
            DaldaLin.DB.Tba_MstTag tba = new DaldaLin.DB.Tba_MstTag (this.tbaImageSet.db.GetConn());
            foreach (var sc in this.prjSettings.TagClassificationShortcutKeys)
            {
                DaldaLin.DB.MstTagRecord record;

                if (!tba.Select(sc.TagGuid, out record))
                    continue;
                this.tagKeyMapSettings[sc.ShortcutKey] = record;
            }
        }
        /// <summary>
        /// Only the names "F1" to "F12" are looked at, so any other key in the map is ignored, and
        /// null records are skipped. Each button reads like "F3 : name", and `Enum.Parse` turns
        /// "F3" into `Keys.F3` for `keyMap`.
        /// </summary>
        private void LoadFunctionKeysMapFromKeyMapSettings(Dictionary<string, DaldaLin.DB.MstTagRecord> tagKeyMapSettings)
        {
            this.keyMap = new Dictionary<Keys, ToolStripItem>();
            this.toolStripFunctionKeys.Items.Clear();
            for (int i = 0; i < 12; i++)
            {
                string ks = string.Format("F{0}", i + 1);
                if (tagKeyMapSettings.ContainsKey(ks))
                {
                    DaldaLin.DB.MstTagRecord record = tagKeyMapSettings[ks];
                    if (record == null)
                        continue;
                    ToolStripButton tb = new ToolStripButton(ks + " : " + record.tag, null, this.OnTag);
                    tb.Tag = record;
                    this.toolStripFunctionKeys.Items.Add(tb);
                    Keys k = (Keys)Enum.Parse(typeof(Keys), ks);
                    this.keyMap[k] = tb;
                }
            }
        }
        /// <summary>
        /// Reached both by a strip click and from `Form_KeyDown`, which passes the button as
        /// `sender`. It links the image at `idx` (the left panel's image, even in two-image mode)
        /// to the tag; nothing here checks whether that pair already exists.
        /// </summary>
        private void OnTag(object sender, EventArgs e)
        {
            DaldaLin.DB.MstTagRecord record = (DaldaLin.DB.MstTagRecord)((ToolStripButton)sender).Tag;
            if (record == null)
                return;

            DaldaLin.DB.TbTagRecord tagRecord = new DaldaLin.DB.TbTagRecord();
            tagRecord.target_guid = im.GetGuid (idx);
            tagRecord.tag_guid = record.guid;
            tbaImageSet.tba_tag.Insert(tagRecord);

            this.ucOneImagePanelL.UpdateInfo();
        }
        /// <summary>
        /// On Cancel, nothing changes. On OK, the dialog's map replaces the current one, the strip
        /// is rebuilt, and the settings list is rebuilt from scratch in F1–F12 order before saving,
        /// so keys removed in the dialog drop out of the saved settings.
        /// </summary>
        private void OnTagShiwake(object sender, EventArgs e)
        {
            DlgTagKeyMap dlg = new DlgTagKeyMap(new DaldaLin.DB.Tba_MstTag(this.tbaImageSet.db.GetConn()), tagKeyMapSettings);
            DarkNet.Instance.SetWindowThemeForms(dlg, Theme.Dark);
            if (DialogResult.OK != dlg.ShowDialog())
                return;
            this.tagKeyMapSettings = dlg.tagKeyMap;
            this.LoadFunctionKeysMapFromKeyMapSettings(dlg.tagKeyMap);

            this.prjSettings.TagClassificationShortcutKeys = new List<ProjectSettings.Shortcut>();
            for (int i = 0; i < 12; i++)
            {
                string ks = string.Format("F{0}", i + 1);
                if (dlg.tagKeyMap.ContainsKey(ks))
                {
                    ProjectSettings.Shortcut sc = new ProjectSettings.Shortcut();
                    sc.ShortcutKey = ks;
                    sc.TagGuid = dlg.tagKeyMap[ks].guid;
                    sc.TagName = dlg.tagKeyMap[ks].tag;
                    this.prjSettings.TagClassificationShortcutKeys.Add(sc);
                }
            }
            this.prjSettings.Save();
        }


        /// <summary>
        /// A negative delta (wheel rolled toward the user) moves forward and a positive one moves
        /// back; a zero delta only redraws nothing.
        /// </summary>
        private void Form_MouseWheel(object sender, MouseEventArgs e)
        {
            if (e.Delta < 0)
                FW();
            if (e.Delta > 0)
                BW();
        }
        /// <summary>
        /// The counter shows `idx` plus one, so `idx` 4 of 10 reads "5 / 10". In two-image mode the
        /// left panel shows `idx` and the right shows `idx + 1`, and each is blanked when past the
        /// end; each panel has its own try, so a failure loading one image blanks only that panel.
        /// </summary>
        private void disp()
        {
            this.toolStripMainStatusLabelImageCounts.Text = ( (idx + 1).ToString() + " / " + im.Count().ToString() );
            if (2 == dispPic)
            {
                panelL.Visible = true;
                panelR.Visible = true;
                panelL.Width = this.ClientSize.Width / 2;
                panelR.Width = this.ClientSize.Width / 2;

                try
                {
                    if (im.Count() > idx)
                    {

                        ucOneImagePanelL.SetImage(im.GetImage(idx), im.GetMd5(idx),im.GetGuid (idx));
                    }
                    else
                    {
                        ucOneImagePanelL.SetImage(null, null,null);
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.Message);
                    ucOneImagePanelL.SetImage(null, null, null);
                }

                try
                {
                    if (im.Count() > (idx + 1))
                    {

                        ucOneImagePanelR.SetImage(im.GetImage(idx + 1), im.GetMd5(idx + 1), im.GetGuid(idx + 1));
                    }
                    else
                    {
                        ucOneImagePanelR.SetImage(null, null, null);
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.Message);
                    ucOneImagePanelR.SetImage(null, null, null);
                }
            }
            else
            {
                panelL.Visible = true;
                panelR.Visible = false;
                panelL.Width = this.ClientSize.Width;
                panelR.Width = 0;
                try
                {
                    if (im.Count() > idx)
                        ucOneImagePanelL.SetImage(im.GetImage(idx), im.GetMd5(idx), im.GetGuid(idx));
                    // In single-image mode the right panel is always cleared.
                    ucOneImagePanelR.SetImage(null, null, null);

                }
                catch (Exception e)
                {
                    Console.WriteLine(e.Message);
                    ucOneImagePanelL.SetImage(null, null, null);
                    ucOneImagePanelR.SetImage(null, null, null);
                }
            }

            GC.Collect();
        }

        //スライドショー
        public void MyClock(object sender, System.EventArgs e)
        {
            // The show steps by dispPic only while a full step still lands on an image, as FW
            // does; otherwise it wraps to 0. In two-image mode with 5 images at idx 3 it wraps.
            if (im.Count() > (idx + dispPic))
            {
                idx += dispPic;
                disp();
            }
            else
            {
                idx = 0;
                disp();
            }
        }


        /// <summary>
        /// Moves only when a full step still lands on an image, and unlike `MyClock` it never
        /// wraps. With 5 images in two-image mode, `idx` 2 goes to 4, and at 4 it stays put because
        /// 6 is not below 5; the view is redrawn either way.
        /// </summary>
        private void FW()
        {

            if (im.Count() > (idx + dispPic))
            {
                idx += dispPic;
            }
            disp();
        }
        /// <summary>
        /// Moves back only when the result stays at zero or above, so in two-image mode `idx` 1
        /// stays at 1 rather than going to 0.
        /// </summary>
        private void BW()
        {
            if (0 <= (idx - dispPic))
            {
                idx -= dispPic;
            }
            disp();
        }


        private void TopPic()
        {
            idx = 0;
            disp();
        }
        private void EndPic()
        {

            // In two-image mode the right panel is blank here, since `idx + 1` is past the end;
            // with an empty list `idx` becomes -1.
            idx = im.Count() - 1;
            disp();
        }

        private void toolStripButtonFW_Click(object sender, EventArgs e)
        {
            FW();
        }

        private void toolStripButtonBW_Click(object sender, EventArgs e)
        {
            BW();
        }

        private void PlaySlideShow()
        {
            timerSlideShow.Enabled = true;

        }
        private void StopSlideShow()
        {
            timerSlideShow.Enabled = false;

        }

        /// <summary>
        /// The panels are disabled while the show runs and re-enabled by Stop. Starting the show
        /// with F5 in `Form_KeyDown` enables the timer without disabling them.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            PlaySlideShow();
            this.ucOneImagePanelL.Enabled = false;
            this.ucOneImagePanelR.Enabled = false;
        }

        private void toolStripButtonStop_Click(object sender, EventArgs e)
        {
            StopSlideShow();
            this.ucOneImagePanelL.Enabled = true;
            this.ucOneImagePanelR.Enabled = true;
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Changing the mode keeps `idx`, so the left panel still shows the same image.
        /// </summary>
        private void toolStripButtonDisp1Panel_Click(object sender, EventArgs e)
        {
            dispPic = 1;
            disp();
        }

        private void toolStripButtonDisp2Panel_Click(object sender, EventArgs e)
        {
            dispPic = 2;
            disp();
        }

        private void toolStripButtonWaveStart_Click(object sender, EventArgs e)
        {

        }

        private void timer1_Tick(object sender, EventArgs e)
        {

        }

        private void toolStripButtonWaveStop_Click(object sender, EventArgs e)
        {

        }

        private void toolStripButtonZoomPlus_Click(object sender, EventArgs e)
        {

        }

        private void toolStripButtonZoomMinus_Click(object sender, EventArgs e)
        {

        }

        private void toolStripButtonMoveUp_Click(object sender, EventArgs e)
        {

        }

        private void toolStripButtonMoveDw_Click(object sender, EventArgs e)
        {

        }

        private void toolStripButtonMoveL_Click(object sender, EventArgs e)
        {

        }


        private void toolStripButtonMoveR_Click(object sender, EventArgs e)
        {

        }

 
        private void toolStripButtonWaveBig_Click(object sender, EventArgs e)
        {

        }


        private void toolStripButtonWaveSmall_Click(object sender, EventArgs e)
        {

        }

        private void toolStripButtonWaveSzPlus_Click(object sender, EventArgs e)
        {

        }

        private void toolStripButtonWaveSzMinus_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Rotation acts only on the left panel, in both modes.
        /// </summary>
        private void RotR()
        {
                ucOneImagePanelL.RotR();
        }
        private void RotL()
        {
                ucOneImagePanelL.RotL();
        }

        private void toolStripButtonRot90R_Click(object sender, EventArgs e)
        {
            RotR();
        }

        private void toolStripButtonRot90L_Click(object sender, EventArgs e)
        {
            RotL();
        }

        private void Form_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {

        }

        /// <summary>
        /// Because `KeyPreview` is set, this sees keys before the focused panel does. With Ctrl
        /// held, only T is acted on: it toggles tag mode, and entering tag mode opens the mapping
        /// dialog. With Shift held, only F5 is acted on, and it stops the show.
        /// </summary>
        private void Form_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if ((e.Modifiers & System.Windows.Forms.Keys.Control) == Keys.Control)
            {
                if (e.KeyCode == Keys.T)
                {
                    if (toolStripFunctionKeys.Visible == true)
                    {
                        toolStripFunctionKeys.Visible = false;
                        this.ucOneImagePanelL.tagShiwakeMode = false;
                        this.ucOneImagePanelR.tagShiwakeMode = false;
                    }
                    else
                    {
                        toolStripFunctionKeys.Visible = true;
                        this.ucOneImagePanelL.tagShiwakeMode = true;
                        this.ucOneImagePanelR.tagShiwakeMode = true;
                        // The handler ignores its arguments, so nulls are enough here.
                        OnTagShiwake(null, null);
                    }
                    return;
                }
                return;
            }
            else if ((e.Modifiers & Keys.Shift ) == Keys.Shift )
            {
                if (e.KeyCode == Keys.F5)
                {
                    StopSlideShow();
                    return;
                }

                return;
            }

            // In tag mode, F-keys found in `keyMap` tag the current image, and F5 and F11 lose
            // their normal meaning because the switch below is skipped.
            if (toolStripFunctionKeys.Visible == true)
            {
                if (this.keyMap.ContainsKey(e.KeyCode))
                {
                    OnTag(this.keyMap[e.KeyCode],null);
                }

            }
            else
            {
                switch (e.KeyCode)
                {

                    case Keys.F1:
                        break;
                    case Keys.F5:
                        PlaySlideShow();
                        break;
                    case Keys.F11:
                        // A missing border stands for full-screen mode, so F11 toggles between
                        // maximised borderless with the bars hidden and a normal sizable window.
                        if (this.FormBorderStyle == System.Windows.Forms.FormBorderStyle.None)
                        {
                            this.WindowState = System.Windows.Forms.FormWindowState.Normal;
                            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
                            this.toolStrip1.Visible = true;
                            this.statusStripMain.Visible = true;
                            this.ucOneImagePanelL.SetFullScreen(false);
                            this.ucOneImagePanelR.SetFullScreen(false);
                        }
                        else
                        {
                            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                            this.toolStrip1.Visible = false;
                            this.statusStripMain.Visible = false;
                            this.ucOneImagePanelL.SetFullScreen(true);
                            this.ucOneImagePanelR.SetFullScreen(true);
                        }

                        break;


                    default:
                        break;
                }

            }
        }
        private void Form_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
        {


        }
        /// <summary>
        /// Runs before `KeyDown` for navigation keys; returning true marks a key as handled.
        /// Ctrl+Right and Ctrl+Left rotate, and every other Ctrl combination goes to the base
        /// class, so Ctrl+T still reaches `Form_KeyDown`.
        /// </summary>
        protected override bool ProcessDialogKey(System.Windows.Forms.Keys keyData)
        {

            if ((keyData & System.Windows.Forms.Keys.Control) > 0)
            {
                if ((keyData & System.Windows.Forms.Keys.KeyCode) == Keys.Right)
                { RotR(); return true; }
                else if ((keyData & System.Windows.Forms.Keys.KeyCode) == Keys.Left)
                { RotL(); return true; }
                else
                    return base.ProcessDialogKey(keyData);
            }

            // Every Shift combination is swallowed here except Shift+F5, which must reach
            // Form_KeyDown to stop the slide show.
            if ((keyData & System.Windows.Forms.Keys.Shift) > 0 && (keyData & System.Windows.Forms.Keys.KeyCode) != Keys.F5)
                return true;

            // The switch compares the whole `keyData`, so a key held with Alt does not match these
            // cases and falls to the base class.
            switch (keyData)
            {
                // Page Up and Page Down are marked handled but do nothing.
                case Keys.PageUp:
                case Keys.PageDown:
                    return true;

                case Keys.Right:
                    FW();
                    return true;

                case Keys.Left:
                    BW();
                    return true;

                case Keys.Home:
                    TopPic();
                    return true;

                case Keys.End:
                    EndPic();
                    return true;

                default:
                    return base.ProcessDialogKey(keyData);
            }
        }

        private void ucOneImagePanel1_Load(object sender, EventArgs e)
        {

        }

        private void FormImageWithPropertiesViewer_Scroll(object sender, ScrollEventArgs e)
        {
        }

        private void toolStrip2_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        /// <summary>
        /// Fits both panels, whichever mode is active.
        /// </summary>
        private void toolStripButtonFit_Click(object sender, EventArgs e)
        {
            ucOneImagePanelL.Fit();
            ucOneImagePanelR.Fit();
        }

        /// <summary>
        /// Clicking the counter opens a dialog that starts at `idx` and is bounded from 0 to `Count
        /// - 1`; on OK the view jumps there and redraws.
        /// </summary>
        private void toolStripMainStatusLabelImageCounts_Click(object sender, EventArgs e)
        {
            DlgInputNumInt dlg = new DlgInputNumInt("Index Jump", idx, 0, im.Count() - 1);
            if (DialogResult.OK != dlg.ShowDialog())
                return;
            idx = dlg.value;
            disp();
        }

        /// <summary>
        /// Reached from the left panel's context menu; it opens a separate window showing the image
        /// at `idx` and does nothing when that image is null.
        /// </summary>
        private void 全画面表示ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (im.GetImage(idx) == null)
                return;
            FormOneImageDisp f = new FormOneImageDisp(im.GetImage(idx));
            f.Show(this);
        }
    }
}
