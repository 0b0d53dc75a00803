/*
 * Checks the schema's small value types: enum entity parsing, CBoolean strict and lenient forms,
 * CDate's date-only format, CEmail validation, Password type mapping and
 * PlanItemTypeEntity.TryParse.
 */
using System;
using psadumpschema.Types;
using Xunit;

namespace psadumpschema.Tests
{
    public class TypesTests
    {
        [Fact]
        public void EntityParse_ReadsTheXmlSpelling()
        {
            // With true, Parse accepts the hyphenated XML spelling. With false only the C# name is
            // accepted, and the XML form throws ArgumentException.
            CidTypeEntity entity = CidTypeEntity.Parse("user-data", true);

            Assert.Equal(CidType.user_data, entity.Value);
            Assert.Equal("user-data", entity.ToString());
            Assert.Throws<ArgumentException>(() => CidTypeEntity.Parse("user-data", false));
            Assert.Equal(CidType.user_data, CidTypeEntity.Parse("user_data", false).Value);
        }

        [Fact]
        public void CBoolean_StrictConstructorRefusesWhatTheLenientOneDefaults()
        {
            // The one-argument constructor ignores case but throws on unreadable text. The second
            // argument is used only when the text is unreadable or null.
            Assert.Throws<FormatException>(() => new CBoolean("yes"));
            Assert.Equal("true", new CBoolean("TRUE").ToString());
            Assert.True(new CBoolean("yes", true).Value);
            Assert.False(new CBoolean(null, false).Value);
            Assert.False(new CBoolean("false", true).Value);
        }

        [Fact]
        public void CDate_WritesAndReadsYearMonthDayOnly()
        {
            // The time of day is dropped when writing, and only the year-month-day form is read
            // back.
            Assert.Equal("2012-03-05", new CDate(new DateTime(2012, 3, 5, 14, 30, 0)).ToString());
            Assert.Equal(new DateTime(2012, 3, 5), CDate.DateTimeFromString("2012-03-05"));
            Assert.Throws<FormatException>(() => CDate.DateTimeFromString("05.03.2012"));
        }

        [Fact]
        public void CEmail_RefusesMalformedAddresses()
        {
            Assert.Equal("ann@mail.example.org", new CEmail("ann@mail.example.org").Value);
            Assert.Equal("first.last+tag@example.co.uk", new CEmail("first.last+tag@example.co.uk").Value);
            foreach (var bad in new[] { "no-at-sign", "two@@example.org", "sp ace@example.org", "@example.org", "tail@", "" }) {
                Exception error = Record.Exception(() => new CEmail(bad));
                Assert.Equal("PSADumpSchemaException", error?.GetType().Name);
            }
        }

        [Fact]
        public void Password_KeepsItsTypeAndWritesItsXmlSpelling()
        {
            Assert.Equal(PasswordType.plain, new Password("secret").type.Value);
            // "CRYPT" maps to PasswordType.crypt, which is written as "encrypted"; the value is
            // kept unchanged.
            var encrypted = new Password("$1$abc", "CRYPT");
            Assert.Equal(PasswordType.crypt, encrypted.type.Value);
            Assert.Equal("encrypted", encrypted.type.ToString());
            Assert.Equal("$1$abc", encrypted.Value);
        }

        [Fact]
        public void PlanItemTypeTryParse_GivesFalseForAnUnknownName()
        {
            PlanItemTypeEntity item;
            // The lower-case name matches Plan_Item_Custom. A failed parse leaves the out value
            // null.
            Assert.True(PlanItemTypeEntity.TryParse("plan_item_custom", out item));
            Assert.Equal(PlanItemType.Plan_Item_Custom, item.Value);
            Assert.False(PlanItemTypeEntity.TryParse("unknown", out item));
            Assert.Null(item);
        }
    }
}
