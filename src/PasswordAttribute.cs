/*
 * Marks fields as passwords with the version they start from and a shared prefix, and maps SPF
 * settings to XML names through PSAXml attributes.
 */
using System;
using System.Xml.Serialization;
using psadumpschema.Types;

namespace psadumpschema {
///////////////////////////////////////////////////////////
[AttributeUsage(AttributeTargets.Field, AllowMultiple=false)]
public class PasswordAttribute : Attribute {
	private static string prefix = "$enc$";
	private Version fromVersion;
	/// <summary>
	/// An empty or unparseable version string, such as "abc", falls back to 0.0.0, so building the
	/// attribute does not fail.
	/// </summary>
	public PasswordAttribute(string fromVer) {
		if (fromVer == "") {
			fromVersion = new Version(0, 0, 0);
		} else {
			try {
			fromVersion = new Version(fromVer);
			} catch {
				fromVersion = new Version(0, 0, 0);
			}
		}
	}
	public Version FromVersion {
		get {
			return fromVersion;
		}
	}
	public static string Prefix {
		get {
			return prefix;
		}
	}
}

	public class Spf {
		[PSAXml("spf-behavior")]
		public string spfBehavior;
		[PSAXml]
		public CBoolean status;
		[PSAXmlElement("spf-rules")]
		public string spfRules;
		[PSAXmlElement("spf-guess")]
		public string spfGuess;
		[PSAXmlElement("spf-exp")]
		public string spfExp;
	}

}
