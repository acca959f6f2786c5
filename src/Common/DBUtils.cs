/*
 * Turns single column values from an IDataReader or a DataRow into typed values without throwing.
 * Every getter follows one pattern: a null source, a missing column, a DBNull value or a failed
 * conversion all fall into the same empty catch and yield a fixed default. This lets callers such
 * as the repositories map rows field by field with no checks of their own. A default cannot be
 * told apart from a stored value equal to it, for example a real -1 from GetInteger.
 */
using System;
using System.Data;

namespace PridaRia.Common
{
    /// <summary>
    /// This class is used for getting data from datareader column
    /// </summary>
    public static class DBUtils
    {        
        #region GetInteger
        /// <summary>
        /// This method is used to get the integer from the reader
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="colName"></param>
        /// <returns></returns>
        public static int GetInteger(IDataReader reader, string colName)
        {
            // A missing column makes the reader indexer throw, which the catch turns into -1 just
            // like DBNull or a value Convert.ToInt32 rejects; a decimal 2.5 rounds to even, giving
            // 2.
            try
            {
                if (reader != null)
                    if (!(reader[colName] is DBNull))
                    {
                        return Convert.ToInt32(reader[colName]);
                    }
            }
            catch (Exception)
            { }
            return -1;
        }
        #endregion
        #region GetUInteger
        /// <summary>
        /// This method is used to get the unsigned integer from the reader
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="colName"></param>
        /// <returns></returns>
        public static uint GetUInteger(IDataReader reader, string colName)
        {
            // A negative stored value such as -5 overflows Convert.ToUInt32, so it comes back as
            // 0, the same as DBNull.
            try
            {
                if (reader != null)
                    if (!(reader[colName] is DBNull))
                    {
                        return Convert.ToUInt32(reader[colName]);
                    }
            }
            catch (Exception)
            { }
            return 0;
        }
        #endregion
        #region GetString
        /// <summary>
        /// This method is used to get the string from the reader
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="colName"></param>
        /// <returns></returns>
        public static string GetString(IDataReader reader, string colName)
        {
            // Any non-null value is returned through ToString, so a numeric column yields its text
            // form rather than failing.
            try
            {
                if (reader != null)
                    if (!(reader[colName] is DBNull))
                    {
                        return reader[colName].ToString();
                    }
            }
            catch (Exception)
            { }
            return string.Empty;
        }
        #endregion
        #region GetDateTime
        /// <summary>
        /// This method is used to get the datetime from the reader
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="colName"></param>
        /// <returns></returns>
        public static DateTime? GetDateTime(IDataReader reader, string colName)
        {
            // Unlike the DataRow overload, null here means no value, so callers can tell a missing
            // date from a real one.
            try
            {
                // The value goes through its string form before parsing, so both printing and
                // parsing use the current culture's date format.
                if (reader != null)
                    if (!(reader[colName] is DBNull))
                        return Convert.ToDateTime(reader[colName].ToString());
            }
            catch (Exception)
            { }
            return null;
        }
        #endregion

        /* For Data Table */
        #region GetFloat
        public static float GetFloat(DataRow dr, string colName)
        {
            // The value is printed and parsed again, both under the current culture; text that
            // does not parse, such as an empty string, gives 0.
            try
            {
                if (dr != null)
                    if (!(dr[colName] is DBNull))
                    {
                        return float.Parse(dr[colName].ToString());
                    }
            }
            catch (Exception)
            { }
            return 0.0f;
        }
        #endregion
        #region GetDouble
        /// <summary>
        /// Same text round trip as GetFloat, returning 0 for DBNull, a missing column or unparsable
        /// text.
        /// </summary>
        public static double GetDouble(DataRow dr, string colName)
        {
            try
            {
                if (dr != null)
                    if (!(dr[colName] is DBNull))
                    {
                        return double.Parse(dr[colName].ToString());
                    }
            }
            catch (Exception)
            { }
            return 0.0D;
        }
        #endregion
        #region GetDecimal
        public static decimal GetDecimal(DataRow dr, string colName)
        {
            try
            {
                if (dr != null)
                    if (!(dr[colName] is DBNull))
                    {
                        return decimal.Parse(dr[colName].ToString());
                    }
            }
            catch (Exception)
            { }
            return 0;
        }
        #endregion
        #region GetInteger
        /// <summary>
        /// The DataRow indexer throws ArgumentException for an unknown column name, which ends up
        /// as -1 here, as with the reader overload.
        /// </summary>
        public static int GetInteger(DataRow dr, string colName)
        {
            try
            {
                if (dr != null)
                    if (!(dr[colName] is DBNull))
                    {
                        return Convert.ToInt32(dr[colName]);
                    }
            }
            catch (Exception)
            { }
            return -1;
        }
        #endregion
        #region GetUInteger
        public static uint GetUInteger(DataRow dr, string colName)
        {
            try
            {
                if (dr != null)
                    if (!(dr[colName] is DBNull))
                    {
                        return Convert.ToUInt32(dr[colName]);
                    }
            }
            catch (Exception)
            { }
            return 0;
        }
        #endregion
        #region GetLong
        /// <summary>
        /// Returns -1 like GetInteger, not 0, for any value it cannot read.
        /// </summary>
        public static long GetLong(DataRow dr, string colName)
        {
            try
            {
                if (dr != null)
                    if (!(dr[colName] is DBNull))
                    {
                        return Convert.ToInt64(dr[colName]);
                    }
            }
            catch (Exception)
            { }
            return -1;
        }
        #endregion
        #region GetBoolean
        /// <summary>
        /// Convert.ToBoolean takes a bit or numeric column directly, with any nonzero number giving
        /// true; string text other than True or False throws and gives false.
        /// </summary>
        public static bool GetBoolean(DataRow dr, string colName)
        {
            try
            {
                if (dr != null)
                    if (!(dr[colName] is DBNull))
                    {
                        return Convert.ToBoolean(dr[colName]);
                    }
            }
            catch (Exception)
            { }
            return false;
        }
        #endregion
        #region GetString
        public static string GetString(DataRow dr, string colName)
        {
            try
            {
                if (dr != null)
                    if (!(dr[colName] is DBNull))
                    {
                        return dr[colName].ToString();
                    }
            }
            catch (Exception)
            { }
            return string.Empty;
        }
        #endregion
        #region GetDateTime
        /// <summary>
        /// With no readable value this returns new DateTime(), which is DateTime.MinValue, not
        /// null; the text is trimmed before parsing.
        /// </summary>
        public static DateTime GetDateTime(DataRow dr, string colName)
        {
            try
            {
                if (dr != null)
                    if (!(dr[colName] is DBNull))
                        return Convert.ToDateTime(dr[colName].ToString().Trim());
            }
            catch (Exception)
            { }
            return new DateTime();
        }
        #endregion
    }
}
