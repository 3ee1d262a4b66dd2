/*
 * Writes two rows to an in-memory stream with CsvFileWriter, checks the quoted text of the first,
 * then rewinds and reads both back with CsvFileReader, expecting the original values and then
 * false at the end.
 */
using System.IO;
using NorlaNo.Classes;
using Xunit;

namespace NorlaNo.Tests
{
    public class CsvClassTests
    {
        [Fact]
        public void WrittenRowsReadBackWithCommasAndQuotes()
        {
            var stream = new MemoryStream();
            var writer = new CSVClass.CsvFileWriter(stream);
            var row = new CSVClass.CsvRow { "a", "b,c", "say \"hi\"", "" };
            writer.WriteRow(row);
            writer.WriteRow(new CSVClass.CsvRow { "2", "x" });
            writer.Flush();
            // Fields holding a comma or a quote are wrapped in quotes, with inner quotes doubled,
            // and the empty last field leaves a trailing comma.
            Assert.Equal("a,\"b,c\",\"say \"\"hi\"\"\",", row.LineText);

            stream.Position = 0;
            var reader = new CSVClass.CsvFileReader(stream);
            var read = new CSVClass.CsvRow();
            Assert.True(reader.ReadRow(read));
            // Only the first three fields are compared.
            Assert.Equal(new[] { "a", "b,c", "say \"hi\"" }, read.GetRange(0, 3));
            Assert.True(reader.ReadRow(read));
            Assert.Equal(new[] { "2", "x" }, read);
            Assert.False(reader.ReadRow(read));
        }
    }
}
