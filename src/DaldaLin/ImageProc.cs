/*
 * Pastes a face cut from one picture onto the face position in another, to preview a montage.
 * MakeImageMontage crops a square around the source face's eye midpoint and caches it at full and
 * half size with matching masks. It can shift the crop's colours toward the target face's sampled
 * skin colour, then uses the mask as alpha and scales the square to the target face size. It then
 * rotates the square by the difference in eye angles, zooms it and draws it into the target
 * picture box's image. The cached crops live until Init, and AddPosX, AddPosY and Zoom change
 * every later draw.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;

namespace DaldaLin
{
    internal class ImageProc
    {
        /// <summary>
        /// Full source picture, copied from pbFace the first time a montage is made and reused
        /// until Init.
        /// </summary>
        Bitmap bmpSrc;
        /// <summary>
        /// Square crop around the source face, at full size.
        /// </summary>
        Bitmap bmpSrc2;
        /// <summary>
        /// The same crop drawn at half size, used when the target face is small.
        /// </summary>
        Bitmap bmpSrc2s;
        /// <summary>
        /// Working copy of the full crop, colour corrected and masked; rebuilt on every montage.
        /// </summary>
        Bitmap bmpSrc3;
        Bitmap bmpSrc3s;
        /// <summary>
        /// Alpha masks built from the source face track; bmpMaskS comes from the half-scaled copy
        /// of the track.
        /// </summary>
        Bitmap bmpMask;
        Bitmap bmpMaskS;
        /// <summary>
        /// Only its Size and Location are set; they record the size and top-left corner of the
        /// square placed on the target.
        /// </summary>
        PictureBox pbSrc;

        // 合成画像を描画する位置のオフセット
        Point pSimOffset;
        /// <summary>
        /// Multiplies the size of the pasted square; starts at 1.0 and is changed only by Zoom and
        /// Init.
        /// </summary>
        double zoom = 1.0d;
        public ImageProc()
        {
            this.pSimOffset = new Point();
        }

        /// <summary>
        /// Disposes and clears every cached bitmap, so the next MakeImageMontage takes a fresh crop
        /// from pbFace; a new source face must go through here, because the crop is built only
        /// while bmpSrc is null. Also resets the offset and the zoom.
        /// </summary>
        public void Init()
        {
            // Dispose leaves the fields pointing at disposed objects, so the lines that follow set
            // them to null.
            this.Dispose();
            this.bmpSrc = null;
            this.bmpSrc2 = null;
            this.bmpSrc2s = null;
            this.bmpSrc3 = null;
            this.bmpSrc3s = null;
            this.bmpMask = null;
            this.bmpMaskS = null;
            this.pbSrc = new PictureBox();
            this.pbSrc.BackColor = System.Drawing.Color.Transparent;
            this.pSimOffset = new Point();
            this.zoom = 1.0d;
        }
        public void Dispose()
        {
            if (bmpSrc != null) bmpSrc.Dispose();
            if (bmpSrc2 != null) bmpSrc2.Dispose();
            if (bmpSrc2s != null) bmpSrc2s.Dispose();
            if (bmpSrc3 != null) bmpSrc3.Dispose();
            if (bmpSrc3s != null) bmpSrc3s.Dispose();
            if (bmpMask != null) bmpMask.Dispose();
            if (bmpMaskS != null) bmpMaskS.Dispose();
            if (pbSrc != null) pbSrc.Dispose();
        }

        /// <summary>
        /// Rotates bmp about the point (x, y) into a bitmap of the same size. The steps move that
        /// point to the origin, rotate, and move it back; MatrixOrder.Append keeps them in that
        /// order. Corners that rotate outside the frame are cut off, and uncovered areas stay
        /// transparent.
        /// </summary>
        public static Bitmap RotateBitmap(Bitmap bmp, float angle, int x, int y)
        {
            Bitmap dest = new Bitmap(bmp.Width, bmp.Height);
            dest.MakeTransparent();

            Graphics g = Graphics.FromImage(dest);
            g.TranslateTransform(-x, -y);
            g.RotateTransform(angle, MatrixOrder.Append);
            g.TranslateTransform(x, y, MatrixOrder.Append);

            g.InterpolationMode = InterpolationMode.HighQualityBilinear;
            g.DrawImageUnscaled(bmp, 0, 0);
            g.Dispose();

            return dest;
        }

        /// <summary>
        /// Scales both sides by zoom and truncates them: 101×60 at 0.5 gives 50×30. A zoom that
        /// makes a side 0 makes the Bitmap constructor throw.
        /// </summary>
        public static Bitmap Resize(Bitmap src, double zoom)
        {
            int newWidth = (int)(src.Width * zoom);
            int newHeight = (int)(src.Height * zoom);

            Bitmap dest = new Bitmap(newWidth, newHeight, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            Graphics g = Graphics.FromImage(dest);

            g.InterpolationMode = InterpolationMode.HighQualityBicubic;
            g.DrawImage(src, 0, 0, newWidth, newHeight);
            g.Dispose();

            return dest;
        }

        /// <summary>
        /// Fits src inside w×h, keeps its aspect ratio and centres it; the uncovered bands stay
        /// transparent. For example, 200×100 into 100×100 takes the else branch: it is drawn at
        /// 100×50 with a 25-pixel top offset.
        /// </summary>
        public static Bitmap Resize(Bitmap src, int w, int h)
        {
            Bitmap dest = new Bitmap(w, h, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            Graphics g = Graphics.FromImage(dest);

            int resizeW = 0;
            int resizeH = 0;
            int offsetW = 0;
            int offsetH = 0;
            if((double)src.Width / src.Height < (double)w / h)
            {
                resizeH = h;
                resizeW = (h * src.Width) / src.Height;

                offsetW = (w - resizeW) / 2;
            }
            else
            {
                resizeW = w;
                resizeH = (w * src.Height) / src.Width;

                offsetH = (h - resizeH) / 2;
            }

            g.InterpolationMode = InterpolationMode.HighQualityBicubic;
            g.DrawImage(src, offsetW, offsetH, resizeW, resizeH);

            return dest;
        }

        /// <summary>
        /// Copies each photo pixel's RGB with the alpha of the mask pixel at the same spot. The
        /// mask must be at least as large as the photo, or GetPixel throws.
        /// </summary>
        public static Bitmap OverlayMask(Bitmap bmpPhoto, Bitmap bmpMask)
        {
            int width = bmpPhoto.Width;
            int height = bmpPhoto.Height;
            Bitmap dest = new Bitmap(width, height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);

            for(int i = 0; i < width; ++i)
            {
                for(int j = 0; j < height; ++j)
                {
                    Color cPhoto = bmpPhoto.GetPixel(i, j);
                    Color cMask = bmpMask.GetPixel(i, j);

                    Color cAfter = Color.FromArgb(cMask.A, cPhoto);

                    dest.SetPixel(i, j, cAfter);
                }
            }

            return dest;
        }

        /// <summary>
        /// Hue in degrees comes from Color.GetHue, which gives 0 for greys; saturation is 1 −
        /// min/max and value is max/255. For example, (255,128,0) gives S=1 and V=1.
        /// </summary>
        public static void ColorToHSV(Color color, out double hue, out double saturation, out double value)
        {
            int max = Math.Max(color.R, Math.Max(color.G, color.B));
            int min = Math.Min(color.R, Math.Min(color.G, color.B));

            hue = color.GetHue();
            saturation = (max == 0) ? 0 : 1d - (1d * min / max);
            value = max / 255d;
        }

        public static Color ColorFromHSV(double hue, double saturation, double value)
        {
            // hi is the 60-degree sector and f is the position inside it. At hue 30, hi=0 and
            // f=0.5, so the colour is (v, t, p). Hues of 360 or more wrap through % 6.
            int hi = Convert.ToInt32(Math.Floor(hue / 60)) % 6;
            double f = hue / 60 - Math.Floor(hue / 60);

            // Values are scaled to 0–255 before p, q and t, so Convert.ToInt32 rounds each channel
            // to the nearest integer.
            value = value * 255;
            int v = Convert.ToInt32(value);
            int p = Convert.ToInt32(value * (1 - saturation));
            int q = Convert.ToInt32(value * (1 - f * saturation));
            int t = Convert.ToInt32(value * (1 - (1 - f) * saturation));

            if (hi == 0)
                return Color.FromArgb(255, v, t, p);
            else if (hi == 1)
                return Color.FromArgb(255, q, v, p);
            else if (hi == 2)
                return Color.FromArgb(255, p, v, t);
            else if (hi == 3)
                return Color.FromArgb(255, p, q, v);
            else if (hi == 4)
                return Color.FromArgb(255, t, p, v);
            else
                return Color.FromArgb(255, v, p, q);
        }

        /// <summary>
        /// Adds the HSV difference between two reference colours to every pixel of src and writes
        /// the result to dest, which must be at least as large as src. For example, reference hues
        /// 20 and 30 turn every pixel 10 degrees. cSrc is reused as a pixel variable once the
        /// difference is known.
        /// </summary>
        public static void CorrectColor(ref Bitmap src, ref Bitmap dest, Color cSrc, Color cDest)
        {
            double hS, sS, vS;
            double hD, sD, vD;
            double hue_change;
            double saturation_change;
            double value_change;

            ColorToHSV(cSrc, out hS, out sS, out vS);
            ColorToHSV(cDest, out hD, out sD, out vD);

            hue_change = hD - hS;
            saturation_change = sD - sS;
            value_change = vD - vS;

            // 彩度を上げ方が下げ方より強いからチェックする
            double maxSaturation = 0.0d;
            // The first pass finds the highest saturation any pixel would reach after the shift.
            for (int x = 0; x < src.Width; x++)
            {
                for (int y = 0; y < src.Height; y++)
                {
                    cSrc = src.GetPixel(x, y);
                    double newH, newS, newV;
                    ColorToHSV(cSrc, out newH, out newS, out newV);
                    double checkSat = newS + saturation_change;
                    if (checkSat > maxSaturation) maxSaturation = checkSat;
                }
            }

            // Lowers the shift by the overshoot, so the most saturated pixel ends at exactly 1
            // instead of being clipped. For example, a +0.3 shift with a pixel at 0.9 would reach
            // 1.2, so the shift becomes 0.1.
            if (maxSaturation > 1.0d) saturation_change -= (maxSaturation - 1.0d);

            for(int x = 0; x < src.Width; ++x)
            {
                for(int y = 0; y < src.Height; ++y)
                {
                    cSrc = src.GetPixel(x, y);

                    // 画素の色をHSVに変更
                    double newH, newS, newV;
                    ColorToHSV(cSrc, out newH, out newS, out newV);

                    double uH = newH + hue_change;
                    // Only negative hues wrap here; hues above 360 are wrapped by the modulo in
                    // ColorFromHSV.
                    if (uH < 0) uH = 360 + uH;

                    double uS = newS + saturation_change;
                    if (uS < 0) uS = 0;
                    if (uS > 1) uS = 1;

                    double uV = newV + value_change;
                    if (uV < 0) uV = 0;
                    if (uV > 1) uV = 1;

                    Color cDest2 = ColorFromHSV(uH, uS, uV);

                    dest.SetPixel(x, y, cDest2);
                }
            }
        }

        /// <summary>
        /// Returns null only for FileNotFoundException; other errors, such as a file that is not an
        /// image, reach the caller.
        /// </summary>
        public static System.Drawing.Image CreateImage(string filename)
        {
            try
            {
                // GDI+ reads the stream for the whole life of an image made from it, so a copy is
                // returned and the stream is closed, also when the file is no image.
                using (FileStream fs = new System.IO.FileStream(filename, FileMode.Open, System.IO.FileAccess.Read))
                using (System.Drawing.Image image = System.Drawing.Image.FromStream(fs))
                {
                    return new Bitmap(image);
                }
            }
            catch(FileNotFoundException ex)
            {
                Console.WriteLine(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Calls ComputeMD5 first, even when there is no face track. With a track, it sizes the
        /// track to the image, stores the average colour of three points around the eyes and nose,
        /// and stores the hue, saturation and value ranges of the whole image. The caller keeps
        /// ownership of img.
        /// </summary>
        public static void SetII(ref System.Drawing.Image img, ref ImageProcInfo ii)
        {
            if (img == null) return;
            if (ii == null) return;

            ii.imageFile.ComputeMD5();

            if (ii.faceTrack != null)
            {
                ii.faceTrack.Size = img.Size;

                // ソース画像の顔の両目と鼻の周辺から、色を取り出して顔色とする
                Point pMid = ii.faceTrack.GetMiddleOfEyesAndNose();
                Point pMidL = ii.faceTrack.GetMiddleOfEyesAndNoseL();
                Point pMidR = ii.faceTrack.GetMiddleOfEyesAndNoseR();

                Bitmap bmpTmp = new Bitmap(img);

                // A point outside the image makes GetPixel throw; the message is logged and the
                // track's face colour is left as it was.
                try
                {
                    Color c0 = bmpTmp.GetPixel(pMid.X, pMid.Y);
                    Color cL = bmpTmp.GetPixel(pMidL.X, pMidL.Y);
                    Color cR = bmpTmp.GetPixel(pMidR.X, pMidR.Y);

                    // A per-channel integer mean with alpha 255: red values 200, 210 and 221 give
                    // 210.
                    Color cMid = Color.FromArgb((c0.R + cL.R + cR.R) / 3,
                                                (c0.G + cL.G + cR.G) / 3,
                                                (c0.B + cL.B + cR.B) / 3);

                    ii.faceTrack.SetColorAtMiddleOfEyesAndNose(cMid);
                }
                catch(Exception ex)
                {
                    System.Console.WriteLine(ex.Message);
                }

                double hue, sat, val;
                // Each minimum starts at the top of its range and each maximum at zero, so the
                // first pixel replaces both.
                double maxHue = 0.0d;
                double maxVal = 0.0d;
                double maxSat = 0.0d;
                double minHue = 360.0d;
                double minVal = 1.0d;
                double minSat = 1.0d;
                for(int x = 0; x < bmpTmp.Width; ++x)
                {
                    for (int y = 0; y < bmpTmp.Height; ++y)
                    {
                        ImageProc.ColorToHSV(bmpTmp.GetPixel(x, y), out hue, out sat, out val);
                        if (hue < minHue) minHue = hue;
                        if (hue > maxHue) maxHue = hue;
                        if (sat < minSat) minSat = sat;
                        if (sat > maxSat) maxSat = sat;
                        if (val < minVal) minVal = val;
                        if (val > maxVal) maxVal = val;
                    }
                }
                bmpTmp.Dispose();
                ii.SetColorProfile(maxHue, maxSat, maxVal, minHue, minSat, minVal);
            }
        }

        /// <summary>
        /// Returns false without drawing when either face info, picture box or image is missing, or
        /// the face's track has no nose point yet (a track being placed). On success it draws the
        /// face onto pbBody.Image itself, so repeated calls stack onto the same image.
        /// </summary>
        public bool MakeImageMontage(ImageProcInfo iiFace, ImageProcInfo iiBody, ref PictureBox pbFace, ref PictureBox pbBody, bool colorCorrection)
        {
            if (iiFace == null) return false;
            if (iiBody == null) return false;
            if (iiFace.faceTrack.Nose == null) return false;
            if (pbFace == null) return false;
            if (pbFace.Image == null) return false;
            if (pbBody == null) return false;
            if (pbBody.Image == null) return false;

            Point pSrcMid = iiFace.faceTrack.GetMiddleOfEyes();
            // The source square is centred on the eye midpoint with a side of GetFaceBoundSize.
            // For example, eyes at (300,200) with a bound of 120 give src = (240,140,120,120).
            int offsetX = (int)(pSrcMid.X - (iiFace.faceTrack.GetFaceBoundSize() / 2.0d));
            int offsetY = (int)(pSrcMid.Y - (iiFace.faceTrack.GetFaceBoundSize() / 2.0d));
            Rectangle src = new Rectangle(offsetX,
                                          offsetY,
                                          (int)(iiFace.faceTrack.GetFaceBoundSize()),
                                          (int)(iiFace.faceTrack.GetFaceBoundSize()));
            Rectangle copy = new Rectangle(0, 0,
                                          (int)(iiFace.faceTrack.GetFaceBoundSize()),
                                          (int)(iiFace.faceTrack.GetFaceBoundSize()));

            // 顔がすごく小さいと注釈の範囲が壊れるので、半分サイズの矩形もとっておく
            Rectangle copyH = new Rectangle(0, 0,
                                          (int)(iiFace.faceTrack.GetFaceBoundSize()) / 2,
                                          (int)(iiFace.faceTrack.GetFaceBoundSize()) / 2);

            // 半分サイズ用の顔情報を作る
            FaceTrack ft2 = new FaceTrack(iiFace.imageFile.GetGuid());
            // The half-size track shares the eye and nose points, and they are halved only when a
            // Size is set.
            ft2.EyeL = iiFace.faceTrack.EyeL;
            ft2.EyeR = iiFace.faceTrack.EyeR;
            ft2.Nose = iiFace.faceTrack.Nose;
            if(iiFace.faceTrack.Size != null)
            {
                ft2.Size = iiFace.faceTrack.Size;
                ft2.Resize(0.5);
            }
            ft2.Calc();

            bool bLarge = false;
            // 顔の大きさのチェック（小さかったら小さい画像を使う)
            if (iiBody.faceTrack.GetFaceBoundSize() < (iiFace.faceTrack.GetFaceBoundSize() / 2.0d)) bLarge = true;

            // Side length, truncated, of the square the face is drawn into on the target.
            int faceSize = (int)iiBody.faceTrack.GetFaceBoundSize();
            {
                Rectangle copyBody = new Rectangle(0, 0, faceSize, faceSize);

                // 画像のビットマップを作る
                if (bmpSrc == null)
                {
                    System.Drawing.Image imgSrc = new Bitmap(pbFace.Image);
                    SetII(ref imgSrc, ref iiFace);
                    bmpSrc = new Bitmap(imgSrc);
                    imgSrc.Dispose();
                    // A zero-sized face would make the Bitmap constructors throw, so the crops and
                    // masks are then left unset.
                    if (copy.Width != 0 && copy.Height != 0)
                    {
                        bmpSrc2 = new Bitmap(copy.Width, copy.Height);
                        Graphics g = Graphics.FromImage(bmpSrc2);
                        g.DrawImage(bmpSrc, copy, src, GraphicsUnit.Pixel);
                        g.Dispose();
                        // The full source square is scaled into copyH, giving the half-size crop.
                        bmpSrc2s = new Bitmap(copy.Width / 2, copy.Height / 2);
                        Graphics g2 = Graphics.FromImage(bmpSrc2s);
                        g2.DrawImage(bmpSrc, copyH, src, GraphicsUnit.Pixel);
                        g2.Dispose();

                        // マスクの作成
                        bmpMask = iiFace.faceTrack.MakeMask(ref bmpSrc2);
                        bmpMaskS = ft2.MakeMask(ref bmpSrc2);
                    }
                }

                pbSrc.Size = copyBody.Size;
                Bitmap bmpDest = new Bitmap(copyBody.Size.Width, copyBody.Size.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                bmpDest.MakeTransparent();

                // 合成先に顔を置く位置を求める
                Point pNew = iiBody.faceTrack.GetMiddleOfEyes();
                // Moves pNew from the target's eye midpoint to the top-left corner of the centred
                // square.
                pNew.X -= copyBody.Size.Width / 2;
                pNew.Y -= copyBody.Size.Height / 2;
                pbSrc.Location = pNew;

                // 色補正
                System.Drawing.Image img = (System.Drawing.Image)pbBody.Image.Clone();
                ImageProc.SetII(ref img, ref iiBody);
                img.Dispose();

                Color cSrcFace = iiFace.faceTrack.GetColorAtMiddleOfEyesAndNose();
                Color cDestFace = iiBody.faceTrack.GetColorAtMiddleOfEyesAndNose();

                if (bLarge)
                {
                    // 合成
                    if (bmpSrc3s != null) bmpSrc3s.Dispose();
                    // Starts as an unchanged copy, so with colorCorrection off the masked crop
                    // keeps its original colours; CorrectColor overwrites every pixel of it.
                    bmpSrc3s = new Bitmap(bmpSrc2s);
                    if (colorCorrection)
                    {
                        ImageProc.CorrectColor(ref bmpSrc2s, ref bmpSrc3s, cSrcFace, cDestFace);
                    }
                    // OverlayMask returns a new bitmap; the using block disposes the unmasked one
                    // it replaces.
                    using (Bitmap bmpCopy = bmpSrc3s) bmpSrc3s = ImageProc.OverlayMask(bmpCopy, bmpMaskS);

                    Graphics g2 = Graphics.FromImage(bmpDest);
                    g2.DrawImage(bmpSrc3s, copyBody, copyH, GraphicsUnit.Pixel);
                    g2.Dispose();
                }
                else
                {
                    // 合成
                    if (bmpSrc3 != null) bmpSrc3.Dispose();
                    bmpSrc3 = new Bitmap(bmpSrc2);
                    if (colorCorrection)
                    {
                        ImageProc.CorrectColor(ref bmpSrc2, ref bmpSrc3, cSrcFace, cDestFace);
                    }
                    using (Bitmap bmpCopy = bmpSrc3) bmpSrc3 = ImageProc.OverlayMask(bmpCopy, bmpMask);

                    Graphics g2 = Graphics.FromImage(bmpDest);
                    g2.DrawImage(bmpSrc3, copyBody, copy, GraphicsUnit.Pixel);
                    g2.Dispose();
                }

                // The eye angles are in radians and are converted to degrees for RotateBitmap. For
                // example, a 0.1 difference turns about 5.73° around the square's centre.
                double angle = iiBody.faceTrack.angEye - iiFace.faceTrack.angEye;
                Bitmap bmpRotate;
                // The rotated bitmap is only an intermediate and is disposed once the zoomed copy
                // exists.
                using (Bitmap bmpTurned = ImageProc.RotateBitmap(bmpDest, (float)(angle * 180.0d / Math.PI), copyBody.Size.Width / 2, copyBody.Size.Height / 2))
                    bmpRotate = ImageProc.Resize(bmpTurned, zoom);

                Graphics g3 = Graphics.FromImage(pbBody.Image);
                // The zoomed square is centred where the unzoomed one sits. The user offset from
                // AddPosX/AddPosY is added after centring.
                g3.DrawImage(bmpRotate, pNew.X + (copyBody.Size.Width - bmpRotate.Width) / 2 + this.pSimOffset.X, pNew.Y + (copyBody.Size.Height - bmpRotate.Height) / 2 + this.pSimOffset.Y, bmpRotate.Width, bmpRotate.Height);
                g3.Dispose();
                bmpRotate.Dispose();
                bmpDest.Dispose();

                GC.Collect();

                return true;
            }
        }

        /// <summary>
        /// Offsets add up across calls and are cleared only by Init.
        /// </summary>
        public void AddPosX(int val)
        {
            this.pSimOffset.X += val;
        }

        public void AddPosY(int val)
        {
            this.pSimOffset.Y += val;
        }

        /// <summary>
        /// Each call multiplies: Zoom(1.1) twice gives 1.21. A factor of 0 keeps the zoom at 0,
        /// after which Resize throws.
        /// </summary>
        public void Zoom(double val)
        {
            this.zoom *= val;
        }
    }
}
