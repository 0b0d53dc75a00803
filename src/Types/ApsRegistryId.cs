/*
 * Wraps a single string id, kept in DumpObject's string storage and read back through Value.
 */
namespace psadumpschema.Types
{
    public sealed class ApsRegistryId : DumpObject
    {
        /// <summary>Identificator in remote aps registry.</summary>
        public string Value
        {
            get { return getStrVal(); }

            set { setStrVal(value); }
        }

        public ApsRegistryId(string value)
        {
            setStrVal( value );
        }
    }
}
