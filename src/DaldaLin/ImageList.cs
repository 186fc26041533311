/*
 * Ordered list pairing each image file with its decoded picture, null until loaded.
 */
using System.Collections.Generic;

namespace DaldaLin
{
	public class ImageList
	{
        public class ImageFileInfo
		{
			public ImageFile imageFile;
			public System.Drawing.Image image;
		}

		public List<ImageFileInfo> list;

		public ImageList()
		{
			list = new List<ImageFileInfo>();
		}
	}
}
