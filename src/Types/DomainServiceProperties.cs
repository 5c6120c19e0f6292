/*
 * Holds a Status and a list of Ip entries as PSAXmlElement fields. The constructor sets nothing,
 * so ip stays null until it is assigned.
 */
using System.Xml.Serialization;
using System.Collections.Generic;
using psabackupcommon;
using psacommon;
using Types = psadumpschema.Types;

namespace psadumpschema.Types {
	/// <summary>
	/// Description DomainServiceProperties .
	/// </summary>
	public sealed class DomainServiceProperties
	{
		#region Constructors
		public DomainServiceProperties ()
		{
			
		}
		#endregion
		#region Public Properties
		[PSAXmlElement]
		public Status status;
        [PSAXmlElement]
        public List<Ip> ip = null;
		#endregion

	}
}
