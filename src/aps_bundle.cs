/*
 * Describes an APS bundle filter made of a filter kind, black or white, and a list of name/value
 * items. The kind is written through setStrVal and read back through getStrVal and Enum.Parse on
 * each access.
 */
using System.Collections.Generic;

namespace psadumpschema
{    
    public sealed class ApsBundle
    {
        public ApsBundle()
        {
        }

        [PSAXmlElement("filter")]
        public ApsBundleFilter filter;
    }

    public sealed class ApsBundleFilter
    {
        public enum FilterType : byte
        { 
            black, 
            white 
        }

        public sealed class FilterTypeEnry : DumpObject
        {
            public FilterTypeEnry(FilterType value)
            {
                Value = value;
            }

            public FilterType Value
            {
                get
                {
                    // Parses on every read. For example, setting white stores the text white,
                    // which parses back to white, value 1. Text that names no member makes
                    // Enum.Parse throw.
                    return (FilterType)System.Enum.Parse(typeof(FilterType), getStrVal());
                }
                set
                {
                    setStrVal(value.ToString());
                }
            }
        }

        public ApsBundleFilter()
        {
        }

        [PSAXml]
        public FilterTypeEnry type;

        [PSAXmlElement("item")]
        public List<ApsBundleFilterItem> items;
    }

    public sealed class ApsBundleFilterItem
    {
        public ApsBundleFilterItem(string name, string value)
        {
            this.name = name;
            this.value = value;
        }

        [PSAXmlElement]
        public string name;

        [PSAXmlElement]
        public string value;
    }
}
