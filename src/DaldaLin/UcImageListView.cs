/*
 * A user control that shows a strip of 20 thumbnails around the current position of a DispImages
 * cursor, with a horizontal scroll bar. Init stores the image source, builds the cursor and calls
 * StartLoad. StartLoad disposes the old controls and runs LoadImages on a new thread when the
 * index or direction has changed since the last load. LoadImages builds the controls off the UI
 * thread and passes each one to ControlsAdd through BeginInvoke on the panel. Clicking a thumbnail
 * selects its index in the cursor and then raises thumbnailClick.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Media;

namespace DaldaLin
{
	public class UcImageListView : UserControl
	{

		delegate void ControlAddDelegate(Control ctr);
		public delegate void ScrollBarHScrollDelegate(object sender, ScrollEventArgs e);

		/// <summary>
		/// These fields are static and shared by all instances. The constructor sets instance, so
		/// thumbnails always go to the panel of the control built most recently.
		/// </summary>
		private static UcImageListView instance;
		private static DispImages dispImages;
		/// <summary>
		/// Both start at 0, so a cursor sitting at index 0 with direction 0 is treated as already
		/// loaded.
		/// </summary>
		private static int idxPrev;
		private static int dirPrev;

		private ImageManagerInterface imSrc;
		private ImageProc imageProc;

		static ScrollBarHScrollDelegate scrollBarHScrollDelegate;
		public static EventHandler thumbnailClick;

		private System.ComponentModel.IContainer components;
		private Panel panel1;

		public UcImageListView()
		{
			instance = this;
			InitializeComponent();
		}

		private void UcImageListView_Load(object sender, EventArgs e)
		{
			// Created on Load, so a thumbnail click, which calls imageProc.Init, depends on the
			// control having loaded.
			imageProc = new ImageProc();
			imageProc.Init();
		}
		public void Init(ImageManagerInterface imSrc, ScrollBarHScrollDelegate d)
		{
			this.imSrc = imSrc;
			// The cursor must exist before StartLoad runs, because StartLoad reads it at once.
			dispImages = new DispImages(imSrc);
			scrollBarHScrollDelegate = d;

			StartLoad();
		}

		private void panel1_Paint(object sender, PaintEventArgs e)
		{

		}

		private void pb_thumbnail_Click(object sender, EventArgs e)
		{

			this.imageProc.Init();
			// Takes the same lock as LoadImages, so a selection cannot interleave with the worker
			// moving the cursor.
			lock (dispImages)
			{
				// Tag holds the image index recorded by LoadImages, and direction 0 is passed with
				// it.
				dispImages.Select((int)((PictureBox)sender).Tag, 0);
			}
			if (thumbnailClick != null)
			{
				thumbnailClick.Invoke(sender, e);
			}
		}
		/// <summary>
		/// Runs on the UI thread through BeginInvoke. It hooks the click handler on every control
		/// it adds, including the scroll bar.
		/// </summary>
		public void ControlsAdd(Control ctr)
		{
			if (ctr == null)
			{
				return;
			}

			ctr.Click += this.pb_thumbnail_Click;
			instance.panel1.Controls.Add(ctr);
			instance.panel1.Invalidate();
		}

		static void LoadImages(Object o)
		{
			ImageManagerInterface im = (ImageManagerInterface)o;
			//現在のイメージが同じかチェックする
			int currentIndex = dispImages.GetImageIndex();
			int currentDirection = dispImages.Direction;

			// The same-position check is repeated here on the worker thread.
			if ((idxPrev == currentIndex) && (dirPrev == currentDirection))
			{
				return;
			}

			//画像数が0だと表示しない
			if (dispImages.GetImageCount() == 0)
			{
				return;
			}

			lock (dispImages)
			{
				//スクロールバー設置
				HScrollBar scr_bar = new HScrollBar();
				// The scroll range runs from 0 to the image count, starting at the current index.
				scr_bar.Maximum = dispImages.GetImageCount();
				scr_bar.Value = currentIndex;
				scr_bar.Dock = DockStyle.Bottom;
				if (scrollBarHScrollDelegate != null)
				{
					scr_bar.Scroll += scrollBarHScrollDelegate.Invoke;
				}
				instance.panel1.BeginInvoke(new ControlAddDelegate(instance.ControlsAdd), scr_bar);

				//画像用
				const int w = 96;
				const int h = 128;


				// For a negative direction, Prev is called 20 times before the forward loop, so
				// the strip is built from an earlier position.
				if (currentDirection < 0)
				{
					for (int i = 0; i < 20; i++)
					{
						dispImages.Prev();
					}
				}

				for (int i = 0; i < 20; i++)
				{
					Image img = im.GetImage(dispImages.GetImageIndex(), 64);

					//件数が少ないと取れないことがあるので、もう一度とる
					if (img == null)
					{
						img = im.GetImage(dispImages.GetImageIndex());
					}

					PictureBox pb = new PictureBox();
					pb.Image = img;
					pb.SizeMode = PictureBoxSizeMode.Zoom;
					pb.Size = new Size(w, h);
					// Each thumbnail sits at i times 96 pixels, so the 20 of them span 1920 pixels
					// in one row.
					pb.Location = new Point(i * w, 0);
					// The index is recorded before Next moves the cursor on.
					pb.Tag = dispImages.GetImageIndex();

					instance.panel1.BeginInvoke(new ControlAddDelegate(instance.ControlsAdd), pb);

					dispImages.Next();
				}

				//インデックスをもとの位置に戻す
				dispImages.Select(currentIndex, currentDirection);

				// Recorded only after a full pass, so the next call at the same position skips
				// loading.
				idxPrev = currentIndex;
				dirPrev = currentDirection;

			}
			return;
		}


		private void StartLoad()
		{
			int currentIndex = dispImages.GetImageIndex();
			int currentDirection = dispImages.Direction;

			if ((idxPrev != currentIndex) || (dirPrev != currentDirection))
			{
				//メモリリーク対策

				foreach (Control c in new System.Collections.ArrayList(panel1.Controls))
				{
					if (c.GetType() == typeof(PictureBox))
					{
						if (((PictureBox)c).Image != null)
						{
							((PictureBox)c).Image.Dispose();
						}
					}
					c.Dispose();
				}

				panel1.Controls.Clear();

				// A new thread is started for each change, and imSrc is passed as its state.
				System.Threading.Thread thread = new System.Threading.Thread(LoadImages);
				thread.Start(imSrc);
			}
			GC.Collect();

		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Location = new System.Drawing.Point(193, 106);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(200, 100);
			this.panel1.TabIndex = 0;
			// 
			// UcImageListView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panel1);
			this.Name = "UcImageListView";
			this.Size = new System.Drawing.Size(578, 286);
			this.Load += new System.EventHandler(this.UcImageListView_Load);
			this.ResumeLayout(false);

		}

	}
}
