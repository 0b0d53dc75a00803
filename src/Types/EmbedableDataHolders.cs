/*
 * Wraps data written into the dump as embedded elements: EmbeddedValue holds a typed value and
 * EmbeddedXml an XML element, and StructureSerializer writes each kind by its own path.
 */
using System.Xml;

namespace psadumpschema.Types
{
    public class EmbeddedValue<T> : IValueHolder, IEmbeddedElement<T>
    {
        public EmbeddedValue(T value)
        {
            this.value = value;
        }

        public T Value
        {
            get { return value; }
        }

        public object ValueAsObject
        {
            get { return this.value; }
        }

        private T value;
    }

    public class EmbeddedXml<T> : IXmlHolder, IEmbeddedElement<T>
    {
        public XmlElement XmlElement { get; private set; }

        public EmbeddedXml(XmlElement element)
        {
            this.XmlElement = element;
        }

        /// <summary>
        /// The text is parsed into a new document and its root element is kept; malformed XML
        /// throws here.
        /// </summary>
        public EmbeddedXml(string xml)
        {
            var doc = new XmlDocument();
            doc.LoadXml(xml);
            this.XmlElement = doc.DocumentElement;
        }
    }
}
