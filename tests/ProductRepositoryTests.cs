/*
 * Runs ProductRepository against its real database, adding products with unique Guid titles to
 * category 1 and finding them again by title. Besides the saves, the tests expect lookups to need
 * both the product ID and its category, listings in SortOrder with each Category filled in, and -1
 * as the top sort order of an empty category.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PridaRia.Entities;
using PridaRia.Repository;
using Xunit;

namespace PridaRia.Tests
{
    public class ProductRepositoryTests
    {
        /// <summary>
        /// The category every product here is added to;
        /// GetAllCategories_GivesEachCategoryWithItsName expects it to be the first one, named
        /// Products.
        /// </summary>
        private const int CatID = 1;

        private static ProductEntity Add(string title, short sortOrder)
        {
            var product = new ProductEntity { CatID = CatID, Title = title, Description = "D", Image = "i.png", Url = "http://localhost/", SortOrder = sortOrder };
            Assert.Equal(1, ProductRepository.SaveUpdateProduct(product));
            // SaveUpdateProduct gives 1 but not the new ID, so the ID is read back by the unique
            // title.
            product.ProID = ProductRepository.GetAllProduct(CatID).Single(p => p.Title == title).ProID;
            return product;
        }

        [Fact]
        public void GetAllCategories_GivesEachCategoryWithItsName()
        {
            var categories = ProductRepository.GetAllCategories();
            Assert.Equal(new[] { "Products", "Services" }, categories.Select(c => c.Name).Take(2));
            Assert.Equal(CatID, categories[0].CatID);
        }

        [Fact]
        public void SaveUpdateProduct_AddsANewProductAndUpdatesAnExistingOne()
        {
            var product = Add(Guid.NewGuid().ToString(), 5);
            int count = ProductRepository.GetAllProduct(CatID).Count;
            product.Title = Guid.NewGuid().ToString();
            Assert.Equal(1, ProductRepository.SaveUpdateProduct(product));
            Assert.Equal(count, ProductRepository.GetAllProduct(CatID).Count);
            Assert.Equal(product.Title, ProductRepository.GetProductByID(product.ProID, CatID).Title);
            Assert.Equal(-1, ProductRepository.SaveUpdateProduct(null));
        }

        [Fact]
        public void GetProductByID_GivesTheSavedValues_OrABlankProduct()
        {
            var saved = Add(Guid.NewGuid().ToString(), 7);
            var read = ProductRepository.GetProductByID(saved.ProID, CatID);
            Assert.Equal(new object[] { saved.ProID, CatID, saved.Title, "D", "i.png", "http://localhost/", (short)7 },
                new object[] { read.ProID, read.CatID, read.Title, read.Description, read.Image, read.Url, read.SortOrder });
            // The right ID paired with the next category's number gives a blank product whose
            // ProID is 0.
            Assert.Equal(0, ProductRepository.GetProductByID(saved.ProID, CatID + 1).ProID);
        }

        [Fact]
        public void GetAllProduct_GivesTheCategorysProductsInSortOrder()
        {
            // Added with order 2 before order 1, so a listing in insertion order would fail the
            // first check.
            var second = Add(Guid.NewGuid().ToString(), 2);
            var first = Add(Guid.NewGuid().ToString(), 1);
            var products = ProductRepository.GetAllProduct(CatID);
            var ids = products.Select(p => p.ProID).ToList();
            Assert.True(ids.IndexOf(first.ProID) < ids.IndexOf(second.ProID));
            Assert.Equal(products.OrderBy(p => p.SortOrder).Select(p => p.ProID), ids);
            Assert.All(products, p => Assert.Equal("Products", p.Category.Name));
        }

        [Fact]
        public void GetMaxSortOrder_GivesTheHighest_OrMinusOneForAnEmptyCategory()
        {
            // The cast back to short is needed because adding 1 yields an int; a maximum of 7,
            // say, gives 8, which then becomes the new maximum.
            short next = (short)(ProductRepository.GetMaxSortOrder(CatID) + 1);
            Add(Guid.NewGuid().ToString(), next);
            Assert.Equal(next, ProductRepository.GetMaxSortOrder(CatID));
            Assert.Equal(-1, ProductRepository.GetMaxSortOrder(int.MaxValue));
        }

        [Fact]
        public void UpdateProductOrder_SavesEachSortOrder()
        {
            var a = Add(Guid.NewGuid().ToString(), 1);
            var b = Add(Guid.NewGuid().ToString(), 2);
            // The orders are reversed against the adds, 12 and 11, so the checks see each value
            // saved to its own product rather than left as before.
            a.SortOrder = 12;
            b.SortOrder = 11;
            Assert.Equal(1, ProductRepository.UpdateProductOrder(new List<ProductEntity> { a, b }));
            Assert.Equal(12, ProductRepository.GetProductByID(a.ProID, CatID).SortOrder);
            Assert.Equal(11, ProductRepository.GetProductByID(b.ProID, CatID).SortOrder);
        }
    }
}
