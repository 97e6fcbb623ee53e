/*
 * Runs SQL Server stored procedures on one reused SqlConnection and turns their results into an
 * ExType, an object array or a DataTable. Callers queue parameters with NewParam, and ExcQuery and
 * GetValues read them. FillObj takes its own NewSqlParam array instead. Each call opens the
 * connection through Connect2DB and closes it again in its finally block. Database errors are not
 * thrown to the caller: they are written through DbaException to a monthly text file, and the
 * caller sees a false Success, a null array or a null table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using System.Xml;

namespace dbsx
{

    public class SqlDataAccess : IDisposable
    {

        /// <summary>
        /// Created on the first Connect2DB and then kept. Each query method closes it in finally
        /// but does not dispose it, so the next call reopens the same object. Only Dispose releases
        /// it.
        /// </summary>
        private SqlConnection scon;
        /// <summary>
        /// NewParam adds to this list, and ExcQuery and GetValues read it without clearing it.
        /// Parameters therefore carry over into the next call until ClearParams is called. The list
        /// is null after Dispose.
        /// </summary>
        private IList<SQLParam> Params;
        private string STRCon = string.Empty;



        public SqlDataAccess()
        {
            Params = new List<SQLParam>();
            // Needs a connectionStrings entry named dbConn. If it is missing, the indexer returns
            // null and reading ConnectionString throws NullReferenceException, so the object is
            // never created.
            STRCon = ConfigurationManager.ConnectionStrings["dbConn"].ConnectionString;
        }

        public void ClearParams()
        {
            Params.Clear();
        }
        /// <summary>
        /// Condition defaults to an empty string and is only stored in the SQLParam. Duplicate
        /// names are not checked; both entries are added to the command.
        /// </summary>
        public void NewParam(string Param, object Value, string Condition = "")
        {
            Params.Add(new SQLParam(Param, Value, Condition));
        }
        /// <summary>
        /// Returns true when scon is open and ready. Callers rely on the false result to skip the
        /// command and return their failure value.
        /// </summary>
        private bool Connect2DB()
        {
            if (scon == null)
            {
                scon = new SqlConnection(STRCon);
            }
            else
            {
                scon.ConnectionString = STRCon;
            }
            try
            {
                // A connection that is already open is reused rather than opened a second time.
                if (scon.State != ConnectionState.Open)
                {
                    scon.Open();
                }
                return true;
            }
            catch (SqlException ex)
            {
                // Only a SqlException from Open is handled here; other exceptions reach the
                // caller. The failed connection is disposed and the error is logged, and false
                // tells the caller to give up.
                if (scon != null)
                {
                    scon.Dispose();
                }
                DbaException.WriteExc("Connect2DB", ex.Number, ex.Message, "SQL Server ile baglanti kurulamadi");
                return false;
            }
        }
        /// <summary>
        /// Turns a value into SQL literal text. A null becomes the keyword NULL, and every quoted
        /// form replaces each single quote with a space.
        /// </summary>
        private string PrepareText(object SQLPrm)
        {
            if (SQLPrm == null)
            {
                return "NULL";
            }
            if (SQLPrm is string)
            {
                // For example, O'Neil becomes 'O Neil', so the quote can no longer end the
                // literal.
                return string.Format("'{0}'", SQLPrm.ToString().Replace("'", " "));
            }
            if (SQLPrm is System.Text.StringBuilder)
            {
                return string.Format("'{0}'", SQLPrm.ToString().Replace("'", " "));
            }
            if (SQLPrm is int)
            {
                return string.Format("{0}", SQLPrm.ToString());
            }
            if (SQLPrm is DateTime)
            {
                // The fixed pattern keeps the text independent of the current culture, e.g.
                // '2000-01-02 03:04:05'.
                return string.Format("'{0}'", Convert.ToDateTime(SQLPrm).ToString("yyyy-MM-dd HH:mm:ss"));
            }
            if (SQLPrm is bool)
            {
                return string.Format("{0}", (bool)SQLPrm ? "1" : "0");
            }
            if (SQLPrm is TimeSpan)
            {
                // The TimeSpan text is parsed as a DateTime and reformatted, so a value of 13:05
                // becomes '13:05:00'.
                return "'" + System.DateTime.Parse(SQLPrm.ToString()).ToString("HH:mm:ss") + "'";
            }
            if (SQLPrm is float || SQLPrm is double)
            {
                // Under a culture that writes 3,5 the comma is changed to a dot, giving 3.5 as the
                // SQL number.
                return string.Format("{0}", SQLPrm.ToString().Replace(',', '.'));
            }
            // Any other type, such as long or decimal, is quoted like a string.
            return string.Format("'{0}'", SQLPrm.ToString().Replace("'", " "));
        }
        /// <summary>
        /// Runs Procedure as a stored procedure with the queued Params and no result set. If rettp
        /// asks for it, one return value is also read back. When Connect2DB fails, the ExType keeps
        /// Success false, ReturnVal 0 and ReturnVal2 null.
        /// </summary>
        public ExType ExcQuery(string Procedure, SQLReturnType rettp = SQLReturnType.RETURN_VALUE_NO, short SQLVCharLen = 1)
        {   //' veritabanina bir ekleme, update veya delete islemi yapar
            //' sorgu texti  (procedure veya query)

            ExType ext = new ExType();

            if (Connect2DB())
            {
                SqlCommand Cmdtab = new SqlCommand(Procedure, scon);
                Cmdtab.CommandType = CommandType.StoredProcedure;
                if (Params.Count > 0)
                {
                    // The type tests run in order, and the first match picks the SqlDbType. For
                    // example, 5L maps to BigInt, 5 to Int, (short)5 to SmallInt and 2.5 to Float.
                    foreach (SQLParam Prm in Params)
                    {
                        // A null value is sent as DBNull.Value, the database NULL; a CLR null
                        // would not be sent at all.
                        if (Prm.Value == null)
                        {
                            Cmdtab.Parameters.AddWithValue(Prm.Param, DBNull.Value);
                        }
                        else if (Prm.Value is string)
                        {
                            Cmdtab.Parameters.Add(Prm.Param, SqlDbType.VarChar).Value = Prm.Value;
                        }
                        else if (Prm.Value is DateTime)
                        {
                            Cmdtab.Parameters.Add(Prm.Param, SqlDbType.DateTime).Value = Prm.Value;
                        }
                        else if (Prm.Value is Int64)
                        {
                            Cmdtab.Parameters.Add(Prm.Param, SqlDbType.BigInt).Value = Prm.Value;
                        }
                        else if (Prm.Value is Int32)
                        {
                            Cmdtab.Parameters.Add(Prm.Param, SqlDbType.Int).Value = Prm.Value;
                        }
                        else if (Prm.Value is Int16)
                        {
                            Cmdtab.Parameters.Add(Prm.Param, SqlDbType.SmallInt).Value = Prm.Value;
                        }
                        else if (Prm.Value is bool)
                        {
                            Cmdtab.Parameters.Add(Prm.Param, SqlDbType.Bit).Value = Prm.Value;
                        }
                        else if (Prm.Value is TimeSpan)
                        {
                            Cmdtab.Parameters.Add(Prm.Param, SqlDbType.Time).Value = Prm.Value;
                        }
                        else if (Prm.Value is float || Prm.Value is double)
                        {
                            Cmdtab.Parameters.Add(Prm.Param, SqlDbType.Float).Value = Prm.Value;
                        }
                        else if (Prm.Value is System.Text.StringBuilder)
                        {
                            // StringBuilder content is sent as Text, not VarChar, so long text is
                            // not sized as a short string.
                            Cmdtab.Parameters.Add(Prm.Param, SqlDbType.Text).Value = (Prm.Value as System.Text.StringBuilder).ToString();
                        }
                        else if (Prm.Value is System.Xml.XmlNode)
                        {
                            // An XmlNode is sent as its OuterXml, which is the markup of the node
                            // itself and everything under it.
                            Cmdtab.Parameters.Add(Prm.Param, SqlDbType.Xml).Value = (Prm.Value as System.Xml.XmlNode).OuterXml;
                        }
                        else
                        {
                            Cmdtab.Parameters.Add(Prm.Param, SqlDbType.VarChar).Value = Prm.Value.ToString();
                        }
                    }
                }
                // Only RETURN_VALUE_INT reads the procedure's RETURN status. Every other choice
                // expects the procedure to declare an OUTPUT parameter named @RETURN_VALUE2 of the
                // matching type.
                if (rettp == SQLReturnType.RETURN_VALUE_INT)
                {
                    Cmdtab.Parameters.Add("@RETURN_VALUE", SqlDbType.Int).Direction = System.Data.ParameterDirection.ReturnValue;
                }
                else if(rettp == SQLReturnType.RETURN_VALUE_DATE )
                {
                    Cmdtab.Parameters.Add("@RETURN_VALUE2", SqlDbType.Date).Direction = System.Data.ParameterDirection.Output;
                }
                else if(rettp == SQLReturnType.RETURN_VALUE_DATETIME )
                {
                    Cmdtab.Parameters.Add("@RETURN_VALUE2", SqlDbType.DateTime).Direction = System.Data.ParameterDirection.Output;
                }
                else if(rettp == SQLReturnType.RETURN_VALUE_FLOAT )
                {
                    Cmdtab.Parameters.Add("@RETURN_VALUE2", SqlDbType.Float).Direction = System.Data.ParameterDirection.Output;
                }
                else if(rettp == SQLReturnType.RETURN_VALUE_TIME )
                {
                    Cmdtab.Parameters.Add("@RETURN_VALUE2", SqlDbType.Time).Direction = System.Data.ParameterDirection.Output;
                }
                else if(rettp == SQLReturnType.RETURN_VALUE_VARCHAR )
                {
                    // The size limits how many characters come back in the output. With the
                    // default SQLVCharLen of 1, only one character is returned, so callers must
                    // pass the expected length.
                    Cmdtab.Parameters.Add("@RETURN_VALUE2", SqlDbType.VarChar, SQLVCharLen).Direction = System.Data.ParameterDirection.Output;
                }
                else if(rettp == SQLReturnType.RETURN_VALUE_XML_TEXT )
                {
                    Cmdtab.Parameters.Add("@RETURN_VALUE2", SqlDbType.Xml).Direction = System.Data.ParameterDirection.Output;
                }

                try
                {

                    Cmdtab.ExecuteNonQuery();

                    // The parameters are read only after ExecuteNonQuery, because return and
                    // output values are set only when the procedure has finished.
                    if( rettp != SQLReturnType.RETURN_VALUE_NO )
                    {
                        object oRetVal = null;
                        if( rettp == SQLReturnType.RETURN_VALUE_INT )
                        {
                            oRetVal = Cmdtab.Parameters["@RETURN_VALUE"].Value;
                        }
                        else
                        {
                            oRetVal = Cmdtab.Parameters["@RETURN_VALUE2"].Value;
                        }

                        // For RETURN_VALUE_INT the integer goes into ReturnVal and ReturnVal2
                        // stays null. For the other types, ReturnVal is 0 and ReturnVal2 holds the
                        // raw output value. A null value gives ReturnVal -1.
                        if( oRetVal == null )
                        {
                            ext.ReturnVal =-1;
                            ext.ReturnVal2 = null;
                        }
                        else if( rettp == SQLReturnType.RETURN_VALUE_INT )
                        {
                            ext.ReturnVal = Convert.ToInt32(oRetVal);
                            ext.ReturnVal2 = null;
                        }
                        else 
                        {
                            ext.ReturnVal = 0;
                            ext.ReturnVal2 = oRetVal;
                        }

                    }

                    // Success is set only when ExecuteNonQuery finished without a
                    // SqlException. If the connection failed or a SqlException was caught, it
                    // keeps its default of false.
                    ext.Success = true;

                }
                catch (System.Data.SqlClient.SqlException ex)
                {
                    // The procedure name is logged as the source. Only SqlException is caught
                    // here; a conversion error from Convert.ToInt32 would still reach the caller
                    // after the finally block runs.
                    DbaException.WriteExc(Procedure, ex.Number, ex.Message, "");
                }
                finally
                {
                    if( Cmdtab != null )
                        Cmdtab.Dispose();
                    // The connection is closed, not disposed, so the next call can reopen it.
                    if( scon != null )
                    scon.Close();
                }
                
            }

            return ext;
        }
        //' Tek bir kayit geri dondurmek icin kullanilir
        public void GetValues(string TableName, string TableFields, ref object[] RetValues, SQLObjectType oType = SQLObjectType.OBJ_PROCEDURE)
        {
            // Runs the stored procedure named by TableName with the queued Params and copies the
            // first row into RetValues. The caller must size the array to the column count
            // beforehand. RetValues is set to null when the connection fails, no row is returned,
            // the counts differ or any exception occurs.
            if (Connect2DB())
            {

                SqlCommand Cmdtab = new SqlCommand("", scon);
                SqlDataReader Dr = null;

                foreach (SQLParam Prm in Params)
                {
                    if (Prm.Value == null)
                    {
                        Cmdtab.Parameters.AddWithValue(Prm.Param, DBNull.Value);
                    }
                    else if (Prm.Value is string)
                    {
                        Cmdtab.Parameters.Add(Prm.Param, SqlDbType.VarChar).Value = Prm.Value;
                    }
                    else if (Prm.Value is DateTime)
                    {
                        Cmdtab.Parameters.Add(Prm.Param, SqlDbType.DateTime).Value = Prm.Value;
                    }
                    else if (Prm.Value is Int64)
                    {
                        Cmdtab.Parameters.Add(Prm.Param, SqlDbType.BigInt).Value = Prm.Value;
                    }
                    else if (Prm.Value is Int32)
                    {
                        Cmdtab.Parameters.Add(Prm.Param, SqlDbType.Int).Value = Prm.Value;
                    }
                    else if (Prm.Value is Int16)
                    {
                        Cmdtab.Parameters.Add(Prm.Param, SqlDbType.SmallInt).Value = Prm.Value;
                    }
                    else if (Prm.Value is bool)
                    {
                        Cmdtab.Parameters.Add(Prm.Param, SqlDbType.Bit).Value = Prm.Value;
                    }
                    else if (Prm.Value is TimeSpan)
                    {
                        Cmdtab.Parameters.Add(Prm.Param, SqlDbType.Time).Value = Prm.Value;
                    }
                    else if (Prm.Value is float || Prm.Value is double)
                    {
                        Cmdtab.Parameters.Add(Prm.Param, SqlDbType.Float).Value = Prm.Value;
                    }
                    else if (Prm.Value is System.Text.StringBuilder)
                    {
                        Cmdtab.Parameters.Add(Prm.Param, SqlDbType.Text).Value = (Prm.Value as System.Text.StringBuilder).ToString();
                    }
                    else if (Prm.Value is System.Xml.XmlNode)
                    {
                        Cmdtab.Parameters.Add(Prm.Param, SqlDbType.Xml).Value = (Prm.Value as System.Xml.XmlNode).OuterXml;
                    }
                    else
                    {
                        // As in ExcQuery, any other type, such as decimal or Guid, is sent as its
                        // ToString() text.
                        Cmdtab.Parameters.Add(Prm.Param, SqlDbType.VarChar).Value = Prm.Value.ToString();
                    }
                }

                // The command text and type are set after the parameters are added. This order has
                // no effect, because nothing runs until ExecuteReader.
                Cmdtab.CommandType = CommandType.StoredProcedure;
                Cmdtab.CommandText = TableName;



                try
                {
                    Dr = Cmdtab.ExecuteReader();
                    // Only the first row is read; any further rows and result sets are ignored.
                    if (Dr != null && Dr.Read())
                    {
                        // For example, new object[3] against a three-column row is filled from
                        // index 0 to 2. A four-column row replaces the array with null. SQL NULL
                        // columns arrive as DBNull.Value.
                        if (RetValues.Length == Dr.FieldCount)
                        {
                            for (int iPrm = 0; iPrm < Dr.FieldCount; iPrm++)
                            {
                                RetValues[iPrm] = Dr[iPrm];
                            }
                        }
                        else
                        {
                            RetValues = null;
                        }
                    }
                    else
                    {
                        RetValues = null;
                    }
                }
                catch (Exception ex)
                {
                    // Unlike the other methods, this catches every exception and logs it with code
                    // -1. A null RetValues array passed in also ends up here.
                    RetValues = null;
                    DbaException.WriteExc("GetValues", -1, ex.Message, "Obj Name: " + TableName);
                }
                finally
                {
                    if (Cmdtab != null)
                        Cmdtab.Dispose();

                    // The reader is closed before the connection, which is closed last.
                    if (Dr != null)
                    {
                        Dr.Close();
                        Dr.Dispose();
                        Dr = null;
                    }

                    if (scon != null)
                        scon.Close();
                }
            }
            else
            {
                RetValues = null;
            }
        }

        /// <summary>
        /// Fills the DataTable passed in with the result of the stored procedure SQuery, using only
        /// the given parameters and not the queued Params. The table must not be null, and Fill
        /// adds to any rows it already holds. On a failed connection or a SqlException the
        /// reference is set to null.
        /// </summary>
        public void FillObj(ref DataTable tobj, string SQuery, string dfRow = "", bool ID2 = false, params NewSqlParam[] parameters)
        {
            if (!Connect2DB())
            {
                tobj = null;
                return;
            }

            SqlCommand cmd_tab = new SqlCommand(SQuery, scon);
            cmd_tab.CommandType = CommandType.StoredProcedure;
            SqlDataAdapter sda = null;
            if (parameters.Length > 0)
            {
                foreach (NewSqlParam prm in parameters)
                {
                    // Each value is assigned as it is with its declared SqlDbType, so no DBNull
                    // conversion happens here.
                    cmd_tab.Parameters.Add(prm._PName, prm.ParamType).Value = prm._PVal;
                }
            }
            try
            {

                sda = new SqlDataAdapter(cmd_tab);
                // The connection is already open, so the adapter leaves it open, and the finally
                // block closes it.
                sda.Fill(tobj);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                tobj = null;
                // SQuery goes into the detail field, so the log shows which procedure failed.
                DbaException.WriteExc("FillObj", ex.Number, ex.Message, SQuery);

            }
            finally
            {
                if (cmd_tab != null)
                {
                    cmd_tab.Dispose();
                    cmd_tab = null;
                }

                if (sda != null)
                {
                    sda.Dispose();
                    sda = null;
                }

                if (scon != null)
                    scon.Close();
            }
        }

        
        /// <summary>
        /// Releases the connection and drops the finalizer registration; the object should not be
        /// used afterwards.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The disposing flag is not checked, so both paths release the same things. A second call
        /// does nothing harmful, because scon is checked for null.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (scon != null)
            {
                scon.Close();
                scon.Dispose();
                scon = null;
            }

            // After this, NewParam and ClearParams throw NullReferenceException, because the list
            // is gone.
            Params = null;

            STRCon = null;
        }

    }

    /// <summary>
    /// Result of ExcQuery. Success is true only when the command ran. ReturnVal holds an integer
    /// return status or -1 or 0, and ReturnVal2 holds the output value for the non-integer return
    /// types.
    /// </summary>
    public class ExType
    {
        public bool Success
        {
            get;
            set;
        }
        public int ReturnVal
        {
            get;
            set;
        }

        public object ReturnVal2
        {
            get;
            set;
        }
    }


    public static class DbaException
    {
        /// <summary>
        /// Base path for the log, read once from the ExcDir app setting when the class is first
        /// used. Each entry goes to a file named with this base plus month and two-digit year, so a
        /// new file starts each month.
        /// </summary>
        public static string exFile = ConfigurationManager.AppSettings["ExcDir"] + "/EdysDatabase";
        /// <summary>
        /// Appends one line with the fields timestamp, procedure, code, message and detail,
        /// separated by pipes. The extra line break gives a blank line between entries. Any failure
        /// to write is swallowed, so logging never throws into the data methods.
        /// </summary>
        public static void WriteExc(string exProc, int exCode, string exMsg, string exDetail)
        {
            try
            {
                using (System.IO.StreamWriter wr = new System.IO.StreamWriter(exFile + "_" + DateTime.Today.Date.ToString("MMyy") + ".txt", true, System.Text.Encoding.GetEncoding(28599)))
                {
                    wr.WriteLine(DateTime.Now.ToString() + "|" + exProc + "|" + exCode + "|" + exMsg + "|" + exDetail + "\n");
                }
            }
            catch { }

        }

        /// <summary>
        /// Writes a free-text entry to the same monthly file in the same way, also swallowing any
        /// error.
        /// </summary>
        public static void WriteExcTest(string _msg)
        {
            try
            {
                using (System.IO.StreamWriter wr = new System.IO.StreamWriter(exFile + "_" + DateTime.Today.Date.ToString("MMyy") + ".txt", true, System.Text.Encoding.GetEncoding(28599)))
            {
                wr.WriteLine(DateTime.Now.ToString() + "|" + _msg + "\n");
            }
            }
            catch { }
        }

        /// <summary>
        /// Appends a timestamped line to a path the caller chooses, with no extra blank line.
        /// Errors are ignored.
        /// </summary>
        public static void WriteExcPrivate(string _msg, string _fullPath)
        {
            try 
            {
                using (System.IO.StreamWriter wr = new System.IO.StreamWriter(_fullPath, true, System.Text.Encoding.GetEncoding(28599)))
            	{
		            wr.WriteLine(DateTime.Now.ToString() + "|" + _msg);
	            }
            }
            catch { }

        }

        /// <summary>
        /// Appends an empty line to the given file, for example to separate groups of entries
        /// written by WriteExcPrivate.
        /// </summary>
        public static void WriteExcPrivateLine(string _fullPath)
        {
            try
            {
                using (System.IO.StreamWriter wr = new System.IO.StreamWriter(_fullPath, true, System.Text.Encoding.GetEncoding(28599)))
                {
                    wr.WriteLine("");
                }
            }
            catch { }

        }
    }

    /// <summary>
    /// Parameter for FillObj that carries its SqlDbType explicitly, instead of having the type
    /// inferred from the value as NewParam does.
    /// </summary>
    public class NewSqlParam
    {
        public string _PName { get; set; }
        public SqlDbType ParamType { get; set; }
        public object _PVal { get; set;}
        public NewSqlParam( string PName, SqlDbType PTp, object PVal)
        {
            _PName = PName;
            ParamType = PTp;
            _PVal = PVal;

        }
    }

    public enum TVarDataType
    {
        _normalVariable = 0,
        _textVariable = 1,
        _xmlVariable = 2
    }

    /// <summary>
    /// Read-only name, value and condition set at construction. NewParam creates one, and ExcQuery
    /// and GetValues read its name and value to build typed command parameters.
    /// </summary>
    public class SQLParam
    {
        private string _Param;
        private object _Value;
        private string _Condition;
        public SQLParam(string Param, object Value, string Condition)
        {
            _Param = Param;
            _Value = Value;
            _Condition = Condition;
        }

        public string Param
        {
            get
            {
                return _Param;
            }
        }
        public object Value
        {
            get
            {
                return _Value;
            }
        }
        public string Condition
        {
            get
            {
                return _Condition;
            }
        }
    }


    public enum SQLReturnType
    {
        RETURN_VALUE_NO = 0,
        RETURN_VALUE_INT,
        RETURN_VALUE_FLOAT,
        RETURN_VALUE_VARCHAR,
        RETURN_VALUE_DATE,
        RETURN_VALUE_TIME,
        RETURN_VALUE_DATETIME,
        RETURN_VALUE_XML_TEXT
    }

    /// <summary>
    /// The only member is 1, so the default value 0 matches no named member.
    /// </summary>
    public enum SQLObjectType
    {
        OBJ_PROCEDURE = 1
    }

}
