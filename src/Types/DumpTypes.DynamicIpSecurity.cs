/*
 * Holds two CBoolean deny switches with unsigned request limits; the limits default to 0 when left
 * unset.
 */
namespace psadumpschema.Types
{
	public sealed class DynamicIpSecurity
	{
		[PSAXml("deny-by-concurrent-requests")]
		public CBoolean DenyByConcurrentRequests;
		[PSAXml("max-concurrent-requests")]
		public uint MaxConcurrentRequests;
		[PSAXml("deny-by-request-rate")]
		public CBoolean DenyByRequestRate;
		[PSAXml("max-requests")]
		public uint MaxRequests;
		[PSAXml("request-interval")]
		public uint RequestInterval;
	}
}
