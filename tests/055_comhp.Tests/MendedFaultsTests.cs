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
    public class MendedFaultsTests : IDisposable
    {
        private readonly string m_dir = Path.Combine(Path.GetTempPath(), "apn-tests-" + Guid.NewGuid().ToString("N"));

        public MendedFaultsTests()
        {
            Directory.CreateDirectory(m_dir);
        }

        [Fact]
        public void A_client_request_serializes_and_reads_back()
        {
            var serializer = new XmlSerializer(typeof(Request));
            var text = new StringWriter();

            serializer.Serialize(text, new Request { Client = "client1", AutopassVersion = "9.3" });
            var back = (Request)serializer.Deserialize(new StringReader(text.ToString()));

            Assert.Equal("client1", back.Client);
            Assert.Equal("9.3", back.AutopassVersion);
        }

        public void Dispose()
        {
            Directory.Delete(m_dir, true);
        }
    }
}
