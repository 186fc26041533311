/*
 * Base for image sources: per-index accessors read the ImageList a subclass fills, and the virtual
 * GetImage overloads return null by default.
 */
using DaldaLin;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DaldaLin
{
	public abstract class ImageManagerInterface
	{
		protected ImageList imageList;
		protected List<System.Drawing.Image> imageList64x64;
		public virtual int LoadImages()
		{
			return 0;
		}
		public int Count()
		{
			return imageList.list.Count;
		}

		public ImageList.ImageFileInfo GetInfo(int idx)
		{
			return imageList.list[idx];
		}

		public string GetMd5(int idx)
		{
			return imageList.list[idx].imageFile.GetMD5Str();
		}
        public string GetGuid(int idx)
        {
            return imageList.list[idx].imageFile.GetGuid();
        }

        public string GetFullPath(int idx)
		{
			return imageList.list[idx].imageFile.GetFPath();
		}

		public virtual System.Drawing.Image GetImage( string md5_str )
		{
			return null;
		}

		public virtual System.Drawing.Image GetImage( int idx )
		{
			// Returns the cached picture itself, not a copy, so it is null until loaded.
			return imageList.list[idx].image;
		}

		public virtual System.Drawing.Image GetImage(string md5_str, int square_sz)
		{
			return null;
		}
		public virtual System.Drawing.Image GetImage(int idx, int square_sz )
		{
			// An index at or past the thumbnail count yields null; a negative index still throws.
			if (imageList64x64.Count <= idx)
				return null;
			return imageList64x64[idx];
		}
	}
}
