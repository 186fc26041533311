/*
 * Abstract base that holds an image file's path, MD5 string and guid and hands them out through
 * getters. Subclasses implement ComputeMD5.
 */
namespace DaldaLin
{
    public abstract class ImageFileObject
    {
        protected string md5 = null;
        protected string guid = null;
        protected string fpath = null;
        public ImageFileObject(string md5, string guid, string fpath)
        {
            this.md5 = md5;
            this.guid = guid;
            this.fpath = fpath;
        }
        /// <summary>
        /// With this constructor md5 and guid stay null unless a subclass assigns them.
        /// </summary>
        public ImageFileObject(string fpath)
        {
            this.fpath = fpath;
        }
        public abstract void ComputeMD5();
        public string GetFPath()
        {
            return this.fpath;
        }
        public string GetMD5Str()
        {
            return this.md5;
        }
        public string GetGuid()
        {
            return this.guid;
        }
    }
}
