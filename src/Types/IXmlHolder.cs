using System.Xml;

namespace psadumpschema.Types
{
	/// <summary>
	/// Holder of an XML element.
	/// </summary>
	public interface IXmlHolder
	{
		/// <summary>
		/// The XML node.
		/// </summary>
		XmlElement XmlElement { get; }
	}
}
