/*
 * Runs the product and category stored procedures through Enterprise Library and maps result rows
 * to ProductEntity and CategoryEntity with DBUtils. Every method swallows exceptions, returning
 * null for reads and -1 for writes and scalars. Calls that send values pass them by position,
 * matching each procedure's parameter order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using PridaRia.Common;
using PridaRia.Entities;

namespace PridaRia.Repository
{
    //This class is used for tblProduct table related database operation
    public static class ProductRepository
    {
        #region Product
        public static ProductEntity GetProductByID(int proID, int catID)
        {
            try
            {
                // The entity is made before the query, so when no row matches, an empty product
                // with ProID 0 comes back rather than null.
                ProductEntity product = new ProductEntity();
                DataTable dt = DB.Create().ExecuteDataSet(DBProcedure.GET_PRODUCTBYID, proID, catID).Tables[0];
                // Each row overwrites the same object, so several rows leave the last one's
                // values; CatName is not read here.
                foreach (DataRow dr in dt.Rows)
                {
                    product.ProID = DBUtils.GetInteger(dr, "ProID");
                    product.CatID = DBUtils.GetInteger(dr, "CatID");
                    product.Title = DBUtils.GetString(dr, "Title");
                    product.Description = DBUtils.GetString(dr, "Description");
                    product.Image = DBUtils.GetString(dr, "Image");
                    product.Url = DBUtils.GetString(dr, "URL");
                    // GetInteger yields -1 for a null SortOrder, which stays -1 after the cast to
                    // short.
                    product.SortOrder = (short)DBUtils.GetInteger(dr, "SortOrder");
                }
                return product;
            }
            catch (Exception)
            {
                return null;
            }
        }
        public static int SaveUpdateProduct(ProductEntity product)
        {
            try
            {
                // Seven positional arguments, ProID first and SortOrder last; the result is the
                // affected row count.
                return DB.Create().ExecuteNonQuery(DBProcedure.SAVEUPDATE_PRODUCT, product.ProID, product.CatID, product.Title
                    , product.Description, product.Image, product.Url, product.SortOrder);
            }
            catch (Exception)
            {
                return -1;
            }
        }
        #endregion

        #region Category
        public static List<CategoryEntity> GetAllCategories()
        {
            try
            {
                CategoryEntity category = null;
                List<CategoryEntity> allCategory = new List<CategoryEntity>();
                DataTable dt = DB.Create().ExecuteDataSet(DBProcedure.GET_ALLCATEGORIES).Tables[0];
                foreach (DataRow dr in dt.Rows)
                {
                    category = new CategoryEntity();
                    category.CatID = DBUtils.GetInteger(dr, "CatID");
                    category.Name = DBUtils.GetString(dr, "CatName");
                    allCategory.Add(category);
                }
                return allCategory;
            }
            catch (Exception)
            {
                return null;
            }
        }
        public static int GetMaxSortOrder(int catID)
        {
            try
            {
                // The unboxing cast needs a boxed int; a null result, DBNull or another numeric
                // type throws and comes back as -1.
                return (int)DB.Create().ExecuteScalar(DBProcedure.GET_MAXSORTORDER, catID);
            }
            catch (Exception)
            {
                return -1;
            }
        }
        #endregion
        public static List<ProductEntity> GetAllProduct(int catID)
        {
            try
            {
                ProductEntity product = null;
                List<ProductEntity> productList = new List<ProductEntity>();
                DataTable dt = DB.Create().ExecuteDataSet(DBProcedure.GET_ALLPRODUCTSBYCATID, catID).Tables[0];
                foreach (DataRow dr in dt.Rows)
                {
                    product = new ProductEntity();
                    product.CatID = DBUtils.GetInteger(dr, "CatID");
                    product.ProID = DBUtils.GetInteger(dr, "ProID");
                    product.Description = DBUtils.GetString(dr, "Description");
                    product.Title = DBUtils.GetString(dr, "Title");
                    product.Image = DBUtils.GetString(dr, "Image");
                    // Category is created on first read, so setting its Name here needs no null
                    // check; CatID goes on the product, not on the category.
                    product.Category.Name = DBUtils.GetString(dr, "CatName");
                    product.Url = DBUtils.GetString(dr, "URL");
                    product.SortOrder = (short)DBUtils.GetInteger(dr, "SortOrder");

                    productList.Add(product);
                }
                return productList;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Reuses one Database instance and makes one call per product. No transaction is opened
        /// here, so if a call fails, the earlier updates stay in place and -1 is returned. An empty
        /// list returns 1 without any call, and a null list ends in the catch as -1.
        /// </summary>
        public static int UpdateProductOrder(List<ProductEntity> lstProduct)
        {
            try
            {
                Microsoft.Practices.EnterpriseLibrary.Data.Database db = DB.Create();
                foreach (ProductEntity product in lstProduct)
                {
                    db.ExecuteNonQuery(DBProcedure.UPDATE_PRODUCTSORTORDER, product.ProID, product.SortOrder);
                }
                return 1;
            }
            catch (Exception)
            {
                return -1;
            }
        }
    }
}
