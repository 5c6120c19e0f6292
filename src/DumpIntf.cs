using System;
using System.Collections.Generic;

namespace psadumpschema {
    #region Served interfaces:IContentOwner
    /// <summary>
    /// Interface for composition of Content.
    /// </summary>
    public interface IContentOwner {
        /// <summary>
        /// Property for getting reference for Content.
        /// </summary>
            Content Content { get; }
    }
    #endregion
    #region Served interfaces:IDomainOwner
    /// <summary>
    /// An object that can own domains: the dump root, the admin, a reseller or a client.
    /// </summary>
    public interface IDomainOwner {
    }
    #endregion
    #region Served interfaces:IExtensionOwner
    /// <summary>
    /// Adds an id and a list of extensions to an owner of Content.
    /// </summary>
    public interface IExtensionOwner : IContentOwner {
        string Id { get; }
        /// <summary>
        /// Settable, so an implementation may hand out null.
        /// </summary>
        List<Extension> Extensions { get; set; }
    }
    #endregion
    #region Served interfaces:INamedDumpObject
    public interface INamedDumpObject {
        string Name { get; }
    }
    #endregion
    #region Served interfaces:IReseller
    /// <summary>
    /// Marks a reseller.
    /// </summary>
    public interface IReseller {
    }
    #endregion
    #region Served interfaces:IRolesOwner
    /// <summary>
    /// A named object that also owns a list of roles.
    /// </summary>
    public interface IRolesOwner : INamedDumpObject {
        List<Role> Roles { get; set; }
    }
    #endregion
    #region Served interfaces:IUsersOwner
    /// <summary>
    /// A named object that also owns a list of users.
    /// </summary>
    public interface IUsersOwner : INamedDumpObject {
        List<User> Users { get; set; }
    }
    #endregion
    #region Served interfaces:IXmlReference
    /// <summary>
    /// A named reference that also carries a guid.
    /// </summary>
    public interface IXmlReference : INamedDumpObject {
        string Guid { get; }
    }
    #endregion
    #region Served interfaces:IXmlReferencesOwner
    public interface IXmlReferencesOwner {
        /// <summary>
        /// Groups the references under a string key; each key holds a list.
        /// </summary>
        Dictionary<string, List<IXmlReference>> XmlReferences { get; }
    }
    #endregion
    #region Served interfaces:TemplateType
    /// <summary>
    /// Order fixes the numbers from 0: reseller, client, domain, domain_addon.
    /// </summary>
    public enum TemplateType {
        reseller = 0,
        client,
        domain,
        domain_addon
    }
    #endregion
}
