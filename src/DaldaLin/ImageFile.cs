/*
 * Holds one image file's path and MD5 key, hashes the file's bytes lazily, and can rename the file
 * after that hash.
 */
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace DaldaLin
{
	public class ImageFile : ImageFileObject
	{
		public ImageFile(string md5, string guid, string fpath) : base( md5, guid, fpath )
		{
		}
		
		public ImageFile(string md5, string guid) : base( md5, guid, null )
		{
		}

		/// <summary>
		/// With calcMd5 the file is hashed at once, so it must exist and be readable here.
		/// </summary>
		public ImageFile(string fpath, bool calcMd5 ) : base(fpath)
		{
			if (calcMd5)
			{
				this.md5 = MakeMD5Str(fpath);
			}

		}

		/// <summary>
		/// Hashes only when no MD5 is stored, so a key given to a constructor is kept even if it
		/// differs from the content.
		/// </summary>
		public override void ComputeMD5()
		{
			if (this.md5 != null)
				return;
            this.md5 = MakeMD5Str(this.fpath);
        }

		public static string MakeMD5Str(byte[] bytes)
        {
            MD5 md5 = MD5.Create();
            byte[] hash = md5.ComputeHash(bytes);
            md5.Clear();
            StringBuilder sBuilder = new StringBuilder();
			// Each hash byte becomes two lowercase hex digits, giving a 32-character string.
			foreach (var h in hash)
			{
				sBuilder.Append(h.ToString("x2"));
			}
			return sBuilder.ToString();
		}

		public static string MakeMD5Str(Stream stream)
        {
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            byte[] hash = md5.ComputeHash(stream);
            md5.Clear();
            StringBuilder sBuilder = new StringBuilder();
            foreach (var h in hash)
            {
                sBuilder.Append(h.ToString("x2"));
            }
            return sBuilder.ToString();
        }

		public static string MakeMD5Str(string fpath)
		{
            using (Stream stream = new FileStream(fpath, FileMode.Open, System.IO.FileAccess.Read, FileShare.Read))
            {
                return MakeMD5Str(stream);
            }
        }


        public bool RenameToMD5()
		{
			if (!File.Exists(this.fpath))
				return true;
			ComputeMD5();
			// A name that already equals the hash needs no rename.
			if(this.md5 != Path.GetFileNameWithoutExtension(this.fpath))
			{
				string new_path = Path.GetDirectoryName(this.fpath)
					+ "\\" + this.md5 + Path.GetExtension(this.fpath);
				// An existing target already holds the same content, so this copy is deleted and
				// the object points at the remaining file.
				if (File.Exists(new_path))
				{
					if(File.Exists(this.fpath))
						File.Delete(this.fpath);
                } else
				{
					if(File.Exists(this.fpath))
						File.Move(this.fpath, new_path);
				}
				this.fpath = new_path;
			}
			return true;
		}
    }
}
