/*
 * Tests the typed value wrappers. Mapped enum entities write their dump spelling and parse it back
 * only when asked to, and dates, booleans and doubles are written the same under any culture.
 * CEmail rejects invalid addresses with a fixed message. InCulture switches the current culture
 * for one action and restores it even when the action throws, and the stamp tests use it too.
 */
using System;
using System.Globalization;
using psadumpschema;
using psadumpschema.Types;
using Xunit;

namespace psadumpschema.Tests
{
    public class TypedValueTests
    {
        /// <summary>
        /// Runs the action under the named culture, then restores the current one.
        /// </summary>
        internal static void InCulture(string name, Action action)
        {
            // The culture is saved first so the finally block can restore it, leaving later code
            // on this thread unaffected.
            CultureInfo culture = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo(name);
            try
            {
                action();
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
        }

        [Fact]
        public void MappedValueIsWrittenInDumpSpellingAndParsedBack()
        {
            Assert.Equal("user-data", new CidTypeEntity(CidType.user_data).ToString());
            // The second argument decides whether the dump spelling is accepted: with true,
            // user-data parses, and with false it throws.
            Assert.Equal(CidType.user_data, CidTypeEntity.Parse("user-data", true).Value);
            Assert.ThrowsAny<ArgumentException>(() => CidTypeEntity.Parse("user-data", false));
        }

        [Fact]
        public void ValuesUseDumpSpelling()
        {
            Assert.Equal("true", new CBoolean(true).ToString());
            Assert.Equal("2024-03-07", new CDate(new DateTime(2024, 3, 7)).ToString());
            Assert.Equal("encrypted", new Password("x", PasswordType.crypt).type.ToString());
            InCulture("ar-SA", () =>
            {
                // Under ar-SA, dates still come out as Gregorian year-month-day and doubles with a
                // dot, and both parse back.
                Assert.Equal("2024-03-07", new CDate(new DateTime(2024, 3, 7)).ToString());
                Assert.Equal(new DateTime(2024, 3, 7), CDate.DateTimeFromString("2024-03-07"));
                Assert.Equal("1.5", new CDouble(1.5).ToString());
                Assert.Equal(1.5, new CDouble(1.5).Value);
            });

            // Because in is a C# keyword, the enum value is in_, while its written form stays in.
            VirusfilterStateEntity virusfilter = VirusfilterStateEntity.Parse("in", true);
            Assert.Equal(VirusfilterStateType.in_, virusfilter.Value);
            Assert.Equal("in", virusfilter.ToString());

            Assert.Equal("dedicated", new IisAppPoolGlobalSettings.PoolModeEntity("dedicated").ToString());
            // PoolModeEntity takes a string and throws for one it does not know.
            Assert.ThrowsAny<ArgumentException>(() => new IisAppPoolGlobalSettings.PoolModeEntity("other"));
        }

        /// <summary>
        /// A missing @, white space, two @ signs and an empty domain label each fail, and the
        /// message quotes the address.
        /// </summary>
        [Theory]
        [InlineData("no-at-sign")]
        [InlineData("a b@example.com")]
        [InlineData("a@b@example.com")]
        [InlineData("a@example..com")]
        public void EmailRejectsInvalidAddress(string address)
        {
            Exception e = Assert.ThrowsAny<Exception>(() => new CEmail(address));
            Assert.Equal(string.Format("Email value '{0}' is not valid", address), e.Message);
        }

        [Fact]
        public void EmailKeepsValidAddress()
        {
            Assert.Equal("admin@example.com", new CEmail("admin@example.com").ToString());
        }
    }
}
