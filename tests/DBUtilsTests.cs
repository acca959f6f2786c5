/*
 * Checks that the DBUtils getters convert a column's value from a DataRow or an IDataReader, and
 * that a DBNull value or a missing column gives a blank: -1 for int, 0 for uint, an empty string,
 * and for dates a default DateTime from a row but null from a reader.
 */
using System;
using System.Data;
using PridaRia.Common;
using Xunit;

namespace PridaRia.Tests
{
    public class DBUtilsTests
    {
        [Fact]
        public void Get_ConvertsAValue_AndGivesTheBlankForNullOrAMissingColumn()
        {
            var table = new DataTable();
            // The columns get no type, so both rows hold strings and the getters must parse them.
            table.Columns.Add("Number");
            table.Columns.Add("Date");
            table.Rows.Add("42", "2026-12-13");
            table.Rows.Add(DBNull.Value, DBNull.Value);
            DataRow value = table.Rows[0], blank = table.Rows[1];
            var date = new DateTime(2026, 12, 13);

            Assert.Equal(42, DBUtils.GetInteger(value, "Number"));
            Assert.Equal("42", DBUtils.GetString(value, "Number"));
            Assert.Equal(date, DBUtils.GetDateTime(value, "Date"));
            Assert.Equal(-1, DBUtils.GetInteger(blank, "Number"));
            Assert.Equal(-1, DBUtils.GetInteger(value, "Missing"));
            Assert.Equal(0u, DBUtils.GetUInteger(blank, "Number"));
            Assert.Equal(string.Empty, DBUtils.GetString(blank, "Number"));
            Assert.Equal(string.Empty, DBUtils.GetString(value, "Missing"));
            Assert.Equal(new DateTime(), DBUtils.GetDateTime(blank, "Date"));

            // Each Read moves to the next row of the table, first the row of values, then the row
            // of blanks.
            IDataReader reader = table.CreateDataReader();
            reader.Read();
            Assert.Equal(42, DBUtils.GetInteger(reader, "Number"));
            Assert.Equal(date, DBUtils.GetDateTime(reader, "Date"));
            reader.Read();
            Assert.Equal(-1, DBUtils.GetInteger(reader, "Number"));
            Assert.Equal(string.Empty, DBUtils.GetString(reader, "Missing"));
            Assert.Null(DBUtils.GetDateTime(reader, "Date"));
        }
    }
}
