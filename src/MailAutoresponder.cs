/*
 * Models a mail autoresponder. Attributes hold its name, status, subject, reply and redirect
 * settings, and child elements hold one text body with a charset plus lists of limits and
 * attachments. MailAutoresponderText and MailAutoresponderLimit extend TextTypeEntity and pass
 * their string to its constructor, so each needs a value when built.
 */
using System.Collections.Generic;
using psadumpschema.Types;

namespace psadumpschema
{
	public class MailAutoresponder
	{
		[PSAXml]
		public string name;
		[PSAXml]
		public OnOffStatusTypeEntity status;
		[PSAXml]
		public string require;
		[PSAXml]
		public string subject;
		[PSAXml]
		public string replyto;
		[PSAXml]
		public string redirect;
		[PSAXml("content-type")]
		public string contentType;

		[PSAXmlElement]
		public MailAutoresponderText text;

		[PSAXmlElement("autoresponder-limit")]
		public List<MailAutoresponderLimit> autoresponderLimit;

		[PSAXmlElement]
		public List<MailAutoresponderAttach> attach;
	}

	public class MailAutoresponderText : TextTypeEntity
	{
		[PSAXml]
		public string charset;

		public MailAutoresponderText(string Value) : base(Value)
		{ }
	}

	public class MailAutoresponderLimit : TextTypeEntity
	{
		[PSAXml]
		public MailAutoresponderLimitNameEntity name;

		public MailAutoresponderLimit(string Value) : base(Value)
		{ }
	}
}
