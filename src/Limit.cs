/*
 * Represents one limit value with its name as an XML attribute; the second constructor wraps a
 * LimitName in its entity type.
 */
using System;
using System.Xml.Serialization;

namespace psadumpschema
{
    public class Limit : psadumpschema.Types.TextTypeEntity
    {
        [PSAXml]
        public psadumpschema.Types.LimitNameEntity name;

        public Limit(String Value) : base(Value) { }
        public Limit(psadumpschema.Types.LimitName name, String Value) : this(Value)
        { this.name = new psadumpschema.Types.LimitNameEntity(name); }
    }
}
