namespace PridaRia.Entities
{
    /// <summary>
    /// This class represent a entity for CATEGORY
    /// </summary>
    public class CategoryEntity
    {
        #region

        /// <summary>
        /// Holds the category key that products refer to through their CatID.
        /// </summary>
        private int _catID;
        public int CatID
        {
            get { return _catID; }
            set { _catID = value; }
        }

        private string _name;
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        #endregion
    }
}
