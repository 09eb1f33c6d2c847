using System.Configuration;
using System.Data;
using System.Data.SqlClient;

namespace aIE_II
{
    /// <summary>
    /// 本地数据库访问
    /// </summary>
    public class DBProvider
    {
        private SqlConnection setcon()
        {
            string constr = ConfigurationManager.ConnectionStrings["aIE"].ConnectionString;
            SqlConnection conn = new SqlConnection(constr);
            return conn;
        }

        public DataSet GetDS(string strSelect, string strTable)
        {
            try
            {
                using (SqlConnection conn = setcon())
                {
                    conn.Open();
                    SqlDataAdapter sda = new SqlDataAdapter(strSelect, conn);
                    DataSet ds = new DataSet();
                    sda.Fill(ds, strTable);
                    return ds;
                }
            }
            catch (System.Exception err)
            {
                throw new System.Exception(err.Message);
            }
        }

        public bool SetExecuteNonQuery(string strSql)
        {
            return SetExecuteNonQuery(strSql, null);
        }

        public bool SetExecuteNonQuery(string strSql, SqlParameter[] parm)
        {
            using (SqlConnection conn = setcon())
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand(strSql, conn);
                if (parm != null)
                {
                    cmd.Parameters.AddRange(parm);
                }
                int i = cmd.ExecuteNonQuery();
                return i > -1;
            }
        }

        public SqlDataReader SetSqlDataReader(string strSql)
        {
            SqlConnection conn = setcon();
            conn.Open();
            SqlCommand cmd = new SqlCommand(strSql, conn);
            return cmd.ExecuteReader(CommandBehavior.CloseConnection);
        }
    }
}
