/*
 * Stores a file-sharing setting as its enum name in DumpObject's string storage.
 */
using System;

namespace psadumpschema.Types
{
    public class FileSharingSettingTypeEntity : DumpObject
    {
        public FileSharingSettingTypeEntity(FileSharingSettingType value)
        {
            this.Value = value;
        }

        public FileSharingSettingType Value
        {
            // Parses the stored name back; a string that is neither a member name nor a number
            // throws.
            get { return (FileSharingSettingType)Enum.Parse(typeof(FileSharingSettingType), getStrVal()); }

            set { setStrVal(value.ToString()); }
        }
    }
}
