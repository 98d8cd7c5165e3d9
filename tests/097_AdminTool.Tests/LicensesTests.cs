/*
 * Builds a Licenses data set by hand and checks how CalculateProductLicenseCounts sets each
 * product's count from its licence rows.
 */
using System;
using AdminTool;
using Xunit;

namespace AdminTool.Tests
{
    public class LicensesTests
    {
        /// <summary>
        /// Adds the product row only the first time a product name is seen, then always adds one
        /// licence row linked to it by name.
        /// </summary>
        private static void AddLicence(Licenses lics, string product, string feature, int count)
        {
            if (lics.Product.Select("ProductName = '" + product + "'").Length == 0)
            {
                lics.Product.AddProductRow(product, "Full", 0, false, "LOCALHOST", 0, false, 0, 0, 0, "1.0", false, false,
                    new DateTime(1970, 1, 1), "", "", false, 0, "", "", new DateTime(1970, 1, 1), "", "", "", 0, new DateTime(1970, 1, 1));
            }
            lics.License.AddLicenseRow(feature, "1.0", count, 0, product, 0, "", false, "LOCALHOST", 0, false, 0, 0, "Full", "", new DateTime(1970, 1, 1), "1.0");
        }

        [Fact]
        public void A_product_counts_the_licences_of_its_scarcest_feature()
        {
            var lics = new Licenses();
            AddLicence(lics, "Dev", "Compiler", 5);
            AddLicence(lics, "Dev", "Compiler", 5);
            AddLicence(lics, "Dev", "Debugger", 3);
            AddLicence(lics, "Run", "Runtime", 0);

            lics.CalculateProductLicenseCounts();

            var dev = (Licenses.ProductRow[])lics.Product.Select("ProductName = 'Dev'");
            var run = (Licenses.ProductRow[])lics.Product.Select("ProductName = 'Run'");
            // Dev's two Compiler rows give 5 each and Debugger gives 3; the product takes 3, the
            // smallest, and keeps all three licence rows.
            Assert.Equal(3, dev[0].LicenseCount);
            Assert.Equal(2 + 1, dev[0].GetLicenseRows().Length);
            Assert.Equal(0, run[0].LicenseCount);
        }
    }
}
