/*
 * Shows one image, fetched from an image manager by key, in a zoom-mode picture box below a
 * toolbar. The toolbar moves the picture box in 50-pixel steps and rotates the bitmap in place by
 * 90 degrees. It also changes the stored scale and wave fields and starts or stops a timer.
 * Starting the timer undocks the picture box and sizes it to its parent, and stopping re-docks it
 * to fill. ContainerBoxSettings keeps a list of project paths that it reads from and writes to
 * JSON files, showing any failure in a message box.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

//Panel for display
namespace DaldaLin
{
	public class ImagePanel : UserControl
	{
		ToolStrip toolStrip1;
		ToolStripButton toolStripButtonWavingStart;
		ToolStripButton toolStripButtonWavingStop;
		ToolStripButton toolStripButtonZoomPlus;
		ToolStripButton toolStripButtonZoomMinus;
		ToolStripButton toolStripButtonMoveUp;
		ToolStripButton toolStripButtonMoveDown;
		ToolStripButton toolStripButtonMoveL;
		ToolStripButton toolStripButtonMoveR;
		ToolStripButton toolStripButtonWaveAmpPlus;
		ToolStripButton toolStripButtonWaveAmpMinus;
		ToolStripButton toolStripButtonWaveFreqPlus;
		ToolStripButton toolStripButtonWaveFreqMinus;
		PictureBox pictureBoxL;
		ToolStripButton toolStripButtonRot90R;
		ToolStripButton toolStripButtonRot90L;
		ToolStripButton toolStripButtonResetPlaySettings;
		System.Windows.Forms.Timer timer1;
		private System.ComponentModel.IContainer components;

		ImageManagerInterface im;
		string md5Key;
		int pic1WaveSize = 40;
		int pic1YWavingMov = 0;
		double pic1Yoffset = 0.0;
		double pic1Scale = 1.0; // 現在の拡張率

		/// <summary>
		/// The fields are set before InitializeComponent, and disp runs after it, because disp
		/// reads md5Key and im and needs pictureBoxL to exist.
		/// </summary>
		public ImagePanel(ImageManagerInterface im, string md5Key)
		{
			this.im = im;
			this.md5Key = md5Key;
			this.InitializeComponent();
			this.disp();
		}
		private void disp()
		{
			// A null key clears the picture box and does not ask the manager for an image.
			if (this.md5Key == null)
			{
				pictureBoxL.Image = null;

			}
			else
			{
				pictureBoxL.Image = this.im.GetImage(md5Key);
			}

			// Forces a collection right after the image is swapped, so memory held by the bitmap
			// that was replaced can be reclaimed.
			GC.Collect();

		}

		/// <summary>
		/// Only these four fields go back to their starting values. The timer, its interval, the
		/// Dock style and the picture box position are left as they are.
		/// </summary>
		private void toolStripButtonResetPlaySettings_Click(object sender, EventArgs e)
		{
			pic1YWavingMov = 0;
			pic1WaveSize = 40;
			pic1Yoffset = 0.0;
			pic1Scale = 1.0;
		}

		/// <summary>
		/// Each press adds 0.05, and neither zoom button applies a bound. For example, twenty
		/// presses of minus from 1.0 bring the scale to about zero.
		/// </summary>
		private void toolStripButtonZoomPlus_Click(object sender, EventArgs e)
		{
			pic1Scale += 0.05;
		}

		private void toolStripButtonZoomMinus_Click(object sender, EventArgs e)
		{
			pic1Scale -= 0.05;
		}

		private void toolStripButtonMoveUp_Click(object sender, EventArgs e)
		{
			// Screen Y grows downward, so "up" subtracts 50 from Y.
			pictureBoxL.Location = new Point(pictureBoxL.Location.X, pictureBoxL.Location.Y - 50);
		}

		private void toolStripButtonMoveDown_Click(object sender, EventArgs e)
		{
			pictureBoxL.Location = new Point(pictureBoxL.Location.X, pictureBoxL.Location.Y + 50);
		}

		private void toolStripButtonMoveL_Click(object sender, EventArgs e)
		{
			pictureBoxL.Location = new Point(pictureBoxL.Location.X - 50, pictureBoxL.Location.Y);
		}

		private void toolStripButtonMoveR_Click(object sender, EventArgs e)
		{
			pictureBoxL.Location = new Point(pictureBoxL.Location.X + 50, pictureBoxL.Location.Y);
		}

		/// <summary>
		/// The picture box is undocked so that its Location can be set freely. It is sized to the
		/// whole panel, and the interval is set to 16 ms, which is about 60 ticks a second.
		/// </summary>
		private void toolStripButtonWavingStart_Click(object sender, EventArgs e)
		{
			pic1YWavingMov = 0;

			pictureBoxL.Dock = DockStyle.None;
			pictureBoxL.Size = pictureBoxL.Parent.Size;

			timer1.Interval = 16;
			timer1.Start();

		}

		/// <summary>
		/// The timer is stopped before the picture box is re-docked to Fill, which puts position
		/// and size back under layout control.
		/// </summary>
		private void toolStripButtonWavingStop_Click(object sender, EventArgs e)
		{
			timer1.Stop();
			pic1YWavingMov = 0;

			pictureBoxL.Dock = DockStyle.Fill;

		}

		/// <summary>
		/// The amplitude moves in steps of 5 from its default of 40.
		/// </summary>
		private void toolStripButtonWaveAmpPlus_Click(object sender, EventArgs e)
		{
			pic1WaveSize += 5;
		}

		private void toolStripButtonWaveAmpMinus_Click(object sender, EventArgs e)
		{
			pic1WaveSize -= 5;
		}

		/// <summary>
		/// The frequency buttons change the timer interval in milliseconds, so this one adds 5 ms
		/// between ticks.
		/// </summary>
		private void toolStripButtonWaveFreqPlus_Click(object sender, EventArgs e)
		{
			timer1.Interval += 5;
		}

		private void toolStripButtonWaveFreqMinus_Click(object sender, EventArgs e)
		{
			// Timer.Interval must stay above zero. Values over 5 drop by 5, and anything else
			// becomes 1. For example, 16 goes to 11, then 6, then 1, then stays at 1.
			if (timer1.Interval > 5)
			{
				timer1.Interval -= 5;
			}
			else
			{
				timer1.Interval = 1;
			}

		}

		/// <summary>
		/// With no image loaded there is nothing to rotate. RotateFlip changes the Image object
		/// itself, so Refresh is needed to repaint it.
		/// </summary>
		private void toolStripButtonRot90R_Click(object sender, EventArgs e)
		{
			if (pictureBoxL.Image == null)
			{
				return;
			}

			pictureBoxL.Image.RotateFlip(System.Drawing.RotateFlipType.Rotate90FlipNone);
			pictureBoxL.Refresh();
		}

		private void toolStripButtonRot90L_Click(object sender, EventArgs e)
		{
			if (pictureBoxL.Image == null)
			{
				return;
			}

			pictureBoxL.Image.RotateFlip(System.Drawing.RotateFlipType.Rotate270FlipNone);
			pictureBoxL.Refresh();

		}

		/// <summary> 
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region コンポーネント デザイナで生成されたコード

		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImagePanel));
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolStripButtonZoomPlus = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonZoomMinus = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonMoveUp = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonMoveDown = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonMoveL = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonMoveR = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonWavingStart = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonWavingStop = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonWaveAmpPlus = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonWaveAmpMinus = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonWaveFreqPlus = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonWaveFreqMinus = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonRot90R = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonRot90L = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonResetPlaySettings = new System.Windows.Forms.ToolStripButton();
			this.pictureBoxL = new System.Windows.Forms.PictureBox();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.toolStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxL)).BeginInit();
			this.SuspendLayout();
			// 
			// toolStrip1
			// 
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonZoomPlus,
            this.toolStripButtonZoomMinus,
            this.toolStripButtonMoveUp,
            this.toolStripButtonMoveDown,
            this.toolStripButtonMoveL,
            this.toolStripButtonMoveR,
            this.toolStripButtonWavingStart,
            this.toolStripButtonWavingStop,
            this.toolStripButtonWaveAmpPlus,
            this.toolStripButtonWaveAmpMinus,
            this.toolStripButtonWaveFreqPlus,
            this.toolStripButtonWaveFreqMinus,
            this.toolStripButtonRot90R,
            this.toolStripButtonRot90L,
            this.toolStripButtonResetPlaySettings});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(782, 25);
			this.toolStrip1.TabIndex = 5;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// toolStripButtonZoomPlus
			// 
			this.toolStripButtonZoomPlus.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButtonZoomPlus.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonZoomPlus.Image")));
			this.toolStripButtonZoomPlus.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonZoomPlus.Name = "toolStripButtonZoomPlus";
			this.toolStripButtonZoomPlus.Size = new System.Drawing.Size(23, 22);
			this.toolStripButtonZoomPlus.Text = "+";
			this.toolStripButtonZoomPlus.ToolTipText = "Zoom Plus";
			this.toolStripButtonZoomPlus.Click += new System.EventHandler(this.toolStripButtonZoomPlus_Click);
			// 
			// toolStripButtonZoomMinus
			// 
			this.toolStripButtonZoomMinus.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButtonZoomMinus.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonZoomMinus.Image")));
			this.toolStripButtonZoomMinus.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonZoomMinus.Name = "toolStripButtonZoomMinus";
			this.toolStripButtonZoomMinus.Size = new System.Drawing.Size(23, 22);
			this.toolStripButtonZoomMinus.Text = "-";
			this.toolStripButtonZoomMinus.ToolTipText = "Zoom Minus";
			this.toolStripButtonZoomMinus.Click += new System.EventHandler(this.toolStripButtonZoomMinus_Click);
			// 
			// toolStripButtonMoveUp
			// 
			this.toolStripButtonMoveUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButtonMoveUp.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonMoveUp.Image")));
			this.toolStripButtonMoveUp.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonMoveUp.Name = "toolStripButtonMoveUp";
			this.toolStripButtonMoveUp.Size = new System.Drawing.Size(26, 22);
			this.toolStripButtonMoveUp.Text = "Up";
			this.toolStripButtonMoveUp.ToolTipText = "Move Up";
			this.toolStripButtonMoveUp.Click += new System.EventHandler(this.toolStripButtonMoveUp_Click);
			// 
			// toolStripButtonMoveDown
			// 
			this.toolStripButtonMoveDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButtonMoveDown.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonMoveDown.Image")));
			this.toolStripButtonMoveDown.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonMoveDown.Name = "toolStripButtonMoveDown";
			this.toolStripButtonMoveDown.Size = new System.Drawing.Size(28, 22);
			this.toolStripButtonMoveDown.Text = "Dw";
			this.toolStripButtonMoveDown.ToolTipText = "Move Down";
			this.toolStripButtonMoveDown.Click += new System.EventHandler(this.toolStripButtonMoveDown_Click);
			// 
			// toolStripButtonMoveL
			// 
			this.toolStripButtonMoveL.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButtonMoveL.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonMoveL.Image")));
			this.toolStripButtonMoveL.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonMoveL.Name = "toolStripButtonMoveL";
			this.toolStripButtonMoveL.Size = new System.Drawing.Size(23, 22);
			this.toolStripButtonMoveL.Text = "L";
			this.toolStripButtonMoveL.ToolTipText = "Move L";
			this.toolStripButtonMoveL.Click += new System.EventHandler(this.toolStripButtonMoveL_Click);
			// 
			// toolStripButtonMoveR
			// 
			this.toolStripButtonMoveR.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButtonMoveR.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonMoveR.Image")));
			this.toolStripButtonMoveR.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonMoveR.Name = "toolStripButtonMoveR";
			this.toolStripButtonMoveR.Size = new System.Drawing.Size(23, 22);
			this.toolStripButtonMoveR.Text = "R";
			this.toolStripButtonMoveR.ToolTipText = "Move R";
			this.toolStripButtonMoveR.Click += new System.EventHandler(this.toolStripButtonMoveR_Click);
			// 
			// toolStripButtonWavingStart
			// 
			this.toolStripButtonWavingStart.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButtonWavingStart.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonWavingStart.Image")));
			this.toolStripButtonWavingStart.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonWavingStart.Name = "toolStripButtonWavingStart";
			this.toolStripButtonWavingStart.Size = new System.Drawing.Size(58, 22);
			this.toolStripButtonWavingStart.Text = "WavStart";
			this.toolStripButtonWavingStart.ToolTipText = "Waving Start";
			this.toolStripButtonWavingStart.Click += new System.EventHandler(this.toolStripButtonWavingStart_Click);
			// 
			// toolStripButtonWavingStop
			// 
			this.toolStripButtonWavingStop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButtonWavingStop.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonWavingStop.Image")));
			this.toolStripButtonWavingStop.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonWavingStop.Name = "toolStripButtonWavingStop";
			this.toolStripButtonWavingStop.Size = new System.Drawing.Size(58, 22);
			this.toolStripButtonWavingStop.Text = "WavStop";
			this.toolStripButtonWavingStop.ToolTipText = "Waving Stop";
			this.toolStripButtonWavingStop.Click += new System.EventHandler(this.toolStripButtonWavingStop_Click);
			// 
			// toolStripButtonWaveAmpPlus
			// 
			this.toolStripButtonWaveAmpPlus.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButtonWaveAmpPlus.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonWaveAmpPlus.Image")));
			this.toolStripButtonWaveAmpPlus.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonWaveAmpPlus.Name = "toolStripButtonWaveAmpPlus";
			this.toolStripButtonWaveAmpPlus.Size = new System.Drawing.Size(44, 22);
			this.toolStripButtonWaveAmpPlus.Text = "Amp+";
			this.toolStripButtonWaveAmpPlus.ToolTipText = "Wave Amp +";
			this.toolStripButtonWaveAmpPlus.Click += new System.EventHandler(this.toolStripButtonWaveAmpPlus_Click);
			// 
			// toolStripButtonWaveAmpMinus
			// 
			this.toolStripButtonWaveAmpMinus.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButtonWaveAmpMinus.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonWaveAmpMinus.Image")));
			this.toolStripButtonWaveAmpMinus.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonWaveAmpMinus.Name = "toolStripButtonWaveAmpMinus";
			this.toolStripButtonWaveAmpMinus.Size = new System.Drawing.Size(41, 22);
			this.toolStripButtonWaveAmpMinus.Text = "Amp-";
			this.toolStripButtonWaveAmpMinus.ToolTipText = "Wave Amp -";
			this.toolStripButtonWaveAmpMinus.Click += new System.EventHandler(this.toolStripButtonWaveAmpMinus_Click);
			// 
			// toolStripButtonWaveFreqPlus
			// 
			this.toolStripButtonWaveFreqPlus.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButtonWaveFreqPlus.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonWaveFreqPlus.Image")));
			this.toolStripButtonWaveFreqPlus.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonWaveFreqPlus.Name = "toolStripButtonWaveFreqPlus";
			this.toolStripButtonWaveFreqPlus.Size = new System.Drawing.Size(41, 22);
			this.toolStripButtonWaveFreqPlus.Text = "Freq+";
			this.toolStripButtonWaveFreqPlus.ToolTipText = "Wave Freq +";
			this.toolStripButtonWaveFreqPlus.Click += new System.EventHandler(this.toolStripButtonWaveFreqPlus_Click);
			// 
			// toolStripButtonWaveFreqMinus
			// 
			this.toolStripButtonWaveFreqMinus.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButtonWaveFreqMinus.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonWaveFreqMinus.Image")));
			this.toolStripButtonWaveFreqMinus.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonWaveFreqMinus.Name = "toolStripButtonWaveFreqMinus";
			this.toolStripButtonWaveFreqMinus.Size = new System.Drawing.Size(38, 22);
			this.toolStripButtonWaveFreqMinus.Text = "Freq-";
			this.toolStripButtonWaveFreqMinus.ToolTipText = "Wave Freq -";
			this.toolStripButtonWaveFreqMinus.Click += new System.EventHandler(this.toolStripButtonWaveFreqMinus_Click);
			// 
			// toolStripButtonRot90R
			// 
			this.toolStripButtonRot90R.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButtonRot90R.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonRot90R.Image")));
			this.toolStripButtonRot90R.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonRot90R.Name = "toolStripButtonRot90R";
			this.toolStripButtonRot90R.Size = new System.Drawing.Size(48, 22);
			this.toolStripButtonRot90R.Text = "Rot90R";
			this.toolStripButtonRot90R.ToolTipText = "Rot 90 R";
			this.toolStripButtonRot90R.Click += new System.EventHandler(this.toolStripButtonRot90R_Click);
			// 
			// toolStripButtonRot90L
			// 
			this.toolStripButtonRot90L.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButtonRot90L.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonRot90L.Image")));
			this.toolStripButtonRot90L.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonRot90L.Name = "toolStripButtonRot90L";
			this.toolStripButtonRot90L.Size = new System.Drawing.Size(47, 22);
			this.toolStripButtonRot90L.Text = "Rot90L";
			this.toolStripButtonRot90L.ToolTipText = "Rot 90 L";
			this.toolStripButtonRot90L.Click += new System.EventHandler(this.toolStripButtonRot90L_Click);
			// 
			// toolStripButtonResetPlaySettings
			// 
			this.toolStripButtonResetPlaySettings.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButtonResetPlaySettings.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonResetPlaySettings.Image")));
			this.toolStripButtonResetPlaySettings.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonResetPlaySettings.Name = "toolStripButtonResetPlaySettings";
			this.toolStripButtonResetPlaySettings.Size = new System.Drawing.Size(39, 22);
			this.toolStripButtonResetPlaySettings.Text = "Reset";
			this.toolStripButtonResetPlaySettings.ToolTipText = "Reset Play Settings";
			this.toolStripButtonResetPlaySettings.Click += new System.EventHandler(this.toolStripButtonResetPlaySettings_Click);
			// 
			// pictureBoxL
			// 
			this.pictureBoxL.BackColor = System.Drawing.Color.Black;
			this.pictureBoxL.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pictureBoxL.Location = new System.Drawing.Point(0, 25);
			this.pictureBoxL.Name = "pictureBoxL";
			this.pictureBoxL.Size = new System.Drawing.Size(782, 383);
			this.pictureBoxL.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBoxL.TabIndex = 6;
			this.pictureBoxL.TabStop = false;
			// 
			// ImagePanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pictureBoxL);
			this.Controls.Add(this.toolStrip1);
			this.Name = "ImagePanel";
			this.Size = new System.Drawing.Size(782, 408);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxL)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}


		#endregion



	}


	/// <summary>
	/// Holds the list of project file paths that is saved as JSON.
	/// </summary>
	public class ContainerBoxSettings
	{
		public List<string> ProjectPaths { get; set; }

		public ContainerBoxSettings()
		{
			// Starts with an empty list, so a new instance can be added to at once.
			ProjectPaths = new List<string>();
		}

		/// <summary>
		/// Any failure, such as a missing file or bad JSON, shows the exception message and returns
		/// null, so callers must check for null.
		/// </summary>
		public static ContainerBoxSettings Load(string fpath)
		{
			try
			{
				var jsonString = File.ReadAllText(fpath);
				return System.Text.Json.JsonSerializer.Deserialize<ContainerBoxSettings>(jsonString);
			}
			catch (Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.Message);
				return null;
			}

		}

		/// <summary>
		/// Returns true once the JSON is written, or false after showing the exception message.
		/// </summary>
		public bool Save(string fpath)
		{
			try
			{

				string jsonString = System.Text.Json.JsonSerializer.Serialize(this);
				File.WriteAllText(fpath, jsonString);

				return true;

			}
			catch (Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.Message);
				return false;
			}
		}


		public void AddPrj(string prjName)
		{
			// Builds a path relative to the current directory. For example, "Foo" becomes
			// "Foo\Foo.gmibprj". Duplicates are added again, and nothing is written until Save
			// runs.
			string fpath = prjName + "\\" + prjName + ".gmibprj";
			ProjectPaths.Add(fpath);

		}

	}



}
