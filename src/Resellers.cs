/*
 * Wraps the reseller list, tagged with the reseller-info reference name.
 */
using System.Collections.Generic;

namespace psadumpschema
{
	public class Resellers
	{
		[PSAReferenceXmlElement("reseller", "reseller-info")]
		public List<Reseller> reseller;
	}
}
