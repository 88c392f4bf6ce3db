/*
 * Fills a DataSet from a SQL text command or stored procedure using a fixed local connection
 * string, and tests strings for uppercase letters. The connection and command are instance fields
 * reused on every call: each call opens the connection and closes it in finally.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace InterviewTest;
public class Data
{
    private SqlConnection _dbConn = new SqlConnection();
    private SqlCommand _dbCommand = new SqlCommand();
    private SqlDataReader _dbReader;
    private SqlDataAdapter _dbAdapter;
    private string _connectionString = "Server=localhost;Database=test;Trusted_Connection=True;";

    public DataSet GetDataset(string CommandText, bool IsStoredProcedure)
    {
        var ds = new DataSet();

        try
        {
            _dbConn.ConnectionString = _connectionString;
            _dbConn.Open();

            _dbCommand.Connection = _dbConn;
            _dbCommand.CommandText = CommandText;
            // Clears parameters kept on the reused command from earlier calls.
            _dbCommand.Parameters.Clear();

            if (!IsStoredProcedure)
            {
                _dbCommand.CommandType = CommandType.Text;
            }
            else
            {
                _dbCommand.CommandType = CommandType.StoredProcedure;
            }

            _dbAdapter = new SqlDataAdapter(_dbCommand);
            _dbAdapter.Fill(ds);

            return ds;
        }
        catch (Exception ex)
        {
            throw ex;
        }
        finally
        {
            _dbConn.Close();
        }
    }

    public bool ContainsUppercase(string Value)
    {
        // An empty string gives false.
        return Value.Any(char.IsUpper);
    }
}
