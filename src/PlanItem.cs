/*
 * Describes a plan item with its attributes, the subscription, site and email scopes it is
 * applicable to, and a list of named text properties.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using psadumpschema.Types;

namespace psadumpschema
{
	public class PlanItem
	{
		[PSAXml]
		public string name;
		
		[PSAXml]
		public PlanItemTypeEntity type;
		
		[PSAXml]
		public string guid;
		
		[PSAXml]
		public CBoolean visible;
		
		[PSAXmlElement]
		public Content content;
		
		[PSAXmlElement]
		public Applicable applicable;
		
		[PSAXmlElement]
		public PlanItemProperties properties;
		
	}

	/// <summary>
	/// Each scope is a separate DumpObject element; any of the three can stay null.
	/// </summary>
	public class Applicable {
		[PSAXmlElement("applicable-to-subscription")]
		public DumpObject subscription;
		[PSAXmlElement("applicable-to-site")]
		public DumpObject site;
		[PSAXmlElement("applicable-to-email")]
		public DumpObject email;
	}

	public class PlanItemProperties {
		[PSAXmlElement("plan-item-property")]
		public List < PlanItemProperty > planItemProperty;
	}

	public class PlanItemProperty : TextTypeEntity {
		[PSAXml]
		public string name;

		public PlanItemProperty(string _value) : base (_value)
		{
			
		}
		/// <summary>
		/// Chains to the one-argument constructor so the value reaches the TextTypeEntity base,
		/// then sets the name attribute.
		/// </summary>
		public PlanItemProperty(string name, string Value) : this(Value)
		{
			this.name=name;
		}
	}
}
