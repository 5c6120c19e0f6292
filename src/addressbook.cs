/*
 * Models an address book with one group and one contact. The group holds a single member
 * referenced by id. The contact holds a name, email, phones, addresses and notes, and every value
 * is a string except email, which is a CEmail.
 */
using psadumpschema;
using psadumpschema.Types;

namespace psadumpschema
{
    public class Addressbook
    {
        /// <summary>
        /// Group and contact are single objects rather than lists, so this model holds at most one
        /// of each.
        /// </summary>
        [PSAXmlElement("addressbook-group")]
        public AddressbookGroup addressbookGroup;
        [PSAXmlElement("addressbook-contact")]
        public AddressbookContact addressbookContact;
    }

    public class AddressbookGroup
    {
        [PSAXml]
        public string id;
        [PSAXmlElement("addressbook-member")]
        public AddressbookMember addressbookMember;
    }

    public class AddressbookMember
    {
        [PSAXml]
        public string id;
    }

    public class AddressbookContact
    {
        [PSAXml]
        public string id;
        [PSAXml]
        public string name;
        [PSAXml]
        public string alias;
        [PSAXml]
        public CEmail email;
        [PSAXml]
        public string title;
        [PSAXml]
        public string company;
        [PSAXml("home-phone")]
        public string homePhone;
        [PSAXml("work-phone")]
        public string workPhone;
        [PSAXml("mobile-phone")]
        public string mobilePhone;
        [PSAXml]
        public string fax;
        [PSAXml("home-address")]
        public string homeAddress;
        [PSAXml("work-address")]
        public string workAddress;
        [PSAXml]
        public string notes;
    }
}
