/*
 * Checks two helpers of the dump model. GetAllDomains must walk the domains a dump holds directly,
 * then those of its clients, then those of its resellers. Cid.str must build text from a content
 * location.
 */
using System.Linq;
using psadumpschema;
using psadumpschema.Types;
using Xunit;

namespace psadumpschema.Tests
{
    public class DumpTests
    {
        /// <summary>
        /// Passes the one name as all four strings and no owner, since only each domain's Name is
        /// compared.
        /// </summary>
        private static Domain NewDomain(string name)
        {
            return new Domain(name, name, name, name, null);
        }

        [Fact]
        public void GetAllDomains_ListsRootThenClientThenResellerDomains()
        {
            var rootClient = new Client("1", "c1", "g1") { domains = new Domains { domain = new[] { NewDomain("client.com") } } };
            var resellerClient = new Client("2", "c2", "g2") { domains = new Domains { domain = new[] { NewDomain("reseller-client.com") } } };
            var reseller = new Reseller("3", "r", "g3") {
                clients = new Clients { client = new[] { resellerClient, new Client("4", "empty", "g4") } },
                domains = new Domains { domain = new[] { NewDomain("reseller.com") } }
            };
            var dump = new MigrationDump {
                domain = new[] { NewDomain("root.com") },
                client = new[] { rootClient },
                reseller = new[] { reseller }
            };

            // Root domains come first, then top-level clients' domains. A reseller's clients'
            // domains come before the reseller's own, and the client without domains adds nothing.
            Assert.Equal(new[] { "root.com", "client.com", "reseller-client.com", "reseller.com" },
                dump.GetAllDomains().Select(d => d.Name));
        }

        [Fact]
        public void CidStr_GivesPathTypeAndQuotedFileNames()
        {
            var cid = new Cid { path = "/dumps/a", type = new CidTypeEntity(CidType.private_) };
            foreach (var name in new[] { "one.tgz", "two.tgz", "three.tgz" })
                cid.ContentFile.Add(new ContentFile { Value = name });

            // The text is the path, then the type in brackets, then each file name single-quoted
            // and comma-joined. A cid with no type or files gives empty brackets.
            Assert.Equal("/dumps/a[private_]'one.tgz','two.tgz','three.tgz'", cid.str());
            Assert.Equal("/empty[]", new Cid { path = "/empty" }.str());
        }
    }
}
