/*
 * Converts a sequence of syslog messages into a DataTable named SyslogMessages with five columns:
 * timestamp, severity, facility, host name and message text. The schema is built first, and then
 * each message becomes one row, filled by matching each column's name to the message property it
 * holds.
 */
using System.Data;
using System.Collections.Generic;


namespace Syslog.Utils
{
    public class SyslogMessagesToDataTable
    {
        /// <summary>
        /// Reads the input once, in order. An empty sequence gives a table with the full schema but
        /// no rows, and a null sequence throws as soon as the foreach starts.
        /// </summary>
        public static DataTable MessagesToDataTable(IEnumerable<SyslogMessage> messages)
        {
            DataTable messageDataTable = new DataTable("SyslogMessages");

            DataColumn dateTimeColumn = new DataColumn("DateTime", typeof(System.DateTime));
            dateTimeColumn.Caption = "Date Time";
            messageDataTable.Columns.Add(dateTimeColumn);

            DataColumn severityColumn = new DataColumn("Severity", typeof(int));
            severityColumn.Caption = "Severity";
            messageDataTable.Columns.Add(severityColumn);

            DataColumn facilityColumn = new DataColumn("Facility", typeof(int));
            facilityColumn.Caption = "Facitlity";
            messageDataTable.Columns.Add(facilityColumn);

            DataColumn hostNameColumn = new DataColumn("HostName", typeof(string));
            hostNameColumn.Caption = "Host Name";
            messageDataTable.Columns.Add(hostNameColumn);

            DataColumn messageColumn = new DataColumn("Message", typeof(string));
            messageColumn.Caption = "Message";
            messageDataTable.Columns.Add(messageColumn);

            foreach (SyslogMessage message in messages)
            {
                var row = messageDataTable.NewRow();
                // Cells are chosen by ColumnName string, so renaming a column above without
                // changing its matching case label leaves that cell at its default DBNull.
                foreach (DataColumn dataColumn in messageDataTable.Columns)
                {
                    switch (dataColumn.ColumnName)
                    {
                        case "DateTime":
                            {
                                row[dataColumn] = message.DateTime;
                            }
                            break;
                        case "Severity":
                            {
                                // Cast to int so the value matches the int type the Severity
                                // column was declared with; Facility is handled the same way
                                // below.
                                row[dataColumn] = (int)message.Severity;
                            }
                            break;
                        case "Facility":
                            {
                                row[dataColumn] = (int)message.Facility;
                            }
                            break;
                        case "HostName":
                            {
                                row[dataColumn] = message.HostName;
                            }
                            break;
                        case "Message":
                            {
                                row[dataColumn] = message.MessageText;
                            }
                            break;
                    }

                }
                // NewRow only creates a detached row that fits the schema, so it appears in the
                // table only once it is added here.
                messageDataTable.Rows.Add(row);
            }


            return messageDataTable;

        }
    }
}
