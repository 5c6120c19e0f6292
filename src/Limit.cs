/*
 * Named limit whose value is held by TextTypeEntity, with the name written as an attribute; the
 * two-argument constructor sets the value first.
 */
using psadumpschema.Types;

namespace psadumpschema
{
    public class Limit : TextTypeEntity
    {
        [PSAXml]
        public string name;

        public Limit(string Value) : base(Value)
        {
        }

        public Limit(string name, string Value) : this(Value)
        {
            this.name = name;
        }
    }
}
