/*
 * Holds a list of descriptions, each a text value tied to an object by its name and type.
 */
using System.Collections.Generic;
using psadumpschema.Types;

namespace psadumpschema
{
    public sealed class Descriptions
    {
        public Descriptions()
        {
        }

        [PSAXmlElement]
        public List<Description> description;
    }

    public sealed class Description : TextTypeEntity
    {
        /// <summary>
        /// The description text is passed to the TextTypeEntity base.
        /// </summary>
        public Description(string Value)
            :
            base(Value)
        {
        }

        [PSAXml("object-name")]
        public string objectName;

        [PSAXml("object-type")]
        public string objectType;
    }
}
