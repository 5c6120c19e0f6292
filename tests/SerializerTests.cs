/*
 * Tests MigrationDump.SerializeToStream by writing dumps to memory and querying the resulting XML.
 * Fields must become attributes or child elements as marked, null list items are skipped, and
 * embedded values and raw XML are written in place. For dump version 11.5, objects below the root
 * are written as -info references. An earlier or empty version writes them in full, and an
 * unparsable one throws. Only the main dump writes its root objects as references, and cids inside
 * the start path get relative paths and add their file sizes to the cid size.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using psadumpschema;
using psadumpschema.Types;
using Xunit;

namespace psadumpschema.Tests
{
    public class SerializerTests
    {
        /// <summary>
        /// An embedded element of the right value type that is not an EmbeddedValue, used to reach
        /// the serializer's type check.
        /// </summary>
        private class OtherEmbedded : IEmbeddedElement<IisApplicationPool>
        {
        }

        private static XmlDocument write(MigrationDump dump, string startCidPath, out long cidSize)
        {
            // Starting at -1 shows that the serializer sets the size: the content test expects
            // 157, not the 156 that adding would give.
            cidSize = -1;
            var stream = new MemoryStream();
            dump.SerializeToStream(stream, ref cidSize, startCidPath);
            var doc = new XmlDocument();
            // Writing leaves the stream at its end, so it is rewound before loading.
            stream.Position = 0;
            doc.Load(stream);
            return doc;
        }

        /// <summary>
        /// For dumps with no content: there is no start path, and the cid size is dropped.
        /// </summary>
        private static XmlDocument write(MigrationDump dump)
        {
            long cidSize;
            return write(dump, null, out cidSize);
        }

        /// <summary>
        /// Fails unless the XPath finds exactly one node, then returns it as an element.
        /// </summary>
        private static XmlElement single(XmlNode node, string xpath)
        {
            XmlNodeList found = node.SelectNodes(xpath);
            Assert.Equal(1, found.Count);
            return (XmlElement)found[0];
        }

        /// <summary>
        /// The client and domain are nested under the admin and also listed at the dump's root, so
        /// each can appear both as a reference and in full.
        /// </summary>
        private static MigrationDump clientWithDomain(string version)
        {
            var admin = new Admin("1", "admin-guid", "admin");
            var client = new Client("2", "john", "client-guid");
            var domain = new Domain("3", "example.com", "example.com", "domain-guid", client);
            client.domains = new Domains { domain = new List<Domain> { domain } };
            admin.clients = new Clients { client = new List<Client> { client } };
            return new MigrationDump { DumpVersion = version, admin = admin, client = new List<Client> { client }, domain = new List<Domain> { domain } };
        }

        [Fact]
        public void WritesFieldsByTheirAttributes()
        {
            var admin = new Admin("1", "admin-guid", "admin");
            // Of the two empty lists, scheduled tasks still give an element, while cl params give
            // no cl-param children.
            admin.preferences = new AdminPreferences { scheduledTasks = new List<ScheduledTask>() };
            admin.properties = new AdminProperties { clParams = new List<NameValueElement>() };

            var domain = new Domain("3", "example.com", "example.com", "domain-guid", admin);
            domain.extensions = new List<Extension> { new Extension { name = "ext" } };
            domain.icp = new IcpParams { status = true };
            domain.composerInstances = new List<ComposerInstance> { new ComposerInstance { path = "/app" } };
            // PasswordType.crypt is written as type encrypted.
            domain.domainuser = new DomainUser { password = new Password("secret", PasswordType.crypt) };
            domain.phpSettings = new PhpSettings { noticeText = "notice" };
            // The pool is embedded as an object whose properties become attributes, and the
            // virtual directories as raw XML placed inside their element unchanged.
            domain.phosting = new DomainPhosting { preferences = new PhostingPreferences
            {
                iisAppPool = new EmbeddedValue<IisApplicationPool>(new IisApplicationPool { TurnedOn = true }),
                virtualDirs = new EmbeddedXml<string>("<vdir name=\"a\"><x /></vdir>"),
            } };
            domain.properties = new DomainProperties { ip = new List<Ip> { new Ip { ipType = new IpTypeEntity(IpType.shared), ipAddress = new CIpAddress("10.0.0.5") } } };

            // The leading null domain is skipped, so exactly one domain element is written.
            XmlDocument doc = write(new MigrationDump { admin = admin, domain = new List<Domain> { null, domain } });

            XmlElement adminElement = single(doc, "/migration-dump/admin");
            Assert.Equal("admin-guid", adminElement.GetAttribute("guid"));
            Assert.NotNull(single(adminElement, "preferences/scheduled-tasks"));
            Assert.Empty(adminElement.SelectNodes("properties/cl-param"));

            XmlElement domainElement = single(doc, "/migration-dump/domain");
            Assert.Equal("example.com", domainElement.GetAttribute("name"));
            // The expected order differs from the order in which the fields were set above, so the
            // written order does not follow assignment.
            string[] children = domainElement.ChildNodes.Cast<XmlNode>().Select(n => n.Name).ToArray();
            Assert.Equal(new[] { "properties", "domainuser", "php-settings", "phosting", "composer-instances", "icp", "extensions" }, children);
            Assert.Equal("/app", single(domainElement, "composer-instances/composer-instance").GetAttribute("path"));
            Assert.Equal("<ip><ip-type>shared</ip-type><ip-address>10.0.0.5</ip-address></ip>", single(domainElement, "properties/ip").OuterXml);

            XmlElement password = single(domainElement, "domainuser/password");
            Assert.Equal("encrypted", password.GetAttribute("type"));
            Assert.Equal("secret", password.InnerText);

            Assert.Equal("true", single(domainElement, "phosting/preferences/iis-application-pool").GetAttribute("turned-on"));
            Assert.Equal("<virtual-directories><vdir name=\"a\"><x /></vdir></virtual-directories>", single(domainElement, "phosting/preferences/virtual-directories").OuterXml);

            // An embedded element that is not an EmbeddedValue makes serialization throw with this
            // message.
            domain.phosting.preferences.iisAppPool = new OtherEmbedded();
            var e = Assert.Throws<InvalidOperationException>(() => write(new MigrationDump { domain = new List<Domain> { domain } }));
            Assert.Equal("field type must be EmbeddedValue<T>", e.Message);
        }

        [Fact]
        public void BackupWritesReferencesBelowTheRoot()
        {
            MigrationDump dump = clientWithDomain("11.5");
            // A null in the client's domain list is skipped among the references.
            dump.client[0].domains.domain.Insert(0, null);
            // A second client with empty domains and a reseller with empty lists each give a
            // reference element with no children.
            dump.admin.clients.client.Add(new Client("5", "jane", "jane-guid") { domains = new Domains() });
            dump.admin.resellers = new Resellers { reseller = new List<Reseller> { new Reseller("4", "res", "reseller-guid") { clients = new Clients(), domains = new Domains() } } };
            XmlDocument doc = write(dump);

            Assert.Empty(single(doc, "/migration-dump/admin/resellers/reseller-info").ChildNodes);
            Assert.Empty(single(doc, "/migration-dump/admin/clients/client-info[2]").ChildNodes);
            // The nested client reference carries name and guid and holds a domain reference,
            // while the full client and domain appear at the root with their ids.
            XmlElement reference = single(doc, "/migration-dump/admin/clients/client-info[1]");
            Assert.Equal("john", reference.GetAttribute("name"));
            Assert.Equal("client-guid", reference.GetAttribute("guid"));
            Assert.Equal("domain-guid", single(reference, "domain-info").GetAttribute("guid"));
            Assert.Equal("2", single(doc, "/migration-dump/client").GetAttribute("id"));
            Assert.Equal("domain-guid", single(doc, "/migration-dump/client/domains/domain-info").GetAttribute("guid"));
            Assert.Equal("3", single(doc, "/migration-dump/domain").GetAttribute("id"));
        }

        [Fact]
        public void MigrationDumpWritesRootReferencesOnlyWhenMain()
        {
            MigrationDump main = clientWithDomain("11.5");
            // Marked as the main dump, it writes its root client only as a client-info reference.
            main.IsMigrationDump = true;
            XmlDocument doc = write(main);
            Assert.Equal("client-guid", single(doc, "/migration-dump/client-info").GetAttribute("guid"));
            Assert.Empty(doc.SelectNodes("/migration-dump/client"));

            // A part copied from the main dump keeps the version, but, not being main, writes its
            // domain in full and no domain-info.
            var part = new MigrationDump(main) { domain = main.domain };
            doc = write(part);
            Assert.Equal("11.5", doc.DocumentElement.GetAttribute("dump-version"));
            Assert.Equal("3", single(doc, "/migration-dump/domain").GetAttribute("id"));
            Assert.Empty(doc.SelectNodes("/migration-dump/domain-info"));
        }

        [Theory]
        [InlineData("10.4")]
        [InlineData("")]
        public void EarlierVersionsWriteNoReferences(string version)
        {
            // For 10.4 and for an empty version, nested clients are written in full and no
            // client-info appears anywhere.
            XmlDocument doc = write(clientWithDomain(version));
            Assert.Equal("2", single(doc, "/migration-dump/admin/clients/client").GetAttribute("id"));
            Assert.Empty(doc.SelectNodes("//client-info"));
        }

        [Fact]
        public void UnparsableVersionThrows()
        {
            // A version that cannot be parsed throws ArgumentException or a subclass of it.
            Assert.ThrowsAny<ArgumentException>(() => write(clientWithDomain("eleven")));
        }

        [Fact]
        public void ContentIsWrittenWithPathsRelativeToStartAndSized()
        {
            // The site folder lies inside start, while start-old only shares its prefix.
            string start = Path.Combine(Path.GetTempPath(), "start");
            var inside = new Cid { type = new CidTypeEntity(CidType.user_data), path = Path.Combine(start, "site") };
            inside.ContentFile.Add(new ContentFile { Value = "a.tgz", size = new CLong(100) });
            inside.ContentFile.Add(new ContentFile { Value = "b.tgz", size = new CLong(50) });
            Assert.Equal(Path.Combine(start, "site") + "[user_data]'a.tgz','b.tgz'", inside.str());
            var outside = new Cid { type = new CidTypeEntity(CidType.sqldump), path = start + "-old" };
            outside.ContentFile.Add(new ContentFile { Value = "db.sql", size = new CLong(7) });
            var content = new Content();
            content.cid.Add(inside);
            content.cid.Add(outside);
            // A reference cid built from the inside one: the offset with mixed slashes is written
            // as logs, and it keeps the same path and files.
            content.cid.Add(inside.GetRefCid(CidType.logs, @"//\logs"));

            var database = new Database("db1") { content = content };
            database.dbServer = new DbServer { host = "localhost", dbAdmin = new DbAdmin { name = "root", password = new Password("x", PasswordType.crypt) } };
            long cidSize;
            XmlDocument doc = write(new MigrationDump { database = new List<Database> { database } }, start, out cidSize);

            // 157 is 100 + 50 + 7; the reference cid's files are not counted again.
            Assert.Equal(157, cidSize);
            XmlElement db = single(doc, "/migration-dump/database");
            Assert.Equal("db1", db.GetAttribute("name"));
            Assert.Equal("encrypted", single(db, "db-server/db-admin/password").GetAttribute("type"));
            XmlNodeList cids = db.SelectNodes("content/cid");
            Assert.Equal(3, cids.Count);
            Assert.Equal("user-data", ((XmlElement)cids[0]).GetAttribute("type"));
            // Inside the start path, the path becomes relative, so start\site is written as site.
            Assert.Equal("site", ((XmlElement)cids[0]).GetAttribute("path"));
            Assert.Equal("<content-file size=\"100\">a.tgz</content-file>", cids[0].FirstChild.OuterXml);
            // Sharing a prefix is not enough, so start-old keeps its full path.
            Assert.Equal(start + "-old", ((XmlElement)cids[1]).GetAttribute("path"));
            XmlElement reference = (XmlElement)cids[2];
            Assert.Equal("true", reference.GetAttribute("referrer"));
            Assert.Equal("logs", reference.GetAttribute("offset"));
            Assert.Equal("site", reference.GetAttribute("path"));
            Assert.Equal(2, reference.SelectNodes("content-file").Count);
        }
    }
}
