/*
 * Holds the stored procedure names that the repositories pass to Enterprise Library calls, grouped
 * by area. The values sent with each name are matched to the procedure's parameters by position,
 * so callers must keep their argument order in step with each procedure.
 */
namespace PridaRia.Common
{
    public static class DBProcedure
    {
        #region Admin User
        public const string USER_AUTHENTICATION = "usp_UserAuthentication";        
        #endregion

        #region Product
        public const string GET_PRODUCTBYID = "usp_GetProductByID";
        public const string GET_ALLCATEGORIES = "usp_GetAllCategories";
        public const string SAVEUPDATE_PRODUCT = "usp_SaveUpdateProduct";
        public const string GET_MAXSORTORDER = "usp_GetMaxSortOrder";        
        #endregion

        #region GetAllProductByParams
        /// <summary>
        /// Despite its name, this points at usp_GetAllProducts, which
        /// ProductRepository.GetAllProduct calls with a catID.
        /// </summary>
        public const string GET_ALLPRODUCTSBYCATID = "usp_GetAllProducts";         
        #endregion

        #region Page
        public const string SAVEUPDATE_PAGE = "usp_SaveUpdatePage";
        public const string GET_PAGEBYID = "usp_GetPageByID";
        public const string GET_ALLPAGES = "usp_GetAllPages";        
        #endregion
        #region SortOrder
        public const string UPDATE_PRODUCTSORTORDER = "usp_UpdateProductSortOrder";        
        #endregion
        #region UpdateAdminPassword
        public const string UPDATE_ADMINPASSWORD = "usp_UpdateAdminPassword";
        #endregion
    }
}
