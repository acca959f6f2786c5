/*
 * Reads and writes page records through stored procedures via Enterprise Library, mapping each
 * result row to a PageEntity with DBUtils. Every method catches all exceptions and reports failure
 * through its return value: -1 for a save, null for a read.
 */
using System;
using System.Collections.Generic;
using System.Data;
using PridaRia.Common;
using PridaRia.Entities;

namespace PridaRia.Repository
{
    //This class is used for tblPage table related database operation
    public static class PageRepository
    {
        #region SaveUpdatePage
        public static int SaveUpdatePage(PageEntity page)
        {
            try
            {
                // Arguments go to the procedure by position, so this order must match its
                // parameter list; the result is the affected row count reported by
                // ExecuteNonQuery.
                return DB.Create().ExecuteNonQuery(DBProcedure.SAVEUPDATE_PAGE, page.PageID, page.Title, page.Description
                    , page.MetaKeyWords, page.MetaDescription);
            }
            catch (Exception)
            {
                return -1;
            }
        }
        #endregion
        #region GetPageByID
        public static PageEntity GetPageByID(int pageID)
        {
            try
            {
                PageEntity page = null;
                DataTable dt = DB.Create().ExecuteDataSet(DBProcedure.GET_PAGEBYID, pageID).Tables[0];
                // There are three outcomes: null after an error, a blank PageEntity with PageID 0
                // when no row matches, and otherwise the entity built from the rows.
                if (dt.Rows.Count > 0)
                {
                    // Each row replaces the previous entity, so when there are several rows the
                    // last one is returned.
                    foreach (DataRow dr in dt.Rows)
                    {
                        page = new PageEntity();
                        page.PageID = DBUtils.GetInteger(dr, "PageID");
                        page.Description = DBUtils.GetString(dr, "Description");
                        page.Title = DBUtils.GetString(dr, "Title");
                        page.MetaKeyWords = DBUtils.GetString(dr, "MetaKeyWords");
                        page.MetaDescription = DBUtils.GetString(dr, "MetaDescription");
                    }
                    return page;
                }
                return new PageEntity();
            }
            catch (Exception)
            {
                return null;
            }
        }
        #endregion
        #region GetAllPages
        public static List<PageEntity> GetAllPages()
        {
            try
            {
                PageEntity page = null;
                List<PageEntity> pages = new List<PageEntity>();
                DataTable dt = DB.Create().ExecuteDataSet(DBProcedure.GET_ALLPAGES).Tables[0];
                // No rows give an empty list, not null; null only comes from the catch.
                foreach (DataRow dr in dt.Rows)
                {
                    page = new PageEntity();
                    page.PageID = DBUtils.GetInteger(dr, "PageID");
                    page.Description = DBUtils.GetString(dr, "Description");
                    page.Title = DBUtils.GetString(dr, "Title");
                    page.MetaKeyWords = DBUtils.GetString(dr, "MetaKeyWords");
                    page.MetaDescription = DBUtils.GetString(dr, "MetaDescription");
                    pages.Add(page);
                }
                return pages;
            }
            catch (Exception)
            {
                return null;
            }
        }
        #endregion
    }
}
