/*
 * Describes a web user by name, with its content, system user and scripting settings.
 */
namespace psadumpschema
{
	public class WebUser
	{
		[PSAXml]
		public string name;

		[PSAXmlElement]
		public Content content;

		[PSAXmlElement]
		public SysUser sysuser;

		[PSAXmlElement]
		public Scripting scripting;
	}
}
