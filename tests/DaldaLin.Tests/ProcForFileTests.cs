using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace DaldaLin.Tests
{
    /// <summary>
    /// The folder image manager and the face-track window on it, on folders of a few drawn PNGs
    /// made in a temporary folder (also the current folder, where the window keeps its track files).
    /// </summary>
    public class ProcForFileTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "daldalin-pf-" + Guid.NewGuid().ToString("N"));
        readonly string cwd = Environment.CurrentDirectory;

        public ProcForFileTests()
        {
            Directory.CreateDirectory(dir);
            Environment.CurrentDirectory = dir;
        }

        public void Dispose()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                f.Dispose();
            Environment.CurrentDirectory = cwd;
            try { Directory.Delete(dir, true); } catch (IOException) { }
        }

        /// <summary>
        /// A folder of PNGs 40+10i wide and h high, written newest first, so index i is file i;
        /// where bad is i, that file holds bytes that are no picture.
        /// </summary>
        string Folder(string name, int n, int h, int bad = -1)
        {
            string d = Path.Combine(dir, name);
            Directory.CreateDirectory(d);
            for (int i = 0; i < n; i++)
            {
                string p = Path.Combine(d, name + i + ".png");
                if (i == bad)
                    File.WriteAllBytes(p, new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 });
                else
                    using (var bmp = new Bitmap(40 + 10 * i, h))
                    {
                        using (var g = Graphics.FromImage(bmp))
                            g.Clear(Color.FromArgb(50 * i, 100, 150));
                        bmp.Save(p, ImageFormat.Png);
                    }
                File.SetLastWriteTime(p, DateTime.Now.AddMinutes(-i));
            }
            return d;
        }

        static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(o, args.Length == 0 ? new object[] { null, EventArgs.Empty } : args);
        }

        static T Get<T>(object o, string name) => ModalDriver.Field<T>(o, name);

        static void Pump(Func<bool> done)
        {
            for (int i = 0; i < 200 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        [Fact]
        public void ImageFilesManager_UndecodableFile_GivesNull_ByIndexAndByMd5()
        {
            var m = new ImageFilesManager(Folder("a", 3, 30, bad: 1), null, false, true);
            Assert.Equal(3, m.Count());

            // The broken file is skipped: no exception, no hang, and the others still load.
            Assert.Null(m.GetImage(1));
            string md5 = m.GetMd5(1);
            Assert.NotNull(md5);
            var byMd5 = Task.Run(() => m.GetImage(md5));
            Assert.True(byMd5.Wait(5000), "GetImage(md5) of an undecodable file does not return");
            Assert.Null(byMd5.Result);
            using (var img = m.GetImage(2))
                Assert.Equal(new Size(60, 30), img.Size);
        }

        [Fact]
        public void FaceTrackWindow_MarksNewImages_DragsMontage_RebuildsStrip_SelectsFolders()
        {
            string a = Folder("a", 4, 30);
            string b = Folder("b", 2, 70);
            File.WriteAllLines("FaceTrack.csv", new[] { "0123abcd,none.png,1,2,3,4,5,6" });
            var m = new ImageFilesManager(a, null, false, true);
            var f = new FormImageProcForFile(m, m);
            f.Show();
            var boxL = Get<PictureBox>(f, "pictureBoxL");
            var panel3 = Get<Panel>(f, "panel3");
            Assert.Equal(new Size(40, 30), boxL.Image.Size);

            // A click on each picture, neither of which has a record yet, marks its first point.
            var wrapL = Get<PictureBox>(f, "m_pb_L_wrap");
            var wrapR = Get<PictureBox>(f, "m_pb_R_wrap");
            Call(f, "pictureBoxL_MouseClick", wrapL, new MouseEventArgs(MouseButtons.Left, 1, 10, 20, 0));
            Call(f, "pictureBoxR_MouseClick", wrapR, new MouseEventArgs(MouseButtons.Left, 1, 5, 6, 0));
            Assert.Equal(new Point(10, 20), Get<ImageProcInfo>(f, "m_LPicImageInfo").faceTrack.EyeL);
            Assert.Equal(new Point(5, 6), Get<ImageProcInfo>(f, "m_RPicImageInfo").faceTrack.EyeL);
            // Saving before the three points are marked leaves the track file as it was.
            Call(f, "toolStripButtonSaveFaceTrack_Click");
            Assert.Equal(new[] { "0123abcd,none.png,1,2,3,4,5,6" }, File.ReadAllLines("FaceTrack.csv"));

            // A drag on the right picture (its overlay gets the mouse) moves the montage.
            Call(wrapR, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
            Call(wrapR, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 30, 50, 0));
            Assert.Equal(new Point(20, 40), Get<Point>(Get<object>(f, "imageProc"), "pSimOffset"));

            // The strip (a scroll bar and 20 thumbnails) is disposed whole when the next image shows.
            Pump(() => panel3.Controls.Count == 21);
            var strip = panel3.Controls.Cast<Control>().ToList();
            Assert.Equal(21, strip.Count);
            Call(f, "toolStripButton3_Click");
            Assert.All(strip, c => Assert.True(c.IsDisposed));

            // Two folder selections: the pictures come from the folder chosen, and then one tick
            // of the slideshow moves one image.
            foreach (string d in new[] { b, a })
                using (new ModalDriver(w => { Get<FolderBrowserDialog>(w, "owner").SelectedPath = d; return DialogResult.OK; }))
                {
                    Call(f, "toolStripButtonSelFolder_Click");
                    Assert.Equal(d == b ? new Size(40, 70) : new Size(40, 30), boxL.Image?.Size);
                }
            // Cancelling the dialog keeps the folder shown.
            using (new ModalDriver())
                Call(f, "toolStripButtonSelFolder_Click");
            Assert.Equal(new Size(40, 30), boxL.Image.Size);
            Call(Get<System.Windows.Forms.Timer>(f, "timer"), "OnTick", EventArgs.Empty);
            Assert.Equal(new Size(50, 30), boxL.Image.Size);
        }
    }
}
