using ImageMagick;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;


namespace DaldaLin
{
	/// <summary>
	/// Lists one folder's pictures and loads them, caching the decoded images in the shared list.
	/// </summary>
	public class ImageFilesManager : ImageManagerInterface
	{
		public string md5_key;

		string dirPath = @"D:\Projects\DaldaLin\DaldaLin\bin\Debug\temp";
		public string DirPath { get { return this.dirPath; } }

		/// <summary>
		/// Returns null when dirPath is null. Each extension is searched on its own, then all
		/// results are sorted newest write time first, so indexes follow that order.
		/// </summary>
		public static string[] GetImageFiles( string dirPath, string md5_key )
		{
			if(null == dirPath)
				return null;
			List<FileInfo> fileInfos = new List<FileInfo>();
            if (md5_key != null)
			{
                DirectoryInfo directoryInfo = new DirectoryInfo(dirPath);
                fileInfos = new List<FileInfo>();
                // The key may appear anywhere in the file name, not only as the whole name.
                fileInfos.AddRange(new List<FileInfo>(directoryInfo.GetFiles("*" + md5_key + "*.jpg")));
                fileInfos.AddRange(new List<FileInfo>(directoryInfo.GetFiles("*" + md5_key + "*.jpeg")));
                fileInfos.AddRange(new List<FileInfo>(directoryInfo.GetFiles("*" + md5_key + "*.bmp")));
                fileInfos.AddRange(new List<FileInfo>(directoryInfo.GetFiles("*" + md5_key + "*.png")));
                fileInfos.AddRange(new List<FileInfo>(directoryInfo.GetFiles("*" + md5_key + "*.heic")));
                fileInfos.Sort((x, y) => y.LastWriteTime.CompareTo(x.LastWriteTime));
            }
			else
			{
                DirectoryInfo directoryInfo = new DirectoryInfo(dirPath);
                fileInfos = new List<FileInfo>();
                fileInfos.AddRange(new List<FileInfo>(directoryInfo.GetFiles("*.jpg")));
                fileInfos.AddRange(new List<FileInfo>(directoryInfo.GetFiles("*.jpeg")));
                fileInfos.AddRange(new List<FileInfo>(directoryInfo.GetFiles("*.bmp")));
                fileInfos.AddRange(new List<FileInfo>(directoryInfo.GetFiles("*.png")));
                fileInfos.AddRange(new List<FileInfo>(directoryInfo.GetFiles("*.heic")));
                fileInfos.Sort((x, y) => y.LastWriteTime.CompareTo(x.LastWriteTime));
            }

			string[] strs = new string[fileInfos.Count];
			int i = 0;
			foreach (FileInfo fileInfo in fileInfos)
			{
				strs[i++] = fileInfo.FullName;
			}

			return strs;
		}

		public ImageFilesManager( string dirPath, string md5_key, bool calcMd5, bool initialPreloadSomeImages )
		{
			this.dirPath = dirPath;
			this.md5_key = md5_key;

			this.imageList = new ImageList();
			// No thumbnails are kept for files: an empty list makes GetImage(idx, size) return null,
			// so callers fall back to the full picture.
			this.imageList64x64 = new List<System.Drawing.Image>();
			string[] list = GetImageFiles(dirPath, this.md5_key);
			foreach (string path in list)
			{
				ImageList.ImageFileInfo info = new ImageList.ImageFileInfo();
                info.imageFile = new ImageFile(path, calcMd5);
				this.imageList.list.Add(info);
			}
			if (initialPreloadSomeImages)
			{
				RunLoadImages(0);
			}
		}

		/// <summary>
		/// 對 idx 周圍做預讀取
		/// </summary>
		/// <param name="idx"></param>
		/// <returns></returns>
		private bool RunLoadImages( int idx )
		{
			// An empty list would make the wrap-around indexes below invalid.
			if (this.imageList.list.Count == 0)
				return true;
            int i = idx;
            List<Task> tasks = new List<Task>();
			// Preloads idx and up to four following pictures, wrapping to 0 at the end and
			// stopping once index 0 is reached (from idx 0, once the last index is reached, before
			// the wrap would come back to idx).
			for ( ;i < idx + 5; i++ )
			{
				if (i > this.imageList.list.Count - 1)
					i = 0;
				if (this.imageList.list[i].image == null)
				{
					// Each load runs synchronously inside LoadImageAsync before its Task is
					// returned, so this loop does the decoding itself.
					var loadImage = LoadImageAsync(i);
					tasks.Add(loadImage);
                }
				if (i == (idx == 0 ? this.imageList.list.Count - 1 : 0))
					break;
			}
			i = idx - 1;
			// Preloads up to four earlier pictures, wrapping from -1 to the last index and
			// stopping once the last index is reached.
			for ( ;i > idx - 5; i-- )
			{
                if (i < 0)
                    i = this.imageList.list.Count - 1;
                if (this.imageList.list[i].image == null)
				{
					var loadImage = LoadImageAsync(i);
                    tasks.Add(loadImage);
                }
                if (i == this.imageList.list.Count - 1)
                    break;
			}
			return true;
        }

		public static System.Drawing.Image ImageFromFile( string fpath )
		{
			// HEIC is decoded with Magick.NET and converted to a Bitmap; other formats use
			// System.Drawing.
			if (".heic" == Path.GetExtension(fpath).ToLower())
			{
				System.Drawing.Bitmap bitmap;
				using (MagickImage image = new MagickImage(fpath))
				{
					bitmap = image.ToBitmap();
				}
				return bitmap;
			}
			else
			{
				// Image.FromFile keeps the file locked while the image exists, which blocks
				// renaming or deleting it.
				System.Drawing.Image image = System.Drawing.Image.FromFile(fpath);
				return image;
			}
		}

		/// <summary>
		/// 非同步讀影像
		/// </summary>
		/// <param name="idx"></param>
		/// <returns></returns>
		public async Task LoadImageAsync( int idx )
		{
			// Locking each entry keeps two loaders from decoding the same picture at once.
			lock (this.imageList.list[idx])
			{
				try
				{
					if (this.imageList.list[idx].imageFile.GetMD5Str() == null)
					{
						this.imageList.list[idx].imageFile.ComputeMD5();
					}
					if (this.imageList.list[idx].image == null)
					{
						this.imageList.list[idx].image = ImageFromFile(this.imageList.list[idx].imageFile.GetFPath());
					}
				}
				catch (Exception e)
				{
					// A file that cannot be read or decoded keeps a null image, which GetImage
					// returns as null.
					Console.WriteLine(this.imageList.list[idx].imageFile.GetFPath() + " : " + e.Message);
				}
			}
			await Task.Delay(0);
		}

		/// <summary>
		/// 同步占住 UI 的讀影像
		/// </summary>
		public override int LoadImages()
		{
			for (int i = 0; i < this.imageList.list.Count; i++)
			{
				if (this.imageList.list[i].image == null)
				{
					lock (this.imageList.list[i])
					{
						// Checks again inside the lock, since another loader may have filled the
						// entry while this one waited.
						if (this.imageList.list[i].image == null)
						{
							this.imageList.list[i].image = ImageFromFile(this.imageList.list[i].imageFile.GetFPath());
						}
					}
				}
			}
			return 0;
		}


		/// <summary>
		/// 讀取影像。
		/// </summary>
		/// <param name="md5_str">所讀影像的 MD5 字串</param>
		/// <returns></returns>
		public override System.Drawing.Image GetImage( string md5_str )
		{
			// Also reaches entries whose hash is still null, so those are never matched until they
			// are loaded.
			for (int i = 0; i < this.imageList.list.Count; i++)
			{
				if (this.imageList.list[i].imageFile.GetMD5Str() == md5_str)
				{
					RunLoadImages( i );

					// RunLoadImages has loaded it (waiting on the entry lock for a loader on another
					// thread), so a null image here means the picture failed to load.
					if (this.imageList.list[i].image == null)
					{
						return null;
					}
					System.Drawing.Image image = null;
					lock (this.imageList.list[i])
					{
						// 傳回的影像是原始影像的複製不會搞亂原始內容
						image = ((System.Drawing.Image)this.imageList.list[i].image.Clone());
					}
					return image;
				}
			}
			return null;
		}

		/// <summary>
		/// 讀取影像。
		/// </summary>
		/// <param name="idx">所讀影像的索引值</param>
		/// <returns></returns>
		public override System.Drawing.Image GetImage( int idx )
		{
			RunLoadImages( idx );

			System.Drawing.Image image = null;
			lock (this.imageList.list[idx])
			{
				// Returns a clone, so the caller may dispose or edit it without touching the
				// cached picture; null when the picture failed to load.
				image = ((System.Drawing.Image)this.imageList.list[idx].image?.Clone());
			}
			return image;
		}
	}
}
