/*
 * Filter settings for selecting images. FilterImages holds three rating flags and, for each of the
 * like, dislike, good and bad counters, a minimum and a maximum, each with its own enable flag.
 * FilterInfo adds target table names, a no-tag switch and a list of tags.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using System.Collections.Generic;

namespace DaldaLin.DB
{
    public class FilterImages
    {
        public bool pass;
        public bool fail;
        public bool none;
        public bool like_min_enable;
        public long like_min;
        public bool like_max_enable;
        public long like_max;
        public bool dislike_min_enable;
        public long dislike_min;
        public bool dislike_max_enable;
        public long dislike_max;
        public bool good_min_enable;
        public long good_min;
        public bool good_max_enable;
        public long good_max;
        public bool bad_min_enable;
        public long bad_min;
        public bool bad_max_enable;
        public long bad_max;
    }

    public class FilterInfo
    {
        public string target_project_name;
        public string target_image_table_name;
        public string target_userdefined_image_table_name;
        public bool noTag;
        /// <summary>
        /// Created along with the object, so a caller such as MoveTo can set flags on a new
        /// FilterInfo directly.
        /// </summary>
        public FilterImages filterImages = new FilterImages();
        public List<MstTagRecord> filterTags = new List<MstTagRecord>();
    }
}
