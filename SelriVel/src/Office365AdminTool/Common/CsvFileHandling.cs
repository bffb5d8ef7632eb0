using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows.Forms;
namespace SelriVel.Office365AdminTool.Common
{
    /// <summary>
    /// Class for the cuztom CSV row 
    /// </summary>
    public class CsvRow : List<string>
    {
        #region Private Variable

        /// <summary>
        /// String containing the line text in CSV file
        /// </summary>
        private string m_strLineText;

        #endregion

        #region Property

        /// <summary>
        /// This property is used to return or setting up a value for string containing the text for line read from the file
        /// </summary>
        public string LineText
        {
            get { return m_strLineText; }
            set { m_strLineText = value; }
        }

        #endregion
    }

    /// <summary>
    /// Class to write the CSV file
    /// </summary>
    public class CsvFileWriter : StreamWriter
    {
        #region Methods

        /// <summary>
        /// Constructor for the CSV File writer
        /// </summary>
        /// <param name="stream">Reference of the stream</param>
        public CsvFileWriter(Stream stream)
            : base(stream)
        {
        }

        /// <summary>
        /// Constructor for the CSV File writer
        /// </summary>
        /// <param name="filename">Reference of the string file</param>
        public CsvFileWriter(string filename)
            : base(filename)
        {
        }

        /// <summary>
        /// This method is used to write the row to the file
        /// </summary>
        /// <param name="row">Row to be written</param>
      
        public void WriteRow(CsvRow row)
        {
            // Only values containing a comma, a quote or a line break are quoted. For example, the
            // values a, b"c and d,e are written as a,"b""c","d,e".
            StringBuilder builder = new StringBuilder();
            bool firstColumn = true;
            // A null value in the row throws here, because IndexOfAny is called on it.
            foreach (string value in row)
            {
                // Add separator if this isn't the first value
                if (!firstColumn)
                    builder.Append(',');
                // Implement special handling for values that contain comma, quote or line break
                // Enclose in quotes and double up any double quotes
                if (value.IndexOfAny(new char[] { '"', ',', '\r', '\n' }) != -1)
                    builder.AppendFormat("\"{0}\"", value.Replace("\"", "\"\""));
                else
                    builder.Append(value);
                firstColumn = false;
            }
            // The encoded line is stored on the row before writing, so after the call LineText
            // holds exactly what was written, without the line ending.
            row.LineText = builder.ToString();
            WriteLine(row.LineText);
        }

        #endregion
    }

    /// <summary>
    /// Class to read the CSV File 
    /// </summary>
    public class CsvFileReader : StreamReader
    {
        #region Methods

        /// <summary>
        /// Constructor for the CSV File reader
        /// </summary>
        /// <param name="stream">Source stream file</param>
        public CsvFileReader(Stream stream)
            : base(stream)
        {
        }

        /// <summary>
        /// Constructor for the CSV File reader
        /// </summary>
        /// <param name="filename">Source file name</param>
        public CsvFileReader(string filename)
            : base(filename)
        {
        }

        /// <summary>
        /// This method is used to read a CSV file row by row
        /// </summary>
        /// <param name="row">Row receiving the values read</param>
        /// <returns>True if any columns were read</returns>
       
        public bool ReadRow(CsvRow row)
        {
            // ReadLine returns null at the end of the stream. A blank line is a row of one empty
            // value, as the writer writes it.
            row.LineText = ReadLine();
            if (row.LineText == null)
                return false;
            int pos = 0;
            int rows = 0;
            while (pos <= row.LineText.Length)
            {
                string value;

                // Special handling for quoted field
                if (pos < row.LineText.Length && row.LineText[pos] == '"')
                {
                    // Skip initial quote
                    pos++;

                    // Parse quoted value
                    int start = pos;
                    // Each field must fit on one line, because a quoted value that contains a line
                    // break is not joined with the line that follows it.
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
                                // This steps back onto the closing quote, so that after the loop
                                // pos points to it and the Substring excludes it.
                                pos--;
                                break;
                            }
                        }
                        pos++;
                    }
                    // If no closing quote is found, the value runs to the end of the line.
                    value = row.LineText.Substring(start, pos - start);
                    // Doubled quotes are reduced to one. For example, the field "a""b" yields a"b.
                    value = value.Replace("\"\"", "\"");
                }
                else
                {
                    // Parse unquoted value
                    int start = pos;
                    while (pos < row.LineText.Length && row.LineText[pos] != ',')
                        pos++;
                    value = row.LineText.Substring(start, pos - start);
                }

                // Add field to list
                if (rows < row.Count)
                    row[rows] = value;
                else
                    row.Add(value);
                rows++;

                // Eat up to and including next comma
                while (pos < row.LineText.Length && row.LineText[pos] != ',')
                    pos++;
                // The row ends at the end of the line; after a trailing comma the loop runs once
                // more and adds the empty last field, so a,b, yields three values.
                if (pos < row.LineText.Length)
                    pos++;
                else
                    break;
            }
            // Delete any unused items
            while (row.Count > rows)
                row.RemoveAt(rows);

            // Return true if any columns read
            return (row.Count > 0);
        }

        #endregion
    }
}
