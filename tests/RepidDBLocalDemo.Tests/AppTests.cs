/*
 * Runs the example program's entry point with three box values, captures what MessageBox writes to
 * the console, and checks the shown text, the started page and the JSON file that the stub
 * repository keeps. The failure test plants an unreadable file first; the last test calls the
 * repository directly.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows;
using RepidDBLocalDemo;
using RepidDBLocalDemo.EntityModel;
using Xunit;

namespace RepidDBLocalDemo.Tests
{
    // One class, so that the tests, which share the console and the stored products, run one at a time.
    public class AppTests
    {
        // Starts the app as the example does, types the values, taps Save and returns what was shown.
        static string Run(params string[] values)
        {
            var shown = new StringWriter();
            // MessageBox.Show writes to standard output, so this writer receives everything the
            // app shows.
            Console.SetOut(shown);
            // The values sit inside an object array so that the whole string array becomes the
            // single args parameter.
            Assembly.Load("example").EntryPoint.Invoke(null, new object[] { values });
            return shown.ToString();
        }

        [Fact]
        public void SaveShowsTheProductReadBackFromTheStartedApp()
        {
            var shown = Run("1001", "Green tea", "Drinks");

            Assert.StartsWith("Save Sucess!\r\n产品编号:1001\r\n产品名称:Green tea\r\n产品分类:Drinks\r\n创建时间:", shown);
            // Application's constructor sets Current, so this is the App that the example created.
            var app = (App)Application.Current;
            Assert.Same(app.RootFrame, app.RootVisual);
            Assert.IsType<MainPage>(app.RootFrame.Content);
        }

        [Fact]
        public void AnEmptyBoxSavesAndShowsNothing()
        {
            Assert.Equal("", Run("1001", "", "Drinks"));
        }

        [Fact]
        public void AFailedSaveShowsTheException()
        {
            var stored = Path.Combine(AppContext.BaseDirectory, "RapidRepository", "Product.json");
            Directory.CreateDirectory(Path.GetDirectoryName(stored));
            // Invalid JSON makes the deserializer throw when a staged write reads the file.
            File.WriteAllText(stored, "not json");
            try
            {
                Assert.StartsWith("sorry you get Exception：", Run("1001", "Green tea", "Drinks"));
            }
            finally
            {
                // Deleting the file lets later runs start from a readable store.
                File.Delete(stored);
            }
        }

        [Fact]
        public void UpdateAndDeleteAreCommittedAtOnce()
        {
            var product = new ProductRepository().Add(new Product { ProductName = "Tea", ProductSpec = new ProductPackage() });
            product.ProductName = "Green tea";
            new ProductRepository().Update(product);
            Assert.Equal("Green tea", new ProductRepository().GetById(product.Id).ProductName);

            new ProductRepository().Delete(product.Id);
            Assert.Null(new ProductRepository().GetById(product.Id));
        }
    }
}
