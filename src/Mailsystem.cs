/*
 * Mail settings of a domain. Mailsystem holds content, properties, the mail users and preferences,
 * and each MailUser carries its own properties and preferences down to mailbox, aliases,
 * forwarding, autoresponders and filters. PSAXml fields become attributes and PSAXmlElement fields
 * become child elements, so the names given in these attributes fix the XML shape. The two
 * container fields group their lists under a wrapper name with a per-item element name.
 */
using System.Collections.Generic;
using psadumpschema.Types;

namespace psadumpschema
{
    public class Mailsystem
    {
        [PSAXmlElement]
        public Content content;

        [PSAXmlElement]
        public MailsystemProperties properties;

        /// <summary>
        /// Mail users are grouped under a mailusers wrapper with one mailuser element each,
        /// following the container attribute's names.
        /// </summary>
        [PSAXmlContainerElement("mailusers", "mailuser", false)]
        public List<MailUser> mailusers;

        [PSAXmlElement]
        public MailsystemPreferences preferences;
    }

    public class MailsystemProperties
    {
        [PSAXmlElement]
        public Status status;

        /// <summary>
        /// IP list tagged FromVersion 10.2.0; each Ip becomes its own ip element.
        /// </summary>
        [PSAXmlElement]
        [SupportedPanelVersion(FromVersion = "10.2.0")]
        public List<Ip> ip;
    }

    public class MailsystemPreferences
    {
        [PSAXmlElement("catch-all")]
        public string catchAll;

        [PSAXmlElement("domain-keys")]
        public DomainKeys domainKeys;
        
        [PSAXmlElement("web-mail")]
        public Webmail webMail;

        /// <summary>
        /// Outgoing-message settings are written as name/value parameter elements grouped under
        /// outgoing-messages.
        /// </summary>
        [PSAXmlContainerElement("outgoing-messages", "parameter", false)]
        public List<NameValueElement> outgoingMessages;

        [PSAXmlElement]
        public string certificate;
    }

    public class Webmail : DumpObject
    {
        [PSAXml]
        public string certificate;

        /// <summary>
        /// The constructor passes the value through setStrVal. As a DumpObject, its ToString is
        /// written as element text after the certificate attribute unless empty.
        /// </summary>
        public Webmail(string value) {
            setStrVal(value);
        }
    }

    public class DomainKeys
    {
        [PSAXml]
        public CBoolean state;

        [PSAXml("private-key")]
        public string privateKey;
            
        [PSAXml("public-key")]
        public string publicKey;

        [PSAXmlElement]
        public Content content;
    }

    public class MailUser
    {
        [PSAXml] public string id;
        [PSAXml] public string guid;
        [PSAXml("owner-guid")] public string ownerGuid;

        [PSAXml] public string name;

        [PSAXml("mailgroup-enabled")] public CBoolean mailGroupEnabled;
        [PSAXml("forwarding-enabled")] public CBoolean forwardingEnabled;
        [PSAXml("mailbox-quota")] public string mailboxQuota;
        [PSAXml("user-guid")] public string userGuid;
        [PSAXml("cp-access-default")] public CBoolean cpAccessDefault;

        [PSAXmlElement] public MailUserProperties properties;
        [PSAXmlElement] public MailUserPreferences preferences;

        /// <summary>
        /// Sets only the identifying attributes; every other field stays null and is then left out
        /// of the XML.
        /// </summary>
        public MailUser(string id, string name, string guid)
        {
            this.id = id;
            this.name = name;
            this.guid = guid;
        }
    }

    public class MailUserProperties
    {
        [PSAXmlElement] public Password password;
    }

    public class MailUserPreferences
    {
        [PSAXmlElement]
        public MailBox mailbox;

        /// <summary>
        /// Aliases and forwarding addresses are written as one element per string.
        /// </summary>
        [PSAXmlElement]
        public List<string> alias;

        [PSAXmlElement]
        public List<string> forwarding;

        [PSAXmlElement]
        public MailAutoresponders autoresponders;

        [PSAXmlElement]
        public Spamassassin spamassassin;

        [PSAXmlElement]
        public Virusfilter virusfilter;

        [PSAXmlElement("descriptions")]
        public Descriptions descriptions;

        [PSAXmlContainerElement("outgoing-messages", "parameter", false)]
        public List<NameValueElement> outgoingMessages;
    }

    public class MailBox
    {
        [PSAXml] public CBoolean enabled;
        [PSAXml] public string type;
        [PSAXmlElement] public Content content;
    }

    public class MailAutoresponders
    {
        [PSAXml] public CBoolean enabled;

        [PSAXmlElement] public Content content;

        [PSAXmlElement] public List<MailAutoresponderAttach> attach;

        [PSAXmlElement] public List<MailAutoresponder> autoresponder;
    }

    public class MailAutoresponderAttach
    {
        [PSAXml] public string file;
    }
}
