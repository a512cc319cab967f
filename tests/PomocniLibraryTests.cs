/*
 * Tests the PomocniLibrary extension methods for converting and formatting values, plus its checks
 * for OIB numbers, passwords, document numbers and duplicate-key errors.
 */
using System.Globalization;
using System.Threading;
using PomocniLibrary;
using Xunit;

namespace Tests
{
    public class PomocniLibraryTests
    {
        public PomocniLibraryTests()
        {
            // xUnit creates a new instance for every test, so each test runs under hr-HR. That
            // culture uses a comma as the decimal separator and a dot for grouping, which the
            // expected strings below depend on.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("hr-HR");
        }

        [Fact]
        public void ConversionsOfTypedValues()
        {
            Assert.Equal(12, "12".ToNullableInt());
            Assert.Null(" ".ToNullableInt());
            Assert.Null("12a".ToNullableInt());
            Assert.Equal(5, ((object)5).ToNullableInt01());
            Assert.Null(((object)null).ToNullableInt01());
            // "12,5" parses under hr-HR. The 01 variant on the line after also accepts "12.5" with
            // a dot.
            Assert.Equal(12.5m, "12,5".ToNullableDecimal());
            Assert.Null("".ToNullableDecimal());
            Assert.Equal(12.5m, "12.5".ToNullableDecimal01());
            Assert.Equal(0, "x".ToInt01());
            // Surrounding spaces are trimmed, so " 7 " gives 7. Text that will not parse, such as
            // "x", gives 0 instead of throwing.
            Assert.Equal(7, " 7 ".ToInt01(null, null));
            Assert.Equal(0, ((int?)null).ToInt());
            Assert.Equal(0m, ((decimal?)null).ToDecimal());
            // Because 2.5 becomes 3, halves round away from zero, not to the nearest even number.
            // Round01 follows the same rule, giving 2.345 → 2.35.
            Assert.Equal(3, 2.5.ToInt());
        }

        [Fact]
        public void ZeroAndEmptyBecomeNull()
        {
            Assert.Null(0.NulaToNull());
            Assert.Null(((object)0).ToNullableInt01());
            Assert.Equal(4, ((int?)4).NulaToNull());
            Assert.Null(((decimal?)0m).NulaToNull());
            Assert.Null("  ".EmptyToNull());
            Assert.Equal("a", "a".EmptyToNull());
            Assert.Null(((object)"").ToNullableString());
            Assert.Equal("", ((string)null).NullToEmpty());
        }

        [Fact]
        public void DecimalsAreShownAsTheScreensReadThemBack()
        {
            Assert.Equal("", ((decimal?)null).ToString001());
            Assert.Equal("12,5", 12.5m.ToString001());
            Assert.Equal(12.5m, 12.5m.ToString001().ToNullableDecimal());
            // With grouping, 1234.5 becomes "1.234,50". Without grouping, 1234.567 rounds to
            // "1234,57".
            Assert.Equal("1.234,50", ((decimal?)1234.5m).ToString001(2, true));
            Assert.Equal("1234,57", ((decimal?)1234.567m).ToString001(2, false));
            Assert.Equal("", ((int?)null).ToString01());
            Assert.Equal(2.35m, 2.345m.Round01(2));
        }

        [Fact]
        public void TextEndings()
        {
            Assert.Equal("Naziv:", "naziv".FirstCharToUpper().EndItWidth01(":"));
            Assert.Equal("Naziv:", "Naziv:".EndItWidth01(":"));
            Assert.Equal("Izbrisati ", "Izbrisati?".RemoveEndChars("?").EndItWidth01(" "));
        }

        [Fact]
        public void CheckOIB()
        {
            string error = null;
            // Changing only the last digit makes the check digit fail, which is reported as
            // "Neispravan OIB". A three-character input fails the length check first, and its
            // message replaces the earlier one in the same ref variable.
            Assert.True(Pomocna.CheckOIB("69435151530", ref error));
            Assert.False(Pomocna.CheckOIB("69435151531", ref error));
            Assert.Equal("Neispravan OIB", error);
            Assert.False(Pomocna.CheckOIB("123", ref error));
            Assert.Equal("OIB mora imati 11 znakova.", error);
        }

        [Fact]
        public void TestPassword()
        {
            // The three cases show that a password needs an upper-case letter and a digit.
            // Dropping either one fails.
            Assert.True(Pomocna.TestPassword("Lozinka1"));
            Assert.False(Pomocna.TestPassword("lozinka1"));
            Assert.False(Pomocna.TestPassword("Lozinka"));
        }

        [Fact]
        public void ValidateBroj()
        {
            int broj;
            // With the flag true, the number between the prefix and the suffix must have three
            // digits: "007" gives 7, while "07" is rejected. With the flag false, both strings
            // shown are rejected.
            Assert.True(Pomocna.ValidateBroj(true, "UL007/26", "UL", "/26", out broj));
            Assert.Equal(7, broj);
            Assert.False(Pomocna.ValidateBroj(true, "UL07/26", "UL", "/26", out broj));
            Assert.False(Pomocna.ValidateBroj(false, "UL007/26", "UL", "/26", out broj));
            Assert.False(Pomocna.ValidateBroj(false, "XX7/26", "UL", "/26", out broj));
        }

        [Fact]
        public void ErrorNamesTheDuplicateIndex()
        {
            // A database message naming an IX_ index is turned into Croatian text that uses the
            // noun passed in.
            string text = new System.Exception("Cannot insert duplicate key in IX_Drzava_Naziv").Error("država");
            Assert.Contains("U bazi već postoji država sa istim nazivom.", text);
        }
    }
}
