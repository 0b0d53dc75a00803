/*
 * Writes a MigrationDump as indented UTF-8 XML under a migration-dump root by reflecting over
 * public fields. Each object's fields, ordered and cached per type, are split by tag: PSAXml
 * fields become attributes and PSAXmlElement fields become child elements, with text and embedded
 * XML written in field order. writeObject, writeElement, writeElementValue and writeSimpleObject
 * call one another to walk the object graph. The reference mode decides when IXmlReference objects
 * are written as name and guid references instead of in full, and each Content met adds its size
 * to SerializedCidSize.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Reflection;
using System.Text;
using psadumpschema.Types;
using psabackupcommon;

namespace psadumpschema
{
    public class StructureSerializer
    {
        /// <summary>
        /// Read only in writeElement, where it decides for each element whether a reference name
        /// and the name/guid reference form are used.
        /// </summary>
        public enum ReferencesWritingMethod : byte
        {
            /// <summary>Don't write references if the object acquires them.</summary>
            Ignore = 0,

            /// <summary>Object acquires references itself, as xml-element &lt;references&gt;.</summary>
            BackupMode = 1,

            /// <summary>
            /// Parent object acquires references to its children. aka filters.
            /// Don't write references if the object acquires them.
            /// </summary>
            MigrationMode = 2
        }

        /// <summary>
        /// Bundles a field with its serialization tags, read once when the type is first seen, and
        /// its panel-version bounds.
        /// </summary>
        private class FieldInfoEx
        {
            public readonly FieldInfo fieldInfo;
            public readonly PSAXMLSerialize[] psaAttributes;
            public readonly SupportedPanelVersionAttribute supportedPanelVersion;

            public FieldInfoEx(FieldInfo fieldInfo_, PSAXMLSerialize[] psaAttributes_)
            {
                fieldInfo = fieldInfo_;
                psaAttributes = psaAttributes_;
                supportedPanelVersion = fieldInfo_.GetCustomAttribute<SupportedPanelVersionAttribute>(true);
            }

            /// <summary>
            /// Returns the first tag that is a T or derives from it, or null when there is none.
            /// </summary>
            public T getAttribute<T>() where T : PSAXMLSerialize
            {
                foreach (PSAXMLSerialize attr in psaAttributes) {
                    T a = attr as T;
                    if (a != null)
                        return a;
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

        /// <summary>
        /// Shared by all serializer instances; each type's field list is built once and then
        /// reused.
        /// </summary>
        static private Dictionary<Type, FieldInfoEx[]> m_typeFields = new Dictionary<Type, FieldInfoEx[]>();

        private readonly MigrationDump m_dumpToSerialize;
        private readonly string m_startCidPath;
        private readonly ReferencesWritingMethod m_referencesWritingMethod;
        /// <summary>
        /// Stays null when the dump has no version text, which turns off version filtering of
        /// elements; text that Version can't parse makes the constructor throw.
        /// </summary>
        private readonly Version m_dumpVersion;

        /// <summary>
        /// Grows by each Content object's size as it is written, so it is complete only after
        /// Serialize returns.
        /// </summary>
        private long m_cidSize = 0;

        public long SerializedCidSize
        {
            get { return m_cidSize; }
        }

        public StructureSerializer(MigrationDump dumpToSerialize, string startCidPath, ReferencesWritingMethod referencesWritingMethod)
        {
            m_dumpToSerialize = dumpToSerialize;
            m_startCidPath = startCidPath;
            m_referencesWritingMethod = referencesWritingMethod;
            if (!String.IsNullOrEmpty(dumpToSerialize.DumpVersion))
                m_dumpVersion = new Version(dumpToSerialize.DumpVersion);
        }

        public void Serialize(Stream stream)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.Encoding = System.Text.Encoding.UTF8;

            // The writer is flushed but not closed, so the stream stays with the caller.
            XmlWriter xmlWriter = XmlWriter.Create(stream, settings);

            xmlWriter.WriteStartDocument();
            xmlWriter.WriteStartElement("migration-dump");
            writeObject(xmlWriter, m_dumpToSerialize);
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndDocument();
            xmlWriter.Flush();
        }

        private static string getObjectValue(object Value)
        {
            return Value.ToString();
        }

        /// <summary>
        /// Fields keep reflection order unless their element tag names a WriteAfter field. Those
        /// fields are taken in turn and inserted right after the element field of that name, or
        /// appended when none matches. For fields a, b, c where c writes after a, the result is a,
        /// c, b; of two fields both writing after a, the later-processed one ends up first.
        /// </summary>
        private static FieldInfoEx[] getTypeFields(Type type) {
            if (type == null)
                throw new ArgumentNullException("type");

            FieldInfoEx[] fields;
            if (m_typeFields.TryGetValue(type, out fields))
                return fields;

            List<FieldInfoEx> fieldList = new List<FieldInfoEx>();
            List<FieldInfoEx> orderedByProcessLast = new List<FieldInfoEx>();

            foreach (FieldInfo fi in type.GetFields()) {
                FieldInfoEx fieldInfoEx = new FieldInfoEx(fi, fi.GetCustomAttributes(typeof(PSAXMLSerialize), true) as PSAXMLSerialize[]);
                PSAXmlElement element = fieldInfoEx.getPSAXmlElement();
                if (element == null || string.IsNullOrEmpty(element.WriteAfter))
                    fieldList.Add(fieldInfoEx);
                else
                    orderedByProcessLast.Add(fieldInfoEx);
            }

            while (orderedByProcessLast.Count > 0) {
                var field = orderedByProcessLast[0];
                var writeAfter = field.getPSAXmlElement().WriteAfter;

                orderedByProcessLast.RemoveAt(0);

                bool toEnd = true;
                foreach (var f in fieldList) {
                    if (f.getPSAXmlElement() != null && f.fieldInfo.Name == writeAfter) {
                        fieldList.Insert(fieldList.IndexOf(f) + 1, field);
                        toEnd = false;
                        break;
                    }
                }

                if (toEnd)
                    fieldList.Add(field);
            }

            fields = fieldList.ToArray();
            m_typeFields.Add(type, fields);
            return fields;
        }

        /// <summary>
        /// Attributes go first because XmlWriter accepts attributes only before any child content;
        /// elements, text and embedded XML then follow in field order.
        /// </summary>
        private void writeObject(XmlWriter xmlWriter, Object Object)
        {
            Cid cid = Object as Cid;
            FieldInfoEx[] fields = getTypeFields(Object.GetType());

            foreach (var field in fields) {
                if (field.getPSAXmlAttribute() != null) {
                    writeAttribute(xmlWriter, Object, cid, field);
                }
            }

            foreach (FieldInfoEx field in fields)
            {
                // Embedded fields are left to the branch below even when they also carry an
                // element tag.
                if (field.getPSAXmlElement() != null &&  field.getAttribute<PSAEmbeddedElement>() == null)
                {
                    writeElement(xmlWriter, Object, field);
                }

                // Text fields write the value's string form as character content among the child
                // elements.
                if (field.getAttribute<PSAXmlText>() != null) {
                    object Value = field.fieldInfo.GetValue(Object);
                    if (Value != null) {
                        xmlWriter.WriteString(getObjectValue(Value));
                    }
                }

                var psaEmbeddedElement = field.getAttribute<PSAEmbeddedElement>();
                    
                if (psaEmbeddedElement != null) {
                    var name = psaEmbeddedElement.Name;
                    var value = field.fieldInfo.GetValue(Object);

                    if (value != null) {
                        var xmlHolder = value as IXmlHolder;
                        // An XML holder's element is copied node by node; a wrapping element is
                        // added only when the tag asks for one and has a non-blank name.
                        if (xmlHolder != null) {
                            if (psaEmbeddedElement.UseNameAsContainerElement && !String.IsNullOrWhiteSpace(name))
                                xmlWriter.WriteStartElement(psaEmbeddedElement.Name);

                            using (var reader = new XmlNodeReader(xmlHolder.XmlElement))
                                xmlWriter.WriteNode(reader, false);

                            if (psaEmbeddedElement.UseNameAsContainerElement && !String.IsNullOrWhiteSpace(name))
                                xmlWriter.WriteEndElement();
                        }
                        else
                        {
                            Diagnostics.Assert(value.GetType().IsGenericType && value.GetType().GetGenericTypeDefinition() == typeof(EmbeddedValue<>), "field type must be EmbeddedValue<T>");

                            // Any other embedded value is cast to IValueHolder, and the cast
                            // throws for other types. Its inner value is written like an element
                            // value, without references, and is wrapped whenever the name is
                            // non-blank.
                            var valueHolder = (IValueHolder)value;
                            var valueAsObject = valueHolder.ValueAsObject;
                            if (valueAsObject != null) {
                                if (!String.IsNullOrWhiteSpace(name)) {
                                    xmlWriter.WriteStartElement(psaEmbeddedElement.Name);
                                }
                                writeSimpleObject(xmlWriter, valueAsObject, false);
                                if (!String.IsNullOrWhiteSpace(name)) {
                                    xmlWriter.WriteEndElement();
                                }
                            }
                        }
                    }
                }
            }
        }

        private void writeAttribute(XmlWriter xmlWriter, Object Object, Cid cid, FieldInfoEx field)
        {
            // A null value writes no attribute; a name left empty in the tag falls back to the
            // field name.
            object Value = field.fieldInfo.GetValue(Object);
            if (Value == null)
                return;
            
            PSAXmlAttribute attribute = field.getPSAXmlAttribute();
            string attributeName = attribute.Name;
            if (String.IsNullOrEmpty(attributeName))
                attributeName = field.fieldInfo.Name;

            // A content "path" under the start path is written relative to it. For example, with a
            // start path of C:\dumps, the value C:\dumps\a\b is written as a\b. The prefix is
            // matched without regard to case, and only up to a directory separator, so C:\dumps2\a
            // is written in full.
            if (cid != null && !String.IsNullOrEmpty(m_startCidPath) && field.fieldInfo.Name == "path" &&
                Value.ToString().StartsWith(m_startCidPath, StringComparison.OrdinalIgnoreCase) &&
                (Value.ToString().Length == m_startCidPath.Length || Path.EndsInDirectorySeparator(m_startCidPath) ||
                 Path.EndsInDirectorySeparator(Value.ToString().Substring(0, m_startCidPath.Length + 1))))
            {
                // path relative to backup location
                var relativeCidPath = Value.ToString().Substring(m_startCidPath.Length);
                // Only one leading separator is removed; a value equal to the start path becomes
                // an empty attribute.
                if(relativeCidPath.Length > 0) {
                    // skip slashes
                    char startChar = relativeCidPath[0];
                    if(startChar == Path.DirectorySeparatorChar || startChar == Path.AltDirectorySeparatorChar)
                        relativeCidPath = relativeCidPath.Substring(1);
                }

                xmlWriter.WriteAttributeString(attributeName, relativeCidPath);
                return;
            }
            
            xmlWriter.WriteAttributeString(attributeName, getObjectValue(Value));
        }

        private void writeElement(XmlWriter xmlWriter, object objectToSerialize, FieldInfoEx field)
        {
            PSAXmlElement attribute = field.getPSAXmlElement();

            object fieldValue = field.fieldInfo.GetValue(objectToSerialize);
            // A null value writes nothing, so an unset optional field just leaves its element out.
            if (fieldValue == null)
                return;

            // Elements bounded by panel version are left out for a dump version outside the bounds.
            if (m_dumpVersion != null && field.supportedPanelVersion != null && field.supportedPanelVersion.mustIgnore(m_dumpVersion))
                return;

            string name = attribute.Name;

            // Under MigrationMode references are used for every nested object, and for the
            // top-level dump only when it is the main dump. Under BackupMode they are used only
            // for nested objects, and under Ignore never. When references are used, a
            // PSAReferenceXmlElement tag swaps in its reference name.
            bool needWriteReference = m_referencesWritingMethod == ReferencesWritingMethod.MigrationMode ? (objectToSerialize != m_dumpToSerialize || m_dumpToSerialize.IsMain) :
                                      m_referencesWritingMethod == ReferencesWritingMethod.BackupMode ? (objectToSerialize != m_dumpToSerialize) : false;
            if (needWriteReference)
            {
                PSAReferenceXmlElement referenceElement = attribute as PSAReferenceXmlElement;
                if (referenceElement != null)
                    name = referenceElement.ReferenceName;
            }

            // The name falls back to the field name when neither the tag nor the reference name
            // gives one.
            if (String.IsNullOrEmpty(name))
                name = field.fieldInfo.Name;


            PSAXmlContainerElement containerAttr = field.getAttribute<PSAXmlContainerElement>();
            // A container field gets one wrapping element named after the field, with each item
            // inside named by ElementName. An empty collection is left out unless
            // WriteEmptyContainer is set, and a value that isn't a collection throws
            // InvalidOperationException.
            if(containerAttr != null)
            {
                // write container tag
                if(!(fieldValue is System.Collections.ICollection))
                    throw new InvalidOperationException("Target of PSAXmlContainerElement attribute is not implemented ICollection.");

                if(containerAttr.WriteEmptyContainer || ((System.Collections.ICollection) fieldValue).Count > 0)
                {
                    xmlWriter.WriteStartElement(name);
                    writeElementValue(xmlWriter, fieldValue, containerAttr.ElementName, needWriteReference);
                    xmlWriter.WriteEndElement();
                }
            }
            else
                writeElementValue(xmlWriter, fieldValue, name, needWriteReference);
        }

        private void writeElementValue(XmlWriter xmlWriter, object fieldValue, string name, bool needWriteReference)
        {
            // write element
            System.Collections.ICollection collection = fieldValue as System.Collections.ICollection;
            // Arrays and lists give one element per non-null item, all with the same name, and an
            // empty collection writes nothing; strings are not ICollection and are written as one
            // element.
            if(collection != null)
            {
                foreach(var item in collection)
                {
                    if(item == null)
                        continue;

                    xmlWriter.WriteStartElement(name);
                    writeSimpleObject(xmlWriter, item, needWriteReference );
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

        private static void writeReference(XmlWriter xmlWriter, IXmlReference objectToSerialize)
        {
            // Writes the target's name and guid, then for each key of its reference table one
            // element per referenced object, named by the key and filled the same way.
            xmlWriter.WriteAttributeString("name", objectToSerialize.Name);
            xmlWriter.WriteAttributeString("guid", objectToSerialize.Guid);

            // write references to other objects
            IXmlReferencesOwner owner = objectToSerialize as IXmlReferencesOwner;
            if (owner != null)
            {
                Dictionary<string, List<IXmlReference>> references = owner.XmlReferences;

                foreach (string key in references.Keys)
                {
                    foreach (IXmlReference reference in references[key])
                    {
                        xmlWriter.WriteStartElement(key);
                        writeReference(xmlWriter, reference);
                        xmlWriter.WriteEndElement();
                    }
                }
            }
        }

        private void writeSimpleObject(XmlWriter xmlWriter, object Object, bool writeReferencesElement)
        {
            // Size is counted for every Content reached here, whichever branch below then writes
            // it.
            Content content = Object as Content;
            if (content != null)
                m_cidSize += content.getContentSize();

            // The order of checks matters: value types such as enums and numbers are written as
            // text before any other test.
            if (typeof(ValueType).IsInstanceOfType(Object))
            {
                xmlWriter.WriteString(Object.ToString());
                return;
            }

            if(typeof(DumpObject).IsInstanceOfType(Object))
            {
                // Dump objects write their fields and then their string form as text, except
                // empty-type entities and empty strings.
                writeObject(xmlWriter, Object);
                if (!(Object is EmptyTypeEntity) && !String.IsNullOrEmpty(Object.ToString()))
                    xmlWriter.WriteString(Object.ToString());
            }
            else if(typeof(string).IsInstanceOfType(Object))
            {
                xmlWriter.WriteString(Object.ToString());
            }
            else if (writeReferencesElement && Object is IXmlReference)
            {
                // Only with references on does an IXmlReference become name, guid and reference
                // elements; otherwise it falls through to the later branches and is written field
                // by field.
                writeReference(xmlWriter, (IXmlReference)Object);
            }
            else if(Object is System.Xml.XmlNode)
            {
                // Only the node's inner XML is written raw, so the element the caller opened takes
                // the place of the node's own tag.
                xmlWriter.WriteRaw(((System.Xml.XmlNode)Object).InnerXml);
            }
            else
            {
                writeObject(xmlWriter, Object);
            }
        }
    }
}
