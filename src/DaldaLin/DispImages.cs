/*
 * Keeps the current position in an image list supplied by an ImageManagerInterface, plus the last
 * direction of travel. Next and Prev wrap around, Select clamps, and the MD5 and GUID getters read
 * the current or next entry from the manager. The index is static, so every instance shares it and
 * constructing a new one resets it to 0.
 */
using System;
using System.Linq;

namespace DaldaLin
{
    /// <summary>
    /// 表示する画像のファイル一覧とカレントインデックスを管理する
    /// </summary>
    class DispImages
    {
        // カレントインデックス
        static int idx = 0;

        // 表示する画像のファイル一覧
        private ImageManagerInterface im;

        // 進行方向 1:進行 -1:復帰
        private int iDir = 1;
        public int Direction { get { return iDir; } }

        public DispImages(ImageManagerInterface im)
        {
            this.im = im;

            idx = 0;
        }

        // 表示する画像の数を取得
        public int GetImageCount()
        {
            return this.im.Count();
        }

        // 現在のカレントインデックスを取得
        public int GetImageIndex()
        {
            return idx;
        }

        // 次のインデックスを取得
        public int GetNextImageIndex()
        {
            // Unlike Next, this does not wrap: at the last index it returns the current one.
            var rIdx = idx;

            if (idx < this.im.Count()-1)
            {
                rIdx = idx + 1;
            }

            return rIdx;
        }

        /// <summary>
        /// 表示する画像の一覧に対し、インデックスを指定して現在の位置を選択する。
        /// </summary>
        public void Select(int idx, int dir)
        {
            // A dir of 0 keeps the previous direction. Indexes out of range are clamped: with 5
            // images, 7 becomes 4 and -2 becomes 0. With an empty list, any index of 0 or more
            // becomes -1.
            if(dir != 0)
            {
                this.iDir = dir;
            }

            if (idx < 0)
            {
                DispImages.idx = 0;
                return;
            }
            else if(this.im.Count() - 1 < idx)
            {
                DispImages.idx = this.im.Count() - 1;
                return;
            }

            DispImages.idx = idx;
        }

        /// <summary>
        /// 表示する画像の一覧を１つ進め、カレントインデックスを更新する
        /// </summary>
        public int Next()
        {
            this.iDir = 1;

            // At the last image Next wraps to 0. Prev wraps to the last image instead, or to -1
            // when the list is empty.
            if (idx < this.im.Count() - 1)
            {
                idx++;
            }
            else
            {
                idx = 0;
            }

            return idx;
        }

        /// <summary>
        /// 表示する画像の一覧を１つ戻し、カレントインデックスを更新する
        /// </summary>
        public int Prev()
        {
            this.iDir = -1;

            if (idx > 0)
            {
                idx--;
            }
            else
            {
                idx = this.im.Count() - 1;
            }

            return idx;
        }

        public string GetImageMd5()
        {
            if(0 < this.im.Count())
            {
                return this.im.GetMd5(idx);
            }

            return null;
        }

        public string GetNextImageMd5()
        {
            // Returns null at the last index instead of wrapping as Next does.
            if (this.im.Count() - 1 > idx)
            {
                return this.im.GetMd5(idx + 1);
            }

            return null;
        }

        public string GetImageGuid()
        {
            if (0 < this.im.Count())
            {
                return this.im.GetGuid(idx);
            }

            return null;
        }

        public string GetNextImageGuid()
        {
            if (this.im.Count() - 1 > idx)
            {
                return this.im.GetGuid(idx + 1);
            }

            return null;
        }
    }
}
