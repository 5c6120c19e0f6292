/*
 * Mailing lists of a domain. Each maillist entry is one element holding its content, status,
 * owners, password and recipients. Status is tagged ToVersion 10.2.0 and properties FromVersion
 * 10.2.0, placing them on opposite sides of that panel version.
 */
using System.Collections.Generic;
using psadumpschema.Types;

namespace psadumpschema
{
    public class MailLists
    {
        [PSAXmlElement]
        [SupportedPanelVersion(ToVersion = "10.2.0")]
        public Status status;

        [PSAXmlElement]
        [SupportedPanelVersion(FromVersion = "10.2.0")]
        public DomainServiceProperties properties;

        [PSAXmlElement]
        public List<MailList> maillist;
    }

    public class MailList
    {
        [PSAXml]
        public string name;

        [PSAXmlElement]
        public Content content;

        [PSAXmlElement]
        public Status status;

        [PSAXmlElement]
        public List<string> owner;

        [PSAXmlElement]
        public Password password;

        [PSAXmlElement]
        public List<Recipient> recipient;
    }

    /// <summary>
    /// Recipient address held as TextTypeEntity text, with an optional fullname attribute.
    /// </summary>
    public class Recipient : TextTypeEntity
    {
        [PSAXml]
        public string fullname;

        public Recipient(string value) : base(value)
        {
        }
    }
}
