/*
 * Runs PageRepository against its real database; each test adds pages with unique Guid titles so
 * they can be found again among the rows already there.
 */
using System;
using System.Linq;
using PridaRia.Entities;
using PridaRia.Repository;
using Xunit;

namespace PridaRia.Tests
{
    public class PageRepositoryTests
    {
        /// <summary>
        /// SaveUpdatePage gives 1 but not the new ID, so the ID is looked up by the unique title;
        /// Single fails unless that title appears exactly once.
        /// </summary>
        private static PageEntity Add()
        {
            var page = new PageEntity { Title = Guid.NewGuid().ToString(), Description = "D", MetaKeyWords = "K", MetaDescription = "M" };
            Assert.Equal(1, PageRepository.SaveUpdatePage(page));
            page.PageID = PageRepository.GetAllPages().Single(p => p.Title == page.Title).PageID;
            return page;
        }

        [Fact]
        public void SaveUpdatePage_AddsANewPageAndUpdatesAnExistingOne()
        {
            var page = Add();
            int count = PageRepository.GetAllPages().Count;
            // With PageID now set, the save must update in place, so the page count stays the
            // same.
            page.Title = Guid.NewGuid().ToString();
            Assert.Equal(1, PageRepository.SaveUpdatePage(page));
            Assert.Equal(count, PageRepository.GetAllPages().Count);
            Assert.Equal(page.Title, PageRepository.GetPageByID(page.PageID).Title);
        }

        [Fact]
        public void GetPageByID_GivesTheSavedValues_OrPageIDZero()
        {
            var saved = Add();
            var read = PageRepository.GetPageByID(saved.PageID);
            Assert.Equal(new object[] { saved.PageID, saved.Title, "D", "K", "M" },
                new object[] { read.PageID, read.Title, read.Description, read.MetaKeyWords, read.MetaDescription });
            // int.MaxValue is taken as an ID no page has; the lookup then gives a page whose
            // PageID is 0.
            Assert.Equal(0, PageRepository.GetPageByID(int.MaxValue).PageID);
        }

        [Fact]
        public void GetAllPages_GivesEveryPage()
        {
            var a = Add();
            var b = Add();
            var ids = PageRepository.GetAllPages().Select(p => p.PageID).ToList();
            Assert.Contains(a.PageID, ids);
            Assert.Contains(b.PageID, ids);
        }
    }
}
