/*
 * Reads and writes rows of the wap_weixin_Config table, which holds per-site settings such as
 * names, token, AppId, AppSecret and send times. The constructor resolves a connection string from
 * the instance name, and every method builds SQL text, binds parameters and runs it through
 * DbHelperSQL on that connection. Insert, update, delete and single-row reads use parameters. The
 * list and count methods append caller-supplied where and order by text verbatim, and the two
 * paging methods call stored procedures by name. Single-row reads copy columns into a
 * wap_weixin_Config_Model and return null when no row matches.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using BralaRia.ClassManager.ExUtility;
using BralaRia.ClassManager.Model;
namespace BralaRia.ClassManager.DAL
{
	/// <summary>
	/// 数据访问类:wap_weixin_Config_DAL
	/// </summary>
	public class wap_weixin_Config_DAL
	{
        /// <summary>
        /// The constructor always overwrites this default before the connection string is looked up
        /// from it.
        /// </summary>
        private string _InstanceName = "ralnedexWAP_Check";
        private string _ConnStr = "";

        /// <param name="InstanceName">要么是主站，要么子栏目-标识</param>
        public wap_weixin_Config_DAL(string InstanceName)
        {
            _InstanceName = InstanceName;
            // Resolved once per object; every query in this class uses this string, so the
            // instance name chosen at construction decides which connection all calls use.
            _ConnStr = PubConstant.GetConnectionString(_InstanceName);
        }
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(BralaRia.ClassManager.Model.wap_weixin_Config_Model model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into wap_weixin_Config(");
			strSql.Append("siteid,publicName,publicID,weiXinName,token,AppId,AppSecret,addTime,HangBiaoShi,publicType,sendMassTime)");
			strSql.Append(" values (");
			strSql.Append("@siteid,@publicName,@publicID,@weiXinName,@token,@AppId,@AppSecret,@addTime,@HangBiaoShi,@publicType,@sendMassTime)");
			// Appending select @@IDENTITY makes the same batch return the identity generated by
			// the insert.
			strSql.Append(";select @@IDENTITY");
			// Values are assigned by index below, so adding a column means inserting it at the
			// same position in the SQL text, this array and the assignments.
			SqlParameter[] parameters = {
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@publicName", SqlDbType.NVarChar),
					new SqlParameter("@publicID", SqlDbType.NVarChar),
					new SqlParameter("@weiXinName", SqlDbType.NVarChar),
					new SqlParameter("@token", SqlDbType.NVarChar),
					new SqlParameter("@AppId", SqlDbType.NVarChar),
					new SqlParameter("@AppSecret", SqlDbType.NVarChar),
					new SqlParameter("@addTime", SqlDbType.DateTime),
					new SqlParameter("@HangBiaoShi", SqlDbType.BigInt),
					new SqlParameter("@publicType", SqlDbType.NVarChar),
					new SqlParameter("@sendMassTime", SqlDbType.NVarChar)};
			parameters[0].Value = model.siteid;
			parameters[1].Value = model.publicName;
			parameters[2].Value = model.publicID;
			parameters[3].Value = model.weiXinName;
			parameters[4].Value = model.token;
			parameters[5].Value = model.AppId;
			parameters[6].Value = model.AppSecret;
			parameters[7].Value = model.addTime;
			parameters[8].Value = model.HangBiaoShi;
			parameters[9].Value = model.publicType;
			parameters[10].Value = model.sendMassTime;

            // ExecuteScalar returns the first column of the first row, which here is the identity
            // selected after the insert.
            object obj = DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
			if (obj == null)
			{
				return 1;
			}
			else
			{
				// @@IDENTITY comes back as a numeric value and is narrowed to int, so an id above
				// Int32.MaxValue would throw OverflowException here.
				return Convert.ToInt32(obj);
			}
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(BralaRia.ClassManager.Model.wap_weixin_Config_Model model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update wap_weixin_Config set ");
			strSql.Append("siteid=@siteid,");
			strSql.Append("publicName=@publicName,");
			strSql.Append("publicID=@publicID,");
			strSql.Append("weiXinName=@weiXinName,");
			strSql.Append("token=@token,");
			strSql.Append("AppId=@AppId,");
			strSql.Append("AppSecret=@AppSecret,");
			strSql.Append("addTime=@addTime,");
			strSql.Append("HangBiaoShi=@HangBiaoShi,");
			strSql.Append("publicType=@publicType,");
			strSql.Append("sendMassTime=@sendMassTime");
			// Matches on the primary key id, so every listed column, siteid included, is
			// overwritten from the model.
			strSql.Append(" where id=@id  ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt),
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@publicName", SqlDbType.NVarChar),
					new SqlParameter("@publicID", SqlDbType.NVarChar),
					new SqlParameter("@weiXinName", SqlDbType.NVarChar),
					new SqlParameter("@token", SqlDbType.NVarChar),
					new SqlParameter("@AppId", SqlDbType.NVarChar),
					new SqlParameter("@AppSecret", SqlDbType.NVarChar),
					new SqlParameter("@addTime", SqlDbType.DateTime),
					new SqlParameter("@HangBiaoShi", SqlDbType.BigInt),
					new SqlParameter("@publicType", SqlDbType.NVarChar),
					new SqlParameter("@sendMassTime", SqlDbType.NVarChar)};
			// Index 0 is @id here, so each later value sits one slot higher than in Add's layout.
			parameters[0].Value = model.id;
			parameters[1].Value = model.siteid;
			parameters[2].Value = model.publicName;
			parameters[3].Value = model.publicID;
			parameters[4].Value = model.weiXinName;
			parameters[5].Value = model.token;
			parameters[6].Value = model.AppId;
			parameters[7].Value = model.AppSecret;
			parameters[8].Value = model.addTime;
			parameters[9].Value = model.HangBiaoShi;
			parameters[10].Value = model.publicType;
			parameters[11].Value = model.sendMassTime;

            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
		}

        /// <summary>
        /// Updates by siteid rather than id, so every row with that siteid receives the same
        /// values, while id, siteid and sendMassTime are left unchanged. Example: two rows with
        /// siteid 7 both get the new token.
        /// </summary>
        public void UpdateFromSiteId(BralaRia.ClassManager.Model.wap_weixin_Config_Model model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update wap_weixin_Config set ");
            strSql.Append("publicName=@publicName,");
            strSql.Append("publicID=@publicID,");
            strSql.Append("weiXinName=@weiXinName,");
            strSql.Append("token=@token,");
            strSql.Append("AppId=@AppId,");
            strSql.Append("AppSecret=@AppSecret,");
            strSql.Append("addTime=@addTime,");
            strSql.Append("HangBiaoShi=@HangBiaoShi,");
            strSql.Append("publicType=@publicType");
            strSql.Append(" where siteid=@siteid  ");
            SqlParameter[] parameters = {
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@publicName", SqlDbType.NVarChar),
					new SqlParameter("@publicID", SqlDbType.NVarChar),
					new SqlParameter("@weiXinName", SqlDbType.NVarChar),
					new SqlParameter("@token", SqlDbType.NVarChar),
					new SqlParameter("@AppId", SqlDbType.NVarChar),
					new SqlParameter("@AppSecret", SqlDbType.NVarChar),
					new SqlParameter("@addTime", SqlDbType.DateTime),
					new SqlParameter("@HangBiaoShi", SqlDbType.BigInt),
					new SqlParameter("@publicType", SqlDbType.NVarChar)};
            parameters[0].Value = model.siteid;
            parameters[1].Value = model.publicName;
            parameters[2].Value = model.publicID;
            parameters[3].Value = model.weiXinName;
            parameters[4].Value = model.token;
            parameters[5].Value = model.AppId;
            parameters[6].Value = model.AppSecret;
            parameters[7].Value = model.addTime;
            parameters[8].Value = model.HangBiaoShi;
            parameters[9].Value = model.publicType;

            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(long id)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from wap_weixin_Config ");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt)			};
			parameters[0].Value = id;

            // The affected-row count is discarded, so deleting an id that matches no row reports
            // nothing.
            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public BralaRia.ClassManager.Model.wap_weixin_Config_Model GetModel(long id)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  top 1 id,siteid,publicName,publicID,weiXinName,token,AppId,AppSecret,addTime,HangBiaoShi,publicType,sendMassTime from wap_weixin_Config ");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt)			};
			parameters[0].Value = id;

            BralaRia.ClassManager.Model.wap_weixin_Config_Model model = new BralaRia.ClassManager.Model.wap_weixin_Config_Model();
            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
			// No matching row means null is returned, so callers must check before using the
			// model.
			if(ds.Tables[0].Rows.Count>0)
			{
				// A NULL column converts to an empty string via ToString, so numeric and date
				// fields are parsed only when non-empty. A NULL siteid or addTime leaves the
				// model's default value in place.
				if(ds.Tables[0].Rows[0]["id"].ToString()!="")
				{
					model.id=long.Parse(ds.Tables[0].Rows[0]["id"].ToString());
				}
				if(ds.Tables[0].Rows[0]["siteid"].ToString()!="")
				{
					model.siteid=long.Parse(ds.Tables[0].Rows[0]["siteid"].ToString());
				}
				// String columns are copied without a check, so a NULL becomes an empty string
				// rather than null.
				model.publicName=ds.Tables[0].Rows[0]["publicName"].ToString();
				model.publicID=ds.Tables[0].Rows[0]["publicID"].ToString();
				model.weiXinName=ds.Tables[0].Rows[0]["weiXinName"].ToString();
				model.token=ds.Tables[0].Rows[0]["token"].ToString();
				model.AppId=ds.Tables[0].Rows[0]["AppId"].ToString();
				model.AppSecret=ds.Tables[0].Rows[0]["AppSecret"].ToString();
				if(ds.Tables[0].Rows[0]["addTime"].ToString()!="")
				{
					model.addTime=DateTime.Parse(ds.Tables[0].Rows[0]["addTime"].ToString());
				}
				if(ds.Tables[0].Rows[0]["HangBiaoShi"].ToString()!="")
				{
					model.HangBiaoShi=long.Parse(ds.Tables[0].Rows[0]["HangBiaoShi"].ToString());
				}
				model.publicType=ds.Tables[0].Rows[0]["publicType"].ToString();
				model.sendMassTime=ds.Tables[0].Rows[0]["sendMassTime"].ToString();
				
				return model;
			}
			else
			{
				return null;
			}
		}

        /// <summary>
        /// Looks up by siteid instead of id. With several rows for one siteid, top 1 without an
        /// order by returns whichever row the server yields first.
        /// </summary>
        public BralaRia.ClassManager.Model.wap_weixin_Config_Model GetModel(string siteid)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  top 1 id,siteid,publicName,publicID,weiXinName,token,AppId,AppSecret,addTime,HangBiaoShi,publicType,sendMassTime from wap_weixin_Config ");
            strSql.Append(" where siteid=@siteid ");
            SqlParameter[] parameters = {
					new SqlParameter("@siteid", SqlDbType.BigInt)			};
            // The string is bound to a BigInt parameter, so it must hold a number for the query to
            // run.
            parameters[0].Value = siteid;

            BralaRia.ClassManager.Model.wap_weixin_Config_Model model = new BralaRia.ClassManager.Model.wap_weixin_Config_Model();
            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            // Same column mapping as GetModel(long), so a column change in one must be mirrored in
            // the other.
            if (ds.Tables[0].Rows.Count > 0)
            {
                if (ds.Tables[0].Rows[0]["id"].ToString() != "")
                {
                    model.id = long.Parse(ds.Tables[0].Rows[0]["id"].ToString());
                }
                if (ds.Tables[0].Rows[0]["siteid"].ToString() != "")
                {
                    model.siteid = long.Parse(ds.Tables[0].Rows[0]["siteid"].ToString());
                }
                model.publicName = ds.Tables[0].Rows[0]["publicName"].ToString();
                model.publicID = ds.Tables[0].Rows[0]["publicID"].ToString();
                model.weiXinName = ds.Tables[0].Rows[0]["weiXinName"].ToString();
                model.token = ds.Tables[0].Rows[0]["token"].ToString();
                model.AppId = ds.Tables[0].Rows[0]["AppId"].ToString();
                model.AppSecret = ds.Tables[0].Rows[0]["AppSecret"].ToString();
                if (ds.Tables[0].Rows[0]["addTime"].ToString() != "")
                {
                    model.addTime = DateTime.Parse(ds.Tables[0].Rows[0]["addTime"].ToString());
                }
                if (ds.Tables[0].Rows[0]["HangBiaoShi"].ToString() != "")
                {
                    model.HangBiaoShi = long.Parse(ds.Tables[0].Rows[0]["HangBiaoShi"].ToString());
                }
                model.publicType = ds.Tables[0].Rows[0]["publicType"].ToString();
                model.sendMassTime = ds.Tables[0].Rows[0]["sendMassTime"].ToString();

                return model;
            }
            else
            {
                return null;
            }
        }

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public int GetListCount(string strWhere)
		{
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(*)");
            strSql.Append(" FROM wap_weixin_Config ");
            // An empty or whitespace filter adds no where clause, and a null strWhere throws on
            // Trim. The text is inserted verbatim, so it must be a valid SQL condition such as
            // siteid=3.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // count(*) always yields one value, which is converted to a string and then parsed as
            // int.
            return int.Parse(DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString()).ToString());
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
            StringBuilder strSql = new StringBuilder();
			strSql.Append("select id,siteid,publicName,publicID,weiXinName,token,AppId,AppSecret,addTime,HangBiaoShi,publicType,sendMassTime ");
			strSql.Append(" FROM wap_weixin_Config ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
            return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString());
		}
		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
            StringBuilder strSql = new StringBuilder();
			strSql.Append("select ");
			// A Top of 0 or less drops the top clause and returns every matching row. Example:
			// Top=5, strWhere siteid=3, filedOrder id desc gives select top 5 ... FROM
			// wap_weixin_Config where siteid=3 order by id desc.
			if(Top>0)
			{
				strSql.Append(" top "+Top.ToString());
			}
			strSql.Append(" id,siteid,publicName,publicID,weiXinName,token,AppId,AppSecret,addTime,HangBiaoShi,publicType,sendMassTime ");
			strSql.Append(" FROM wap_weixin_Config ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// filedOrder is appended as written, so it may list several columns and directions;
			// when it is empty, the row order is left to the server.
			if(filedOrder.Trim()!="")
			{
				strSql.Append(" order by " + filedOrder);
			}
            return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString());
		}

		/// <summary>
		/// 获得查询分页数据
		/// </summary>
        public DataSet GetList(int PageSize, int PageIndex, int OrderType, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // Runs the paging procedure as a text batch with named parameters. The table, the
            // field hangbiaoshi and IsReCount 0 are fixed here, so callers choose only page size,
            // page index, order type and filter.
            strSql.Append("exec UP_GetRecordByPage @tblName,@fldName,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
            SqlParameter[] parameters = {
					new SqlParameter("@tblName", SqlDbType.VarChar),
					new SqlParameter("@fldName", SqlDbType.VarChar),
					new SqlParameter("@PageSize", SqlDbType.Int),
					new SqlParameter("@PageIndex", SqlDbType.Int),
					new SqlParameter("@IsReCount", SqlDbType.Int),
					new SqlParameter("@OrderType", SqlDbType.Bit),
					new SqlParameter("@strWhere", SqlDbType.VarChar)};
            parameters[0].Value = "wap_weixin_Config";
            parameters[1].Value = "hangbiaoshi";
            parameters[2].Value = PageSize;
            parameters[3].Value = PageIndex;
            parameters[4].Value = 0;
            // OrderType is bound as a bit, so the procedure receives it as a two-valued flag.
            parameters[5].Value = OrderType;
            // Unlike the list methods, strWhere travels as a parameter value and the procedure
            // decides how to apply it.
            parameters[6].Value = strWhere;
            return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }
        public DataSet GetList(int PageSize, int PageIndex, string strWhere, string ShowFldName, string OrderfldName, int TotalCount, int OrderType)
        {
            StringBuilder strSql = new StringBuilder();
            // Variant in which the caller chooses the shown columns and the ordering field and
            // passes a TotalCount. @StatfldName is always sent as an empty string and IsReCount as
            // 0.
            strSql.Append("exec UP_GetRecordByPageOrder @tblName,@fldName,@OrderfldName,@StatfldName,@TotalCount,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
            SqlParameter[] parameters = {
					new SqlParameter("@tblName", SqlDbType.VarChar),
					new SqlParameter("@fldName", SqlDbType.VarChar),
					new SqlParameter("@OrderfldName", SqlDbType.VarChar),
                    new SqlParameter("@StatfldName", SqlDbType.VarChar),
                    new SqlParameter("@TotalCount", SqlDbType.Int),
					new SqlParameter("@PageSize", SqlDbType.Int),
					new SqlParameter("@PageIndex", SqlDbType.Int),
					new SqlParameter("@IsReCount", SqlDbType.Int),
					new SqlParameter("@OrderType", SqlDbType.Bit),
					new SqlParameter("@strWhere", SqlDbType.VarChar)};
            parameters[0].Value = "wap_weixin_Config";
            parameters[1].Value = ShowFldName;
            parameters[2].Value = OrderfldName;
            parameters[3].Value = "";
            parameters[4].Value = TotalCount;
            parameters[5].Value = PageSize;
            parameters[6].Value = PageIndex;
            parameters[7].Value = 0;
            parameters[8].Value = OrderType;
            parameters[9].Value = strWhere;
            return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

		#endregion  BasicMethod
	}
}
