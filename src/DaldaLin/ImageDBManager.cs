/*
 * Builds an in-memory list of image entries from a filtered, sorted list-view query, then fills in
 * full images and 64x64 thumbnails lazily from the image and thumbnail tables. The constructor
 * fills the entry list, a parallel thumbnail list and an MD5-to-position map, all in query order.
 * GetImage and ReloadImage load a window of entries around the requested position through
 * RunLoadImages. That method fetches each missing image by MD5 and decodes its thumbnail.
 * LoadImages instead loads every entry at once.
 */
using DaldaLin.DB;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace DaldaLin
{
  public class ImageDbManager : ImageManagerInterface
  {
    string? md5_key_filter;

    /// <summary>
    /// Maps each entry's MD5 to its position, which is the same in imageList.list and
    /// imageList64x64.
    /// </summary>
    Dictionary<string, int> md5_to_idx = new Dictionary<string, int>();
    const int READ_AHEAD_COUNT = 10;
    Tba_TbImage tba_img;
    Tba_TbThumbnail tba_thumb;
    Vw_ListView vw_lv;
    List<ListViewRecord> recs;
    public Tba_TbImage Tba_Img
    {
      get
      {
        return tba_img;
      }
    }
    public Tba_TbThumbnail Tba_Thumb
    {
      get
      {
        return tba_thumb;
      }
    }

    public Vw_ListView Vw_Lv
    {
      get
      {
        return vw_lv;
      }
    }

    public ImageDbManager(Tba_TbImage tba_img, Tba_TbThumbnail tba_thumb, Vw_ListView vw_lv, string md5_key, FilterInfo filterInfo, string sort_col_name, bool sort_by_desc, bool calcMd5, bool initialPreloadSomeImages)
    {
      this.tba_img = tba_img;
      this.tba_thumb = tba_thumb;
      this.vw_lv = vw_lv;
      this.md5_key_filter = md5_key;

      imageList = new ImageList();
      imageList64x64 = new List<Image?>();

      {
        // Each row adds one entry, one null thumbnail slot and one map entry at the same index,
        // which keeps the lists aligned. Dictionary.Add throws if two rows share an MD5.
        if (vw_lv.SelectAll(filterInfo, sort_col_name, sort_by_desc, null, null, null, out recs))
        {
          int idx = 0;
          foreach (ListViewRecord rec in recs)
          {
            ImageList.ImageFileInfo imageFileInfo = new ImageList.ImageFileInfo();
            imageFileInfo.imageFile = new ImageFile(rec.img_rec.md5, rec.img_rec.guid);
            imageList.list.Add(imageFileInfo);
            md5_to_idx.Add(rec.img_rec.md5, idx++);
            imageList64x64.Add(null);
          }

        }
      }
      if (initialPreloadSomeImages)
        this.RunLoadImages(0);
    }

    void LoadThumbnails(string md5, int idx)
    {
      DB.ThumbnailRecord rec;
      if (tba_thumb.Select(md5, out rec))
      {
        // The stored bytes are decoded as an image. If no thumbnail row exists, the slot stays
        // null.
        MemoryStream mem = new MemoryStream(rec.img_64x64);
        imageList64x64[idx] = Image.FromStream(mem);
      }
    }
    bool RunLoadImages(int idx)
    {
      if (imageList.list.Count == 0) return true;
      int idx_b = idx;
      // Loads the requested entry and the ones after it, stopping at the last entry. For example,
      // with 25 entries and idx 20, entries 20 to 24 are loaded.
      for (; idx < idx_b + READ_AHEAD_COUNT; idx++)
      {
        if (idx > imageList.list.Count - 1)
        {
          idx = 0;
        }
        if (imageList.list[idx].image == null)
        {
          LoadImageAsync(idx);
          LoadThumbnails(imageList.list[idx].imageFile.GetMD5Str(), idx);
        }
        if (idx == imageList.list.Count - 1) break;
      }

      idx = idx_b - 1;
      int cnt = 0;
      // Walks backward from idx-1. With idx 20 this loads 19 down to 11. Starting from 0, the
      // index wraps to the last entry and the cnt counter bounds the walk.
      for (; idx > idx_b - READ_AHEAD_COUNT; idx--)
      {
        if (idx < 0)
        {
          idx = imageList.list.Count - 1;
        }
        if (imageList.list[idx].image == null)
        {
          LoadImageAsync(idx);
          LoadThumbnails(imageList.list[idx].imageFile.GetMD5Str(), idx);
        }
        if (idx == 0) break;
        if (cnt++ > READ_AHEAD_COUNT) break;
      }

      return true;
    }
    /// <summary>
    /// Task.Delay(0) completes at once, so the lookup runs synchronously before the task returns.
    /// Callers here do not await it.
    /// </summary>
    public async Task LoadImageAsync(int idx)
    {
      try
      {
        // The table lookup is keyed by MD5, so a missing MD5 is computed first.
        if (imageList.list[idx].imageFile.GetMD5Str()==null)
          imageList.list[idx].imageFile.ComputeMD5();

        if (imageList.list[idx].image == null && imageList.list[idx].imageFile.GetMD5Str()!=null)
        {
          Image? img;
          string guid;
          if (tba_img.SelectImage(imageList.list[idx].imageFile.GetMD5Str(), out img, out guid))
          {
            imageList.list[idx].image = img;
          }
        }
        await Task.Delay(0);
      }
      catch(OutOfMemoryException e)
      {
        MessageBox.Show(e.Message);

      }
    }
    /// <summary>
    /// Loads every missing image in list order, without thumbnails, and always returns 0.
    /// </summary>
    public override int LoadImages()
    {
      for (int idx = 0; idx < imageList.list.Count; idx++)
      {
        if (imageList.list[idx].imageFile.GetMD5Str() == null)
          imageList.list[idx].imageFile.ComputeMD5();

        if (imageList.list[idx].image == null && imageList.list[idx].imageFile.GetMD5Str()!=null)
        {
          Image? img;
          string guid;
          if (tba_img.SelectImage(imageList.list[idx].imageFile.GetMD5Str(), out img, out guid))
          {
            imageList.list[idx].image = img;
          }
        }
      }
      return 0;
    }
    public override Image? GetImage(string md5_str)
    {
      if (!md5_to_idx.ContainsKey(md5_str))
        return null;
      int idx = md5_to_idx[md5_str];

      this.RunLoadImages(idx);
      if (imageList.list[idx].image == null) return null;

      // A clone is returned so the caller owns its copy and the cached image stays in the list.
      return (Image)imageList.list[idx].image.Clone();
    }
    public override Image? GetImage(int idx)
    {
      if (idx < 0) return null;
      if (imageList.list.Count < 1) return null;

      this.RunLoadImages(idx);
      if (imageList.list[idx].image == null) return null;

      return (Image)imageList.list[idx].image.Clone();
    }
    public bool ReloadImage(int idx, string md5)
    {
      //MD5순차리스트에서조회
      if (idx < 0) return false;
      if (imageList.list.Count<1) return false;
      // An MD5 already in the map is rejected. Otherwise the entry gets the new MD5 and keeps its
      // GUID, and its cached image is cleared so RunLoadImages fetches it again.
      if (md5_to_idx.ContainsKey(md5)) return false;
      md5_to_idx.Add(md5, idx);
      imageList.list[idx].imageFile = new ImageFile(
        md5,
        imageList.list[idx].imageFile.GetGuid());
      imageList.list[idx].image = null;
      this.RunLoadImages(idx);      
      return true;
    }
  }
}
