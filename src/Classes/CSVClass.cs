/*
 * Writes and reads comma-separated text one line at a time. CsvFileWriter and CsvFileReader extend
 * StreamWriter and StreamReader, and both work through CsvRow, a list of field strings that also
 * keeps the raw line. Writing quotes any field that holds a comma or double quote and doubles its
 * quotes; reading undoes that quoting. CreateCSVFile separately copies a ready byte array straight
 * to a file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace NorlaNo.Classes
{
    static public class CSVClass
    {
        //CSV Classes
        static public void CreateCSVFile(string FileName, byte[] FileData)
        {
            using (MemoryStream mem = new MemoryStream(FileData))
            {
                using (FileStream fs = new FileStream(FileName, FileMode.Create, FileAccess.Write))
                {
                    mem.WriteTo(fs);
                    fs.Close();
                }
                mem.Close();
            }
        }
        /// <summary>
        /// LineText holds the raw line: WriteRow sets it to the text it writes, and ReadRow sets it
        /// to the line it parsed.
        /// </summary>
        public class CsvRow : List<string>
        {
            //CSV row class
            public string LineText { get; set; }
        }
        public class CsvFileWriter : StreamWriter
        {
            //To write the CSV file
            public CsvFileWriter(Stream stream)
                : base(stream)
            {
            }

            public CsvFileWriter(string filename)
                : base(filename)
            {
            }

            /// <summary>
            /// Writes a single row to a CSV file.
            /// </summary>
            /// <param name="row">The row to be written</param>
            public void WriteRow(CsvRow row)
            {
                StringBuilder builder = new StringBuilder();
                bool firstColumn = true;
                // Every value must be non-null, since IndexOfAny is called on it. For example, the
                // fields a, b,c and say "hi" become the line a,"b,c","say ""hi""".
                foreach (string value in row)
                {
                    // Add separator if this isn't the first value
                    if (!firstColumn)
                        builder.Append(',');

                    // Implement special handling for values that contain comma or quote
                    // Enclose in quotes and double up any double quotes
                    if (value.IndexOfAny(new char[] { '"', ',' }) != -1)
                        builder.AppendFormat("\"{0}\"", value.Replace("\"", "\"\""));
                    else
                        builder.Append(value);
                    firstColumn = false;
                }
                // WriteLine adds the writer's newline, so LineText keeps the text without it.
                row.LineText = builder.ToString();
                WriteLine(row.LineText);
            }
        }
        public class CsvFileReader : StreamReader
        {
            //To read the CSV file
            // The character between fields: a comma unless the caller sets another, such as the
            // ';' of a grid's CSV export.
            public char Separator { get; set; } = ',';

            public CsvFileReader(Stream stream)
                : base(stream)
            {
            }

            public CsvFileReader(string filename)
                : base(filename)
            {
            }

            /// <summary>
            /// Reads a row of data from a CSV file
            /// </summary>
            /// <param name="row"></param>
            /// <returns></returns>
            public bool ReadRow(CsvRow row)
            {
                // ReadLine gives null at end of stream; both that and a blank line make ReadRow
                // return false, so a blank line stops a loop driven by this result.
                row.LineText = ReadLine();
                if (String.IsNullOrEmpty(row.LineText))
                    return false;

                int pos = 0;
                // rows counts fields parsed so far, not lines; it indexes into row so one CsvRow
                // can be reused across calls.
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
                        // Traced on "x ""y""",z: the scan passes each doubled quote, stops on the
                        // closing quote before the comma, takes x ""y"" and turns it into x "y". A
                        // missing closing quote takes the rest of the line.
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
                                    // Stepping back leaves pos on the closing quote, so the
                                    // Substring below excludes it.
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
                        while (pos < row.LineText.Length && row.LineText[pos] != Separator)
                            pos++;
                        value = row.LineText.Substring(start, pos - start);
                    }

                    // Add field to list

                    if (rows < row.Count)
                        row[rows] = value;
                    else
                        row.Add(value);
                    // Existing slots are overwritten before new ones are appended, so a row that
                    // held five fields holds three after reading a three-field line, once the
                    // removal loop drops the extra two.
                    rows++;

                    // Eat up to and including next separator

                    while (pos < row.LineText.Length && row.LineText[pos] != Separator)
                        pos++;
                    // This steps past the comma. Any text between a closing quote and the next
                    // comma is skipped, so "ab"cd,e reads as ab and e. A trailing comma ends the
                    // loop, so a, reads as one field.
                    if (pos < row.LineText.Length)
                        pos++;
                }
                // Delete any unused items
                while (row.Count > rows)
                    row.RemoveAt(rows);

                // Return true if any columns read
                return (row.Count > 0);
            }
        }

    }
}
