using System.Collections.Generic;

namespace psadumpschema.Types
{
    /// <summary>
    /// Forwarding type.
    /// </summary>
    public sealed class Forwarding
    {
        public Forwarding()
        {
        }

        #region Public Fields
        /// <summary>
        /// Url type value.
        /// </summary>
        [PSAXmlElement]
        public string url = null;

        /// <summary>
        /// See Properties type.
        /// </summary>
        [PSAXmlElement]
        public Properties properties = null;

        /// <summary>
        /// Kept as text, not a number, so the dump's spelling is preserved without being checked.
        /// </summary>
        [PSAXmlElement]
        public string httpcode = null;
        #endregion

        #region Nested Types
        /// <summary>
        /// Settings of forwarding.
        /// </summary>
        public sealed class Properties
        {
            #region Public Fields
            /// <summary>
            /// Domain ipserver.
            /// </summary>
            [PSAXmlElement]
            public List<Ip> ip = null;
            #endregion
        }
        #endregion
    }
}
