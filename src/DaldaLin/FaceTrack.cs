/*
 * Holds the left eye, right eye and nose points of one face, plus its image size, and derives
 * measures from them. Resize scales every stored coordinate, and Calc then computes the eye
 * distance, the eye midpoint, the nose length, their ratio and the nose angle relative to the eye
 * line. GetRate and GetAng only return what the last Calc stored. MakeMask draws circular masks
 * sized from the eye distance.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DaldaLin
{
    public class FaceTrack
    {
        private string guid = null;
        private Size? size;
        private Point? eyeL;
        private Point? eyeR;
        private Point? nose;
        private double eyesBitweenLen;
        private Point middleOfEyes;
        private Color colorAtMiddleOfEyes;
        private Color colorAtMiddleOfEyesAndNose;
        private double noseLen;
        public double angEye;
        public double angNose;
        private double rate;
        private double ang;

        public string Guid { get { return guid; } set { guid = value; } }
        public Size? Size { get { return size; } set { size = value; } }
        public Point? EyeL { get { return eyeL; } set { eyeL = value; } }
        public Point? EyeR { get { return eyeR; } set { eyeR = value; } }
        public Point? Nose { get { return nose; } set { nose = value; } }
        public FaceTrack(string guid)
        {
            this.guid = guid;
        }
        /// <summary>
        /// Needs Size, EyeL, EyeR and Nose all set, since reading Value on an empty nullable
        /// throws; each coordinate is truncated to int, so 0.5 turns (101,33) into (50,16).
        /// </summary>
        public void Resize(double sizeRate)
        {
            this.size = new Size((int)(this.Size.Value.Width * sizeRate), (int)(this.Size.Value.Height * sizeRate));
            this.EyeL = new Point((int)(this.EyeL.Value.X * sizeRate), (int)(this.EyeL.Value.Y * sizeRate));
            this.EyeR = new Point((int)(this.EyeR.Value.X * sizeRate), (int)(this.EyeR.Value.Y * sizeRate));
            this.Nose = new Point((int)(this.Nose.Value.X * sizeRate), (int)(this.Nose.Value.Y * sizeRate));
        }
        /// <summary>
        /// Order matters: GetNoseLen measures from the middleOfEyes field, so that field must be
        /// set first. Example: eyes (100,100) and (140,100), nose (120,130) give eye length 40,
        /// midpoint (120,100), nose length 30, rate 0.75, angEye 0, angNose π/2 and ang π/2.
        /// Coincident eyes make the rate a division by zero.
        /// </summary>
        public void Calc()
        {
            this.eyesBitweenLen = this.GetEyesLen();
            this.middleOfEyes = this.GetMiddleOfEyes();
            this.noseLen = this.GetNoseLen();
            this.rate = this.noseLen / this.eyesBitweenLen;
            this.angEye = Math.Atan2(this.EyeR.Value.Y - this.EyeL.Value.Y, this.EyeR.Value.X - this.EyeL.Value.X );
            this.angNose = Math.Atan2(this.Nose.Value.Y - this.middleOfEyes.Y, this.Nose.Value.X - this.middleOfEyes.X);
            this.ang = this.angNose - this.angEye;
        }
        /// <summary>
        /// Side of the square face region, eight eye distances, so 40 gives 320; it is 0 when
        /// either eye is missing.
        /// </summary>
        public double GetFaceBoundSize()
        {
            return this.GetEyesLen() * 8;
        }
        public double GetEyesLen()
        {
            if (this.EyeL.HasValue)
            {
                if (this.EyeR.HasValue)
                {
                    double x = this.EyeR.Value.X - this.EyeL.Value.X;
                    double y = this.EyeR.Value.Y - this.EyeL.Value.Y;
                    return Math.Sqrt(Math.Pow(x, 2) + Math.Pow(y, 2));
                }
            }
            return 0;
        }
        public Point GetMiddleOfEyes()
        {
            if (this.EyeL.HasValue)
            {
                if (this.EyeR.HasValue)
                {
                    int x = (int)((this.EyeR.Value.X + this.EyeL.Value.X) * 0.5);
                    int y = (int)((this.EyeR.Value.Y + this.EyeL.Value.Y) * 0.5);
                    return new Point(x, y);
                }
            }
            return new Point(0, 0);
        }
        /// <summary>
        /// Steps one fifth of the way from the eye midpoint toward the nose, using integer division
        /// that truncates toward zero: midpoint (120,100) and nose (120,130) give Y = 100 - (-30/5)
        /// = 106.
        /// </summary>
        public Point GetMiddleOfEyesAndNose()
        {
            Point middleOfEyes = this.GetMiddleOfEyes();
            return new Point
            {
                X = middleOfEyes.X - ( (middleOfEyes.X - this.Nose.Value.X) / 5 ),
                Y = middleOfEyes.Y - ( (middleOfEyes.Y - this.Nose.Value.Y) / 5 )
            };
        }
        public Point GetMiddleOfEyesAndNoseL()
        {
            if (this.EyeL.HasValue)
            {
                return new Point
                {
                    X = this.EyeL.Value.X - ((this.EyeL.Value.X - this.Nose.Value.X) / 5),
                    Y = this.EyeL.Value.Y - ((this.EyeL.Value.Y - this.Nose.Value.Y) / 5)
                };
            }
            return new Point(0, 0);
        }
        public Point GetMiddleOfEyesAndNoseR()
        {
            if (this.EyeR.HasValue)
            {
                return new Point
                {
                    X = this.EyeR.Value.X - ((this.EyeR.Value.X - this.Nose.Value.X) / 5),
                    Y = this.EyeR.Value.Y - ((this.EyeR.Value.Y - this.Nose.Value.Y) / 5)
                };
            }
            return new Point(0, 0);
        }
        public void SetColorAtMiddleOfEyes(Color c)
        {
            this.colorAtMiddleOfEyes = c;
        }
        public Color GetColorAtMiddleOfEyes()
        {
            return this.colorAtMiddleOfEyes;
        }
        public void SetColorAtMiddleOfEyesAndNose(Color c)
        {
            this.colorAtMiddleOfEyesAndNose = c;
        }
        public Color GetColorAtMiddleOfEyesAndNose()
        {
            return this.colorAtMiddleOfEyesAndNose;
        }
        /// <summary>
        /// Uses the cached middleOfEyes field rather than recomputing it, so before Calc it
        /// measures from (0,0).
        /// </summary>
        public double GetNoseLen()
        {
            if (this.EyeL.HasValue)
            {
                if (this.EyeR.HasValue)
                {
                    double x = this.Nose.Value.X - this.middleOfEyes.X;
                    double y = this.Nose.Value.Y - this.middleOfEyes.Y;
                    return Math.Sqrt(Math.Pow(x, 2) + Math.Pow(y, 2));
                }
            }
            return 0;
        }
        public double GetAng()
        {
            return this.ang;
        }
        public double GetRate()
        {
            return this.rate;
        }
        /// <summary>
        /// The cast applies before the halving, so a bound size of 320.0 gives (160,160), the
        /// centre of the face square rather than a point in image coordinates.
        /// </summary>
        public Point GetMiddleOfEyesOffseted()
        {
            Point middleOfEyes = new Point
            {
                X = (int)this.GetFaceBoundSize() / 2,
                Y = (int)this.GetFaceBoundSize() / 2
            };
            return middleOfEyes;
        }
        /// <summary>
        /// Only the size of bmpSrc is read; the caller gets a new bitmap. A 127-alpha black disc of
        /// seven eye distances lies under an opaque disc of six, both centred on the offset
        /// midpoint, so 40 gives diameters 280 and 240, leaving a half-transparent ring.
        /// </summary>
        public Bitmap MakeMask(ref Bitmap bmpSrc)
        {
            Bitmap bmp = new Bitmap(bmpSrc.Size.Width, bmpSrc.Size.Height);
            bmp.MakeTransparent();
            Point middleOfEyes = this.GetMiddleOfEyesOffseted();
            Graphics g = Graphics.FromImage(bmp);
            SolidBrush brush = new SolidBrush(Color.FromArgb(255, 0, 0, 0));
            SolidBrush brush2 = new SolidBrush(Color.FromArgb(127, 0, 0, 0));
            float maskBoundSize = (float)this.GetEyesLen() * 7;
            float maskCircleSize = (float)this.GetEyesLen() * 6;
            g.FillPie(brush2, middleOfEyes.X - (maskBoundSize / 2), middleOfEyes.Y - (maskBoundSize / 2), maskBoundSize, maskBoundSize, 0, 360);
            g.FillPie(brush, middleOfEyes.X - (maskCircleSize / 2), middleOfEyes.Y - (maskCircleSize / 2), maskCircleSize, maskCircleSize, 0, 360);
            g.Dispose();
            brush.Dispose();
            brush2.Dispose();
            return bmp;
        }
    }
}
