/*
 * Holds one product row with its category link, as plain properties that ProductRepository fills
 * from query results and sends back as save arguments. CatID holds the category key, while
 * Category is a separate object that the listing query fills with only the category name.
 */
namespace PridaRia.Entities
{
    public class ProductEntity
    {
        #region

        private CategoryEntity _category;
        
        private int _proID;
        public int ProID
        {
            get { return _proID; }
            set { _proID = value; }
        }

        private int _catID;
        public int CatID
        {
            get { return _catID; }
            set { _catID = value; }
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

        private string _image;
        public string Image
        {
            get { return _image; }
            set { _image = value; }
        }

        private string _url;
        public string Url
        {
            get { return _url; }
            set { _url = value; }
        }

        /// <summary>
        /// ProductRepository narrows the int column to short when reading.
        /// </summary>
        private short _sortOrder;
        public short SortOrder
        {
            get { return _sortOrder; }
            set { _sortOrder = value; }
        }

        private short _messageStatus;
        public short MessageStatus
        {
            get { return _messageStatus; }
            set { _messageStatus = value; }
        }

        /// <summary>
        /// The getter creates an empty CategoryEntity on first read, so it never returns null, even
        /// after null is assigned; code like product.Category.Name = ... needs no check.
        /// </summary>
        public CategoryEntity Category
        {
            get
            {
                if (_category == null)
                {
                    _category = new CategoryEntity();
                    return _category;
                }
                else
                    return _category;
            }
            set
            {
                this._category = value;
            }
            
        }
        #endregion
    }
}
