/*
 * Lists scripting options as attributes. These are CBoolean flags for each language or handler, a
 * PHP handler type, and strings for the PHP handler id, PHP version, managed runtime version,
 * write_modify and webdeploy. Every [PSAXml] here passes no name.
 */
using psadumpschema.Types;

namespace psadumpschema
{
	public class Scripting
	{
		[PSAXml]
		public CBoolean ssi;
		[PSAXml]
		public CBoolean ssi_html;
		[PSAXml]
		public CBoolean php;
		[PSAXml]
		public string php_handler_id;
		[PSAXml]
		public PhpHandlerTypeEntity php_handler_type;
		[PSAXml]
		public CBoolean php_safe_mode;
		[PSAXml]
		public string php_version;
		[PSAXml]
		public CBoolean php_isapi;
		[PSAXml]
		public CBoolean cgi;
		[PSAXml]
		public CBoolean perl;
		[PSAXml]
		public CBoolean asp;
		[PSAXml]
		public CBoolean asp_dot_net;
		[PSAXml]
		public CBoolean python;
		[PSAXml]
		public CBoolean ruby;
		[PSAXml]
		public CBoolean fastcgi;
		[PSAXml]
		public string managed_runtime_version;
		[PSAXml]
		public string write_modify;
		[PSAXml]
		public string webdeploy;
	}
}
