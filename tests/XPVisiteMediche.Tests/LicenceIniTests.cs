using System;
using System.IO;
using System.Text;
using Licensing2;
using TrialLicensing;
using Xunit;

namespace XPVisiteMediche.Tests
{
    // The INI text of the licence engine. The writer's brackets, line ends and the marker it strips
    // from values are hidden strings (empty here, and String.Replace refuses an empty one), so no
    // written key line can be read back: the texts read below are written by hand.
    public class LicenceIniTests
    {
        /// <summary>
        /// The licence state is process-wide. It is set to activated so the engine's calls run
        /// behind the check.
        /// </summary>
        public LicenceIniTests()
        {
            LicenseManager2.WriteActivated(true);
        }

        /// <summary>
        /// Parsing happens in the constructor, so a malformed line throws here, before any read.
        /// </summary>
        static CipherHelper.CipherStream Read(string text)
        {
            return new CipherHelper.CipherStream(new MemoryStream(Encoding.UTF8.GetBytes(text)));
        }

        [Fact]
        public void ReadsRecordsWithTheirValuesAndComments()
        {
            // The comment line comes before the first section and is not a record. A ';' after a
            // header or a value is a comment of that section or item.
            CipherHelper.ItemCollector records = Read(
                "; made by hand\r\n[First] ; its comment\r\nname = value ; a note\r\nquoted = \"  two  \"\r\nempty =\r\n\r\n[Second]\r\nkey=1\r\n").FZVBOdAhQa();

            Assert.Equal(2, records.Count);
            CipherHelper.LicenseRecord first = records["First"];
            Assert.Equal(3, first.Count);
            Assert.Equal("value", first.GetValue("name"));
            Assert.Equal("a note", first.GetItem(0).SecondaryText);
            // Quotes keep the inner spaces. A key with nothing after '=' reads as the empty
            // string, while null means the key is absent.
            Assert.Equal("  two  ", first.GetValue("quoted"));
            Assert.Equal("", first.GetValue("empty"));
            Assert.Null(first.GetItem(2).SecondaryText);
            Assert.Null(first.GetValue("missing"));
            Assert.Equal("1", records[1].GetValue("key"));
        }

        [Fact]
        public void ARepeatedNameKeepsItsPlaceAndTakesTheLastValue()
        {
            // The second [A] replaces the first one's keys: x is gone, only z remains, and there
            // are still two records.
            CipherHelper.ItemCollector records = Read("[A]\nx = 1\ny = 2\nx = 3\n[B]\n[A]\nz = 4\n").FZVBOdAhQa();

            CipherHelper.LicenseRecord record = records["A"];
            Assert.Equal(2, records.Count);
            Assert.Equal("4", record.GetValue("z"));
            Assert.Null(record.GetValue("x"));

            // Built by hand, J0Q3RpuFpd on a name already held overwrites the value and the
            // comment at index 0 instead of appending.
            record = new CipherHelper.LicenseRecord("A");
            record.Add("x", "1", null);
            record.Add("y", "2", null);
            record.J0Q3RpuFpd("x", "3", "c");
            Assert.Equal(2, record.Count);
            Assert.Equal("x", record.GetItem(0).Name);
            Assert.Equal("3", record.GetValue("x"));
            Assert.Equal("c", record.GetItem(0).SecondaryText);
        }

        [Theory]
        [InlineData("[A]\nno separator\n")]
        [InlineData("[A\nx = 1\n")]
        [InlineData("[A]\nx = \"open\n")]
        public void AMalformedLineRaisesParseException(string text)
        {
            Assert.Throws<CipherHelper.ParseException>(() => Read(text));
        }

        [Fact]
        public void ARecordNameAlreadyHeldIsRefusedWithTheCollectionsOwnMessage()
        {
            CipherHelper.ItemCollector records = new CipherHelper.ItemCollector();
            records.Add2(new CipherHelper.LicenseRecord("A"));

            // A duplicate name throws and leaves the collection with its single record.
            ArgumentException refused = Assert.Throws<ArgumentException>(() => records.Add2(new CipherHelper.LicenseRecord("A")));
            // The text comes from the collection's own resource table, so the test compares
            // against that rather than against literal text.
            Assert.Equal(CipherHelper.ItemCollector.GetResourceString(5542), refused.Message);
            Assert.Single(records);
        }

        [Fact]
        public void TheWriterRefusesAKeyBeforeAnySectionEvenAfterACommentLine()
        {
            CipherHelper.CsvWriter writer = new CipherHelper.CsvWriter(new StringWriter());
            Assert.Throws<InvalidOperationException>(() => writer.WriteAssignment("k", "v"));

            // A comment line does not open a section, so a key is still refused afterwards.
            writer.WriteValue("note");
            Assert.Throws<InvalidOperationException>(() => writer.WriteAssignment("k", "v"));
        }
    }
}
