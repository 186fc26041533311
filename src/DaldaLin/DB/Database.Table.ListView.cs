/*
 * Pairs an image row with its property row, both created up front so a reader can fill fields
 * directly, plus tag count and tag text.
 */
namespace DaldaLin.DB
{
    /// <summary>
    /// ImageListView の 一つの分のレコード
    /// </summary>
    public class ListViewRecord
    {
        public MstImageRecord img_rec = new MstImageRecord();
        public PropertyRecord prop_rec = new PropertyRecord();
        public long? count_tags;
        public string tags;
        public string tag_guids;
    }
}
