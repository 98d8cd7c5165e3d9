/*
 * Checks serialization of request and response types, cookie parsing, file copying, properties
 * loading, the auto-refreshing cache, the XML namespace helpers and property lookups of the common
 * library. Each test gets a fresh temporary folder from the constructor, which Dispose deletes.
 * The cache tests share FailingOnceRefreshable, whose first Refresh throws and whose later ones
 * succeed, to see whether a failed refresh is tried again on the next read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Xml.Serialization;
using com.hp.autopass.common.sm.ta.schema.client;
using com.hp.autopassn.common.caching;
using com.hp.autopassn.common.cf.common;
using com.hp.autopassn.common.impl;
using com.hp.autopassn.common.util;
using com.hp.autopassn.common.xml;
using com.hp.autopassj.net.impl;
using Xunit;
using Response = com.hp.autopassn.common.interfaces.Response;

namespace AutopassNCommon.Tests
{
    public class RegressionTests : IDisposable
    {
        private readonly string m_dir = Path.Combine(Path.GetTempPath(), "apn-tests-" + Guid.NewGuid().ToString("N"));

        public RegressionTests()
        {
            Directory.CreateDirectory(m_dir);
        }

        [Fact]
        public void A_client_request_serializes_and_reads_back()
        {
            var serializer = new XmlSerializer(typeof(Request));
            var text = new StringWriter();

            // Only two fields are set; both must survive a round trip through the same serializer.
            serializer.Serialize(text, new Request { Client = "client1", AutopassVersion = "9.3" });
            var back = (Request)serializer.Deserialize(new StringReader(text.ToString()));

            Assert.Equal("client1", back.Client);
            Assert.Equal("9.3", back.AutopassVersion);
        }

        [Fact]
        public void A_heartbeat_response_serializes_and_reads_back_as_its_subclass()
        {
            // The response holds one client response with a heartbeat; read back through the base
            // Response type, it must still be the concrete HeartBeatResponseImpl.
            var response = new ResponseImpl { ResponseCode = 0 };
            response.ClientResponse.Add(new ClientResponseImpl { HeartBeatResponse = new HeartBeatResponseImpl() });
            var serializer = new XmlSerializer(typeof(Response));
            var text = new StringWriter();

            serializer.Serialize(text, response);
            var back = (Response)serializer.Deserialize(new StringReader(text.ToString()));

            Assert.IsType<HeartBeatResponseImpl>(back.ClientResponse[0].HeartBeatResponse);
        }

        [Fact]
        public void Each_set_cookie_header_gives_its_own_name_and_value()
        {
            var headers = new WebHeaderCollection();
            // A count of 2 shows that attributes such as Path, Expires and HttpOnly are not taken
            // as cookies, and that the comma inside the Expires value does not split the header.
            headers.Add("Set-Cookie", "JSESSIONID=abc; Path=/; Expires=Wed, 21 Oct 2026 07:28:00 GMT; HttpOnly");
            headers.Add("Set-Cookie", "route=r2; Path=/");

            IDictionary<string, string> cookies = HttpUtils.getCookieMap(headers);

            Assert.Equal(2, cookies.Count);
            Assert.Equal("abc", cookies["JSESSIONID"]);
            Assert.Equal("r2", cookies["route"]);
        }

        [Fact]
        public void An_empty_global_file_is_left_closed_for_its_writer()
        {
            // A null source with a target folder ending in a separator creates an empty
            // global.lic; opening it with FileShare.None then succeeds only if copyFile left no
            // handle open on it.
            FileInfo created = FileUtils.copyFile(null, new List<string> { m_dir + Path.DirectorySeparatorChar }, "global.lic", true);

            using (var writer = new FileStream(created.FullName, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
            {
                writer.WriteByte(1);
            }
        }

        [Fact]
        public void The_platform_is_read_without_the_OS_variable()
        {
            // Removes OS from this process's environment; the test passes when reading
            // PlatformUtils.Other throws nothing.
            Environment.SetEnvironmentVariable("OS", null);

            Assert.Null(Record.Exception(() => PlatformUtils.Other));
        }

        [Fact]
        public void A_properties_line_without_an_equals_sign_loads_as_an_empty_value()
        {
            string path = Path.Combine(m_dir, "client.properties");
            // "flag" has no equals sign; both the path constructor and load must read it as a key
            // with an empty value.
            File.WriteAllLines(path, new[] { "flag", "host=lshost" });

            var loaded = new Properties(path);
            var merged = new Properties();
            merged.load(path);

            Assert.Equal("lshost", loaded.getProperty("host"));
            Assert.Equal("", loaded.getProperty("flag"));
            Assert.Equal("lshost", merged.getProperty("host"));
            Assert.Equal("", merged.getProperty("flag"));
        }

        /// <summary>
        /// Refreshes counts every call to Refresh; the first call throws IOException and later
        /// calls return the same object.
        /// </summary>
        private class FailingOnceRefreshable : AutoRefreshable
        {
            public int Refreshes;

            public CacheStratergy getCacheStratergy()
            {
                return CacheStratergy.PREFETCH;
            }

            public AutoRefreshable Refresh()
            {
                // The pre-increment makes the first call count 1 and throw, so the second call
                // returns normally.
                if (++Refreshes == 1)
                {
                    throw new IOException("server down");
                }
                return this;
            }
        }

        private static AutoRefreshingInMemoryCache ExpiredEntryCache(FailingOnceRefreshable source)
        {
            var entry = new DefaultCacheObject(source);
            // A negative expiry period leaves the entry expired, so every read goes through
            // Refresh.
            entry.setExpiryPeriod(-1);
            var cache = new AutoRefreshingInMemoryCache();
            cache.put("key", (CacheObject)entry);
            return cache;
        }

        [Fact]
        public void A_prefetch_refresh_that_failed_is_tried_again_by_getCachedObject()
        {
            var source = new FailingOnceRefreshable();
            AutoRefreshingInMemoryCache cache = ExpiredEntryCache(source);

            // The first read passes on the IOException from the refresh; the second read refreshes
            // again, so Refreshes ends at 2.
            Assert.Throws<IOException>(() => cache.getCachedObject("key"));
            cache.getCachedObject("key");

            Assert.Equal(2, source.Refreshes);
        }

        [Fact]
        public void A_prefetch_refresh_that_failed_is_tried_again_by_get()
        {
            var source = new FailingOnceRefreshable();
            AutoRefreshingInMemoryCache cache = ExpiredEntryCache(source);

            // The first get does not pass on the failed refresh, yet the second get still
            // refreshes again.
            cache.get("key");
            cache.get("key");

            Assert.Equal(2, source.Refreshes);
        }

        [Fact]
        public void A_plain_value_set_after_a_refreshable_one_is_not_replaced_by_a_refresh()
        {
            // Starting Refreshes at 1 makes the next Refresh succeed; refreshing after a plain
            // value was set must leave "plain".
            var entry = new DefaultCacheObject(new FailingOnceRefreshable { Refreshes = 1 });

            entry.setCachedValue("plain");
            entry.refresh();

            Assert.Equal("plain", entry.getCachedValue());
        }

        [Fact]
        public void A_root_element_declares_its_own_namespace()
        {
            var doc = new System.Xml.XmlDocument();
            // On an empty document this makes the root; reloading the serialized text shows the
            // namespace was written as a declaration and not only held in memory.
            XMLUtils.appendChildElement(doc, "urn:apn:request", "Request");

            var reread = new System.Xml.XmlDocument();
            reread.LoadXml(doc.OuterXml);

            Assert.Equal("urn:apn:request", reread.DocumentElement.NamespaceURI);
        }

        [Fact]
        public void An_element_in_a_new_namespace_binds_its_prefix_on_the_root()
        {
            var doc = new System.Xml.XmlDocument();
            System.Xml.XmlElement root = XMLUtils.appendChildElement(doc, "urn:apn:request", "Request");

            // The child is in another namespace; its prefix must resolve on the reread root to
            // that namespace.
            root.AppendChild(XMLUtils.createElement(root, "urn:apn:other", "Item"));

            var reread = new System.Xml.XmlDocument();
            reread.LoadXml(doc.OuterXml);
            Assert.Equal("urn:apn:other", reread.DocumentElement.FirstChild.NamespaceURI);
            Assert.Equal("urn:apn:other", reread.DocumentElement.GetNamespaceOfPrefix(reread.DocumentElement.FirstChild.Prefix));
        }

        [Fact]
        public void An_operation_property_that_was_never_stored_reads_as_null()
        {
            var operation = new com.hp.autopassj.common.cf.Operation();
            operation.putProperty("stored", "value");

            // A key never stored gives null rather than an exception, while a stored key still
            // gives its value.
            Assert.Null(operation.getProperty("absent"));
            Assert.Equal("value", operation.getProperty("stored"));
        }

        [Fact]
        public void A_property_is_read_from_the_given_properties_file()
        {
            string path = Path.Combine(m_dir, "client.properties");
            // The comment line is skipped; getProperty and getProperties read the same file and
            // agree on "host".
            File.WriteAllLines(path, new[] { "# settings", "host=lshost" });

            Assert.Equal("lshost", Utilities.getProperty(path, "host"));
            Assert.Equal("lshost", Utilities.getProperties(path)["host"]);
        }

        [Fact]
        public void A_map_property_that_was_never_stored_reads_as_null()
        {
            // An empty dictionary gives null for any key.
            Assert.Null(Utilities.getProperty(new Dictionary<string, object>(), "absent"));
        }

        public void Dispose()
        {
            // The folder is deleted with everything in it, including files the tests wrote there.
            Directory.Delete(m_dir, true);
        }
    }
}
