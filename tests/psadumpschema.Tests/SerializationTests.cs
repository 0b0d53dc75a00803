/*
 * Builds MigrationDump graphs by hand, serializes them and reads the XML back with LINQ to XML.
 * The checks cover names and enum spellings, container and ordering rules, and embedded XML. They
 * also cover version-dependent output and content size counting. Write is the shared path for most
 * tests.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using psadumpschema;
using psadumpschema.Types;
using Xunit;

// The serializer caches type layouts in a shared table, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace psadumpschema.Tests
{
    public class SerializationTests
    {
        /// <summary>
        /// Rewinding is required because XDocument.Load reads from the current position, which is
        /// the end after writing. Internal so other test classes can call it.
        /// </summary>
        internal static XElement Write(MigrationDump dump)
        {
            var stream = new MemoryStream();
            dump.SerializeToStream(stream);
            stream.Position = 0;
            return XDocument.Load(stream).Root;
        }

        /// <summary>
        /// Each size gives one file named "f&lt;size&gt;.tgz" with that size, so names and summed
        /// sizes are predictable.
        /// </summary>
        private static Cid NewCid(string path, params long[] sizes)
        {
            var cid = new Cid { path = path, type = new CidTypeEntity(CidType.user_data) };
            foreach (var size in sizes)
                cid.ContentFile.Add(new ContentFile { Value = "f" + size + ".tgz", size = new CLong(size) });
            return cid;
        }

        [Fact]
        public void SerializeToStream_WritesTheDumpAsXml()
        {
            var client = new Client("2", "jdoe", "client-guid");
            client.content = new Content { cid = new List<Cid> { NewCid("/dumps/jdoe", 10) } };
            client.preferences = new ClientPreferences { pinfo = new[] { new PInfo(PInfoName.company, "Acme") } };
            client.limitsAndPermissions = new ClientLimitsAndPermissions {
                limit = new[] { new Limit(LimitName.max_dom, "10") },
                permission = new[] { new Permission {
                    name = new PermissionNameEntity(PermissionName.multiple_sessions),
                    value = new PermissionValueEntity(PermissionValue.true_) } }
            };
            var dump = new MigrationDump {
                AgentName = "agent", DumpVersion = "10.4", contentIncluded = true,
                admin = new Admin("1", "admin-guid") { clients = new Clients { client = new[] { client } } }
            };

            XElement root = Write(dump);

            // Member names map to hyphenated XML names, such as AgentName to agent-name and
            // contentIncluded to content-included.
            Assert.Equal("migration-dump", root.Name.LocalName);
            Assert.Equal("agent", (string)root.Attribute("agent-name"));
            Assert.Equal("10.4", (string)root.Attribute("dump-version"));
            Assert.Equal("true", (string)root.Attribute("content-included"));
            XElement written = root.Element("admin").Element("clients").Element("client");
            Assert.Equal("jdoe", (string)written.Attribute("name"));
            Assert.Equal("client-guid", (string)written.Attribute("guid"));
            XElement file = written.Element("content").Element("cid").Element("content-file");
            // Enum values use their XML spelling: user_data becomes user-data and
            // multiple_sessions multiple-sessions. LimitName.max_dom keeps its underscore, and
            // true_ is written as true.
            Assert.Equal("user-data", (string)written.Element("content").Element("cid").Attribute("type"));
            Assert.Equal("10", (string)file.Attribute("size"));
            Assert.Equal("f10.tgz", file.Value);
            XElement pinfo = written.Element("preferences").Element("pinfo");
            Assert.Equal("company", (string)pinfo.Attribute("name"));
            Assert.Equal("Acme", pinfo.Value);
            XElement limits = written.Element("limits-and-permissions");
            Assert.Equal("max_dom", (string)limits.Element("limit").Attribute("name"));
            Assert.Equal("10", limits.Element("limit").Value);
            Assert.Equal("multiple-sessions", (string)limits.Element("permission").Attribute("name"));
            Assert.Equal("true", (string)limits.Element("permission").Attribute("value"));
        }

        [Fact]
        public void ContainerElements_HoldTheirItems_AndAreWrittenEmptyOnlyWhereTheySaySo()
        {
            var user = new DbUser {
                name = "dbu",
                acl = new List<string>(),
                remoteAccessRules = new List<RuleItem>(),
                privileges = new List<DbUserPrivilege> { new DbUserPrivilege { name = "select", granted = true } }
            };
            var dump = new MigrationDump {
                admin = new Admin("1", "g") { preferences = new AdminPreferences { scheduledTasks = new List<ScheduledTask>() } },
                database = new[] { new Database("db") { dbuser = new List<DbUser> { user } } }
            };

            XElement root = Write(dump);

            // The empty scheduledTasks list still gives an empty element, while the db user's
            // empty acl and remoteAccessRules lists give no element.
            XElement tasks = root.Element("admin").Element("preferences").Element("scheduled-tasks");
            Assert.NotNull(tasks);
            Assert.Empty(tasks.Elements());
            XElement written = root.Element("database").Element("dbuser");
            Assert.Null(written.Element("acl"));
            Assert.Null(written.Element("remote-access-rules"));
            // Each privileges item becomes a privilege child with its fields as attributes.
            XElement privilege = Assert.Single(written.Element("privileges").Elements());
            Assert.Equal("privilege", privilege.Name.LocalName);
            Assert.Equal("select", (string)privilege.Attribute("name"));
            Assert.Equal("true", (string)privilege.Attribute("granted"));
        }

        [Fact]
        public void DomainElements_FollowTheirWriteAfterOrder_AndExtensionPackageIsWritten()
        {
            var domain = new Domain("3", "example.com", "example.com", "g3", null) {
                domainuser = new DomainUser(),
                phpSettings = new PhpSettings(),
                phosting = new DomainPhosting {
                    subdomains = new Subdomains(), sites = new Sites(), wpInstances = new WpInstances()
                },
                wpInstances = new WpInstances(),
                icp = new IcpParams(),
                certificates = new Certificates(),
                shosting = "plain-forward"
            };
            // SetContent attaches this element, which comes out inside pmm-extension-package with
            // its attributes kept.
            var package = new XmlDocument();
            package.LoadXml("<package><item id=\"7\"/></package>");
            domain.SetContent(package.DocumentElement);

            XElement written = Write(new MigrationDump { domain = new[] { domain } }).Element("domain");

            // The serializer fixes this order, not the initializer. Certificates precede
            // domainuser, and the extension package sits between phosting and wordpress-instances.
            // Both wpInstances properties become wordpress-instances.
            Assert.Equal(
                new[] { "certificates", "domainuser", "php-settings", "phosting", "pmm-extension-package",
                        "wordpress-instances", "icp", "shosting" },
                written.Elements().Select(e => e.Name.LocalName));
            Assert.Equal(new[] { "subdomains", "sites", "wordpress-instances" },
                written.Element("phosting").Elements().Select(e => e.Name.LocalName));
            Assert.Equal("7", (string)written.Element("pmm-extension-package").Element("item").Attribute("id"));
        }

        [Fact]
        public void EmbeddedElements_WriteValuesUnderTheirName_AndCopyXml()
        {
            var client = new Client("2", "jdoe", "g2") {
                preferences = new ClientPreferences {
                    iisAppPool = new EmbeddedValue<IisApplicationPool>(new IisApplicationPool { TurnedOn = true })
                }
            };
            var domain = new Domain("3", "example.com", "example.com", "g3", null) {
                phosting = new DomainPhosting {
                    preferences = new PhostingPreferences { virtualDirs = new EmbeddedXml<string>("<vdir name=\"app\"/>") }
                }
            };
            // EmbeddedXml strings are parsed and copied as child XML, while an EmbeddedValue
            // holding null writes no element.
            var server = new Server {
                webSettings = new EmbeddedXml<string>("<web-settings><setting name=\"gzip\"/></web-settings>"),
                iisAppPoolSettings = new EmbeddedValue<IisAppPoolGlobalSettings>(null)
            };

            XElement root = Write(new MigrationDump { client = new[] { client }, domain = new[] { domain }, server = server });

            // EmbeddedValue writes the wrapped object under the property's element name, with its
            // fields as attributes.
            XElement pool = root.Element("client").Element("preferences").Element("iis-application-pool");
            Assert.Equal("true", (string)pool.Attribute("turned-on"));
            XElement vdir = root.Element("domain").Element("phosting").Element("preferences").Element("virtual-directories").Element("vdir");
            Assert.Equal("app", (string)vdir.Attribute("name"));
            XElement writtenServer = root.Element("server");
            Assert.Equal("gzip", (string)writtenServer.Element("web-settings").Element("setting").Attribute("name"));
            Assert.Null(writtenServer.Element("iis-app-pool-global-settings"));
        }

        /// <summary>
        /// Builds a client nested under the admin, owning a domain, plus a top-level client. This
        /// shows when full elements give way to client-info and domain-info references.
        /// </summary>
        private static MigrationDump NewReferenceDump(string version)
        {
            var nested = new Client("2", "nested", "g2");
            nested.domains = new Domains { domain = new[] { new Domain("4", "nested.com", "nested.com", "g4", nested) } };
            return new MigrationDump {
                DumpVersion = version,
                admin = new Admin("1", "g1") { clients = new Clients { client = new[] { nested } } },
                client = new[] { new Client("3", "top", "g3") }
            };
        }

        [Fact]
        public void BackupDumpFrom11_1_WritesNestedClientsAsReferences()
        {
            XElement root = Write(NewReferenceDump("11.1"));

            Assert.Equal("top", (string)root.Element("client").Attribute("name"));
            XElement clients = root.Element("admin").Element("clients");
            // At 11.1 the nested client becomes a client-info with name and guid, and its domain a
            // domain-info. The top-level client stays full.
            Assert.Null(clients.Element("client"));
            XElement info = clients.Element("client-info");
            Assert.Equal("nested", (string)info.Attribute("name"));
            Assert.Equal("g2", (string)info.Attribute("guid"));
            Assert.Equal("g4", (string)info.Element("domain-info").Attribute("guid"));
        }

        [Fact]
        public void ReferenceWriting_DependsOnVersionAndMigrationMode()
        {
            // A null or 11.0 version writes the nested client and its domain in full, with no
            // reference anywhere.
            foreach (var version in new[] { null, "11.0" }) {
                XElement old = Write(NewReferenceDump(version));
                Assert.Null(old.Descendants("client-info").FirstOrDefault());
                Assert.Equal("nested.com", (string)old.Element("admin").Element("clients").Element("client")
                    .Element("domains").Element("domain").Attribute("name"));
            }

            MigrationDump main = NewReferenceDump("11.1");
            // Migration mode turns the top-level client into a client-info reference too.
            main.IsMigrationDump = true;
            XElement mainRoot = Write(main);
            Assert.Null(mainRoot.Element("client"));
            Assert.Equal("top", (string)mainRoot.Element("client-info").Attribute("name"));

            // A dump built from the main one, given its client list, writes that client in full
            // again.
            var part = new MigrationDump(main) { client = main.client };
            XElement partRoot = Write(part);
            Assert.Null(partRoot.Element("client-info"));
            Assert.Equal("top", (string)partRoot.Element("client").Attribute("name"));
        }

        [Fact]
        public void SerializeToStream_CountsContentSize_AndWritesPathsRelativeToTheStart()
        {
            Cid cid = NewCid("/dumps/domains/example.com", 100, 250);
            // The list holds the sized cid, a docroot reference derived from it with offset
            // "/httpdocs", and two cids of size 5 outside the base.
            var domain = new Domain("3", "example.com", "example.com", "g3", null) {
                content = new Content { cid = new List<Cid> { cid, cid.GetRefCid(CidType.docroot, "/httpdocs"), NewCid("/elsewhere/a", 5), NewCid("/dumps2/a", 5) } }
            };
            var dump = new MigrationDump { domain = new[] { domain } };
            long cidSize = 0;
            var stream = new MemoryStream();

            // The ref argument accumulates content file sizes, and "/dumps" is the base that cid
            // paths are made relative to.
            dump.SerializeToStream(stream, ref cidSize, "/dumps");

            // 360 is 100 + 250 + 5 + 5, so the GetRefCid reference adds nothing to the total.
            Assert.Equal(360, cidSize);
            stream.Position = 0;
            var cids = XDocument.Load(stream).Root.Element("domain").Element("content").Elements("cid").ToList();
            // "/dumps/domains/example.com" becomes "domains/example.com". The reference is marked
            // referrer, with its offset written without the leading slash.
            Assert.Equal("domains/example.com", (string)cids[0].Attribute("path"));
            Assert.Equal("true", (string)cids[1].Attribute("referrer"));
            Assert.Equal("httpdocs", (string)cids[1].Attribute("offset"));
            Assert.Equal("/elsewhere/a", (string)cids[2].Attribute("path"));
            // "/dumps2/a" shares only a text prefix with "/dumps", not the folder, so it keeps its
            // full path like "/elsewhere/a".
            Assert.Equal("/dumps2/a", (string)cids[3].Attribute("path"));
        }

        [Fact]
        public void ElementsBoundedByPanelVersion_AreWrittenOnlyWithinTheirBounds()
        {
            var domain = new Domain("3", "example.com", "example.com", "g3", null) {
                shosting = "plain-forward",
                shostingObject = new Forwarding { url = "http://example.org" },
                tomcat = new Tomcat { status = new Status(), properties = new DomainServiceProperties() }
            };
            var dump = new MigrationDump { domain = new[] { domain } };

            // At 9.5 shosting is written as its string and tomcat has only status. At 11.0 the
            // Forwarding object replaces that string and tomcat has only properties.
            dump.DumpVersion = "9.5";
            XElement old = Write(dump).Element("domain");
            Assert.Equal("plain-forward", Assert.Single(old.Elements("shosting")).Value);
            Assert.Equal(new[] { "status" }, old.Element("tomcat").Elements().Select(e => e.Name.LocalName));

            dump.DumpVersion = "11.0";
            XElement recent = Write(dump).Element("domain");
            Assert.Equal("http://example.org", Assert.Single(recent.Elements("shosting")).Element("url").Value);
            Assert.Equal(new[] { "properties" }, recent.Element("tomcat").Elements().Select(e => e.Name.LocalName));

            // With no version, no bound applies, so both shosting forms and both tomcat children
            // appear.
            dump.DumpVersion = null;
            XElement unbounded = Write(dump).Element("domain");
            Assert.Equal(2, unbounded.Elements("shosting").Count());
            Assert.Equal(2, unbounded.Element("tomcat").Elements().Count());
        }
    }
}
