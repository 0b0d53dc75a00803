/*
 * Exercises a creator that gives each registered backup object a folder and an id, and builds file
 * names from a prefix, that id, a content kind and StartDate. Each test shares one creator with
 * prefix "nightly" and an admin registered under "/backups". Other objects are registered below
 * owners already known.
 */
using System;
using System.IO;
using psadumpschema;
using Xunit;

namespace psadumpschema.Tests
{
    public class FileNameStructureCreatorTests
    {
        private readonly FileNameStructureCreator m_names = new FileNameStructureCreator("nightly", "7");
        private readonly Admin m_admin = new Admin("1", "g1");

        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts with only the admin
        /// registered.
        /// </summary>
        public FileNameStructureCreatorTests()
        {
            m_names.RegistryAdminObjectPath(m_admin, "/backups");
        }

        [Fact]
        public void RegisteredObjects_GetTheirFoldersAndFileNames()
        {
            var reseller = new Reseller("5", "res", "g5");
            var client = new Client("6", "jdoe", "g6");
            var domain = new Domain("8", "example.com", "example.com", "g8", client);
            m_names.RegistryResellerObjectPath(reseller, m_admin);
            m_names.RegistryClientObjectPath(client, reseller);
            m_names.RegistryDomainObjectPath(domain, client);

            // Folder parts carry backslashes and are joined by Path.Combine, so the expected path
            // is built the same way.
            string clientPath = Path.Combine("/backups", @"resellers\res", @"clients\jdoe");
            string domainPath = Path.Combine(clientPath, @"domains\example.com");
            Assert.Equal(domainPath, m_names.GetObjectPath(domain));
            Assert.Equal("example.com", m_names.GetObjectId(domain));
            // Prefix, id, content kind and StartDate are joined by underscores, then the extension
            // is added. Passing true places the name in the object's folder.
            Assert.Equal(Path.Combine(domainPath, "nightly_example.com_logs_" + m_names.StartDate + ".tgz"),
                m_names.GetObjectContentFileName(domain, "logs", ".tgz", true));
            Assert.Equal("nightly_jdoe_info_" + m_names.StartDate + ".zip", m_names.GetExportFileName(client, "info"));
        }

        [Fact]
        public void Names_AreMadeSafeAndCutWithTheirIdKept()
        {
            var unsafeName = new Client("6", "a b:c&d", "g");
            var dotted = new Client("7", "john.", "g");
            var longReseller = new Reseller("12", "abcdefghijabcdefghijabcdefghij", "g");
            var grownReseller = new Reseller("13", "abcdefghij abcdefghijklm", "g");
            var longDomain = new Domain("9", "d", new string('x', 50), "g", null);
            var database = new Database("db1");
            var subdomain = new Subdomain("blog", "blog:old");
            var phosting = new Phosting();
            foreach (var client in new[] { unsafeName, dotted })
                m_names.RegistryClientObjectPath(client, m_admin);
            foreach (var reseller in new[] { longReseller, grownReseller })
                m_names.RegistryResellerObjectPath(reseller, m_admin);
            m_names.RegistryDomainObjectPath(longDomain, m_admin);
            m_names.RegistryDatabaseObjectPath(database, "40", "3", longDomain);
            m_names.RegistrySubdomainObjectPath(subdomain, "21", longDomain);
            m_names.RegistryPhostingObjectPath(phosting, "30", longDomain);

            // A space becomes an underscore, a colon a hyphen and an ampersand "-and-", with id
            // "6" appended. A trailing dot becomes "_dot" with no id.
            Assert.Equal("a_b-c-and-d_6", m_names.GetObjectId(unsafeName));
            Assert.Equal("john_dot", m_names.GetObjectId(dotted));
            // Both reseller ids are cut to 22 characters before the id suffix. The domain's 50
            // characters are cut to 45.
            Assert.Equal("abcdefghijabcdefghijab_12", m_names.GetObjectId(longReseller));
            Assert.Equal("abcdefghij_abcdefghijk_13", m_names.GetObjectId(grownReseller));
            Assert.Equal(new string('x', 45) + "_9", m_names.GetObjectId(longDomain));
            // The database id takes "3" from its registration call, not "40"; phosting gets a
            // fixed id.
            Assert.Equal("db1_3", m_names.GetObjectId(database));
            Assert.Equal("blog-old_21", m_names.GetObjectId(subdomain));
            Assert.Equal("phosting", m_names.GetObjectId(phosting));
            // A null extension and false give a bare name without folder.
            Assert.Equal("nightly_data_" + m_names.StartDate, m_names.GetObjectContentFileName(phosting, "data", null, false));
        }

        [Fact]
        public void UnregisteredObjectsAndOwners_AreRefused()
        {
            var client = new Client("6", "jdoe", "g6");
            var reseller = new Reseller("5", "res", "g5");

            // Registering a client under a reseller registered only afterwards is refused, like
            // looking up an unknown object.
            Exception unknown = Record.Exception(() => m_names.GetObjectPath(client));
            Exception ownerLater = Record.Exception(() => m_names.RegistryClientObjectPath(client, reseller));
            m_names.RegistryResellerObjectPath(reseller, m_admin);

            Assert.Equal("ObjectNotFoundException", unknown?.GetType().Name);
            Assert.Equal("ObjectNotFoundException", ownerLater?.GetType().Name);
            Assert.Throws<ArgumentNullException>(() => m_names.GetObjectId(null));
        }
    }
}
