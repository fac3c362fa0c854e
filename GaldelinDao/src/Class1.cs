/*
 * Wraps one ODBC connection and one shared command for running text SQL. A caller sets the
 * connection string, opens the connection, sets the statement and adds parameters, then runs it
 * through postUpdate for a row count or postSelect for a DataSet. Transaction statements go
 * through the same command as SQL text and overwrite its text, so setSql has to be called again
 * after beginTransaction and before each statement. The DEBUG define keeps the Debug.WriteLine
 * calls compiled into this file.
 */
#define DEBUG

using System;
using System.Data;
using System.Data.Odbc;

using System.Diagnostics;

namespace Galdelin.Dao
{
    public class DaoPlaceholder
    {
    }
}

namespace Galdelin.Dao.DaoEssences
{
    public class SQLiteDaoEssence
    {

    }

    /// <summary>
    /// Every bool method here returns true on success and rethrows on failure, so none of them ever
    /// returns false.
    /// </summary>
    public class OdbcDaoEssence : IDaoEssence
    {
        /// <summary>
        /// Holds the text last given to setSql, used only for debug printing; the transaction
        /// statements do not update it.
        /// </summary>
        private string sql_;
        private OdbcConnection connection_;
        private OdbcTransaction transaction_;
        private OdbcCommand command_;

        private OdbcDataAdapter adapter_;

        public OdbcDaoEssence()
        {
            // The connection starts with no connection string, so setConnectionText must run
            // before either open method.
            connection_ = new OdbcConnection();
            command_ = connection_.CreateCommand();
            command_.CommandType = CommandType.Text;
        }

        /// <summary>
        /// Sets the ODBC connection string on the connection.
        /// </summary>
        /// <param name="text"></param>
        public void setConnectionText(string text)
        {
            connection_.ConnectionString = text;
        }

        public bool getConnection()
        {
            try
            {
                // Replaces the command, which drops any text and parameters set on the old one;
                // there is no state check here as in openConnection, so calling this on an open
                // connection makes Open throw.
                command_ = connection_.CreateCommand();
                connection_.Open();
                return true;
            }
            catch (System.Exception e)
            {
                throw e;
            }
        }

        public bool openConnection()
        {
            try
            {
                if (connection_.State != ConnectionState.Open)
                {
                    connection_.Open();
                }
                return true;
            }
            catch (System.Exception e)
            {
                throw e;
            }
        }

        public bool closeConnection()
        {
            try
            {
                if (connection_.State == ConnectionState.Open)
                {
                    connection_.Close();
                }
                return true;
            }
            catch (System.Exception e)
            {
                throw e;
            }
        }

        public bool beginTransaction()
        {
            try
            {
                // Overwrites any SQL that setSql put on the command, so setSql must be called
                // again for the next statement; commit and rollback refer to the same tran1 name.
                command_.CommandText = "begin transaction tran1";
                command_.ExecuteNonQuery();
                return true;
            }
            catch (System.Exception e)
            {
                throw e;
            }
        }

        public bool commit()
        {
            try
            {
                command_.CommandText = "commit transaction tran1";
                command_.ExecuteNonQuery();
                return true;
            }
            catch (System.Exception e)
            {
                throw e;
            }
        }

        public bool rollback()
        {
            try
            {
                command_.CommandText = "rollback transaction tran1";
                command_.ExecuteNonQuery();
                return true;
            }
            catch (System.Exception e)
            {
                throw e;
            }
        }

        /// <param name="sql"></param>
        public void setSql(string sql)
        {
            sql_ = sql;
            command_.CommandText = sql;
            // Parameters left from the previous statement would bind by position to this one's
            // ? marks, so they are dropped with the old text.
            command_.Parameters.Clear();
        }

        /// <param name="key"></param>
        /// <param name="value"></param>
        /// <param name="paramType"></param>
        public void addParam(string key, string value, OdbcType paramType)
        {
            // Parameters bind to ? markers in the order they are added, not by key, so the calls
            // must follow the marker order in the SQL.
            try
            {
                OdbcParameter param = command_.CreateParameter();
                param.ParameterName = key;
                param.Value = value;
                param.OdbcType = paramType;

                command_.Parameters.Add(param);
            }
            catch (System.Exception e)
            {
                throw e;
            }
        }

        public void addParam(string key, string value)
        {
            // OdbcType is left unset here, so the provider infers the type from the string value.
            try
            {
                OdbcParameter param = command_.CreateParameter();
                param.ParameterName = key;
                param.Value = value;

                command_.Parameters.Add(param);
            }
            catch (System.Exception e)
            {
                throw e;
            }
        }

        public void clearAllParams()
        {
            command_.Parameters.Clear();
        }

        public int postUpdate(object param = null, bool debugSql = false)
        {
            // Returns the affected-row count from ExecuteNonQuery; with debugSql true, the text
            // from setSql is written to debug output first.
            try
            {
                if (debugSql)
                    Debug.WriteLine(sql_);

                return command_.ExecuteNonQuery();
            }
            catch (System.Exception e)
            {
                throw e;
            }
        }

        public object postSelect(object param = null, bool debugSql = false)
        {
            try
            {
                if (debugSql)
                    Debug.WriteLine(sql_);

                DataSet ds = new DataSet();
                // Each call builds a new adapter around the shared command; Fill opens and closes
                // the connection itself if it is closed, and the DataSet is returned typed as
                // object.
                adapter_ = new OdbcDataAdapter(command_);
                adapter_.Fill(ds);
                return ds;
            }
            catch (System.Exception e)
            {
                throw e;
            }
        }

    }
}
