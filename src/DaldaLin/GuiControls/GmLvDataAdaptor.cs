/*
 * Binds a Vw_ListView view to one fixed filter and sort order, so GmDbLv can ask for the record
 * count and for one page of records at a time without building the query. The filter and sort are
 * set only in the constructor, so changing either needs a new adaptor.
 */
using DaldaLin.DB;
using Microsoft.Data.Sqlite;
using System.Collections.Generic;

namespace DaldaLin.GuiControls
{
    public class GmLvDataAdaptor
    {
        private Vw_ListView data_src;

        private FilterInfo flt;
        private string sort_col_name;
        private bool sort_by_desc;

        public GmLvDataAdaptor(Vw_ListView data_src, FilterInfo flt, string sort_col_name, bool sort_by_desc)
        {
            this.data_src = data_src;
            this.flt = flt;
            this.sort_col_name = sort_col_name;
            this.sort_by_desc = sort_by_desc;
        }

        //----------------------------------------------------------------
        public int GetRecCount()
        {
            int rec_count = 0;
            data_src.SelectCount(flt, out rec_count);
            return rec_count;
        }

        //----------------------------------------------------------------
        public bool GetNextPage(int startIdx, int onePageRecCount, out List<ListViewRecord> recs)
        {
            recs = null!;
            // A page is addressed by its absolute start index and length, which match GmDbLv's
            // scroll index and visible row count.
            return data_src.SelectAll(flt, sort_col_name, sort_by_desc, null, startIdx, onePageRecCount, out recs);
        }
    }
}
