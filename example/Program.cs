/*
 * Takes an output folder and one or more domain names, then builds an admin that owns one client,
 * which owns one domain per name. Each object's folder is registered with a
 * FileNameStructureCreator before any file name is asked for it. Each domain gets a shared IP and
 * a user-data text file in its folder, which a Cid in its content describes. The main dump holds
 * the admin, and each domain gets its own dump copied from the main one. Every dump is then
 * serialized to an info XML file placed by the object it is keyed to, and its path and cid size
 * are printed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using psadumpschema;
using psadumpschema.Types;

namespace example
{
    /// <summary>
    /// Builds a small backup of one client's domains, names its files and writes them:
    /// the main dump and one part dump per domain.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            // At least the output folder and one domain are needed; otherwise the usage goes to
            // standard error and the exit code is 1.
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: example <output folder> <domain> [<domain>...]");
                return 1;
            }

            // The full path serves both as the admin's folder and as the start path that cid paths
            // are made relative to during serialization.
            string outputFolder = Path.GetFullPath(args[0]);
            Directory.CreateDirectory(outputFolder);
            // With a null profile, incremental number and date, file names start with backup_, as
            // the tests show; the last-dumps file sits in the output folder.
            var creator = new FileNameStructureCreator(null, null, null, Path.Combine(outputFolder, "last-dumps"));

            var admin = new Admin("1", Guid.NewGuid().ToString(), "admin");
            // A parent is registered before its children, because the client's folder is built
            // under the admin's and each domain's under the client's.
            creator.RegistryAdminObjectPath(admin, outputFolder);
            var client = new Client("2", "client", Guid.NewGuid().ToString());
            creator.RegistryClientObjectPath(client, admin);
            admin.clients = new Clients { client = new List<Client> { client } };
            client.domains = new Domains { domain = new List<Domain>() };

            var main = new MigrationDump { DumpVersion = "11.5", admin = admin };
            // Maps each dump to the object whose folder and name its info file takes; the main
            // dump goes beside the admin.
            var dumps = new Dictionary<MigrationDump, object> { { main, admin } };
            // Domain i is args[i + 1] and gets id 10 + i, so the first domain named on the command
            // line has id 10.
            for (int i = 0; i < args.Length - 1; i++)
            {
                string name = args[i + 1];
                var domain = new Domain((10 + i).ToString(), name, name, Guid.NewGuid().ToString(), client);
                creator.RegistryDomainObjectPath(domain, client);
                client.domains.domain.Add(domain);

                domain.properties = new DomainProperties();
                domain.properties.ip = new List<Ip> { new Ip { ipType = new IpTypeEntity(IpType.shared), ipAddress = new CIpAddress("192.0.2." + (10 + i)) } };

                // The content file name is built from the domain's folder, so it is asked for only
                // after registration; that folder may not exist yet, hence the CreateDirectory.
                string contentFile = creator.GetObjectContentFileName(domain, "user-data", ".txt", true);
                Directory.CreateDirectory(Path.GetDirectoryName(contentFile));
                File.WriteAllText(contentFile, "content of " + name + "\n");
                // The Cid keeps the folder and lists the file by name with its length, and these
                // lengths make up the cid size reported at serialization.
                var cid = new Cid { type = new CidTypeEntity(CidType.user_data), path = Path.GetDirectoryName(contentFile) };
                cid.ContentFile.Add(new ContentFile { Value = Path.GetFileName(contentFile), size = new CLong(new FileInfo(contentFile).Length) });
                domain.content = new Content();
                domain.content.cid.Add(cid);

                // The part dump is copied from the main one, so it keeps the dump version, and it
                // holds only this domain.
                dumps.Add(new MigrationDump(main) { domain = new List<Domain> { domain } }, domain);
            }

            foreach (KeyValuePair<MigrationDump, object> dump in dumps)
            {
                // The keyed object decides where the info file goes: the admin's folder for the
                // main dump, a domain's folder for each part.
                string fileName = creator.GetObjectContentFileName(dump.Value, "info", ".xml", true);
                Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                long cidSize = 0;
                using (FileStream stream = File.Create(fileName))
                {
                    // cidSize is passed by reference and set by the serializer; cid paths inside
                    // the output folder are written relative to it.
                    dump.Key.SerializeToStream(stream, ref cidSize, outputFolder);
                }
                Console.WriteLine("{0} (cid size {1})", fileName, cidSize);
            }
            return 0;
        }
    }
}
