/*
 * Reads and writes rows of the wap_weixin_PlugConfig table by building SQL text and running it
 * through DbHelperSQL, using a connection string resolved once in the constructor from the
 * instance name. Inserts, updates, deletes and GetModel(long) bind their values as typed
 * SqlParameters. The count, list and GetModel(string) methods instead splice caller-written
 * predicate and order text directly into the statement. The single-row reads map the first result
 * row onto a wap_weixin_PlugConfig_Model, and the two paged reads hand fixed table names plus the
 * caller's paging values to stored procedures.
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
	/// 数据访问类:wap_weixin_PlugConfig
	/// </summary>
	public class wap_weixin_PlugConfig_DAL
	{
        /// <summary>
        /// Default instance name, which the constructor replaces before any query runs; the query
        /// methods use only _ConnStr.
        /// </summary>
        string _InstanceName = "ralnedexWAP_Check";
        string _ConnStr = "";
		public wap_weixin_PlugConfig_DAL(string InstanceName)
		{
            _InstanceName = InstanceName;
            // The connection string is looked up once here, and every later call on this object
            // reuses it.
            _ConnStr = PubConstant.GetConnectionString(_InstanceName);
		}
		
		#region  BasicMethod

		

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int  Add(BralaRia.ClassManager.Model.wap_weixin_PlugConfig_Model model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into wap_weixin_PlugConfig(");
			strSql.Append("siteid,types,config,addtime,HangBiaoShi)");
			strSql.Append(" values (");
			strSql.Append("@siteid,@types,@config,@addtime,@HangBiaoShi)");
			// Appending select @@IDENTITY to the same batch makes ExecuteScalar return the
			// identity generated by this insert, which becomes the method's result; the id column
			// is not in the insert list.
			strSql.Append(";select @@IDENTITY");
			SqlParameter[] parameters = {
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@types", SqlDbType.NVarChar),
					new SqlParameter("@config", SqlDbType.NText),
					new SqlParameter("@addtime", SqlDbType.DateTime),
					new SqlParameter("@HangBiaoShi", SqlDbType.Int)};
			// Each index must line up with the parameter array above; the model's id is never
			// bound because the database assigns it.
			parameters[0].Value = model.siteid;
			parameters[1].Value = model.types;
			parameters[2].Value = model.config;
			parameters[3].Value = model.addtime;
			parameters[4].Value = model.HangBiaoShi;

			object obj = DbHelperSQL.ExecuteScalar(_ConnStr,CommandType.Text,strSql.ToString(),parameters);
			if (obj == null)
			{
				return 1;
			}
			else
			{
				return Convert.ToInt32(obj);
			}
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(BralaRia.ClassManager.Model.wap_weixin_PlugConfig_Model model)
		{
			StringBuilder strSql=new StringBuilder();
			// The row is located by siteid plus types rather than by id, so model.id is ignored
			// and every row sharing that pair receives the new config, addtime and HangBiaoShi.
			strSql.Append("update wap_weixin_PlugConfig set ");
			strSql.Append("config=@config,");
			strSql.Append("addtime=@addtime,");
			strSql.Append("HangBiaoShi=@HangBiaoShi");
			strSql.Append(" where siteid=@siteid and types=@types ");
			SqlParameter[] parameters = {
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@types", SqlDbType.NVarChar),
					new SqlParameter("@config", SqlDbType.NText),
					new SqlParameter("@addtime", SqlDbType.DateTime),
					new SqlParameter("@HangBiaoShi", SqlDbType.Int)};
			parameters[0].Value = model.siteid;
			parameters[1].Value = model.types;
			parameters[2].Value = model.config;
			parameters[3].Value = model.addtime;
			parameters[4].Value = model.HangBiaoShi;

			DbHelperSQL.ExecuteNonQuery(_ConnStr,CommandType.Text,strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(long id)
		{
			
			StringBuilder strSql=new StringBuilder();
			// Removes the row by id; the affected-row count is not returned, so a missing id
			// passes silently.
			strSql.Append("delete from wap_weixin_PlugConfig ");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt)			};
			parameters[0].Value = id;

			DbHelperSQL.ExecuteNonQuery(_ConnStr,CommandType.Text,strSql.ToString(),parameters);
		}
		
		
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public BralaRia.ClassManager.Model.wap_weixin_PlugConfig_Model GetModel(long id)
		{
			
			StringBuilder strSql=new StringBuilder();
			// top 1 caps the result at a single row.
			strSql.Append("select  top 1 id,siteid,types,config,addtime,HangBiaoShi from wap_weixin_PlugConfig ");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt)			};
			parameters[0].Value = id;

			// The model is created before the query, but it is returned only when a row comes
			// back; with no row the method returns null.
			BralaRia.ClassManager.Model.wap_weixin_PlugConfig_Model model=new BralaRia.ClassManager.Model.wap_weixin_PlugConfig_Model();

			DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr,CommandType.Text, strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				// DBNull turns into an empty string through ToString, so each empty check skips
				// parsing a NULL column and leaves the property at its default, e.g. 0 for siteid
				// or DateTime.MinValue for addtime.
				if(ds.Tables[0].Rows[0]["id"].ToString()!="")
				{
					model.id=long.Parse(ds.Tables[0].Rows[0]["id"].ToString());
				}
				if(ds.Tables[0].Rows[0]["siteid"].ToString()!="")
				{
					model.siteid=long.Parse(ds.Tables[0].Rows[0]["siteid"].ToString());
				}
				// String columns are copied without a check, so a NULL types or config becomes an
				// empty string rather than null.
				model.types=ds.Tables[0].Rows[0]["types"].ToString();
				model.config=ds.Tables[0].Rows[0]["config"].ToString();
				if(ds.Tables[0].Rows[0]["addtime"].ToString()!="")
				{
					model.addtime=DateTime.Parse(ds.Tables[0].Rows[0]["addtime"].ToString());
				}
				if(ds.Tables[0].Rows[0]["HangBiaoShi"].ToString()!="")
				{
					model.HangBiaoShi=long.Parse(ds.Tables[0].Rows[0]["HangBiaoShi"].ToString());
				}
				return model;
			}
			else
			{
				return null;
			}
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public BralaRia.ClassManager.Model.wap_weixin_PlugConfig_Model GetModel(string sqlwhere)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  top 1 id,siteid,types,config,addtime,HangBiaoShi from wap_weixin_PlugConfig ");
			// " where " is always appended, so callers must pass a complete, non-empty condition
			// such as siteid=5 and types='x'; with several matches, the row returned is whichever
			// the database yields first, since there is no order by.
			strSql.Append(" where  ");
			strSql.Append(sqlwhere);

			BralaRia.ClassManager.Model.wap_weixin_PlugConfig_Model model=new BralaRia.ClassManager.Model.wap_weixin_PlugConfig_Model();

			// Runs without parameters, because every value is already inside the SQL text.
			DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr,CommandType.Text, strSql.ToString());
			if(ds.Tables[0].Rows.Count>0)
			{
				// This mapping repeats GetModel(long) field for field, so a column change must be
				// made in both places.
				if(ds.Tables[0].Rows[0]["id"].ToString()!="")
				{
					model.id=long.Parse(ds.Tables[0].Rows[0]["id"].ToString());
				}
				if(ds.Tables[0].Rows[0]["siteid"].ToString()!="")
				{
					model.siteid=long.Parse(ds.Tables[0].Rows[0]["siteid"].ToString());
				}
				model.types=ds.Tables[0].Rows[0]["types"].ToString();
				model.config=ds.Tables[0].Rows[0]["config"].ToString();
				if(ds.Tables[0].Rows[0]["addtime"].ToString()!="")
				{
					model.addtime=DateTime.Parse(ds.Tables[0].Rows[0]["addtime"].ToString());
				}
				if(ds.Tables[0].Rows[0]["HangBiaoShi"].ToString()!="")
				{
					model.HangBiaoShi=long.Parse(ds.Tables[0].Rows[0]["HangBiaoShi"].ToString());
				}
				return model;
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// 获得记录条数
		/// </summary>
		public int GetListCount(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(*)");
			strSql.Append(" FROM wap_weixin_PlugConfig ");
			// Trim makes a whitespace-only filter count as no filter; a null strWhere throws
			// NullReferenceException here.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// With no matching rows count(*) is 0, so the scalar always has a value to parse.
			return int.Parse(DbHelperSQL.ExecuteScalar(_ConnStr,CommandType.Text,strSql.ToString()).ToString());
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,siteid,types,config,addtime,HangBiaoShi ");
			strSql.Append(" FROM wap_weixin_PlugConfig ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.ExecuteDataset(_ConnStr,CommandType.Text, strSql.ToString());
		}

		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ");
			// A Top of zero or below leaves out the top clause and returns every matching row;
			// Top=5 produces "select  top 5 id,...".
			if(Top>0)
			{
				strSql.Append(" top "+Top.ToString());
			}
			strSql.Append(" id,siteid,types,config,addtime,HangBiaoShi ");
			strSql.Append(" FROM wap_weixin_PlugConfig ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// filedOrder is raw ORDER BY text such as "addtime desc"; when it is blank, no order
			// by clause is added.
			if(filedOrder.Trim()!="")
			{
				strSql.Append(" order by " + filedOrder);
			}
			return DbHelperSQL.ExecuteDataset(_ConnStr,CommandType.Text, strSql.ToString());
		}

		/// <summary>
		/// 获得分页数据列表
		/// </summary>
		public DataSet GetList(int PageSize,int PageIndex,int OrderType,string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			// Paging is handed to the UP_GetRecordByPage stored procedure; this method supplies
			// only the table name, the field name "hangbiaoshi", and the caller's page size, page
			// index, order type and filter.
			strSql.Append("exec UP_GetRecordByPage @tblName,@fldName,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
			SqlParameter[] parameters = {
					new SqlParameter("@tblName", SqlDbType.VarChar),
					new SqlParameter("@fldName", SqlDbType.VarChar),
					new SqlParameter("@PageSize", SqlDbType.Int),
					new SqlParameter("@PageIndex", SqlDbType.Int),
					new SqlParameter("@IsReCount", SqlDbType.Int),
					new SqlParameter("@OrderType", SqlDbType.Bit),
					new SqlParameter("@strWhere", SqlDbType.VarChar),
					};
			parameters[0].Value = "wap_weixin_PlugConfig";
			parameters[1].Value = "hangbiaoshi";
			parameters[2].Value = PageSize;
			parameters[3].Value = PageIndex;
			// @IsReCount is fixed at 0 on every call.
			parameters[4].Value = 0;
			parameters[5].Value = OrderType;
			parameters[6].Value = strWhere;	
			return DbHelperSQL.ExecuteDataset(_ConnStr,CommandType.Text, strSql.ToString(),parameters);
		}

		/// <summary>
		/// 获得分页数据列表
		/// </summary>
		public DataSet GetList(int PageSize,int PageIndex,string strWhere,string ShowFldName,string OrderfldName,int TotalCount,int OrderType)
		{
			StringBuilder strSql=new StringBuilder();
			// This variant lets the caller choose the shown fields and the ordering field, and
			// passes the caller's TotalCount through as given.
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
					new SqlParameter("@strWhere", SqlDbType.VarChar),
					};
			parameters[0].Value = "wap_weixin_PlugConfig";
			parameters[1].Value = ShowFldName;
			parameters[2].Value = OrderfldName;
			// @StatfldName is always sent empty and @IsReCount always 0.
			parameters[3].Value = "";
			parameters[4].Value = TotalCount;
			parameters[5].Value = PageSize;
			parameters[6].Value = PageIndex;
			parameters[7].Value = 0;
			parameters[8].Value = OrderType;
			parameters[9].Value = strWhere;	
			return DbHelperSQL.ExecuteDataset(_ConnStr,CommandType.Text, strSql.ToString(),parameters);
		}


		#endregion  BasicMethod
	}
}
