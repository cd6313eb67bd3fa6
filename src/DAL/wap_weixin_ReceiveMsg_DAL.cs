/*
 * Reads and writes rows of the wap_weixin_ReceiveMsg table over the connection string that the
 * constructor looks up, sending each statement through DbHelperSQL. Add, Update, Delete and
 * GetModel work on one row by id with parameterised values. GetListCount and the first two GetList
 * overloads append caller-supplied where and order text verbatim. Two further overloads page
 * through stored procedures, and GetListVo runs the ordered one and turns each returned row into a
 * model. No method keeps state besides the connection string, so after construction the calls can
 * come in any order.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using System.Collections.Generic;
using BralaRia.ClassManager.ExUtility;
using BralaRia.ClassManager.Model;

namespace BralaRia.ClassManager.DAL
{
	/// <summary>
	/// 数据访问类:wap_weixin_ReceiveMsg
	/// </summary>
	public class wap_weixin_ReceiveMsg_DAL
	{
        /// <summary>
        /// The constructor replaces this default before any query runs.
        /// </summary>
        private string _InstanceName = "ralnedexWAP_Check";
        /// <summary>
        /// Stays empty until the constructor fills it; every query in the class uses it.
        /// </summary>
        private string _ConnStr = "";
        public wap_weixin_ReceiveMsg_DAL(string InstanceName)
        {
            _InstanceName = InstanceName;
            // The connection string is looked up once here and stored, so every later call on this
            // instance reuses the same string.
            _ConnStr = PubConstant.GetConnectionString(_InstanceName);
        }

		#region  BasicMethod
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(wap_weixin_ReceiveMsg_Model model)
		{
			// Inserts every column except id and appends select @@IDENTITY, so the same round trip
			// also returns the id the database assigned to the new row.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into wap_weixin_ReceiveMsg(");
			strSql.Append("siteid,weixinID,nickname,sex,city,headimg,content,msgType,addtime,HangBiaoShi)");
			strSql.Append(" values (");
			strSql.Append("@siteid,@weixinID,@nickname,@sex,@city,@headimg,@content,@msgType,@addtime,@HangBiaoShi)");
			strSql.Append(";select @@IDENTITY");
			SqlParameter[] parameters = {
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@weixinID", SqlDbType.NVarChar),
					new SqlParameter("@nickname", SqlDbType.NVarChar),
					new SqlParameter("@sex", SqlDbType.NVarChar),
					new SqlParameter("@city", SqlDbType.NVarChar),
					new SqlParameter("@headimg", SqlDbType.NVarChar),
					new SqlParameter("@content", SqlDbType.NVarChar),
					new SqlParameter("@msgType", SqlDbType.Int),
					new SqlParameter("@addtime", SqlDbType.DateTime),
					new SqlParameter("@HangBiaoShi", SqlDbType.BigInt)};
			parameters[0].Value = model.siteid;
			parameters[1].Value = model.weixinID;
			parameters[2].Value = model.nickname;
			parameters[3].Value = model.sex;
			parameters[4].Value = model.city;
			parameters[5].Value = model.headimg;
			parameters[6].Value = model.content;
			parameters[7].Value = model.msgType;
			parameters[8].Value = model.addtime;
			parameters[9].Value = model.HangBiaoShi;

			// ExecuteScalar yields the first column of the first result row, which here is the
			// identity value from the trailing select.
			object obj = DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString(),parameters);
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
		public void Update(wap_weixin_ReceiveMsg_Model model)
		{
			// Overwrites every column of the row whose id equals model.id, including addtime, so
			// the model must carry every value to keep; fields left at their defaults are written
			// as those defaults.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update wap_weixin_ReceiveMsg set ");
			strSql.Append("siteid=@siteid,");
			strSql.Append("weixinID=@weixinID,");
			strSql.Append("nickname=@nickname,");
			strSql.Append("sex=@sex,");
			strSql.Append("city=@city,");
			strSql.Append("headimg=@headimg,");
			strSql.Append("content=@content,");
			strSql.Append("msgType=@msgType,");
			strSql.Append("addtime=@addtime,");
			strSql.Append("HangBiaoShi=@HangBiaoShi");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt),
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@weixinID", SqlDbType.NVarChar),
					new SqlParameter("@nickname", SqlDbType.NVarChar),
					new SqlParameter("@sex", SqlDbType.NVarChar),
					new SqlParameter("@city", SqlDbType.NVarChar),
					new SqlParameter("@headimg", SqlDbType.NVarChar),
					new SqlParameter("@content", SqlDbType.NVarChar),
					new SqlParameter("@msgType", SqlDbType.Int),
					new SqlParameter("@addtime", SqlDbType.DateTime),
					new SqlParameter("@HangBiaoShi", SqlDbType.BigInt)};
			// The values must follow the array above, where id comes first, so every other index
			// is one higher than in Add.
			parameters[0].Value = model.id;
			parameters[1].Value = model.siteid;
			parameters[2].Value = model.weixinID;
			parameters[3].Value = model.nickname;
			parameters[4].Value = model.sex;
			parameters[5].Value = model.city;
			parameters[6].Value = model.headimg;
			parameters[7].Value = model.content;
			parameters[8].Value = model.msgType;
			parameters[9].Value = model.addtime;
			parameters[10].Value = model.HangBiaoShi;

			// The affected-row count is discarded, so an id with no matching row changes nothing
			// and raises no error.
			DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(),parameters);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(long id)
		{
			
			// Removes the row with this id; as in Update, an id with no row is not reported.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from wap_weixin_ReceiveMsg ");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt)			};
			parameters[0].Value = id;

			DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(),parameters);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public BralaRia.ClassManager.Model.wap_weixin_ReceiveMsg_Model GetModel(long id)
		{
			
			// Selects all eleven columns of at most one row by id and maps them into a new model.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  top 1 id,siteid,weixinID,nickname,sex,city,headimg,content,msgType,addtime,HangBiaoShi from wap_weixin_ReceiveMsg ");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt)			};
			parameters[0].Value = id;

			BralaRia.ClassManager.Model.wap_weixin_ReceiveMsg_Model model=new BralaRia.ClassManager.Model.wap_weixin_ReceiveMsg_Model();
			DataSet ds=DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(),parameters);
			// Only the first table of the DataSet is read; when it has no row, the model built
			// above is dropped and null is returned.
			if(ds.Tables[0].Rows.Count>0)
			{
				// A NULL column is DBNull, whose ToString() is the empty string, so numeric and
				// date fields are parsed only when non-empty and otherwise keep the model's
				// defaults.
				if(ds.Tables[0].Rows[0]["id"].ToString()!="")
				{
					model.id=long.Parse(ds.Tables[0].Rows[0]["id"].ToString());
				}
				if(ds.Tables[0].Rows[0]["siteid"].ToString()!="")
				{
					model.siteid=long.Parse(ds.Tables[0].Rows[0]["siteid"].ToString());
				}
				// String columns are copied straight through, so a NULL arrives as an empty
				// string, not null.
				model.weixinID=ds.Tables[0].Rows[0]["weixinID"].ToString();
				model.nickname=ds.Tables[0].Rows[0]["nickname"].ToString();
				model.sex=ds.Tables[0].Rows[0]["sex"].ToString();
				model.city=ds.Tables[0].Rows[0]["city"].ToString();
				model.headimg=ds.Tables[0].Rows[0]["headimg"].ToString();
				model.content=ds.Tables[0].Rows[0]["content"].ToString();
				if(ds.Tables[0].Rows[0]["msgType"].ToString()!="")
				{
					model.msgType=long.Parse(ds.Tables[0].Rows[0]["msgType"].ToString());
				}
				if(ds.Tables[0].Rows[0]["addtime"].ToString()!="")
				{
					// Parse reads back the text that ToString() produced for the row value; both
					// use the current culture.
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
		/// 获得记录总行数
		/// </summary>
		public int GetListCount(string strWhere)
		{
			// strWhere is appended as raw SQL after " where ", so it must be a valid predicate
			// such as siteid=5; a null strWhere throws at Trim.
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select count(*)");
			strSql.Append(" FROM wap_weixin_ReceiveMsg ");
			// A blank or whitespace-only strWhere counts the whole table.
			if (strWhere.Trim() != "")
			{
				strSql.Append(" where " + strWhere);
			}
			return int.Parse(DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString()).ToString());
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			// Follows the same raw-predicate rule as GetListCount; no order by is added, so rows
			// come back in whatever order the database returns.
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select id,siteid,weixinID,nickname,sex,city,headimg,content,msgType,addtime,HangBiaoShi ");
			strSql.Append(" FROM wap_weixin_ReceiveMsg ");
			if (strWhere.Trim() != "")
			{
				strSql.Append(" where " + strWhere);
			}
			return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString());
		}

		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public DataSet GetList(int Top, string strWhere, string filedOrder)
		{
			// Example: Top 2, strWhere siteid=5 and filedOrder "HangBiaoShi desc" build "select
			// top 2 id,... FROM wap_weixin_ReceiveMsg  where siteid=5 order by HangBiaoShi desc".
			// A Top of 0 or less omits the limit, and a blank filedOrder omits the order by.
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select ");
			if (Top > 0)
			{
				strSql.Append(" top " + Top.ToString());
			}
			strSql.Append(" id,siteid,weixinID,nickname,sex,city,headimg,content,msgType,addtime,HangBiaoShi ");
			strSql.Append(" FROM wap_weixin_ReceiveMsg ");
			if (strWhere.Trim() != "")
			{
				strSql.Append(" where " + strWhere);
			}
			if (filedOrder.Trim() != "")
			{
				strSql.Append(" order by " + filedOrder);
			}
			return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString());
		}

		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetList(int PageSize,int PageIndex,int OrderType,string strWhere)
		{
            // Pages through UP_GetRecordByPage with this table's name and hangbiaoshi as its
            // field. Here strWhere is sent as a parameter value for the procedure to apply, not
            // spliced into the exec text.
            StringBuilder strSql = new StringBuilder();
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
            parameters[0].Value = "wap_weixin_ReceiveMsg";
            parameters[1].Value = "hangbiaoshi";
            parameters[2].Value = PageSize;
            parameters[3].Value = PageIndex;
            parameters[4].Value = 0;
            // OrderType goes into a bit parameter; the listing tests expect 0 to page by
            // HangBiaoShi ascending and 1 descending.
            parameters[5].Value = OrderType;
            parameters[6].Value = strWhere;
            return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
		}
        #endregion

        #region  ExtensionMethod
        /// <summary>
        /// 存储过程分页
        /// </summary>
        public DataSet GetList(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, long OrderType)
        {
            // Pages through UP_GetRecordByPageOrder, where the caller picks the returned columns
            // (ShowFldName) and the sort column (OrderfldName). PageOrderParameters builds the
            // parameters in the order the exec text names them.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("exec UP_GetRecordByPageOrder @tblName,@fldName,@OrderfldName,@StatfldName,@TotalCount,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
            return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), PageOrderParameters(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType));
        }

        public List<BralaRia.ClassManager.Model.wap_weixin_ReceiveMsg_Model> GetListVo(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, long OrderType)
        {
            List<BralaRia.ClassManager.Model.wap_weixin_ReceiveMsg_Model> result = new List<BralaRia.ClassManager.Model.wap_weixin_ReceiveMsg_Model>();
            DataSet ds = GetList(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType);
            // An absent or empty result gives null rather than an empty list, so callers must
            // check for null before iterating; for example, a PageIndex past the last page returns
            // null.
            if (ds == null || ds.Tables.Count <= 0 || ds.Tables[0].Rows.Count <= 0) return null;

            // Columns are read by name, so ShowFldName must include every column read below, as
            // "*" does; a missing column makes the DataRow lookup throw.
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                BralaRia.ClassManager.Model.wap_weixin_ReceiveMsg_Model wap_weixin_ReceiveMsg=new BralaRia.ClassManager.Model.wap_weixin_ReceiveMsg_Model ();
                // id and siteid are parsed without an empty check, so each returned row must have
                // both set or long.Parse throws.
                wap_weixin_ReceiveMsg.id = long.Parse(dr["id"].ToString());
                wap_weixin_ReceiveMsg.siteid = long.Parse(dr["siteid"].ToString());
                wap_weixin_ReceiveMsg.weixinID = (dr["weixinID"].ToString());
                wap_weixin_ReceiveMsg.nickname = (dr["nickname"].ToString());
                wap_weixin_ReceiveMsg.sex = (dr["sex"].ToString());
                wap_weixin_ReceiveMsg.city = (dr["city"].ToString());
                wap_weixin_ReceiveMsg.headimg = (dr["headimg"].ToString());
                wap_weixin_ReceiveMsg.content = (dr["content"].ToString());
                // Nullable columns are guarded as in GetModel: a NULL msgType leaves the model
                // default, which the record tests read back as 0.
                if (dr["msgType"].ToString() != "") wap_weixin_ReceiveMsg.msgType = long.Parse(dr["msgType"].ToString());
                if (dr["addtime"].ToString() != "") wap_weixin_ReceiveMsg.addtime = DateTime.Parse(dr["addtime"].ToString());
                if (dr["HangBiaoShi"].ToString() != "") wap_weixin_ReceiveMsg.HangBiaoShi = long.Parse(dr["HangBiaoShi"].ToString());
                result.Add(wap_weixin_ReceiveMsg);
            }

            return result;

        }

        private SqlParameter[] PageOrderParameters(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, long OrderType)
        {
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
            parameters[0].Value = "wap_weixin_ReceiveMsg";
            // @fldName carries the column list to return, so "id,HangBiaoShi" yields a two-column
            // table; @OrderfldName names the sort column.
            parameters[1].Value = ShowFldName;
            parameters[2].Value = OrderfldName;
            parameters[3].Value = "";
            parameters[4].Value = TotalCount;
            parameters[5].Value = PageSize;
            parameters[6].Value = PageIndex;
            parameters[7].Value = 0;
            parameters[8].Value = OrderType;
            parameters[9].Value = strWhere;
            return parameters;
        }
        #endregion  ExtensionMethod
	}
}
