/*
 * Maps backup objects to folders and file names. Each object is registered under the path of its
 * owner, so an owner must be registered before anything placed under it; admin and server take an
 * explicit base path and serve as roots. Registered data sits in one dictionary keyed by the
 * object, and the getters read from it, throwing ObjectNotFoundException for an unregistered
 * object. Ids are made from names by replacing risky characters and capping the length, and file
 * names join the normalized profile name, object id, a given name and a stamp taken once at
 * construction.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.IO;

namespace psadumpschema
{
    public class FileNameStructureCreator
    {
        /// <summary>
        /// Serves both as the hosting folder name and as the id GetObjectId returns for any
        /// Phosting.
        /// </summary>
        private const string PHOSTING = "phosting";

        protected class ObjectData
        {
            public string basePath;
            public string objectFolder;
            public string objectId;
        }

        /// <summary>
        /// Registering the same object again replaces its earlier entry, since the indexer
        /// assignment overwrites.
        /// </summary>
        private Dictionary<object, ObjectData> m_objects = new Dictionary<object, ObjectData>();

        /// <summary>
        /// Paired by index with replaceChars: the character at position i is replaced by the string
        /// at position i, so &gt; becomes -gt- and a space becomes an underscore.
        /// </summary>
        private static char[] dangerChars = new char[]{
            ' ', ':', '>', '<', '|', '&', '!', '?', '*'
        };

        private static string[] replaceChars = new string[]{
            "_", "-", "-gt-", "-lt-", "_", "-and-", "_", "_", "_"
        };

        private string m_profileName = "backup";
        private string m_normalizedProfileName = null;
        private string m_profileId = null;
        /// <summary>
        /// Taken once per instance as year, month, day, hour and minute in two digits each, so
        /// every name this instance builds carries the same ten-digit stamp.
        /// </summary>
        private string m_startDate = DateTime.Now.ToString("yyMMddHHmm");

        public FileNameStructureCreator(string profileName, string profileId)
        {
            if (!string.IsNullOrEmpty(profileName))
                m_profileName = profileName;
            if (!string.IsNullOrEmpty(profileId))
                m_profileId = profileId;
        }

        /// <summary>
        /// objectFolder is relative to basePath and may be null; objectId is the token put into
        /// file names and may also be null.
        /// </summary>
        protected void registryObjectPath(object Object, string basePath, string objectFolder, string objectId)
        {
            ObjectData data = new ObjectData();
            data.basePath = basePath;
            data.objectFolder = objectFolder;
            data.objectId = objectId;
            m_objects[Object] = data;
        }

        /// <summary>
        /// Roots carry no folder and no id, so their path is the given base path and their file
        /// names skip the id part.
        /// </summary>
        public void RegistryAdminObjectPath(Admin admin, string basePath)
        {
            registryObjectPath(admin, basePath, null, null);
        }

        public void RegistryServerObjectPath(Server server, string basePath)
        {
            registryObjectPath(server, basePath, null, null);
        }

        /// <summary>
        /// The id is the login with a trailing dot turned into _dot, capped at 25 characters, and
        /// the folder is resellers\&lt;id&gt; under the owner's path; GetObjectPath throws if the
        /// owner isn't registered yet.
        /// </summary>
        public void RegistryResellerObjectPath(Reseller reseller, object owner)
        {
            string id = normalizeShortString(fixLastDotInClientLogin(reseller.name), reseller.id);
            registryObjectPath(reseller, GetObjectPath(owner), @"resellers\" + id, id);
        }

        public void RegistryClientObjectPath(Client client, object owner)
        {
            string id = normalizeShortString(fixLastDotInClientLogin(client.name), client.id);
            registryObjectPath(client, GetObjectPath(owner), @"clients\" + id, id);
        }

        public void RegistryDomainObjectPath(Site domain, object owner)
        {
            string id = normalizeLongString(domain.ascName, domain.id);
            registryObjectPath(domain, GetObjectPath(owner), @"domains\" + id, id);
        }

        /// <summary>
        /// The folder is domains\&lt;domain id&gt;\sites\&lt;site name&gt; inside the owner's path.
        /// The site name in that folder is capped at 32 characters, while the id used in file names
        /// is capped at 47, so the two can differ for long names.
        /// </summary>
        public void RegistrySiteObjectPath(Site site, Domain domain, object owner)
        {
            if(site == null)
                throw new ArgumentNullException("site");

            if(domain == null)
                throw new ArgumentNullException("domain");

            string siteId = normalizeLongString(site.ascName, site.id);
            string domainId = normalizeLongString(domain.ascName, domain.id);
            registryObjectPath(site, GetObjectPath(owner), @"domains\" + domainId + @"\sites\" + normalizeString(site.ascName, site.id, 32) + @"\", siteId);
        }

        public virtual void RegistryContentIndex(Object owner, string indexFilePath, string name)
        {
        }

        public virtual void RegistryDatabaseObjectPath(Database database, string databaseId, string dbServerId, object owner)
        {
            if(database == null)
                throw new ArgumentNullException("database");

            // For a database named shop on server 2 the text is shop_2; it has no risky characters
            // and fits in 25, so it becomes the id as is, with no databaseId suffix.
            string id = normalizeShortString(String.Format( "{0}_{1}", database.name, dbServerId ), databaseId);
            registryObjectPath(database, GetObjectPath(owner), "databases\\" + id, id);
        }

        public virtual void RegistrySubdomainObjectPath( Subdomain subDomain, string subdomainId, object owner )
        {
            string id = normalizeShortString(subDomain.ascName, subdomainId);
            registryObjectPath( subDomain, GetObjectPath( owner ), "subdomains\\" + id, id );
        }

        public virtual void RegistryPhostingObjectPath( Phosting phosting, string phostingId, object owner )
        {
            // The folder is always phosting and the id is empty, so content file names for hosting
            // carry no id part.
            registryObjectPath( phosting, GetObjectPath( owner ), PHOSTING, string.Empty );
        }

        public string GetObjectId(Object Object)
        {
            // Phosting is answered before the lookup, so it needs no registration here; a null
            // stored id comes back as an empty string.
            if (Object is Phosting)
                return PHOSTING;
            var id = getObjectData(Object).objectId;
            return id ?? string.Empty;
        }

        public String GetObjectPath(Object Object)
        {
            ObjectData data = getObjectData(Object);

            String path = data.basePath;
            if (data.objectFolder != null)
                path = Path.Combine(path, data.objectFolder);

            return path;
        }

        public String GetObjectContentFileName(Object Object, String fileName, String ext, bool withPath)
        {
            // With withPath false only the bare file name is returned. For profile backup, id
            // shop_2, fileName db and ext .sql the name is backup_shop_2_db_ followed by the stamp
            // and .sql; ext is appended as is, so it must carry its own dot.
            ObjectData data = getObjectData(Object);

            String path = String.Empty;
            if (withPath)
            {
                path = data.basePath;
                if (data.objectFolder != null)
                    path = Path.Combine(path, data.objectFolder);
            }

            return getNormalizedFileName(path, normalizedProfileName, data.objectId, fileName, ext);
        }

        public String GetExportFileName(Object Object, String fileName)
        {
            ObjectData data = getObjectData(Object);
            return getExportFileName(normalizedProfileName, data.objectId, fileName);
        }

        public string ProfileName
        {
            get { return m_profileName; }
        }

        public string ProfileId
        {
            get { return m_profileId; }
        }

        public string StartDate
        {
            get { return m_startDate; }
        }


        // protected stuff

        protected ObjectData getObjectData(Object Object)
        {
            if(Object == null)
                throw new ArgumentNullException("Object");

            if(!m_objects.ContainsKey(Object))
                throw new ObjectNotFoundException(String.Format("Object data not found (type:{0}, value {1}", Object.GetType(), Object.ToString()));
            return m_objects[Object];
        }

        protected String normalizedProfileName
        {
            get
            {
                // Computed on first use and cached; the profile id is appended only when
                // normalizing changed or cut the name.
                if (m_normalizedProfileName == null)
                    m_normalizedProfileName = normalizeLongString(m_profileName, m_profileId);
                return m_normalizedProfileName;
            }
        }

        // protected virtual stuff

        protected virtual string getExportFileName(string normalizedProfileName, string normalizedObjectId, string fileName)
        {
            // Each non-empty part is followed by an underscore and the stamp closes the name, so
            // with an empty object id the result is the profile name, an underscore, the stamp and
            // .zip.
            StringBuilder fileNameSB = new StringBuilder();
            if (!String.IsNullOrEmpty(normalizedProfileName))
            {
                fileNameSB.Append(normalizedProfileName);
                fileNameSB.Append("_");
            }

            if (!String.IsNullOrEmpty(normalizedObjectId))
            {
                fileNameSB.Append(normalizedObjectId);
                fileNameSB.Append("_");
            }

            if (!String.IsNullOrEmpty(fileName))
            {
                fileNameSB.Append(fileName);
                fileNameSB.Append("_");
            }

            fileNameSB.Append(StartDate);
            fileNameSB.Append(".zip");
            return fileNameSB.ToString();
        }

        protected virtual string getNormalizedFileName(string normalizedPath, string normalizedProfileName, string normalizedObjectId, string fileName, string ext)
        {
            // A null path yields just the file name, since combining an empty path with a name
            // returns the name.
            String path = String.Empty;
            if(normalizedPath != null)
                path = Path.Combine(path, normalizedPath);

            StringBuilder fileNameSB = new StringBuilder();
            if (!String.IsNullOrEmpty(normalizedProfileName))
            {
                fileNameSB.Append(normalizedProfileName);
                fileNameSB.Append("_");
            }

            if (!String.IsNullOrEmpty(normalizedObjectId))
            {
                fileNameSB.Append(normalizedObjectId);
                fileNameSB.Append("_");
            }

            if(!String.IsNullOrEmpty(fileName))
            {
                fileNameSB.Append(fileName);
                fileNameSB.Append("_");
            }

            fileNameSB.Append(m_startDate);

            if (!String.IsNullOrEmpty(ext))
            {
                fileNameSB.Append(ext);
            }

            return Path.Combine( path, fileNameSB.ToString() );
        }

        // static stuff

        static private string normalizeString(string data, string id, int maxLength)
        {
            // A name that fits and has no risky characters is returned unchanged, with no id. A
            // too-long name is cut to maxLength - id.Length - 1 and joined to the id by an
            // underscore, giving exactly maxLength: a 30-character name with id 12 and cap 25
            // becomes its first 22 characters plus _12. If characters were only replaced, the id
            // is appended, shortening the name only when needed: my shop with id 7 becomes
            // my_shop_7. A null id counts as empty, leaving a trailing underscore.
            if(id == null)
                id = String.Empty;

            string result = replaceDanger( data );
            if(result.Length > maxLength)
                result = String.Format("{0}_{1}", result.Substring( 0, maxLength - id.Length - 1 ), id);
            else if(result != data)
            {
                var length = result.Length;
                if(length + id.Length + 1 > maxLength)
                    length = maxLength - id.Length - 1;
                result = String.Format("{0}_{1}", result.Substring( 0, length ), id);
            }

            return result;
        }

        protected static string normalizeLongString(string data, string id)
        {
            return normalizeString(data, id, 47);
        }

        protected static string normalizeShortString(string data, string id)
        {
            return normalizeString(data, id, 25);
        }

        private static string replaceDanger(string data)
        {
            // Strings with none of the listed characters skip the loop; no replacement string
            // contains a listed character, so one pass leaves none behind.
            if (data.IndexOfAny(dangerChars) >= 0)
            {
                for (int i = 0; i < dangerChars.Length; ++i)
                    data = data.Replace(new String(dangerChars[i], 1), replaceChars[i]);
            }

            return data;
        }

        private static string fixLastDotInClientLogin(string login)
        {
            // Only a final dot is changed: user. becomes user_dot, while null, empty or dot-free
            // logins pass through.
            if(string.IsNullOrEmpty(login) || !login.EndsWith("."))
                return login;

            return login.Substring( 0, login.Length - 1) + "_dot";
        }

        #region IndexFileSupport

        public class IndexData
        {
            public Dictionary<String, String> pathName;
        }

        /// <summary>
        /// Always null in this class; overrides can supply path-to-name data through IndexData.
        /// </summary>
        public virtual IndexData GetObjectIndexData(Object owner)
        {
            return null;
        }
        #endregion
    }
}
