/*
 * Writes a MigrationDump object graph as indented UTF-8 XML by reflection. Serialize opens a
 * migration-dump root and calls writeObject. writeObject first writes fields marked as XML
 * attributes, then walks the fields again for child elements, text and embedded XML. writeElement
 * and writeElementValue turn each element field, or each item of a collection, into an element
 * whose content writeSimpleObject chooses by runtime type, recursing back into writeObject for
 * nested objects. Field lists are read once per type into a static cache shared by all instances.
 * The reference mode decides when references become name/guid stubs, and Content sizes are summed
 * into SerializedCidSize.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using psabackupcommon;
using psabackupcommon.Logger;
using psadumpschema.Types;

namespace psadumpschema
{
    public class StructureSerializer
    {
        /// <summary>
        /// Chooses when references are written as name/guid stubs. Ignore never does; BackupMode
        /// does for every object except the dump root; MigrationMode also does for the root when it
        /// is the main dump. See writeElement.
        /// </summary>
        public enum ReferencesWritingMethod : byte
        {
            Ignore,
            BackupMode,
            MigrationMode
        }

        /// <summary>
        /// Contains usefull information about <see cref="FieldInfo"/> such as Fast Access PSAXMLSerialize attributes
        /// </summary>
        private class FieldInfoEx
        {
            public readonly FieldInfo fieldInfo;
            public readonly PSAXMLSerialize[] psaAttributes;

            /// <summary>
            /// Create new instance of <see cref="FieldInfoEx"/> class
            /// </summary>
            /// <param name="fieldInfo_">Type field information</param>
            /// <param name="psaAttributes_">Cache of field attributes derived by <see cref="PSAXMLSerialize"/>. Must contain all
            /// PSAXMLSerialize objects else can be some problems during serialization</param>
            public FieldInfoEx(FieldInfo fieldInfo_, PSAXMLSerialize[] psaAttributes_)
            {
                fieldInfo = fieldInfo_;
                psaAttributes = psaAttributes_;
            }

            /// <summary>
            /// Returns the first cached attribute assignable to T, in the order GetCustomAttributes
            /// gave them, or null; a subclass attribute therefore also matches a request for its
            /// base type.
            /// </summary>
            public T getAttribute<T>() where T: PSAXMLSerialize
            {
                foreach (PSAXMLSerialize attr in psaAttributes)
                {
                    T result = attr as T;
                    if (result != null)
                        return result;
                }

                return null;
            }

            public PSAXmlAttribute getPSAXmlAttribute()
            {
                return getAttribute<PSAXmlAttribute>();
            }

            public PSAXmlElement getPSAXmlElement()
            {
                return getAttribute<PSAXmlElement>();
            }
        }

        private MigrationDump m_dumpToSerialize;
        private readonly string m_startCidPath;
        private readonly ReferencesWritingMethod m_referencesWritingMethod;

        //---SUPPOSED THAT THERE IS POSSIBLY ONE INSTENCE PER ONE DUMP/RESTORE SESSION---
        //It is necessary to store these types info by from optimization reason to prevent every time reading with Reflection
        private static Dictionary<Type, FieldInfoEx[]> m_typeFields = new Dictionary<Type, FieldInfoEx[]>();

        /// <summary>
        /// Running total of Content sizes seen by writeSimpleObject. It is only ever added to, so
        /// it grows across repeated Serialize calls on one instance.
        /// </summary>
        private long m_cidSize;

        public long SerializedCidSize
        {
            get { return m_cidSize; }
        }

        public StructureSerializer(MigrationDump dumpToSerialize, string startCidPath,
            ReferencesWritingMethod referencesWritingMethod)
        {
            m_dumpToSerialize = dumpToSerialize;
            m_startCidPath = startCidPath;
            m_referencesWritingMethod = referencesWritingMethod;
        }

        /// <summary>
        /// The writer is flushed but not closed, so the stream stays open for the caller.
        /// </summary>
        public void Serialize(Stream stream)
        {
            var xwSettings = new XmlWriterSettings();
            xwSettings.Indent = true;
            xwSettings.Encoding = System.Text.Encoding.UTF8;
            XmlWriter xmlWriter = XmlWriter.Create(stream, xwSettings);

            xmlWriter.WriteStartDocument();
            xmlWriter.WriteStartElement("migration-dump");

            writeObject(xmlWriter, m_dumpToSerialize);

            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndDocument();

            xmlWriter.Flush();
        }

        static string getObjectValue(object Value)
        {
            return Value.ToString();
        }

        /// <summary>
        /// Builds the field list for a type once and caches it. Fields with no WriteAfter keep the
        /// order GetFields returns; each field with WriteAfter is then inserted right after the
        /// element field whose C# name it gives. Example: fields a, b, c, d where c and d both say
        /// WriteAfter a become a, c, b and then a, d, c, b, since each insert goes directly after
        /// a. A target that is missing, not yet placed or not an element field sends the field to
        /// the end.
        /// </summary>
        static FieldInfoEx[] getTypeFields(Type type)
        {
            if (type == null)
            {
                throw new ArgumentNullException("type");
            }

            FieldInfoEx[] result;

            if (m_typeFields.TryGetValue(type, out result))
                return result;

            List<FieldInfoEx> orderedFields = new List<FieldInfoEx>();
            List<FieldInfoEx> unorderedFields = new List<FieldInfoEx>();
            // GetFields returns public fields only, so private fields never serialize. Fields
            // without any PSA attribute stay in the list but produce no output in writeObject.
            foreach (FieldInfo fi in type.GetFields())
            {
                FieldInfoEx fieldWithAttributes = new FieldInfoEx(fi, (PSAXMLSerialize[])fi.GetCustomAttributes(typeof(PSAXMLSerialize), true));

                PSAXmlElement psaElem = fieldWithAttributes.getPSAXmlElement();
                if (psaElem == null || string.IsNullOrEmpty(psaElem.WriteAfter))
                    orderedFields.Add(fieldWithAttributes);
                else
                    unorderedFields.Add(fieldWithAttributes);

            }

            while (unorderedFields.Count > 0)
            {
                FieldInfoEx fieldData = unorderedFields[0];
                string fieldName = fieldData.getPSAXmlElement().WriteAfter;
                unorderedFields.RemoveAt(0);

                //look for indicated field attribute
                bool isInserted = false;
                foreach (FieldInfoEx orderedField in orderedFields)
                {
                    // Matches on the C# field name, not the XML name.
                    if (orderedField.getPSAXmlElement() != null && orderedField.fieldInfo.Name == fieldName)
                    {
                        orderedFields.Insert(orderedFields.IndexOf(orderedField) + 1, fieldData);
                        isInserted = true;
                        break;
                    }
                }

                //if not ==> add to the end of list
                if(!isInserted)
                    orderedFields.Add(fieldData);
            }

            result = orderedFields.ToArray();
            m_typeFields.Add(type, result);

            return result;
        }

        void writeObject(XmlWriter xmlWriter, object Object)
        {
            // Non-null only for Cid objects; writeAttribute uses it to make the path attribute
            // relative.
            Cid cidObject = Object as Cid;

            //write attributes
            FieldInfoEx[] psaFields = getTypeFields(Object.GetType());
            // Attributes must come before any child content, because XmlWriter accepts attributes
            // only right after the start element, hence this separate first pass.
            foreach (FieldInfoEx field in psaFields)
            {
                if (field.getPSAXmlAttribute() != null)
                {
                    writeAttribute(xmlWriter, Object, cidObject, field);
                }
            }

            foreach (FieldInfoEx field in psaFields)
            {
                // Embedded-element fields are skipped here because the branch below writes them.
                if (field.getPSAXmlElement() != null && field.getAttribute<PSAEmbeddedElement>() == null)
                {
                    writeElement(xmlWriter, Object, field);
                }

                // Text fields write the value's ToString as this element's text, in field order
                // among the child elements.
                if (field.getAttribute<PSAXmlText>() != null )
                {
                    object Value = field.fieldInfo.GetValue(Object);
                    if (Value != null)
                        xmlWriter.WriteString(getObjectValue(Value));
                }

                var attr = field.getAttribute<PSAEmbeddedElement>();
                if (attr != null)
                {
                    string strName = attr.Name;
                    object fieldValue = field.fieldInfo.GetValue(Object);
                    if (fieldValue != null)
                    {
                        IXmlHolder holder = fieldValue as IXmlHolder;
                        if (holder != null)
                        {
                            // With UseNameAsContainerElement and a nonblank name, the copied XML
                            // is wrapped in an element of that name; otherwise the held element is
                            // written directly.
                            if (attr.UseNameAsContainerElement && !String.IsNullOrWhiteSpace(strName))
                            {
                                xmlWriter.WriteStartElement(attr.Name);
                            }
                            using (var xmlReader = new XmlNodeReader(holder.XmlElement))
                            {
                                // Copies the held XmlElement, including the element itself,
                                // without adding default attributes.
                                xmlWriter.WriteNode(xmlReader, false);
                            }
                            if (attr.UseNameAsContainerElement && !String.IsNullOrWhiteSpace(strName))
                            {
                                xmlWriter.WriteEndElement();
                            }
                        }
                        else
                        {
                            // Anything embedded that is not an IXmlHolder is expected to be an
                            // EmbeddedValue<T>. Its value goes through writeSimpleObject with
                            // references off and is wrapped only when a name is given; a null
                            // value writes nothing.
                            Diagnostics.Assert(
                                fieldValue.GetType().IsGenericType && fieldValue.GetType().GetGenericTypeDefinition() == typeof(EmbeddedValue<>),
                                "field type must be EmbeddedValue<T>");
                            object value = ((IValueHolder)fieldValue).ValueAsObject;
                            if (value != null)
                            {
                                if (!String.IsNullOrWhiteSpace(strName))
                                {
                                    xmlWriter.WriteStartElement(attr.Name);
                                }
                                writeSimpleObject(xmlWriter, value, false);
                                if (!String.IsNullOrWhiteSpace(strName))
                                {
                                    xmlWriter.WriteEndElement();
                                }
                            }
                        }
                    }
                }
            }
        }

        void writeAttribute(XmlWriter xmlWriter, object Object, Cid cid, FieldInfoEx field)
        {
            object fieldValue = field.fieldInfo.GetValue(Object);
            if (fieldValue == null)
                return;

            //write field as attribute
            PSAXmlAttribute attr = field.getPSAXmlAttribute();
            string strName = attr.Name;
            if (string.IsNullOrEmpty(strName))
                strName = field.fieldInfo.Name;

            // Relativizes a Cid's path only when it starts with m_startCidPath, ignoring case, at
            // a directory boundary. The length check comes first so the Substring after it never
            // reaches past the string's end. Example: start C:\dump turns C:\dump\domains\a into
            // domains\a, leaves C:\dumpx\a absolute, and writes C:\dump itself as an empty value.
            if (cid != null
                && !string.IsNullOrEmpty(m_startCidPath)
                && field.fieldInfo.Name == "path"
                && fieldValue.ToString().StartsWith(m_startCidPath, StringComparison.OrdinalIgnoreCase)
                && (fieldValue.ToString().Length == m_startCidPath.Length || Path.EndsInDirectorySeparator(m_startCidPath)
                    || Path.EndsInDirectorySeparator(fieldValue.ToString().Substring(0, m_startCidPath.Length + 1))))
            {
                string relativePath = fieldValue.ToString().Substring(m_startCidPath.Length);
                if (relativePath.Length > 0)
                {
                    // simple Path.Combine working incorrrectly
                    if (relativePath[0] == Path.DirectorySeparatorChar || relativePath[0] == Path.AltDirectorySeparatorChar)
                        relativePath = relativePath.Substring(1);
                }

                // override path attribut for cids
                xmlWriter.WriteAttributeString(strName, relativePath);
            }
            else
            {
                xmlWriter.WriteAttributeString(strName, getObjectValue(fieldValue));
            }
        }

        void writeElement(XmlWriter xmlWriter, object objectToSerialize, FieldInfoEx field)
        {
            PSAXmlElement attr = field.getPSAXmlElement();
            object fieldValue = field.fieldInfo.GetValue(objectToSerialize);
            if (fieldValue == null)
                return;

            string strName = attr.Name;

            // Decided per owning object: fields of the dump root itself get reference naming only
            // in MigrationMode with IsMain set.
            bool needWriteReference = (m_referencesWritingMethod == ReferencesWritingMethod.MigrationMode &&
                (objectToSerialize != m_dumpToSerialize || m_dumpToSerialize.IsMain)) ||
                (m_referencesWritingMethod == ReferencesWritingMethod.BackupMode && objectToSerialize != m_dumpToSerialize);
            if (needWriteReference)
            {
                // Only PSAReferenceXmlElement fields switch to ReferenceName; other element fields
                // keep their name even when references are on.
                PSAReferenceXmlElement refElementInfo = attr as PSAReferenceXmlElement;
                if (refElementInfo != null)
                    strName = refElementInfo.ReferenceName;
            }

            // An empty name falls back to the C# field name, e.g. the field maillist with no
            // explicit name writes maillist elements.
            if (string.IsNullOrEmpty(strName))
                strName = field.fieldInfo.Name;

            PSAXmlContainerElement contAttr = field.getAttribute<PSAXmlContainerElement>();
            if (contAttr != null)
            {
                var collection = fieldValue as ICollection;
                if (collection == null)
                {
                    throw new InvalidOperationException("Target of PSAXmlContainerElement attribute is not implemented ICollection.");
                }
                // An empty collection writes no wrapper unless WriteEmptyContainer is set; each
                // item then becomes an element named by ElementName inside the wrapper.
                if (contAttr.WriteEmptyContainer || collection.Count > 0)
                {
                    xmlWriter.WriteStartElement(strName);
                    writeElementValue(xmlWriter, fieldValue, contAttr.ElementName, needWriteReference);
                    xmlWriter.WriteEndElement();
                }
            }
            else
            {
                writeElementValue(xmlWriter, fieldValue, strName, needWriteReference);
            }
        }

        void writeElementValue(XmlWriter xmlWriter, object fieldValue, string name, bool needWriteReference)
        {
            // Any ICollection, such as an array or list, becomes one sibling element per non-null
            // item, all with the same name; e.g. a list ["a", "b"] for alias writes two alias
            // elements holding a and b. Strings are not ICollection, so they take the
            // single-element path.
            ICollection enObject = fieldValue as ICollection;
            if (enObject != null)
            {
                foreach (object oTarget in enObject)
                {
                    if (oTarget == null)
                        continue;

                    xmlWriter.WriteStartElement(name);
                    writeSimpleObject(xmlWriter, oTarget, needWriteReference);
                    xmlWriter.WriteEndElement();
                }
            }
            else
            {
                xmlWriter.WriteStartElement(name);
                writeSimpleObject(xmlWriter, fieldValue, needWriteReference);
                xmlWriter.WriteEndElement();
            }
        }

        /// <summary>
        /// Writes only name and guid. For owners of references it then writes one child element per
        /// non-null reference under its group key, recursing so nested references are written the
        /// same way.
        /// </summary>
        static void writeReference(XmlWriter xmlWriter, IXmlReference objectToSerialize)
        {
            xmlWriter.WriteAttributeString("name", objectToSerialize.Name);
            xmlWriter.WriteAttributeString("guid", objectToSerialize.Guid);

            IXmlReferencesOwner refOwner = objectToSerialize as IXmlReferencesOwner;
            if (refOwner != null)
            {
                Dictionary<string, List<IXmlReference>> references = refOwner.XmlReferences;
                foreach (string refElement in references.Keys)
                {
                    foreach (IXmlReference reference in references[refElement])
                    {
                        if (reference == null)
                            continue;

                        xmlWriter.WriteStartElement(refElement);
                        writeReference(xmlWriter, reference);
                        xmlWriter.WriteEndElement();
                    }
                }
            }
        }

        void writeSimpleObject(XmlWriter xmlWriter, object Object, bool writeReferencesElement)
        {
            // Size is counted for every Content value reaching here, whichever branch then writes
            // it.
            Content contentObject = Object as Content;
            if (contentObject != null)
            {
                m_cidSize += contentObject.getContentSize();
            }

            // Branch order matters because the first matching kind wins, so a value type is
            // written by ToString before any later test. References become stubs only when
            // requested; otherwise they fall through to the later branches and are written in
            // full.
            if (typeof(ValueType).IsInstanceOfType(Object))
            {
                xmlWriter.WriteString(Object.ToString());
            }
            else if (typeof(DumpObject).IsInstanceOfType(Object))
            {
                writeObject(xmlWriter, Object);
                // After its fields, a DumpObject also writes its ToString as text unless it is an
                // EmptyTypeEntity or the text is empty.
                if (!(Object is EmptyTypeEntity || String.IsNullOrEmpty(Object.ToString())))
                {
                    xmlWriter.WriteString(Object.ToString());
                }
            }
            else if (typeof(string).IsInstanceOfType(Object))
            {
                xmlWriter.WriteString(Object.ToString());
            }
            else if(writeReferencesElement && Object is IXmlReference)
            {
                writeReference(xmlWriter, (IXmlReference)Object);
            }
            else if (typeof(XmlNode).IsInstanceOfType(Object))
            {
                // Writes the node's inner XML unescaped, so the node's own tag is dropped and the
                // element opened by writeElementValue takes its place.
                xmlWriter.WriteRaw(((XmlNode)Object).InnerXml);
            }
            else if (Object is Enum)
            {
                xmlWriter.WriteString(Object.ToString());
            }
            else
            {
                // Any other object is serialized through its own PSA-marked fields.
                writeObject(xmlWriter, Object);
            }
        }

    }
}
