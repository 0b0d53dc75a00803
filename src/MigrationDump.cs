/*
 * Root of a dump: holds the header attributes, the admin, the resellers, clients and domains and
 * the other top-level objects, and writes the whole tree to a stream. Resellers, clients and
 * domains are reference elements. Their reference names ("reseller-info", "client-info",
 * "domain-info") are the keys that XmlReferences returns for them. Each SerializeToStream overload
 * builds a StructureSerializer through createSerializer, which picks how references are written
 * from DumpVersion and IsMigrationDump. GetAllDomains flattens the domains from every level of the
 * ownership tree into one list.
 */
using System;
using System.Collections.Generic;
using psabackupcommon;
using System.IO;
using psadumpschema.Types;

namespace psadumpschema
{

public class MigrationDump : IDomainOwner, IUsersOwner, IRolesOwner, INamedDumpObject, IXmlReferencesOwner
{
	[PSAXml("agent-name")]   	public string			AgentName;
	[PSAXml("dump-version")] 	public string			DumpVersion;
	[PSAXml("dump-original-version")]	public string		DumpOriginalVersion;
	[PSAXml("dump-format")]   	public string			DumpFormat;
	[PSAXml("base")]   		public string			Base;
	[PSAXml("content-included")]	public CBoolean			contentIncluded;

	[PSAXmlElement("dump-info")]	public DumpInfo			DumpInfo;
	[PSAXmlElement] 	public Admin 			admin;

	
	[PSAReferenceXmlElement("reseller", "reseller-info")]
    public Reseller[] reseller;

	[PSAReferenceXmlElement("client", "client-info")]
	public Client[] client;

	[PSAXmlElement] 	public List<Role> 			role = null;
	
	[PSAXmlElement] 	public List<User> 	user;
	
	[PSAReferenceXmlElement("domain", "domain-info")]
	public Domain[] domain;
	
	[PSAXmlElement]   	public MailUser[] 		mailuser;
	[PSAXmlElement] 	public Database[] 		database;
	
	[PSAXmlElement]   	public DomainPhosting[] 	phosting;
	
	[PSAXmlElement]   	public Subdomain[]   	subdomain;
	[PSAXmlElement]   	public Server   server;

	/// <summary>
	/// Selects MigrationMode over BackupMode in createSerializer, but only once DumpVersion is 11.1
	/// or later.
	/// </summary>
	public bool IsMigrationDump { get; set; }

	/// <summary>
	/// True for a dump built from scratch or copied from a null source; false for one copied from
	/// another dump.
	/// </summary>
	public bool IsMain { get; private set; }

	public MigrationDump() {
		IsMain = true;
	}

	/// <summary>
	/// Copies only the header attributes and IsMigrationDump; admin, reseller, client, domain and
	/// the other content fields start null.
	/// </summary>
	public MigrationDump(MigrationDump source) {
		IsMain = (source == null);
		if (source != null) {
			AgentName = source.AgentName;
			DumpVersion = source.DumpVersion;
			DumpOriginalVersion = source.DumpOriginalVersion;
			DumpFormat = source.DumpFormat;
			Base = source.Base;
			contentIncluded = source.contentIncluded;
			IsMigrationDump = source.IsMigrationDump;
		}
	}

	/// <summary>
	/// Every read throws NotSupportedException, so code working through INamedDumpObject must not
	/// ask a MigrationDump for its name.
	/// </summary>
	public string Name { get { throw new NotSupportedException(); } }

	public List<User> Users {
		get {
			return user;
		}
		set {
			user = value;
		}
	}

	public List<Role> Roles {
		get {
			return role;
		}
		set {
			role = value;
		}
	}

	/// <summary>
	/// Builds a new map on each read. A key is present only when its array is non-null, and each
	/// list copies the array elements as they are at that moment.
	/// </summary>
	public Dictionary< string, List < IXmlReference > > XmlReferences {
		get {
			var map = new Dictionary< string, List < IXmlReference > >();
			if (this.reseller != null) {
				map.Add("reseller-info", new List<IXmlReference>(this.reseller));
			}
			if (this.client != null) {
				map.Add("client-info", new List<IXmlReference>(this.client));
			}
			if (this.domain != null) {
				map.Add("domain-info", new List<IXmlReference>(this.domain));
			}
			return map;
		}
	}

	public void SerializeToStream(Stream stream) {
		var serializer = createSerializer(string.Empty);
		serializer.Serialize(stream);
	}

	/// <summary>
	/// cidSize receives SerializedCidSize after the whole stream is written; startcidPath is empty
	/// in this overload.
	/// </summary>
	public void SerializeToStream(Stream stream, ref long cidSize) {
		var serializer = createSerializer(string.Empty);
		serializer.Serialize(stream);
		cidSize = serializer.SerializedCidSize;
	}
	
	public void SerializeToStream(Stream stream, ref long cidSize, string startcidPath) {
		var serializer = createSerializer(startcidPath);
		serializer.Serialize(stream);
		cidSize = serializer.SerializedCidSize;
	}

    /// <summary>
    /// Example: DumpVersion "11.0" gives Ignore. "11.1.0" compares above 11.1 (build 0 against
    /// none), so it gets MigrationMode or BackupMode. Null or empty gives Ignore, and a string
    /// Version cannot parse throws here.
    /// </summary>
    private StructureSerializer createSerializer(string startcidPath) {
	    var referencesMethod = StructureSerializer.ReferencesWritingMethod.Ignore;
	    if (!string.IsNullOrEmpty(DumpVersion) && (new Version(DumpVersion) >= new Version(11, 1))) {
		    referencesMethod = IsMigrationDump ?
			    StructureSerializer.ReferencesWritingMethod.MigrationMode :
			    StructureSerializer.ReferencesWritingMethod.BackupMode;
	    }
	    return new StructureSerializer(this, startcidPath, referencesMethod);
    }

    /// <summary>
    /// The result comes in this order: top-level domains, then domains of top-level clients, then
    /// for each reseller its clients' domains followed by its own. Null containers are skipped,
    /// duplicates are kept, and the list is empty when nothing is found.
    /// </summary>
    public IList<Domain> GetAllDomains() {
		var res = new List<Domain>();
		if (this.domain != null) {
			res.AddRange(this.domain);
		}
		if (this.client != null) {
			foreach (var clt in this.client) {
				if (clt.domains != null && clt.domains.domain != null) {
					res.AddRange(clt.domains.domain);
				}
			}
		}
		if (this.reseller != null) {
			foreach (var reseller in this.reseller) {
				if (reseller.clients != null && reseller.clients.client != null) {
					foreach (var clt in reseller.clients.client) {
						if (clt.domains != null && clt.domains.domain != null) {
							res.AddRange(clt.domains.domain);
						}
					}
				}
				if (reseller.domains != null && reseller.domains.domain != null) {
					res.AddRange(reseller.domains.domain);
				}
			}
		}
		return res;

	}
}

}
