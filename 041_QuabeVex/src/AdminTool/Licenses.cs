/*
 * Builds the Admin Tool's licence view from three sources: licence-server reports, the standalone
 * licence list and AutoPass daemon reports. Server and standalone licences are read through their
 * vendor info, split on '_', to find the product, its released version and any pre-authorisation
 * fields; AutoPass licences name their product directly. Each add finds or creates the product row
 * by name, adds a licence row whose Product column links it to that product, then recomputes the
 * product's licence count from its licence rows. Product rows are filled by column position, so
 * the order of the columns in ProductDataTable and of the AddProductRow arguments must stay in
 * step.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace AdminTool
{
    /// <summary>
    /// The licences the Admin Tool shows: a Product table (one row per product, with its licence
    /// type, host, commuter and pre-authorisation details) and a License table (one row per
    /// feature licence), joined by the relation Product_License on the product name.
    /// </summary>
    [Serializable]
    public class Licenses : DataSet
    {
        /// <summary>
        /// GraceDays value of a product that runs on its serial-number grace period; such rows
        /// show no "Expired" text.
        /// </summary>
        public const int SN_GRACE = -1;

        /// <summary>
        /// Field 3 of the split vendor info must equal this exactly for the licence to count as
        /// pre-authorised.
        /// </summary>
        private const string PreAuthMarker = "PREAUTH";

        private readonly ProductDataTable tableProduct;
        private readonly LicenseDataTable tableLicense;
        private readonly DataRelation relationProduct_License;

        public Licenses()
        {
            DataSetName = "Licenses";
            tableProduct = new ProductDataTable();
            tableLicense = new LicenseDataTable();
            Tables.Add(tableProduct);
            Tables.Add(tableLicense);
            // Passing false creates no unique or foreign-key constraint, so duplicate product
            // names and licence rows with no matching product are not rejected; GetLicenseRows
            // still finds children by matching Product to ProductName.
            relationProduct_License = new DataRelation("Product_License",
                tableProduct.Columns["ProductName"], tableLicense.Columns["Product"], false);
            // Both tables are in Tables before this call, because Relations.Add needs the
            // relation's tables to belong to this DataSet.
            Relations.Add(relationProduct_License);
        }

        public ProductDataTable Product
        {
            get { return tableProduct; }
        }

        public LicenseDataTable License
        {
            get { return tableLicense; }
        }

        /// <summary>
        /// Reads the pre-authorisation fields of a licence's vendor info, split on '_'. A
        /// pre-authorised licence reads "id_version_product_PREAUTH_key_count_order_serial_edition_
        /// name_contract_date[_notes]"; any other leaves the fields as they are and returns false.
        /// </summary>
        public static bool IsPreAuth(string[] licin, ref string key, ref int count, ref string order, ref string serial,
            ref string edition, ref string name, ref string contract, ref string dateText, ref string notes)
        {
            // The length test runs first, so a short array is never indexed at 3; twelve fields
            // are the least that reach the date field.
            if (licin.Length < 12 || licin[3] != PreAuthMarker)
            {
                return false;
            }

            key = licin[4];
            // When the count field is not a number, TryParse still writes 0 into count, so the
            // caller's value is lost.
            int.TryParse(licin[5], out count);
            order = licin[6];
            serial = licin[7];
            edition = licin[8];
            name = licin[9];
            contract = licin[10];
            dateText = licin[11];
            // Notes may themselves contain '_', so every field from 12 on is joined back; for
            // "a_b_P_PREAUTH_k_5_o_s_e_n_c_d_x_y" notes is "x_y" and count is 5, and with exactly
            // twelve fields notes is empty.
            notes = licin.Length > 12 ? string.Join("_", licin, 12, licin.Length - 12) : "";
            return true;
        }

        /// <summary>
        /// Adds a licence that a licence server reports for a feature. Only the first licence of a
        /// feature (goodData) carries the feature's in-use count, so it is not counted twice.
        /// </summary>
        public void AddLicenseRow(VLSFeatureInfo fi, VLSlicenseInfo li, bool goodData, string server)
        {
            // Trial days on either the licence or the feature make the row a trial.
            bool trial = li.trial_days_count > 0 || fi.trial_days_count > 0;
            // Only is_standalone values 0 and 2 can be revoked, and never a trial.
            bool revokable = (li.is_standalone == 0 || li.is_standalone == 2) && !trial;
            // A later licence of the same feature passes goodData false and records 0 in use, so
            // summing LicensesInUseCount per feature counts the pool once.
            int inUse = goodData ? fi.lic_from_free_pool + fi.lic_from_resv : 0;
            // death_day is taken as seconds since the Unix epoch; the result is stored as the
            // expiry date of both the product and the licence row.
            DateTime death = new DateTime(1970, 1, 1).AddSeconds(fi.death_day);
            // A full licence records 0 trial days even when the feature reports some; the licence
            // hash is stored so the row can be named later.
            AddFeatureLicense(li.vendor_info, trial ? "Trial" : "Full", server, fi.feature_name, fi.version,
                li.num_licenses, inUse, trial ? fi.trial_days_count : 0, li.isCommuter != 0, fi.commuter_keys_left,
                fi.commuter_max_checkout_days, li.license_hash, death, revokable);
        }

        /// <summary>
        /// Adds a licence of the standalone (local) licence list.
        /// </summary>
        public void AddLicenseRow(VLSFeatureInfo vfi, int count, bool isCommuter, string vendorInfo, string host)
        {
            // Only the feature's own trial days decide trial here; the standalone list has no
            // separate licence record.
            bool trial = vfi.trial_days_count > 0;
            DateTime death = new DateTime(1970, 1, 1).AddSeconds(vfi.death_day);
            // Unlike the server form, the in-use count is always taken, the hash is empty, and
            // revokability depends only on not being a trial.
            AddFeatureLicense(vendorInfo, trial ? "Trial" : "Full", host, vfi.feature_name, vfi.version,
                count, vfi.lic_from_free_pool + vfi.lic_from_resv, vfi.trial_days_count, isCommuter,
                vfi.commuter_keys_left, vfi.commuter_max_checkout_days, "", death, !trial);
        }

        /// <summary>
        /// Adds a licence that the AutoPass daemon reports. Its id is kept as the licence hash,
        /// which is what a removal request names; custom attributes fill the product columns of
        /// the same name.
        /// </summary>
        public void AddLicenseRow(CESWrapper.APLicenseReport.license lic, string host)
        {
            // The AutoPass licence name is used as the product name, and a missing product is
            // created as a "Full" product on this host.
            ProductRow p = FindProduct(lic.Name);
            if (p == null)
            {
                p = NewProduct(lic.Name, "Full", host);
            }
            p.IsPA = true;
            p.LicenseID = lic.Id;
            p.Units = lic.Capacity;
            p.StartDate = lic.StartDate;
            p.ExpiryDate = lic.ExpiryDate;
            // AutoPass products are always marked revokable, and IsPA records their source.
            p.Revokable = true;
            if (lic.CustAtt != null)
            {
                foreach (Dictionary<string, string[]> attributes in lic.CustAtt)
                {
                    foreach (KeyValuePair<string, string[]> attribute in attributes)
                    {
                        // A column lookup by an unknown name gives null, so attributes naming no
                        // product column are ignored.
                        DataColumn column = tableProduct.Columns[attribute.Key];
                        // Only string columns take attribute values, and only the first value of
                        // each attribute is used.
                        if (column != null && column.DataType == typeof(string) && attribute.Value != null && attribute.Value.Length > 0)
                        {
                            p[column] = attribute.Value[0];
                        }
                    }
                }
            }

            // This runs after the custom attributes, so a SerialNumber or LicenseType attribute is
            // copied into the licence row; the product name is also the feature name, and the
            // licence id goes into Hash.
            tableLicense.AddLicenseRow(lic.Name, "", lic.Capacity, 0, lic.Name, 0, p.SerialNumber,
                false, host, 0, false, 0, 0, p.LicenseType, lic.Id, lic.ExpiryDate, "");
            CalculateProductLicenseCount(p);
        }

        /// <summary>
        /// Sets each product's licence count to that of its scarcest feature (the licence counts
        /// summed per feature); a product with a feature summing to zero gets 0. Products with no
        /// licence rows keep their count.
        /// </summary>
        public void CalculateProductLicenseCounts()
        {
            // foreach uses ProductDataTable's enumerator, and each row is cast to ProductRow as it
            // is read.
            foreach (ProductRow p in tableProduct)
            {
                CalculateProductLicenseCount(p);
            }
        }

        private static void CalculateProductLicenseCount(ProductRow p)
        {
            // With no licence rows the loop below would leave int.MaxValue, so the product's count
            // is left as it is.
            LicenseRow[] rows = p.GetLicenseRows();
            if (rows.Length == 0)
            {
                return;
            }

            Dictionary<string, int> features = new Dictionary<string, int>();
            foreach (LicenseRow lr in rows)
            {
                int sum;
                // TryGetValue sets sum to 0 for a feature not seen yet, so the first row starts
                // its feature's total.
                features.TryGetValue(lr.FeatureName, out sum);
                features[lr.FeatureName] = sum + lr.LicenseCount;
            }

            // Example: feature A has rows of 5 and 3, feature B one row of 4; the totals are A=8
            // and B=4, so the product gets 4.
            int count = int.MaxValue;
            foreach (int featureCount in features.Values)
            {
                count = Math.Min(count, featureCount);
            }
            p.LicenseCount = count;
        }

        private void AddFeatureLicense(string vendorInfo, string type, string host, string feature, string version,
            int count, int inUse, int trialDays, bool isCommuter, int commuteAvailable, int commuteMax,
            string hash, DateTime death, bool revokable)
        {
            // vendor info is "id_version_product[...]"; shorter ones name no product and are skipped
            string[] licin = (vendorInfo ?? "").Split(new char[] { '_' });
            if (licin.Length < 3)
            {
                return;
            }

            // Field 2 names the product and field 1 its released version; field 0 is not read.
            string prod = licin[2];
            string releasedVers = licin[1];
            // Non-pre-authorised licences leave these empty or 0, and those values go into the
            // product's pre-authorisation columns.
            string preAuthKey = "", preAuthOrder = "", preAuthSerial = "", preAuthEdition = "", preAuthName = "";
            string preAuthContract = "", preAuthDateText = "", preAuthNotes = "";
            int preAuthCount = 0;
            bool isPreAuth = IsPreAuth(licin, ref preAuthKey, ref preAuthCount, ref preAuthOrder, ref preAuthSerial,
                ref preAuthEdition, ref preAuthName, ref preAuthContract, ref preAuthDateText, ref preAuthNotes);
            DateTime preAuthDate;
            // Failed parsing, including the empty text of a non-pre-authorised licence, leaves
            // preAuthDate at DateTime.MinValue.
            DateTime.TryParse(preAuthDateText, out preAuthDate);

            // Only the first licence of a product sets its descriptive columns; later licences can
            // only raise IsInUse, IsCommuter and Revokable, never clear them.
            ProductRow p = FindProduct(prod);
            if (p == null)
            {
                // Pre-authorisation fields map by position to EndCustomer (name), OrderedProduct
                // (order), SerialNumber, Platform (edition), DateGenerated, BilledCustomer
                // (contract), PreAuthKey and Application (notes); LicenseCount starts at 0 and is
                // recomputed below, while NumLicenses keeps this first licence's count.
                p = tableProduct.AddProductRow(prod, type, 0, isCommuter, host, commuteAvailable, false, 0,
                    commuteMax, count, releasedVers, inUse > 0, false, death,
                    preAuthName, preAuthOrder, isPreAuth, preAuthCount, preAuthSerial, preAuthEdition, preAuthDate,
                    preAuthContract, preAuthKey, preAuthNotes, trialDays, new DateTime(1970, 1, 1));
            }
            else
            {
                if (inUse > 0) { p.IsInUse = true; }
                if (isCommuter) { p.IsCommuter = true; }
            }
            if (revokable) { p.Revokable = true; }

            // The licence row carries the pre-authorised serial and is never marked commuted.
            tableLicense.AddLicenseRow(feature, version, count, inUse, prod, trialDays, preAuthSerial,
                isCommuter, host, commuteAvailable, false, 0, commuteMax, type, hash, death, releasedVers);
            CalculateProductLicenseCount(p);
        }

        private ProductRow FindProduct(string prod)
        {
            // Single quotes are doubled so a product name containing one still forms a valid
            // filter literal; the cast works because GetRowType makes Select return a ProductRow
            // array, and only the first match is used.
            ProductRow[] ps = (ProductRow[])tableProduct.Select("ProductName = '" + prod.Replace("'", "''") + "'");
            return ps.Length == 0 ? null : ps[0];
        }

        private ProductRow NewProduct(string prod, string type, string host)
        {
            // A blank product with zero counts, empty text, false flags and epoch dates, filled in
            // afterwards by the AutoPass path.
            return tableProduct.AddProductRow(prod, type, 0, false, host, 0, false, 0, 0, 0, "", false, false,
                new DateTime(1970, 1, 1), "", "", false, 0, "", "", new DateTime(1970, 1, 1), "", "", "", 0,
                new DateTime(1970, 1, 1));
        }

        public class ProductDataTable : DataTable, IEnumerable
        {
            public ProductDataTable() : base("Product")
            {
                // AddProductRow writes its values by index, so these first 26 columns must keep
                // this order.
                Columns.Add("ProductName", typeof(string));
                Columns.Add("ProductType", typeof(string));
                Columns.Add("LicenseCount", typeof(int));
                Columns.Add("IsCommuter", typeof(bool));
                Columns.Add("Hosted", typeof(string));
                Columns.Add("CommuteAvailable", typeof(int));
                Columns.Add("Commuted", typeof(bool));
                Columns.Add("CommuteDaysLeft", typeof(int));
                Columns.Add("CommuteMax", typeof(int));
                Columns.Add("NumLicenses", typeof(int));
                Columns.Add("ReleasedVersion", typeof(string));
                Columns.Add("IsInUse", typeof(bool));
                Columns.Add("IsPA", typeof(bool));
                Columns.Add("ExpiryDate", typeof(DateTime));
                Columns.Add("EndCustomer", typeof(string));
                Columns.Add("OrderedProduct", typeof(string));
                Columns.Add("IsPreAuth", typeof(bool));
                Columns.Add("PreAuthCount", typeof(int));
                Columns.Add("SerialNumber", typeof(string));
                Columns.Add("Platform", typeof(string));
                Columns.Add("DateGenerated", typeof(DateTime));
                Columns.Add("BilledCustomer", typeof(string));
                Columns.Add("PreAuthKey", typeof(string));
                Columns.Add("Application", typeof(string));
                Columns.Add("TrialDaysLeft", typeof(int));
                Columns.Add("StartDate", typeof(DateTime));
                // not set by AddProductRow
                Columns.Add("GraceDays", typeof(int)).DefaultValue = 0;
                Columns.Add("Revokable", typeof(bool)).DefaultValue = false;
                Columns.Add("LicenseType", typeof(string)).DefaultValue = "";
                Columns.Add("LicenseID", typeof(string)).DefaultValue = "";
                Columns.Add("Units", typeof(int)).DefaultValue = 0;
            }

            /// <summary>
            /// Each argument lands in the column at its position; the five columns after StartDate
            /// are left to their defaults.
            /// </summary>
            public ProductRow AddProductRow(string ProductName, string ProductType, int LicenseCount, bool IsCommuter,
                string Hosted, int CommuteAvailable, bool Commuted, int CommuteDaysLeft, int CommuteMax, int NumLicenses,
                string ReleasedVersion, bool IsInUse, bool IsPA, DateTime ExpiryDate, string EndCustomer,
                string OrderedProduct, bool IsPreAuth, int PreAuthCount, string SerialNumber, string Platform,
                DateTime DateGenerated, string BilledCustomer, string PreAuthKey, string Application, int TrialDaysLeft,
                DateTime StartDate)
            {
                // NewRow returns a ProductRow because NewRowFromBuilder is overridden below.
                ProductRow row = (ProductRow)NewRow();
                object[] values = new object[] { ProductName, ProductType, LicenseCount, IsCommuter, Hosted,
                    CommuteAvailable, Commuted, CommuteDaysLeft, CommuteMax, NumLicenses, ReleasedVersion, IsInUse,
                    IsPA, ExpiryDate, EndCustomer, OrderedProduct, IsPreAuth, PreAuthCount, SerialNumber, Platform,
                    DateGenerated, BilledCustomer, PreAuthKey, Application, TrialDaysLeft, StartDate };
                for (int i = 0; i < values.Length; i++)
                {
                    row[i] = values[i];
                }
                // The row joins the table only here, after every value is set.
                Rows.Add(row);
                return row;
            }

            public ProductRow this[int index]
            {
                get { return (ProductRow)Rows[index]; }
            }

            /// <summary>
            /// Lets foreach run directly over the table, yielding its DataRow items.
            /// </summary>
            public new IEnumerator GetEnumerator()
            {
                return Rows.GetEnumerator();
            }

            /// <summary>
            /// Makes arrays returned by Select and GetChildRows hold ProductRow, so the array casts
            /// in FindProduct and GetLicenseRows succeed.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(ProductRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ProductRow(builder);
            }
        }

        public class LicenseDataTable : DataTable, IEnumerable
        {
            public LicenseDataTable() : base("License")
            {
                // The Product column is the child side of Product_License and must hold the
                // product's ProductName for the row to be found.
                Columns.Add("FeatureName", typeof(string));
                Columns.Add("FeatureVersion", typeof(string));
                Columns.Add("LicenseCount", typeof(int));
                Columns.Add("LicensesInUseCount", typeof(int));
                Columns.Add("Product", typeof(string));
                Columns.Add("TrialDaysLeft", typeof(int));
                Columns.Add("SerialNumber", typeof(string));
                Columns.Add("IsCommuter", typeof(bool));
                Columns.Add("Hosted", typeof(string));
                Columns.Add("CommuteAvailable", typeof(int));
                Columns.Add("Commuted", typeof(bool));
                Columns.Add("CommuteDaysLeft", typeof(int));
                Columns.Add("CommuteMax", typeof(int));
                Columns.Add("LicenseType", typeof(string));
                Columns.Add("Hash", typeof(string));
                Columns.Add("ExpiryDate", typeof(DateTime));
                Columns.Add("ReleasedVersion", typeof(string));
            }

            public LicenseRow AddLicenseRow(string FeatureName, string FeatureVersion, int LicenseCount,
                int LicensesInUseCount, string Product, int TrialDaysLeft, string SerialNumber, bool IsCommuter,
                string Hosted, int CommuteAvailable, bool Commuted, int CommuteDaysLeft, int CommuteMax,
                string LicenseType, string Hash, DateTime ExpiryDate, string ReleasedVersion)
            {
                LicenseRow row = (LicenseRow)NewRow();
                // ItemArray sets all 17 columns at once, in the column order above.
                row.ItemArray = new object[] { FeatureName, FeatureVersion, LicenseCount, LicensesInUseCount, Product,
                    TrialDaysLeft, SerialNumber, IsCommuter, Hosted, CommuteAvailable, Commuted, CommuteDaysLeft,
                    CommuteMax, LicenseType, Hash, ExpiryDate, ReleasedVersion };
                Rows.Add(row);
                return row;
            }

            /// <summary>
            /// Same casting indexer as ProductDataTable's; Rows[index] throws for an index out of
            /// range.
            /// </summary>
            public LicenseRow this[int index]
            {
                get { return (LicenseRow)Rows[index]; }
            }

            /// <summary>
            /// Lets foreach run directly over the table, as ProductDataTable's enumerator does.
            /// </summary>
            public new IEnumerator GetEnumerator()
            {
                return Rows.GetEnumerator();
            }

            protected override Type GetRowType()
            {
                // Makes GetChildRows over Product_License return a LicenseRow array, which
                // GetLicenseRows casts to.
                return typeof(LicenseRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                // NewRow returns a LicenseRow, so the cast in AddLicenseRow succeeds.
                return new LicenseRow(builder);
            }
        }

        public class ProductRow : DataRow
        {
            internal ProductRow(DataRowBuilder rb) : base(rb)
            {
            }

            /// <summary>
            /// Each getter casts the stored value directly, so reading a column that holds DBNull
            /// throws InvalidCastException.
            /// </summary>
            public string ProductName { get { return (string)this["ProductName"]; } set { this["ProductName"] = value; } }
            public string ProductType { get { return (string)this["ProductType"]; } set { this["ProductType"] = value; } }
            public int LicenseCount { get { return (int)this["LicenseCount"]; } set { this["LicenseCount"] = value; } }
            public bool IsCommuter { get { return (bool)this["IsCommuter"]; } set { this["IsCommuter"] = value; } }
            public string Hosted { get { return (string)this["Hosted"]; } set { this["Hosted"] = value; } }
            public int CommuteAvailable { get { return (int)this["CommuteAvailable"]; } set { this["CommuteAvailable"] = value; } }
            public bool Commuted { get { return (bool)this["Commuted"]; } set { this["Commuted"] = value; } }
            public int CommuteDaysLeft { get { return (int)this["CommuteDaysLeft"]; } set { this["CommuteDaysLeft"] = value; } }
            public int CommuteMax { get { return (int)this["CommuteMax"]; } set { this["CommuteMax"] = value; } }
            public int NumLicenses { get { return (int)this["NumLicenses"]; } set { this["NumLicenses"] = value; } }
            public string ReleasedVersion { get { return (string)this["ReleasedVersion"]; } set { this["ReleasedVersion"] = value; } }
            public bool IsInUse { get { return (bool)this["IsInUse"]; } set { this["IsInUse"] = value; } }
            public bool IsPA { get { return (bool)this["IsPA"]; } set { this["IsPA"] = value; } }
            public DateTime ExpiryDate { get { return (DateTime)this["ExpiryDate"]; } set { this["ExpiryDate"] = value; } }
            public string EndCustomer { get { return (string)this["EndCustomer"]; } set { this["EndCustomer"] = value; } }
            public string OrderedProduct { get { return (string)this["OrderedProduct"]; } set { this["OrderedProduct"] = value; } }
            public bool IsPreAuth { get { return (bool)this["IsPreAuth"]; } set { this["IsPreAuth"] = value; } }
            public int PreAuthCount { get { return (int)this["PreAuthCount"]; } set { this["PreAuthCount"] = value; } }
            public string SerialNumber { get { return (string)this["SerialNumber"]; } set { this["SerialNumber"] = value; } }
            public string Platform { get { return (string)this["Platform"]; } set { this["Platform"] = value; } }
            public DateTime DateGenerated { get { return (DateTime)this["DateGenerated"]; } set { this["DateGenerated"] = value; } }
            public string BilledCustomer { get { return (string)this["BilledCustomer"]; } set { this["BilledCustomer"] = value; } }
            public string PreAuthKey { get { return (string)this["PreAuthKey"]; } set { this["PreAuthKey"] = value; } }
            public string Application { get { return (string)this["Application"]; } set { this["Application"] = value; } }
            public int TrialDaysLeft { get { return (int)this["TrialDaysLeft"]; } set { this["TrialDaysLeft"] = value; } }
            public DateTime StartDate { get { return (DateTime)this["StartDate"]; } set { this["StartDate"] = value; } }
            /// <summary>
            /// GraceDays, Revokable, LicenseType, LicenseID and Units read their column defaults
            /// unless set after the row is added.
            /// </summary>
            public int GraceDays { get { return (int)this["GraceDays"]; } set { this["GraceDays"] = value; } }
            public bool Revokable { get { return (bool)this["Revokable"]; } set { this["Revokable"] = value; } }
            public string LicenseType { get { return (string)this["LicenseType"]; } set { this["LicenseType"] = value; } }
            public string LicenseID { get { return (string)this["LicenseID"]; } set { this["LicenseID"] = value; } }
            public int Units { get { return (int)this["Units"]; } set { this["Units"] = value; } }

            public LicenseRow[] GetLicenseRows()
            {
                // The relation is looked up by name on the owning DataSet, so the row must already
                // be in a table of a Licenses set; children are licence rows whose Product equals
                // this ProductName.
                return (LicenseRow[])GetChildRows(Table.DataSet.Relations["Product_License"]);
            }

            public LicenseRow[] GetLicenseRowsByProduct_License()
            {
                // Same rows as GetLicenseRows, under the relation-named form.
                return GetLicenseRows();
            }
        }

        public class LicenseRow : DataRow
        {
            internal LicenseRow(DataRowBuilder rb) : base(rb)
            {
            }

            /// <summary>
            /// As in ProductRow, each getter casts directly and throws InvalidCastException on a
            /// DBNull value.
            /// </summary>
            public string FeatureName { get { return (string)this["FeatureName"]; } set { this["FeatureName"] = value; } }
            public string FeatureVersion { get { return (string)this["FeatureVersion"]; } set { this["FeatureVersion"] = value; } }
            public int LicenseCount { get { return (int)this["LicenseCount"]; } set { this["LicenseCount"] = value; } }
            public int LicensesInUseCount { get { return (int)this["LicensesInUseCount"]; } set { this["LicensesInUseCount"] = value; } }
            public string Product { get { return (string)this["Product"]; } set { this["Product"] = value; } }
            public int TrialDaysLeft { get { return (int)this["TrialDaysLeft"]; } set { this["TrialDaysLeft"] = value; } }
            public string SerialNumber { get { return (string)this["SerialNumber"]; } set { this["SerialNumber"] = value; } }
            public bool IsCommuter { get { return (bool)this["IsCommuter"]; } set { this["IsCommuter"] = value; } }
            public string Hosted { get { return (string)this["Hosted"]; } set { this["Hosted"] = value; } }
            public int CommuteAvailable { get { return (int)this["CommuteAvailable"]; } set { this["CommuteAvailable"] = value; } }
            public bool Commuted { get { return (bool)this["Commuted"]; } set { this["Commuted"] = value; } }
            public int CommuteDaysLeft { get { return (int)this["CommuteDaysLeft"]; } set { this["CommuteDaysLeft"] = value; } }
            public int CommuteMax { get { return (int)this["CommuteMax"]; } set { this["CommuteMax"] = value; } }
            public string LicenseType { get { return (string)this["LicenseType"]; } set { this["LicenseType"] = value; } }
            public string Hash { get { return (string)this["Hash"]; } set { this["Hash"] = value; } }
            public DateTime ExpiryDate { get { return (DateTime)this["ExpiryDate"]; } set { this["ExpiryDate"] = value; } }
            public string ReleasedVersion { get { return (string)this["ReleasedVersion"]; } set { this["ReleasedVersion"] = value; } }
        }
    }
}
