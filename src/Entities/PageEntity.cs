/*
 * Carries one page's title, body text and meta tags between PageRepository and its callers, as
 * plain get/set properties with no checks.
 */
namespace PridaRia.Entities
{
    /// <summary>
    /// This class represent a entity for Page
    /// </summary>
    public class PageEntity
    {
        #region

        /// <summary>
        /// PageRepository leaves this at 0 on the entity it returns when no row matched, and
        /// DBUtils sets it to -1 when the row's PageID is null or unreadable.
        /// </summary>
        private int _pageID;
        public int PageID
        {
            get { return _pageID; }
            set { _pageID = value; }
        }

        private string _title;
        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }

        private string _description;
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        private string _metaKeyWords;
        public string MetaKeyWords
        {
            get { return _metaKeyWords; }
            set { _metaKeyWords = value; }
        }

        private string _metaDescription;
        public string MetaDescription
        {
            get { return _metaDescription; }
            set { _metaDescription = value; }
        }

        private short _messageStatus;
        public short MessageStatus
        {
            get { return _messageStatus; }
            set { _messageStatus = value; }
        }

        #endregion
    }
}
