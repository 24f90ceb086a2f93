// Stand-in for the LumenWorks CSV reader (LumenWorks.Framework.IO.Csv.CsvReader), which no
// registry serves. It holds only the members the suite calls and hands the parsing to the served
// CsvHelper parser: fields split on the delimiter, quoted fields with the escape character before
// a quote inside them, lines that start with the comment character skipped, values left as read.
using System;
using System.Globalization;
using System.IO;
using CsvHelper;
using CsvHelper.Configuration;

namespace LumenWorks.Framework.IO.Csv
{
    /// <summary>
    /// Which values the reader trims; None leaves every value as read.
    /// </summary>
    public enum ValueTrimmingOptions
    {
        None = 0
    }

    /// <summary>
    /// Reads a CSV text one record at a time.
    /// </summary>
    public class CsvReader : IDisposable
    {
        private readonly CsvParser _parser;
        private string[] _record = new string[0];

        public CsvReader(TextReader reader, bool hasHeaders, char delimiter, char quote, char escape, char comment, ValueTrimmingOptions trimmingOptions)
        {
            var configuration = new CsvConfiguration(CultureInfo.InvariantCulture)
            {
                Delimiter = delimiter.ToString(),
                Quote = quote,
                Escape = escape,
                Comment = comment,
                AllowComments = true,
                TrimOptions = TrimOptions.None
            };
            _parser = new CsvParser(reader, configuration);
            // The header record names the fields; the records read after it are the data.
            if (hasHeaders)
            {
                _parser.Read();
            }
        }

        /// <summary>
        /// The number of fields of the current record.
        /// </summary>
        public int FieldCount
        {
            get { return _record.Length; }
        }

        /// <summary>
        /// Moves to the next record; false at the end of the text.
        /// </summary>
        public bool ReadNextRecord()
        {
            if (!_parser.Read())
            {
                return false;
            }
            _record = _parser.Record;
            return true;
        }

        /// <summary>
        /// Copies the current record's fields into array, from its start.
        /// </summary>
        public void CopyCurrentRecordTo(string[] array)
        {
            _record.CopyTo(array, 0);
        }

        public void Dispose()
        {
            _parser.Dispose();
        }
    }
}
