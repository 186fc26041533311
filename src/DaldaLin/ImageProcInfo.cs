/*
 * Bundles an image file with a FaceTrack, an ImageTag and a stored six-value color range.
 */
namespace DaldaLin
{
    public class ImageProcInfo
    {
		public ImageFile imageFile;
		public FaceTrack faceTrack;
		public ImageTag ImageTag;

		/// <summary>
		/// Until SetColorProfile runs, each minimum starts above its maximum.
		/// </summary>
		double hMax, sMax, vMax, hMin = 360, sMin = 1, vMin = 1;
		public void SetColorProfile(double hMax, double sMax, double vMax, double hMin, double sMin, double vMin )
		{
			this.hMax = hMax;
			this.sMax = sMax;
			this.vMax = vMax;
			this.hMin = hMin;
			this.sMin = sMin;
			this.vMin = vMin;
		}
	}
}
