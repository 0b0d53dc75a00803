/*
 * Defines the attributes that tag schema fields for serialization, and the data they carry.
 * PSAXMLSerialize is the common base. PSAXmlAttribute, PSAXmlText and PSAXmlElement tag fields,
 * and the container, reference and embedded variants extend PSAXmlElement with an inner element
 * name, a reference name or a container flag. PSAXmlMapAttribute translates values in both
 * directions through a flat list of pairs. SupportedPanelVersionAttribute keeps a version range,
 * and mustIgnore checks a given version against it using only the components each bound has.
 */
using System;
using psadumpschema;

namespace psadumpschema
{
	public class PSAXMLSerialize : Attribute 
	{
	    public PSAXMLSerialize()
	    {
		}
	}

	// ---------------------------------------------------

	public class PSAXmlAttribute : PSAXMLSerialize
	{
		/// <summary>
		/// Stays null with the parameterless constructor, so [PSAXml] with no argument leaves Name
		/// null.
		/// </summary>
		private string m_name;

		public PSAXmlAttribute()
		{
		}
		
		public PSAXmlAttribute(string Name)
		{
			m_name = Name;
		}

		public string Name
		{
			get
			{
				return m_name;
			}
		}
	}
		
	// ---------------------------------------------------

	public class PSAXmlText : PSAXMLSerialize
	{
		public PSAXmlText()
		{
		}
	}

	// ---------------------------------------------------

	public class PSAXmlElement : PSAXMLSerialize
	{
		private string m_name;

		public PSAXmlElement()
		{
		}
		
		public PSAXmlElement(string Name)
		{
			m_name = Name;
		}
		/// <summary>
		/// Set only through the named argument, as in [PSAXmlElement(WriteAfter = "subdomains")];
		/// null otherwise.
		/// </summary>
		private string m_writeAfter;

		public string Name
		{
			get
			{
				return m_name;
			}
		}
		public string WriteAfter {
			get {
				return m_writeAfter;
			}
			set {
				m_writeAfter = value;
			}
		}
	}

	// ---------------------------------------------------

	[AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
	public sealed class PSAXmlContainerElement : PSAXmlElement
	{
		/// <summary>
		/// The per-item child name; the base Name holds the container name. Example:
		/// ("outgoing-messages", "parameter").
		/// </summary>
		public string ElementName { get; private set; }

		public bool WriteEmptyContainer { get; private set; }

		/// <summary>
		/// The two-argument form passes false, so WriteEmptyContainer is off unless the
		/// three-argument form is used.
		/// </summary>
		public PSAXmlContainerElement(string containerName, string elementName) :
			this(containerName, elementName, false) {}

		public PSAXmlContainerElement(
			string containerName, string elementName, bool writeEmptyContainer) : base(containerName) {
			ElementName = elementName;
			WriteEmptyContainer = writeEmptyContainer;
		}
	}

	// ---------------------------------------------------

	public class PSAReferenceXmlElement : PSAXmlElement
	{
		/// <summary>
		/// Matches the keys in IXmlReferencesOwner.XmlReferences, e.g. "reseller-info" for reseller
		/// elements.
		/// </summary>
		private readonly string m_referenceName;

		public string ReferenceName
		{
			get
			{
				return m_referenceName;
			}
		}

		public PSAReferenceXmlElement(string name, string referenceName) : base(name)
		{
			m_referenceName = referenceName;
		}
	}

	// ---------------------------------------------------

	public class PSAXmlMapAttribute : Attribute
	{
		/// <summary>
		/// Flat pairs: even indices hold original values and odd indices the mapped ones.
		/// </summary>
		private string[] m_mapping;

		public PSAXmlMapAttribute(params string[] mappedvalues)
		{
			m_mapping = mappedvalues;
		}

		/// <summary>
		/// Returns the partner of the first match, or the input unchanged. Example: with
		/// ("yes","true","no","false"), "no" gives "false" and "maybe" comes back as "maybe".
		/// </summary>
		public string GetStrMappedValue(string Value)
		{
			if(m_mapping != null)
			{
				for (int i = 0; i < m_mapping.Length; i += 2)
				{
					if (m_mapping[i] == Value)
					{
						return m_mapping[i + 1];
					}
				}
			}
			return Value;
		}

		/// <summary>
		/// Inverse lookup over the odd indices: with the same pairs, "false" gives "no".
		/// </summary>
		public string GetOriginalValue(string MappedValue)
		{
			if(m_mapping != null)
			{
				for (int i = 1; i < m_mapping.Length; i += 2)
				{
					if (m_mapping[i] == MappedValue)
					{
						return m_mapping[i - 1];
					}
				}
			}
			return MappedValue;
		}
	}
	
	// -------------------------------------------------------------------
	
	
	[AttributeUsage(AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
	public class PSAEmbeddedElement : PSAXmlElement
	{
		public PSAEmbeddedElement(string name) : base(name)
		{
			// Defaults to false; the virtual-directories field in PhostingPreferences sets it to
			// true.
			UseNameAsContainerElement = false;
		}
		
		public bool UseNameAsContainerElement { get; set; }
	}

    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = false)]
    internal sealed class SupportedPanelVersionAttribute : Attribute
    {
        /// <summary>
        /// Together these defaults leave the range open: 0.0 at the bottom and
        /// 2147483646.2147483646 at the top.
        /// </summary>
        private Version fromVersion = new Version(0, 0);
        private Version toVersion = new Version(2147483646, 2147483646);

        public SupportedPanelVersionAttribute() { }

        public String FromVersion {
            get { return fromVersion.ToString(); }
            // Null or empty restores 0.0. A string Version cannot parse also falls back to 0.0
            // instead of throwing, which removes the lower bound.
            set
            {
                if (String.IsNullOrEmpty(value))
                    fromVersion = new Version(0, 0);
                else
                {
                    try
                    {
                        fromVersion = new Version(value);                        
                    }
                    catch
                    {
                        fromVersion = new Version(0, 0);
                    }
                }
            }
        }

        public String ToVersion {
            get { return toVersion.ToString(); }
            // Mirrors FromVersion: null, empty or unparsable input restores the open upper
            // default.
            set 
            {
                if (String.IsNullOrEmpty(value))
                    toVersion = new Version(2147483646, 2147483646);
                else
                {
                    try
                    {
                        toVersion = new Version(value);
                    }
                    catch
                    {
                        toVersion = new Version(2147483646, 2147483646);
                    }
                }
            }
        }

        public Boolean mustIgnore(Version ver)
        {
            Version vFrom = patchVersion(ver, fromVersion);
            Version vTo = patchVersion(ver, toVersion);
            
            if ((fromVersion > vFrom) || (toVersion < vTo))
            {
                return true;
            }
            return false;
        }

        private Version patchVersion(Version srcVer, Version ver)
        {
            int major, minor, build, revision;
            
            int ignore = -1;

            revision = build = minor = major = ignore;
            
            if (ver.Major != ignore)
                major = srcVer.Major;
            if (ver.Minor != ignore)
                minor = srcVer.Minor;
            if(ver.Build != ignore)
                build = srcVer.Build;
            if(ver.Revision != ignore)
                revision = srcVer.Revision;

            Version res = null;
            if (major >= 0 && minor >= 0)
            {
                if (build >= 0)
                {
                    if (revision >= 0)
                    {
                        res = new Version(major, minor, build, revision);
                    }
                    else
                    {
                        res = new Version(major, minor, build);
                    }
                }
                else
                {
                    res = new Version(major, minor);
                }
            }
            else
            {
                res = new Version();
            }

            return res;
        }
    }
}
