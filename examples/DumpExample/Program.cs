using System;
using System.Collections.Generic;
using psadumpschema;
using psadumpschema.Types;

// Builds a small backup dump (an admin with one client holding one domain with content), writes
// it as XML to standard output and prints the file name the domain's content is stored under.
class Program
{
    static void Main()
    {
        var admin = new Admin("1", "admin-guid");
        var client = new Client("2", "jdoe", "client-guid");
        var domain = new Domain("3", "example.com", "example.com", "domain-guid", client);

        var cid = new Cid { path = "/var/dumps/domains/example.com", type = new CidTypeEntity(CidType.user_data) };
        cid.ContentFile.Add(new ContentFile { Value = "example.com_user-data.tgz", size = new CLong(2048) });
        domain.content = new Content { cid = new List<Cid> { cid } };

        client.domains = new Domains { domain = new[] { domain } };
        admin.clients = new Clients { client = new[] { client } };

        var dump = new MigrationDump { AgentName = "DumpExample", DumpVersion = "11.0", admin = admin };
        using (var stdout = Console.OpenStandardOutput())
        {
            dump.SerializeToStream(stdout);
        }
        Console.WriteLine();

        var names = new FileNameStructureCreator("backup", "1");
        names.RegistryAdminObjectPath(admin, "/var/dumps");
        names.RegistryClientObjectPath(client, admin);
        names.RegistryDomainObjectPath(domain, client);
        Console.WriteLine(names.GetObjectContentFileName(domain, "user-data", ".tgz", true));
    }
}
