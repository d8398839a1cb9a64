using System;
using System.Collections;
using System.Configuration;
using System.Data;
using System.IO;
using Mono.Data.Sqlite;

namespace TalmeNex
{
    /// <summary>
    /// The typed tables of the local SQLite database smcdb, with the columns the program reads.
    /// </summary>
    public class DataSetSqlLite : DataSet
    {
        /// <summary>
        /// A table that makes rows of its typed row class and enumerates them.
        /// </summary>
        public class TypedTable : DataTable, IEnumerable
        {
            /// <summary>
            /// rowType and newRow must describe the same class. Load builds rows through
            /// NewRowFromBuilder, and callers cast Rows[0] to the typed row.
            /// </summary>
            private readonly Type rowType;
            private readonly Func<DataRowBuilder, DataRow> newRow;

            protected TypedTable(string name, Type rowType, Func<DataRowBuilder, DataRow> newRow) : base(name)
            {
                this.rowType = rowType;
                this.newRow = newRow;
            }

            protected override Type GetRowType()
            {
                return rowType;
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return newRow(builder);
            }

            /// <summary>
            /// DataTable alone cannot be used in foreach. This lets code such as InitData loop over
            /// the table itself.
            /// </summary>
            public IEnumerator GetEnumerator()
            {
                return Rows.GetEnumerator();
            }
        }

        public class ContentElementsDataTable : TypedTable
        {
            public ContentElementsDataTable() : base("ContentElements", typeof(ContentElementsRow), builder => new ContentElementsRow(builder))
            {
            }
        }

        public class ContentElementsRow : DataRow
        {
            internal ContentElementsRow(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// The unboxing cast needs the column to load as long; any other stored type throws
            /// InvalidCastException.
            /// </summary>
            public long id { get { return (long)this["id"]; } }
            /// <summary>
            /// These string casts throw on a NULL column, so callers check the matching IsXNull
            /// method first.
            /// </summary>
            public string Time { get { return (string)this["Time"]; } }
            public string Url { get { return (string)this["Url"]; } }
            public string Title { get { return (string)this["Title"]; } }
            public string Body { get { return (string)this["Body"]; } }
            public string Tags { get { return (string)this["Tags"]; } }
            public string Status { get { return (string)this["Status"]; } }

            public bool IsTimeNull() { return IsNull("Time"); }
            public bool IsUrlNull() { return IsNull("Url"); }
            public bool IsTitleNull() { return IsNull("Title"); }
            public bool IsBodyNull() { return IsNull("Body"); }
            public bool IsTagsNull() { return IsNull("Tags"); }
            public bool IsStatusNull() { return IsNull("Status"); }
        }

        public class sitesInfoDataTable : TypedTable
        {
            public sitesInfoDataTable() : base("sitesInfo", typeof(sitesInfoRow), builder => new sitesInfoRow(builder))
            {
            }
        }

        public class sitesInfoRow : DataRow
        {
            internal sitesInfoRow(DataRowBuilder builder) : base(builder)
            {
            }

            public string siteUrl { get { return (string)this["siteUrl"]; } }
            /// <summary>
            /// Convert.ToDecimal accepts any numeric storage type, unlike a direct cast. A NULL
            /// column throws InvalidCastException.
            /// </summary>
            public decimal siteToolBarStatus { get { return Convert.ToDecimal(this["siteToolBarStatus"]); } }

            public bool IssiteUrlNull() { return IsNull("siteUrl"); }
        }
    }
}

namespace TalmeNex.DataSetSqlLiteTableAdapters
{
    /// <summary>
    /// Opens smcdb through the connection string the config names, and runs the schema script,
    /// which creates what a clean database lacks and leaves what is stored.
    /// </summary>
    static class SqlLiteConnection
    {
        public static SqliteConnection Open()
        {
            // The indexer returns null when the named connection string is absent, so the member
            // access then throws.
            SqliteConnection connection = new SqliteConnection(ConfigurationManager.ConnectionStrings["TalmeNex.Properties.Settings.EllarelConnectionString"].ConnectionString);
            connection.Open();
            // The schema script runs on every open, so it must be safe to run again on a filled
            // database.
            using (StreamReader reader = new StreamReader(typeof(SqlLiteConnection).Assembly.GetManifestResourceStream("TalmeNex.smcdb.sql")))
            using (SqliteCommand command = new SqliteCommand(reader.ReadToEnd(), connection))
            {
                command.ExecuteNonQuery();
            }
            return connection;
        }

        public static SqliteCommand Command(SqliteConnection connection, string sql, object[] values)
        {
            SqliteCommand command = new SqliteCommand(sql, connection);
            for (int i = 0; i < values.Length; i++)
            {
                // A null value is sent as DBNull so the statement stores SQL NULL.
                command.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
            }
            return command;
        }

        /// <summary>
        /// Each call opens its own connection, reruns the schema script and closes the connection.
        /// The return value is the number of rows affected.
        /// </summary>
        public static int Execute(string sql, params object[] values)
        {
            using (SqliteConnection connection = Open())
            using (SqliteCommand command = Command(connection, sql, values))
            {
                return command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Returns the first column of the first row, or null for no row or a NULL value.
        /// </summary>
        public static object Scalar(string sql, params object[] values)
        {
            using (SqliteConnection connection = Open())
            using (SqliteCommand command = Command(connection, sql, values))
            {
                object result = command.ExecuteScalar();
                return result is DBNull ? null : result;
            }
        }

        /// <summary>
        /// Load takes the column names and types from the reader, and the typed row accessors
        /// depend on those.
        /// </summary>
        public static T Fill<T>(T table, string sql, params object[] values) where T : DataTable
        {
            using (SqliteConnection connection = Open())
            using (SqliteCommand command = Command(connection, sql, values))
            using (SqliteDataReader reader = command.ExecuteReader())
            {
                table.Load(reader);
            }
            return table;
        }
    }

    public class ParamsTableAdapter
    {
        public object GetParamValue(string name)
        {
            // Gives null when the name is absent or its value is NULL.
            return SqlLiteConnection.Scalar("SELECT value FROM Params WHERE name = @p0", name);
        }

        public int UpdateParam(string value, string name)
        {
            return SqlLiteConnection.Execute("UPDATE Params SET value = @p0 WHERE name = @p1", value, name);
        }

        public int Insert(string name, string value)
        {
            // OR IGNORE keeps an existing value for the name, and 0 rows are reported in that
            // case.
            return SqlLiteConnection.Execute("INSERT OR IGNORE INTO Params (name, value) VALUES (@p0, @p1)", name, value);
        }
    }

    public class ContentElementsTableAdapter
    {
        public DataSetSqlLite.ContentElementsDataTable GetData()
        {
            // Rows come back newest first, highest id at the top.
            return SqlLiteConnection.Fill(new DataSetSqlLite.ContentElementsDataTable(), "SELECT * FROM ContentElements ORDER BY id DESC");
        }

        public DataSetSqlLite.ContentElementsDataTable GetLastID()
        {
            // Returns the row with the highest id; an empty table gives no rows.
            return SqlLiteConnection.Fill(new DataSetSqlLite.ContentElementsDataTable(), "SELECT * FROM ContentElements ORDER BY id DESC LIMIT 1");
        }

        public int InsertNoId(string body, string name, long serverId, string status, string title, string url,
            string intro, string tags, string dir, string time, string pageTitle)
        {
            // The argument order must follow the @p numbering: body is @p0 and pageTitle is @p10.
            return SqlLiteConnection.Execute("INSERT INTO ContentElements (Body, Name, ServerId, Status, Title, Url, Intro, Tags, Dir, Time, PageTitle) " +
                "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10)",
                body, name, serverId, status, title, url, intro, tags, dir, time, pageTitle);
        }

        public int DeleteContentUnit(long id)
        {
            return SqlLiteConnection.Execute("DELETE FROM ContentElements WHERE id = @p0", id);
        }

        public int UpdateContent(string body, string status, string title, string tags, long id)
        {
            return SqlLiteConnection.Execute("UPDATE ContentElements SET Body = @p0, Status = @p1, Title = @p2, Tags = @p3 WHERE id = @p4",
                body, status, title, tags, id);
        }

        /// <summary>
        /// Removes every row in the table.
        /// </summary>
        public int DeleteQuery()
        {
            return SqlLiteConnection.Execute("DELETE FROM ContentElements");
        }
    }

    public class sitesInfoTableAdapter
    {
        public DataSetSqlLite.sitesInfoDataTable GetData()
        {
            return SqlLiteConnection.Fill(new DataSetSqlLite.sitesInfoDataTable(), "SELECT * FROM sitesInfo");
        }

        public int Insert(long saveTags, long categoryId, long blogId, string bodyElementName, string lastUrl,
            long promptCounter, long showWarning, decimal siteToolBarStatus, string siteUrl, string defaultTags)
        {
            return SqlLiteConnection.Execute("INSERT INTO sitesInfo (saveTags, categoryId, blogId, bodyElementName, lastUrl, promptCounter, " +
                "showWarning, siteToolBarStatus, siteUrl, defaultTags) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9)",
                saveTags, categoryId, blogId, bodyElementName, lastUrl, promptCounter, showWarning, siteToolBarStatus, siteUrl, defaultTags);
        }

        public int RemoveDomain(string domain)
        {
            // Deletes every row with this exact siteUrl.
            return SqlLiteConnection.Execute("DELETE FROM sitesInfo WHERE siteUrl = @p0", domain);
        }

        public int UpdateToolBarStatus(decimal status, string domain)
        {
            return SqlLiteConnection.Execute("UPDATE sitesInfo SET siteToolBarStatus = @p0 WHERE siteUrl = @p1", status, domain);
        }

        public int DeleteQuery()
        {
            return SqlLiteConnection.Execute("DELETE FROM sitesInfo");
        }
    }

    public class TagsTableAdapter
    {
        public object GetTagsByDomain(string domain)
        {
            // Gives null when there is no Tags row for the domain.
            return SqlLiteConnection.Scalar("SELECT tags FROM Tags WHERE domain = @p0", domain);
        }

        public int UpdateTags(string tags, string domain)
        {
            // Affects 0 rows when the domain has no Tags row; Insert creates one.
            return SqlLiteConnection.Execute("UPDATE Tags SET tags = @p0 WHERE domain = @p1", tags, domain);
        }

        public int Insert(string domain, string tags)
        {
            return SqlLiteConnection.Execute("INSERT INTO Tags (domain, tags) VALUES (@p0, @p1)", domain, tags);
        }

        public int DeleteQuery()
        {
            return SqlLiteConnection.Execute("DELETE FROM Tags");
        }
    }
}
