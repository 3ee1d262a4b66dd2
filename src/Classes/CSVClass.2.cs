/*
 * Moves CSV content between byte arrays, files and streams: CreateCSVFile dumps a byte buffer to a
 * file, CsvFileWriter turns a CsvRow's fields into one comma-separated line, and CsvFileReader
 * splits a line back into a CsvRow. A CsvRow carries both the field list and the raw LineText, and
 * each writer or reader call overwrites that text with the line it just wrote or read. Because the
 * reader overwrites fields in place and trims any surplus, one CsvRow object can be reused for
 * every line of a file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace NorlaNo.Classes
{
    public static class CSVClass
    {
        /// <summary>
        /// Writes the bytes unchanged; FileMode.Create replaces any existing file of the same name,
        /// and an empty array yields an empty file.
        /// </summary>
        public static void CreateCSVFile(string FileName, byte[] FileData)
        {
            using (MemoryStream memory = new MemoryStream(FileData))
            {
                using (FileStream stream = new FileStream(FileName, FileMode.Create, FileAccess.Write))
                {
                    memory.WriteTo(stream);
                    stream.Close();
                }
                memory.Close();
            }
           
        }

        /// <summary>
        /// Field values in column order, with LineText holding the whole line last written or read
        /// for them.
        /// </summary>
        public class CsvRow : List<string>
        {
            public string LineText { get; set; }
        }

        public class CsvFileWriter : StreamWriter
        {
            public CsvFileWriter(Stream stream) : base(stream) { }

            public CsvFileWriter(string filename) : base(filename) { }

            /// <summary>
            /// Fields are always joined with a comma, whatever Separator a reader uses. A field
            /// holding a quote or comma is wrapped in quotes with its quotes doubled, so ab"c,d
            /// becomes "ab""c,d". Each value must be non-null, since IndexOfAny is called on it.
            /// </summary>
            public void WriteRow(CsvRow row)
            {
                StringBuilder builder = new StringBuilder();
                bool firstColumn = true;
                foreach (string value in row)
                {
                    if (!firstColumn) builder.Append(',');
                    if (value.IndexOfAny(new char[] { '"', ',' }) != -1)
                        builder.AppendFormat("\"{0}\"", value.Replace("\"", "\"\""));
                    else builder.Append(value);
                    firstColumn = false;
                }
                row.LineText = builder.ToString();
                this.WriteLine(row.LineText);
            }
        }

        public class CsvFileReader : StreamReader
        {
            // The character between fields: a comma unless the caller sets another, such as the
            // ';' of a grid's CSV export.
            public char Separator { get; set; } = ',';

            public CsvFileReader(Stream stream) : base(stream) { }

            public CsvFileReader(string filename) : base(filename) { }

            /// <summary>
            /// Returns false at end of stream and also on a blank line, so a loop over ReadRow
            /// stops at the first empty line. Fields overwrite the row's existing items in place,
            /// and surplus items from a longer earlier line are removed afterward.
            /// </summary>
            public bool ReadRow(CsvRow row)
            {
                row.LineText = this.ReadLine();
                if (String.IsNullOrEmpty(row.LineText)) return false;

                int pos = 0;
                int rows = 0;

                while (pos < row.LineText.Length)
                {
                    string value;

                    // Special handling for quoted field
                    if (row.LineText[pos] == '"')
                    {
                        // Skip initial quote
                        pos++;

                        // Parse quoted value
                        int start = pos;
                        while (pos < row.LineText.Length)
                        {
                            // Test for quote character
                            if (row.LineText[pos] == '"')
                            {
                                // Found one
                                pos++;

                                // If two quotes together, keep one
                                // Otherwise, indicates end of value
                                if (pos >= row.LineText.Length || row.LineText[pos] != '"')
                                {
                                    // Step back onto the closing quote so the substring below ends
                                    // before it. For "a""b",c the loop stops here at index 5,
                                    // giving a""b, which becomes a"b after the replace.
                                    pos--;
                                    break;
                                }
                            }
                            pos++;
                        }
                        value = row.LineText.Substring(start, pos - start);
                        value = value.Replace("\"\"", "\"");
                    }
                    else
                    {
                        // Parse unquoted value
                        int start = pos;
                        while (pos < row.LineText.Length && row.LineText[pos] != Separator) pos++;
                        value = row.LineText.Substring(start, pos - start);
                    }

                    // Add field to list
                    if (rows < row.Count) row[rows] = value;
                    else row.Add(value);
                    rows++;

                    // Eat up to and including next separator
                    while (pos < row.LineText.Length && row.LineText[pos] != Separator) pos++;
                    // Consuming a separator at the very end of the line ends the loop, so the line
                    // a, gives one field and no trailing empty one.
                    if (pos < row.LineText.Length) pos++;
                }
                // Delete any unused items
                while (row.Count > rows) row.RemoveAt(rows);

                // Return true if any columns read
                return (row.Count > 0);
            }
        }
    }
}
