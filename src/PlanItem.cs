/*
 * Describes a plan item with its name, type, guid, visibility and content. It also holds
 * applicable-to targets for a subscription, a site and an email, and a list of named properties.
 * PlanItemProperty is a text value with a name attribute.
 */
using System.Collections.Generic;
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

	public class Applicable
	{
		[PSAXmlElement("applicable-to-subscription")]
		public DumpObject subscription;
		[PSAXmlElement("applicable-to-site")]
		public DumpObject site;
		[PSAXmlElement("applicable-to-email")]
		public DumpObject email;
	}

	public class PlanItemProperties
	{
		[PSAXmlElement("plan-item-property")]
		public List<PlanItemProperty> planItemProperty;
	}

	public class PlanItemProperty : TextTypeEntity
	{
		[PSAXml]
		public string name;

		public PlanItemProperty(string _value): base(_value)
		{}

		/// <summary>
		/// Chains to the one-argument constructor for the text value, then sets name.
		/// </summary>
		public PlanItemProperty(string name, string Value) : this(Value)
		{
			this.name = name;
		}
	}
}
