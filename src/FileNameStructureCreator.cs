/*
 * Builds the folder layout and file names for a dump. Each admin, server, reseller, client,
 * domain, site, database or hosting object is registered with its owner's full path plus a folder
 * made from a sanitized, length-capped name. Owners must therefore be registered before the
 * objects under them. Later lookups join that path to one shared name pattern: profile, file name,
 * optional incremental date and a start stamp. The stamp is made once per process inside an
 * exclusive named task and kept distinct from the stamps recorded in a last-dumps file. Index
 * files registered per owner are deleted when the instance is finalized.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using psacommon;
using psabackupcommon;
using psabackupcommon.Logger;
using ExclusiveTask = psacommon.ExclusiveTask;

namespace psadumpschema
{
    public class FileNameStructureCreator
    {
        /// <summary>
        /// Where one registered object lives. basePath is the owner's full path, objectFolder is
        /// the relative subfolder (null for admin, server and hosting entries), and objectId is the
        /// sanitized name used in file names.
        /// </summary>
        public class ObjectData
        {
            public string basePath;
            public string objectFolder;
            public string objectId;
        }

        public class IndexData
        {
            /// <summary>
            /// Maps each index file path to its name. Registering the same path again overwrites
            /// the name, and every key is deleted from disk by the finalizer.
            /// </summary>
            public Dictionary<string, string> pathName;
        }

        /// <summary>
        /// Static, so the first stamp computed is reused by every instance in the process and all
        /// their file names share it.
        /// </summary>
        private static string m_startDate;
        private readonly string m_profileName = "backup";
        private readonly string m_profileId;
        private string m_normalizedProfileName;
        private readonly string m_incrementalCreationDate;
        /// <summary>
        /// Keyed by the registered object itself, so lookups depend on that object's Equals and
        /// GetHashCode; registering it again replaces its entry.
        /// </summary>
        private readonly Dictionary<object, ObjectData> m_objects = new Dictionary<object, ObjectData>();
        private readonly Dictionary<object, IndexData> m_indexes = new Dictionary<object, IndexData>();
        private readonly string m_lastDumpsFile;
        /// <summary>
        /// The entry with the shortest base path seen, or the first one with a null base path; see
        /// registryObjectPath.
        /// </summary>
        private ObjectData m_rootObject;
        private const string PHOSTING = "phosting";
        /// <summary>
        /// Parallel to replaceChars: dangerChars[i] is replaced by replaceChars[i], e.g. '&gt;'
        /// becomes "-gt-" and '&amp;' becomes "-and-". No replacement contains a character from
        /// this list, so the order of replacement does not matter.
        /// </summary>
        private static readonly char[] dangerChars = new[] { ' ', ':', '>', '<', '|', '&', '!', '?', '*', '/', '\\' };
        private static readonly string[] replaceChars = new[] { "_", "-", "-gt-", "-lt-", "_", "-and-", "_", "_", "_", "_", "_" };

        /// <summary>
        /// A null or empty profile name keeps the default "backup". A null or empty profile id
        /// leaves the id null, which normalizeString treats as empty.
        /// </summary>
        public FileNameStructureCreator(string profileName, string profileId, string incrementalCreationDate, string lastDumpsFile)
        {
            if (!string.IsNullOrEmpty(profileName))
                m_profileName = profileName;
            if (!string.IsNullOrEmpty(profileId))
                m_profileId = profileId;
            m_incrementalCreationDate = incrementalCreationDate;
            m_lastDumpsFile = lastDumpsFile;
        }

        /// <summary>
        /// Deletes the temporary index files registered through RegistryContentIndex when the
        /// garbage collector finalizes the instance.
        /// </summary>
        ~FileNameStructureCreator()
        {
            removeTmpIndexFiles();
        }

        private void registryObjectPath(object Object, string basePath, string objectFolder, string objectId)
        {
            ObjectData objectData = new ObjectData();
            objectData.basePath = basePath;
            objectData.objectFolder = objectFolder;
            objectData.objectId = objectId;

            m_objects[Object] = objectData;
            // Replace the root when none is set yet, or when the current root has a base path and
            // the new one has none or a shorter one; a root with a null base path is never
            // replaced. Example: a server at C:\dump, then a client under it whose basePath is
            // also C:\dump, keeps the server as root because the lengths are equal.
            if (m_rootObject == null || (m_rootObject.basePath != null && (basePath == null || m_rootObject.basePath.Length > basePath.Length)))
                m_rootObject = objectData;
        }

        public ObjectData GetRootObject()
        {
            return m_rootObject;
        }

        public void RegistryAdminObjectPath(Admin admin, string basePath)
        {
            registryObjectPath(admin, basePath, null, null);
        }

        public void RegistryServerObjectPath(Server server, string basePath)
        {
            registryObjectPath(server, basePath, null, null);
        }

        public void RegistryResellerObjectPath(Reseller reseller, object owner)
        {
            // A trailing dot in the login becomes "_dot" before sanitizing. The id is capped at 25
            // characters and the folder is resellers\<id> under the owner's path.
            string resellerId = normalizeShortString(fixLastDotInClientLogin(reseller.name), reseller.id);
            registryObjectPath(reseller, GetObjectPath(owner), "resellers" + @"\" + resellerId, resellerId);
        }

        public void RegistryClientObjectPath(Client client, object owner)
        {
            // Same scheme as resellers, under a clients folder.
            string clientId = normalizeShortString(fixLastDotInClientLogin(client.name), client.id);
            registryObjectPath(client, GetObjectPath(owner), "clients" + @"\" + clientId, clientId);
        }

        public void RegistryDomainObjectPath(Site domain, object owner)
        {
            // Registers a domain under domains\<id>, with the id capped at 47 characters.
            string domainId = normalizeLongString(domain.ascName, domain.id);
            registryObjectPath(domain, GetObjectPath(owner), "domains" + @"\" + domainId, domainId);
        }

        public void RegistrySiteObjectPath(Site site, Domain domain, object owner)
        {
            if (site == null) throw new ArgumentNullException("site");
            if (domain == null) throw new ArgumentNullException("domain");

            string siteId = normalizeLongString(site.ascName, site.id);
            string domainId = normalizeLongString(domain.ascName, domain.id);

            // The folder nests the site under its domain as domains\<domainId>\sites\<site name
            // capped at 32>\. The site's id used in file names is capped at 47 instead, so the two
            // can differ.
            string folder = "domains" + @"\" + domainId + @"\sites" + @"\" + normalizeString(site.ascName, site.id, maxLength: 32) + @"\";
            registryObjectPath(site, GetObjectPath(owner), folder, siteId);
        }

        public void RegistryContentIndex(object owner, string indexFilePath, string name)
        {
            if (m_indexes.ContainsKey(owner))
                m_indexes[owner].pathName[indexFilePath] = name;
            else
            {
                m_indexes[owner] = new IndexData()
                {
                    pathName = new Dictionary<string, string>() { { indexFilePath, name } }
                };
            }
        }

        public void RegistryDatabaseObjectPath(Database database, string databaseId, string dbServerId, object owner)
        {
            if (database == null) throw new ArgumentNullException("database");

            // The id is the database name joined to the server id, sanitized with databaseId as
            // suffix. Example: name shop and server 1 give shop_1, which has no unsafe characters
            // and no trailing ten digits, so it stays shop_1 and the folder is databases\shop_1.
            string normalizedDatabaseId = normalizeShortString(string.Format("{0}_{1}", database.name, dbServerId), databaseId);
            registryObjectPath(database, GetObjectPath(owner), "databases" + @"\" + normalizedDatabaseId, normalizedDatabaseId);
        }

        public void RegistryPhostingObjectPath(Phosting phosting, string phostingId, object owner)
        {
            // owner must be a Site, otherwise the cast throws InvalidCastException. Hosting gets
            // no folder of its own, so its path equals the site's path.
            Site site = (Site)owner;
            string siteId = normalizeLongString(site.ascName, site.id);
            registryObjectPath(phosting, GetObjectPath(owner), null, siteId);
        }

        public string GetObjectId(object Object)
        {
            // Hosting objects always report the fixed id without a lookup, so they need not be
            // registered for this call. Admin and server entries have a null id and yield an empty
            // string.
            if (Object is Phosting)
                return PHOSTING;

            string result = getObjectData(Object).objectId;
            if (result == null)
                return string.Empty;

            return result;
        }

        public string GetObjectPath(object Object)
        {
            // Accepts either an ObjectData, such as the one from GetRootObject, or a registered
            // object; an unregistered object throws ObjectNotFoundException.
            ObjectData objectData = Object as ObjectData ?? getObjectData(Object);
            string result = objectData.basePath;
            if (objectData.objectFolder != null)
                result = Path.Combine(result, objectData.objectFolder);

            return result;
        }

        public string GetObjectContentFileName(object Object, string fileName, string ext, bool withPath)
        {
            ObjectData objectData = Object as ObjectData ?? getObjectData(Object);
            string result = string.Empty;
            // Without the path the result is just the file name, because combining an empty path
            // with the name returns the name.
            if (withPath)
            {
                result = objectData.basePath;
                if (objectData.objectFolder != null)
                    result = Path.Combine(result, objectData.objectFolder);
            }
            return getNormalizedFileName(result, normalizedProfileName, objectData.objectId, fileName, ext);
        }

        public string GetExportFileName(object Object, string fileName)
        {
            ObjectData objectData = Object as ObjectData ?? getObjectData(Object);
            // Export name example: profile backup, id client1, file info and no incremental date
            // give backup_client1_info_<start stamp>.zip.
            return getExportFileName(normalizedProfileName, objectData.objectId, fileName);
        }

        public string ProfileName
        {
            get
            {
                return m_profileName;
            }

        }

        public string ProfileId
        {
            get
            {
                return m_profileId;
            }
        }

        private string StartDate
        {
            get
            {
                // A null or empty value triggers computation, so the lock around the last-dumps
                // file is taken only on first use in the process.
                if (string.IsNullOrEmpty(m_startDate))
                {
                    m_startDate = createStartDate();
                }
                return m_startDate;
            }
        }

        private ObjectData getObjectData(object Object)
        {
            if (Object == null) throw new ArgumentNullException("Object");
            // Unregistered objects are an error here rather than producing a default entry.
            if (!m_objects.ContainsKey(Object)) throw new ObjectNotFoundException(string.Format("Object data not found (type:{0}, value {1}", Object.GetType(), Object.ToString()));

            return m_objects[Object];
        }

        private string normalizedProfileName
        {
            get
            {
                // Computed lazily once and cached. The profile id becomes its suffix when
                // sanitizing changes the name.
                if (m_normalizedProfileName == null)
                    m_normalizedProfileName = normalizeLongString(m_profileName, m_profileId);
                return m_normalizedProfileName;
            }
        }

        /// <summary>
        /// Each nonempty part is followed by an underscore and empty parts are skipped; the start
        /// stamp always closes the name before .zip.
        /// </summary>
        private string getExportFileName(string normalizedProfileName, string normalizedObjectId, string fileName)
        {
            StringBuilder result = new StringBuilder();
            if (!string.IsNullOrEmpty(normalizedProfileName))
            {
                result.Append(normalizedProfileName);
                result.Append("_");
            }

            if (!string.IsNullOrEmpty(normalizedObjectId))
            {
                result.Append(normalizedObjectId);
                result.Append("_");
            }

            if (!string.IsNullOrEmpty(fileName))
            {
                result.Append(fileName);
                result.Append("_");
            }

            if (!string.IsNullOrEmpty(m_incrementalCreationDate))
            {
                result.Append(m_incrementalCreationDate);
                result.Append("_");
            }

            result.Append(StartDate);
            result.Append(".zip");

            return result.ToString();
        }

        /// <summary>
        /// Joins profile name, file name and incremental date, each followed by an underscore, then
        /// the start stamp and ext with no separator, so ext must include its own dot, such as
        /// ".xml". A null path leaves the name relative.
        /// </summary>
        private string getNormalizedFileName(string normalizedPath, string normalizedProfileName, string normalizedObjectId, string fileName, string ext)
        {
            string result = string.Empty;
            if (normalizedPath != null)
                result = Path.Combine(result, normalizedPath);

            StringBuilder fnBuilder = new StringBuilder();
            if (!string.IsNullOrEmpty(normalizedProfileName))
            {
                fnBuilder.Append(normalizedProfileName);
                fnBuilder.Append("_");
            }
            if (!string.IsNullOrEmpty(fileName))
            {
                fnBuilder.Append(fileName);
                fnBuilder.Append("_");
            }
            if (!string.IsNullOrEmpty(m_incrementalCreationDate))
            {
                fnBuilder.Append(m_incrementalCreationDate);
                fnBuilder.Append("_");
            }
            fnBuilder.Append(StartDate);
            if (!string.IsNullOrEmpty(ext))
                fnBuilder.Append(ext);
            return Path.Combine(result, fnBuilder.ToString());
        }

        /// <summary>
        /// Sanitizes data and appends _id when the name was too long, was changed by sanitizing, or
        /// ends with ten digits (the length of a start stamp), keeping the total within maxLength.
        /// Examples with id 12 and maxLength 25: "my site" becomes "my_site_12", "shop" stays
        /// "shop", and a 30-character name becomes its first 22 characters plus "_12".
        /// </summary>
        private static string normalizeString(string data, string id, int maxLength)
        {
            if (id == null)
                id = string.Empty;

            string result = replaceDanger(data);
            if (result.Length > maxLength)
                result = string.Format("{0}_{1}", result.Substring(0, maxLength - id.Length - 1), id);
            else if (result != data || Regex.IsMatch(result, @"_?\d{10}$"))
            {// додаем послесуфикс только если имя было изменено или оно закончилось на цифру

                // выбираем индекс с какого места можно обрезать имя так чтоб оно + ид + разделитель = maxLength 
                int index = result.Length;
                // Example: a changed name of 24 characters with id 12 would need 27, so it is cut
                // to 22 before the suffix.
                if (index + id.Length + 1 > maxLength)
                    index = maxLength - id.Length - 1;

                result = string.Format("{0}_{1}", result.Substring(0, index), id);
            }

            return result;
        }

        private static string normalizeLongString(string data, string id)
        {
            return normalizeString(data, id, maxLength: 47);
        }

        private static string normalizeShortString(string data, string id)
        {
            return normalizeString(data, id, maxLength: 25);
        }

        private static string replaceDanger(string data)
        {
            // Scans once and skips the replacement loop entirely when no unsafe character occurs.
            if (data.IndexOfAny(dangerChars) >= 0)
            {
                for (int i = 0; i < dangerChars.Length; ++i)
                    data = data.Replace(new string(dangerChars[i], 1), replaceChars[i]);
            }
            return data;
        }

        /// <summary>
        /// Only the final dot changes: "john." becomes "john_dot", while "j.ohn" and null or empty
        /// logins pass through unchanged.
        /// </summary>
        private static string fixLastDotInClientLogin(string login)
        {
            if (string.IsNullOrEmpty(login) || !login.EndsWith("."))
                return login;

            return login.Substring(0, login.Length - 1) + "_dot";
        }

        /// <summary>
        /// Returns null, not an empty IndexData, for owners with no registered index files.
        /// </summary>
        public IndexData GetObjectIndexData(object owner)
        {
            if (!m_indexes.ContainsKey(owner))
                return null;
            return m_indexes[owner];
        }

        private void removeTmpIndexFiles()
        {
            if (m_indexes == null || m_indexes.Count < 1)
                return;

            foreach (var index in m_indexes)
                foreach (var fileIndex in index.Value.pathName)
                    FileUtils.TryDeleteFile(fileIndex.Key);
        }

        /// <summary>
        /// Picks the first minute stamp, starting from now, that is absent from the shared
        /// last-dumps list, records it, and keeps the list to its newest 100 entries.
        /// </summary>
        private string createStartDate()
        {
            // lock shared file last-dumps

            using (new ExclusiveTask("ZalnotorBackupManagerUpdateLastDumps"))
            {
                List<string> lastDumps = new List<string>();
                try
                {
                    // A missing file is treated as an empty list. Any other read error falls back
                    // to the current minute without checking for duplicates or writing the file.
                    lastDumps = new List<string>(File.ReadAllLines(m_lastDumpsFile));
                }
                catch (FileNotFoundException)
                {
                    // skip not fatal error
                }
                catch (Exception e)
                {
                    Logger.Debug(string.Format("Unable to read the file '{0}': {1}. Generate default date perfix.", m_lastDumpsFile, e.Message));
                    return createDefaultStartDate();
                }

                int addition = 0;
                string result = createDefaultStartDate(addition);
                // Example: if the stamps for now and for now plus one minute are both listed, the
                // loop settles on now plus two minutes.
                while (lastDumps.Contains(result))
                {
                    // if result is existed in the list add 1 min
                    result = createDefaultStartDate(++addition);
                }
                lastDumps.Add(result);

                // Trims from the front, where the earliest-listed entries are, so at most the last
                // 100 stamps are written back.
                const int MAX_SIZE = 100;
                int count = lastDumps.Count - MAX_SIZE;
                if (count > 0)
                    lastDumps.RemoveRange(0, count);

                try
                {
                    // A failed write is only logged. The stamp is still returned, but later runs
                    // will not see it in the list.
                    File.WriteAllLines(m_lastDumpsFile, lastDumps);
                }
                catch (Exception e)
                {
                    Logger.Debug(string.Format("Unable to write the file '{0}': {1}.", m_lastDumpsFile, e.Message));
                }

                return result;
            }
        }


        /// <summary>
        /// Local time shifted by addition minutes, formatted as ten digits yyMMddHHmm with the
        /// invariant culture so the text does not depend on the machine's locale.
        /// </summary>
        private string createDefaultStartDate(int addition = 0)
        {
            DateTime now = DateTime.Now;
            now = now.AddMinutes(addition);
            return now.ToString("yyMMddHHmm", System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
