/*
 * Runs one SQL command per call against a connection string. Each public method gets an open
 * command from PrepareCommand, runs it in its own way (first value, affected rows, or all result
 * sets) and disposes the command and connection before returning. No connection or transaction is
 * shared between calls.
 */
using System.Data;
using System.Data.SqlClient;

namespace BralaRia.ClassManager.ExUtility
{
    /// <summary>
    /// 数据访问基础类: 每次调用打开一个连接, 执行一条命令
    /// </summary>
    public abstract class DbHelperSQL
    {
        /// <summary>
        /// 返回第一行第一列
        /// </summary>
        public static object ExecuteScalar(string connectionString, CommandType cmdType, string cmdText, params SqlParameter[] commandParameters)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = PrepareCommand(conn, cmdType, cmdText, commandParameters))
            {
                // Gives null when no rows come back and DBNull.Value when the first value is SQL
                // NULL, so callers must check for both.
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// 返回受影响的行数
        /// </summary>
        public static int ExecuteNonQuery(string connectionString, CommandType cmdType, string cmdText, params SqlParameter[] commandParameters)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = PrepareCommand(conn, cmdType, cmdText, commandParameters))
            {
                // For statements other than INSERT, UPDATE and DELETE the result is -1.
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 返回包含所有结果集的DataSet
        /// </summary>
        public static DataSet ExecuteDataset(string connectionString, CommandType cmdType, string cmdText, params SqlParameter[] commandParameters)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = PrepareCommand(conn, cmdType, cmdText, commandParameters))
            using (SqlDataAdapter da = new SqlDataAdapter(cmd))
            {
                DataSet ds = new DataSet();
                // The connection is already open, so Fill leaves it open, and the outer using
                // closes it once the filled DataSet is returned.
                da.Fill(ds);
                return ds;
            }
        }

        private static SqlCommand PrepareCommand(SqlConnection conn, CommandType cmdType, string cmdText, SqlParameter[] commandParameters)
        {
            SqlCommand cmd = new SqlCommand(cmdText, conn);
            cmd.CommandType = cmdType;
            // An explicit null passed for the params array adds no parameters.
            if (commandParameters != null)
            {
                cmd.Parameters.AddRange(commandParameters);
            }
            conn.Open();
            return cmd;
        }
    }
}
