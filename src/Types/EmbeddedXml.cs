using System.Xml;
using System.Xml.Serialization;

using psabackupcommon;

namespace psadumpschema.Types
{
	/// <summary>
	/// Embedded element containing XML markup directly.
	/// </summary>
	public class EmbeddedXml<T> : IEmbeddedElement<T>, psadumpschema.Types.IXmlHolder
	{
		#region Constructors
		/// <param name="xml">XML element.</param>
		public EmbeddedXml(string xml)
		{
			// The string must be a well-formed document with one root element, or LoadXml throws;
			// only that root is kept.
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(xml);
			this.XmlElement = doc.DocumentElement;
		}

		/// <param name="element">XML element.</param>
		public EmbeddedXml(XmlElement element)
		{
			// Keeps the given element itself, so later changes to it show through.
			this.XmlElement = element;
		}
		#endregion

		#region IXmlHolder Members

		/// <summary>
		/// The XML node.
		/// </summary>
		public XmlElement XmlElement { get; private set; }

		#endregion
	}
}
