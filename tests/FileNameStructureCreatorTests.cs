/*
 * Tests FileNameStructureCreator. Registering admin, client, domain, site, database and phosting
 * objects must give the expected folder paths and ids, and names must be made file-system safe and
 * cut, with the object id appended. File names must combine either the profile and incremental
 * number or backup_ with the kind, an optional date and a start stamp. Content index entries are
 * kept per owner, and their files are deleted when the creator is finalized. The start stamp is a
 * private static field that is read and cleared through reflection, so the tests that clear it run
 * alone in a non-parallel collection.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using psadumpschema;
using Xunit;

namespace psadumpschema.Tests
{
    /// <summary>
    /// Tests that clear the process-wide start stamp run alone, after the other tests.
    /// </summary>
    [CollectionDefinition("start date", DisableParallelization = true)]
    public class StartDateCollection
    {
    }

    public class FileNameStructureCreatorTests : IDisposable
    {
        /// <summary>
        /// A fresh temporary folder per instance; xunit makes one instance per test, so tests never
        /// share files.
        /// </summary>
        private readonly string m_dir = Directory.CreateTempSubdirectory("psadump").FullName;

        public void Dispose()
        {
            Directory.Delete(m_dir, true);
        }

        /// <summary>
        /// Formats the time shifted by the given minutes as ten digits of year, month, day, hour
        /// and minute, with the invariant culture; 2024-03-07 12:30 shifted by 3 gives 2403071233.
        /// </summary>
        internal static string Stamp(DateTime time, int minutes)
        {
            return time.AddMinutes(minutes).ToString("yyMMddHHmm", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The stamp that the creators of this process share.
        /// </summary>
        internal static readonly FieldInfo StartDate = typeof(FileNameStructureCreator).GetField("m_startDate", BindingFlags.NonPublic | BindingFlags.Static);

        [Fact]
        public void ObjectsGetFolderPaths()
        {
            var creator = new FileNameStructureCreator(null, null, null, Path.Combine(m_dir, "last-dumps"));
            var admin = new Admin("1", "admin-guid", "admin");
            creator.RegistryAdminObjectPath(admin, m_dir);
            // The client name ends in a dot, which the expected id turns into _dot.
            var client = new Client("7", "john.", "client-guid");
            creator.RegistryClientObjectPath(client, admin);
            var domain = new Domain("12", "example.com", "example.com", "domain-guid", client);
            creator.RegistryDomainObjectPath(domain, client);
            var site = new Site("13", "shop.example.com", "shop.example.com", "site-guid");
            creator.RegistrySiteObjectPath(site, domain, domain);
            var database = new Database("db1");
            // The database path is built from its name and the third argument, so db1 with 2
            // becomes db1_2; the 5 appears nowhere in the path.
            creator.RegistryDatabaseObjectPath(database, "5", "2", domain);
            var phosting = new Phosting();
            creator.RegistryPhostingObjectPath(phosting, "9", domain);

            string clientPath = Path.Combine(m_dir, @"clients\john_dot");
            string domainPath = Path.Combine(clientPath, @"domains\example.com");
            Assert.Equal(m_dir, creator.GetObjectPath(admin));
            // The admin is the root, so its id is empty and its path is exactly the folder it was
            // registered with.
            Assert.Equal(string.Empty, creator.GetObjectId(admin));
            Assert.Equal(clientPath, creator.GetObjectPath(client));
            Assert.Equal("john_dot", creator.GetObjectId(client));
            Assert.Equal(domainPath, creator.GetObjectPath(domain));
            // A site's path nests a second domains and name level below the domain and ends with a
            // separator, unlike the other paths.
            Assert.Equal(Path.Combine(domainPath, @"domains\example.com\sites\shop.example.com\"), creator.GetObjectPath(site));
            Assert.Equal("shop.example.com", creator.GetObjectId(site));
            Assert.Equal(Path.Combine(domainPath, @"databases\db1_2"), creator.GetObjectPath(database));
            // Phosting shares the domain's folder and differs only by its fixed id.
            Assert.Equal(domainPath, creator.GetObjectPath(phosting));
            Assert.Equal("phosting", creator.GetObjectId(phosting));
        }

        [Fact]
        public void NamesAreMadeSafeAndCutWithId()
        {
            var creator = new FileNameStructureCreator(null, null, null, Path.Combine(m_dir, "last-dumps"));
            var admin = new Admin("1", "admin-guid", "admin");
            creator.RegistryAdminObjectPath(admin, m_dir);

            // Registers a new client with this name under the same admin and returns the id built
            // from it.
            Func<string, string> clientId = name =>
            {
                var client = new Client("7", name, "guid");
                creator.RegistryClientObjectPath(client, admin);
                return creator.GetObjectId(client);
            };
            // The colon becomes a hyphen and the slash an underscore, then _7 appends the client
            // id.
            Assert.Equal("a-b_c_7", clientId("a:b/c"));
            // The 26 letters are cut to 23 before the _7 suffix, so the id is 25 characters long.
            Assert.Equal("abcdefghijklmnopqrstuvw_7", clientId("abcdefghijklmnopqrstuvwxyz"));
            // Digits shaped like a ten-digit stamp stay in the name untouched.
            Assert.Equal("shop2401011230_7", clientId("shop2401011230"));

            // A domain's id comes from its third argument, not its second: 50 d's are cut to 44,
            // so with _12 the id is 47 characters long.
            var domain = new Domain("12", "d", new string('d', 50), "guid", admin);
            creator.RegistryDomainObjectPath(domain, admin);
            Assert.Equal(new string('d', 44) + "_12", creator.GetObjectId(domain));
        }

        [Fact]
        public void UnregisteredObjectThrows()
        {
            var creator = new FileNameStructureCreator(null, null, null, Path.Combine(m_dir, "last-dumps"));
            // Any exception type is accepted here, and the type is then checked by its name.
            Exception e = Assert.ThrowsAny<Exception>(() => creator.GetObjectPath(new Admin("1", "g", "admin")));
            Assert.Equal("ObjectNotFoundException", e.GetType().Name);
        }

        [Fact]
        public void RootObjectHasShortestBasePath()
        {
            var creator = new FileNameStructureCreator(null, null, null, Path.Combine(m_dir, "last-dumps"));
            // Servers are registered before and after the admin with longer paths, and the root
            // must still be the admin, whose path is the shortest.
            creator.RegistryServerObjectPath(new Server(), Path.Combine(m_dir, "server"));
            creator.RegistryAdminObjectPath(new Admin("1", "g", "admin"), m_dir);
            creator.RegistryServerObjectPath(new Server(), Path.Combine(m_dir, "other"));

            Assert.Equal(m_dir, creator.GetObjectPath(creator.GetRootObject()));
        }

        [Fact]
        public void FileNamesCarryProfileIncrementalDateAndStamp()
        {
            var creator = new FileNameStructureCreator(null, null, null, Path.Combine(m_dir, "last-dumps"));
            var admin = new Admin("1", "g", "admin");
            creator.RegistryAdminObjectPath(admin, m_dir);
            var client = new Client("7", "john", "guid");
            creator.RegistryClientObjectPath(client, admin);

            // The shared stamp is read only after a file name has been built, so it has surely
            // been set by then.
            string contentFile = creator.GetObjectContentFileName(client, "info", ".xml", true);
            string stamp = (string)StartDate.GetValue(null);
            Assert.Matches(@"^\d{10}$", stamp);
            // With true the file lands in the object's folder, and the name is backup_, the kind
            // and the stamp.
            Assert.Equal(Path.Combine(m_dir, @"clients\john", "backup_info_" + stamp + ".xml"), contentFile);
            // Export names are bare .zip file names; a client's id follows backup_, while the root
            // admin adds nothing.
            Assert.Equal("backup_john_info_" + stamp + ".zip", creator.GetExportFileName(client, "info"));
            Assert.Equal("backup_info_" + stamp + ".zip", creator.GetExportFileName(admin, "info"));

            // Profile and incremental number replace backup_, with the space in the profile
            // becoming an underscore; the date follows the kind, then the stamp.
            var incremental = new FileNameStructureCreator("my profile", "3", "2412010000", Path.Combine(m_dir, "last-dumps"));
            incremental.RegistryAdminObjectPath(admin, m_dir);
            // With false only the file name comes back, without the admin's folder.
            Assert.Equal("my_profile_3_info_2412010000_" + stamp + ".xml", incremental.GetObjectContentFileName(admin, "info", ".xml", false));
            Assert.Equal("my_profile_3_info_2412010000_" + stamp + ".zip", incremental.GetExportFileName(admin, "info"));
        }

        [Fact]
        public void ContentIndexIsKeptPerOwner()
        {
            var creator = new FileNameStructureCreator(null, null, null, Path.Combine(m_dir, "last-dumps"));
            object first = new object(), second = new object();
            // Entries for the same owner share one map from index file to name, and a second owner
            // gets its own map.
            creator.RegistryContentIndex(first, "a.idx", "a");
            creator.RegistryContentIndex(first, "b.idx", "b");
            creator.RegistryContentIndex(second, "c.idx", "c");

            Assert.Equal(2, creator.GetObjectIndexData(first).pathName.Count);
            Assert.Equal("b", creator.GetObjectIndexData(first).pathName["b.idx"]);
            Assert.Equal("c", creator.GetObjectIndexData(second).pathName["c.idx"]);
            // An owner with no entries yields null rather than an empty entry.
            Assert.Null(creator.GetObjectIndexData(new object()));
        }

        [Fact]
        public void IndexFilesAreDeletedWhenCreatorIsFinalised()
        {
            string first = Path.Combine(m_dir, "a.idx"), second = Path.Combine(m_dir, "c.idx");
            File.WriteAllText(first, "a");
            File.WriteAllText(second, "c");
            // Registration happens in a separate method that is never inlined, so the creator is
            // unreachable when the collection below runs.
            RegisterIndexFiles(first, second);

            // Collecting and then waiting for finalizers runs the creator's finalizer, which must
            // delete both index files.
            GC.Collect();
            GC.WaitForPendingFinalizers();

            Assert.False(File.Exists(first));
            Assert.False(File.Exists(second));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RegisterIndexFiles(string first, string second)
        {
            var creator = new FileNameStructureCreator(null, null, null, Path.Combine(m_dir, "last-dumps"));
            creator.RegistryContentIndex(new object(), first, "a");
            creator.RegistryContentIndex(new object(), second, "c");
            // The files still exist while the creator is alive.
            Assert.True(File.Exists(first));
        }
    }

    /// <summary>
    /// Each of these tests clears the shared stamp field, so they run in the non-parallel
    /// collection.
    /// </summary>
    [Collection("start date")]
    public class StartDateTests : IDisposable
    {
        private readonly string m_dir = Directory.CreateTempSubdirectory("psadump").FullName;

        public void Dispose()
        {
            Directory.Delete(m_dir, true);
        }

        /// <summary>
        /// Clears the stamp, builds a creator on the given last-dumps file, makes it produce a
        /// stamp by asking for an export name, and returns the stamp that was set.
        /// </summary>
        private string newStamp(string lastDumpsFile)
        {
            FileNameStructureCreatorTests.StartDate.SetValue(null, null);
            var creator = new FileNameStructureCreator(null, null, null, lastDumpsFile);
            var admin = new Admin("1", "g", "admin");
            creator.RegistryAdminObjectPath(admin, m_dir);
            creator.GetExportFileName(admin, null);
            return (string)FileNameStructureCreatorTests.StartDate.GetValue(null);
        }

        [Fact]
        public void ListedStampMovesToNextFreeMinute()
        {
            string lastDumps = Path.Combine(m_dir, "last-dumps");
            // Taken: this minute and the next two, so a clock that moves on meanwhile gives the same result.
            DateTime now = DateTime.Now;
            File.WriteAllLines(lastDumps, new[] { FileNameStructureCreatorTests.Stamp(now, 0), FileNameStructureCreatorTests.Stamp(now, 1), FileNameStructureCreatorTests.Stamp(now, 2) });
            // The first free minute after the three listed ones is expected.
            string expected = FileNameStructureCreatorTests.Stamp(now, 3);

            // The current calendar under ar-SA is not the Gregorian one, so the stamp only matches
            // if it is formatted independently of the culture.
            TypedValueTests.InCulture("ar-SA", () => Assert.Equal(expected, newStamp(lastDumps)));
            // The new stamp is appended after the three listed ones.
            string[] lines = File.ReadAllLines(lastDumps);
            Assert.Equal(4, lines.Length);
            Assert.Equal(expected, lines[3]);
        }

        [Fact]
        public void LastDumpsFileKeepsNewestHundredStamps()
        {
            string lastDumps = Path.Combine(m_dir, "last-dumps");
            // 150 distinct ten-digit stamps in rising order, more than the file keeps.
            string[] old = new string[150];
            for (int i = 0; i < old.Length; i++)
                old[i] = (1000000000 + i).ToString();
            File.WriteAllLines(lastDumps, old);

            string stamp = newStamp(lastDumps);

            string[] lines = File.ReadAllLines(lastDumps);
            // Only a hundred lines remain: old[51] through old[149], which is 99 lines, then the
            // new stamp.
            Assert.Equal(100, lines.Length);
            Assert.Equal(old[51], lines[0]);
            Assert.Equal(stamp, lines[99]);
        }

        [Fact]
        public void UnreadableLastDumpsFileStillGivesStamp()
        {
            string before = FileNameStructureCreatorTests.Stamp(DateTime.Now, 0);
            // The folder itself is given as the last-dumps file, so it cannot be read as one, yet
            // a stamp between the minutes before and after the call is still made.
            string stamp = newStamp(m_dir);
            Assert.InRange(stamp, before, FileNameStructureCreatorTests.Stamp(DateTime.Now, 0));
        }
    }
}
