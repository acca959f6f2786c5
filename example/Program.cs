/*
 * Signs in with the user name and password from the command line, prints the categories with their
 * products and then the pages, and finally resizes the image file named by the third argument into
 * a resized folder beside the executable and prints its saved size; a failed sign-in returns 1 at
 * once, otherwise 0.
 */
using System;
using System.Drawing;
using System.IO;
using PridaRia.Common;
using PridaRia.Repository;

namespace PridaRia.Example
{
    // Usage: Example.exe userName password imageFile
    public static class Program
    {
        public static int Main(string[] args)
        {
            var user = UserRepository.AuthenticateUser(args[0], args[1]);
            if (user == null)
            {
                Console.WriteLine("Sign-in failed.");
                return 1;
            }
            Console.WriteLine("Signed in: {0} {1} <{2}>", user.FirstName, user.LastName, user.Email);
            foreach (var category in ProductRepository.GetAllCategories())
            {
                Console.WriteLine("Category {0}: {1}", category.CatID, category.Name);
                foreach (var product in ProductRepository.GetAllProduct(category.CatID))
                    Console.WriteLine("  Product {0}: {1} (order {2})", product.ProID, product.Title, product.SortOrder);
            }
            foreach (var page in PageRepository.GetAllPages())
                Console.WriteLine("Page {0}: {1}", page.PageID, page.Title);

            // CreateDirectory also returns a folder that already exists; the trailing separator
            // lets folder and file name be joined by plain concatenation below.
            string folder = Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "resized")).FullName + Path.DirectorySeparatorChar;
            string fileName = Path.GetFileName(args[2]);
            using (var stream = File.OpenRead(args[2]))
                ImageProcessor.ResizeAndSave(stream, fileName, folder, 32, 32);
            // The image is read back from disk so the printed size is that of the saved file.
            using (var image = new Bitmap(folder + fileName))
                Console.WriteLine("Resized to {0}x{1}: {2}", image.Width, image.Height, folder + fileName);
            return 0;
        }
    }
}
