/*
 * Reads and writes rows of the wap_weixin_MsgList table as wap_weixin_MsgList_Model objects on SQL
 * Server. The constructor resolves a connection string once, and every method hands that string
 * and its SQL text to DbHelperSQL. Insert, update, delete and id lookup bind their values through
 * SqlParameter arrays, while the count, list and where-based lookup methods append caller-supplied
 * filter and order text straight into the SQL. Paged reads call the UP_GetRecordByPage or
 * UP_GetRecordByPageOrder procedures, and GetListVo turns the paged rows into a model list with
 * the same column-by-column conversion that GetModel uses.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using System.Collections.Generic;
using BralaRia.ClassManager;
using BralaRia.ClassManager.ExUtility;
using BralaRia.ClassManager.Model;

namespace BralaRia.ClassManager.DAL
{
	/// <summary>
	/// wap_weixin_MsgList
	/// </summary>
	public class wap_weixin_MsgList_DAL
	{
        private string _InstanceName = "ralnedexWAP_Check";
        /// <summary>
        /// Filled by the constructor and used by every query, so one DAL object always talks to the
        /// database chosen when it was built.
        /// </summary>
        private string _ConnStr = "";
        public wap_weixin_MsgList_DAL(string InstanceName)
        {
            _InstanceName = InstanceName;
            // The connection string is looked up once and stored, so later calls reuse this string
            // rather than resolving the instance name again.
            _ConnStr = PubConstant.GetConnectionString(_InstanceName);
        }

		#region  BasicMethod
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(wap_weixin_MsgList_Model model)
		{
            StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into wap_weixin_MsgList(");
			strSql.Append("siteid,defaultType,msgType,keyWord,title,description,picUrl,url,sendTimes,sendMassTime,makeID,addTime,HangBiaoShi)");
			strSql.Append(" values (");
			strSql.Append("@siteid,@defaultType,@msgType,@keyWord,@title,@description,@picUrl,@url,@sendTimes,@sendMassTime,@makeID,@addTime,@HangBiaoShi)");
			// Appending select @@IDENTITY to the same batch makes the identity value created by
			// the insert the first column of the first row, which is what ExecuteScalar returns
			// below.
			strSql.Append(";select @@IDENTITY");
			// Values are assigned by array position below, so this order must match the index
			// assignments; adding a column means adding both a parameter here and a correctly
			// indexed assignment.
			SqlParameter[] parameters = {
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@defaultType", SqlDbType.Int),
					new SqlParameter("@msgType", SqlDbType.Int),
					new SqlParameter("@keyWord", SqlDbType.NVarChar),
					new SqlParameter("@title", SqlDbType.NVarChar),
					new SqlParameter("@description", SqlDbType.NVarChar),
					new SqlParameter("@picUrl", SqlDbType.NVarChar),
					new SqlParameter("@url", SqlDbType.NVarChar),
					new SqlParameter("@sendTimes", SqlDbType.BigInt),
					new SqlParameter("@sendMassTime", SqlDbType.NVarChar),
					new SqlParameter("@makeID", SqlDbType.BigInt),
					new SqlParameter("@addTime", SqlDbType.DateTime),
					new SqlParameter("@HangBiaoShi", SqlDbType.BigInt)};
			// id is not bound because the insert lets the table generate it and returns it through
			// @@IDENTITY.
			parameters[0].Value = model.siteid;
			parameters[1].Value = model.defaultType;
			parameters[2].Value = model.msgType;
			parameters[3].Value = model.keyWord;
			parameters[4].Value = model.title;
			parameters[5].Value = model.description;
			parameters[6].Value = model.picUrl;
			parameters[7].Value = model.url;
			parameters[8].Value = model.sendTimes;
			parameters[9].Value = model.sendMassTime;
			parameters[10].Value = model.makeID;
			parameters[11].Value = model.addTime;
			parameters[12].Value = model.HangBiaoShi;

			// @@IDENTITY comes back as a numeric value; Convert.ToInt32 turns it into the returned
			// id and throws OverflowException once the id is above 2,147,483,647.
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
		public void Update(wap_weixin_MsgList_Model model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update wap_weixin_MsgList set ");
			strSql.Append("defaultType=@defaultType,");
			strSql.Append("msgType=@msgType,");
			strSql.Append("keyWord=@keyWord,");
			strSql.Append("title=@title,");
			strSql.Append("description=@description,");
			strSql.Append("picUrl=@picUrl,");
			strSql.Append("url=@url,");
			strSql.Append("sendTimes=@sendTimes,");
			strSql.Append("sendMassTime=@sendMassTime,");
			strSql.Append("makeID=@makeID,");
			strSql.Append("addTime=@addTime,");
			strSql.Append("HangBiaoShi=@HangBiaoShi");
			// The row must match both id and siteid, so a model whose siteid differs from the
			// stored row changes nothing, and siteid itself is never rewritten; no row count is
			// returned, so a miss is silent.
			strSql.Append(" where id=@id and siteid=@siteid ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt),
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@defaultType", SqlDbType.Int),
					new SqlParameter("@msgType", SqlDbType.Int),
					new SqlParameter("@keyWord", SqlDbType.NVarChar),
					new SqlParameter("@title", SqlDbType.NVarChar),
					new SqlParameter("@description", SqlDbType.NVarChar),
					new SqlParameter("@picUrl", SqlDbType.NVarChar),
					new SqlParameter("@url", SqlDbType.NVarChar),
					new SqlParameter("@sendTimes", SqlDbType.BigInt),
					new SqlParameter("@sendMassTime", SqlDbType.NVarChar),
					new SqlParameter("@makeID", SqlDbType.BigInt),
					new SqlParameter("@addTime", SqlDbType.DateTime),
					new SqlParameter("@HangBiaoShi", SqlDbType.BigInt)};
			// @id comes first here, so every index is one higher than the matching assignment in
			// Add.
			parameters[0].Value = model.id;
			parameters[1].Value = model.siteid;
			parameters[2].Value = model.defaultType;
			parameters[3].Value = model.msgType;
			parameters[4].Value = model.keyWord;
			parameters[5].Value = model.title;
			parameters[6].Value = model.description;
			parameters[7].Value = model.picUrl;
			parameters[8].Value = model.url;
			parameters[9].Value = model.sendTimes;
			parameters[10].Value = model.sendMassTime;
			parameters[11].Value = model.makeID;
			parameters[12].Value = model.addTime;
			parameters[13].Value = model.HangBiaoShi;

			DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(),parameters);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(long id)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from wap_weixin_MsgList ");
			// Delete matches on id alone, with no siteid condition.
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt)			};
			parameters[0].Value = id;

			DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(),parameters);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public BralaRia.ClassManager.Model.wap_weixin_MsgList_Model GetModel(long id)
		{
			
			StringBuilder strSql=new StringBuilder();
			// Ids are matched exactly, so top 1 only caps the result at one row.
			strSql.Append("select  top 1 id,siteid,defaultType,msgType,keyWord,title,description,picUrl,url,sendTimes,sendMassTime,makeID,addTime,HangBiaoShi from wap_weixin_MsgList ");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt)			};
			parameters[0].Value = id;

			// The model is built before the query runs but is returned only when a row came back;
			// with no match the caller gets null and must check for it.
			BralaRia.ClassManager.Model.wap_weixin_MsgList_Model model=new BralaRia.ClassManager.Model.wap_weixin_MsgList_Model();
			DataSet ds=DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				// DBNull.ToString() gives an empty string, so each numeric or date column is
				// parsed only when non-empty and a NULL column leaves the model's default value in
				// place.
				if(ds.Tables[0].Rows[0]["id"].ToString()!="")
				{
					model.id=long.Parse(ds.Tables[0].Rows[0]["id"].ToString());
				}
				if(ds.Tables[0].Rows[0]["siteid"].ToString()!="")
				{
					model.siteid=long.Parse(ds.Tables[0].Rows[0]["siteid"].ToString());
				}
				if(ds.Tables[0].Rows[0]["defaultType"].ToString()!="")
				{
					// defaultType and msgType are stored as Int but parsed with long.Parse into
					// the model fields.
					model.defaultType=long.Parse(ds.Tables[0].Rows[0]["defaultType"].ToString());
				}
				if(ds.Tables[0].Rows[0]["msgType"].ToString()!="")
				{
					model.msgType=long.Parse(ds.Tables[0].Rows[0]["msgType"].ToString());
				}
				// Text columns are copied without a check, so a NULL column becomes an empty
				// string, not null.
				model.keyWord=ds.Tables[0].Rows[0]["keyWord"].ToString();
				model.title=ds.Tables[0].Rows[0]["title"].ToString();
				model.description=ds.Tables[0].Rows[0]["description"].ToString();
				model.picUrl=ds.Tables[0].Rows[0]["picUrl"].ToString();
				model.url=ds.Tables[0].Rows[0]["url"].ToString();
				if(ds.Tables[0].Rows[0]["sendTimes"].ToString()!="")
				{
					model.sendTimes=long.Parse(ds.Tables[0].Rows[0]["sendTimes"].ToString());
				}
				model.sendMassTime=ds.Tables[0].Rows[0]["sendMassTime"].ToString();
				if(ds.Tables[0].Rows[0]["makeID"].ToString()!="")
				{
					model.makeID=long.Parse(ds.Tables[0].Rows[0]["makeID"].ToString());
				}
				if(ds.Tables[0].Rows[0]["addTime"].ToString()!="")
				{
					// The date goes through DataRow text and back with DateTime.Parse, both under
					// the current culture of the calling thread.
					model.addTime=DateTime.Parse(ds.Tables[0].Rows[0]["addTime"].ToString());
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
		public BralaRia.ClassManager.Model.wap_weixin_MsgList_Model GetModel(string strWhere)
		{
			
			// Same mapping as GetModel(long), but the row is picked by caller-supplied condition
			// text; without an order by in that text, top 1 returns whichever matching row the
			// server yields first.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  top 1 id,siteid,defaultType,msgType,keyWord,title,description,picUrl,url,sendTimes,sendMassTime,makeID,addTime,HangBiaoShi from wap_weixin_MsgList ");
			strSql.Append(" where "); 
			// strWhere is appended as is, with no empty check, so an empty string leaves a bare
			// where and the query fails; literals in it must already be quoted.
			strSql.Append(strWhere);

			BralaRia.ClassManager.Model.wap_weixin_MsgList_Model model=new BralaRia.ClassManager.Model.wap_weixin_MsgList_Model();
			// No parameters are passed, so the whole condition must be written inline in strWhere.
			DataSet ds=DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString());
			if(ds.Tables[0].Rows.Count>0)
			{
				if(ds.Tables[0].Rows[0]["id"].ToString()!="")
				{
					model.id=long.Parse(ds.Tables[0].Rows[0]["id"].ToString());
				}
				if(ds.Tables[0].Rows[0]["siteid"].ToString()!="")
				{
					model.siteid=long.Parse(ds.Tables[0].Rows[0]["siteid"].ToString());
				}
				if(ds.Tables[0].Rows[0]["defaultType"].ToString()!="")
				{
					model.defaultType=long.Parse(ds.Tables[0].Rows[0]["defaultType"].ToString());
				}
				if(ds.Tables[0].Rows[0]["msgType"].ToString()!="")
				{
					model.msgType=long.Parse(ds.Tables[0].Rows[0]["msgType"].ToString());
				}
				model.keyWord=ds.Tables[0].Rows[0]["keyWord"].ToString();
				model.title=ds.Tables[0].Rows[0]["title"].ToString();
				model.description=ds.Tables[0].Rows[0]["description"].ToString();
				model.picUrl=ds.Tables[0].Rows[0]["picUrl"].ToString();
				model.url=ds.Tables[0].Rows[0]["url"].ToString();
				if(ds.Tables[0].Rows[0]["sendTimes"].ToString()!="")
				{
					model.sendTimes=long.Parse(ds.Tables[0].Rows[0]["sendTimes"].ToString());
				}
				model.sendMassTime=ds.Tables[0].Rows[0]["sendMassTime"].ToString();
				if(ds.Tables[0].Rows[0]["makeID"].ToString()!="")
				{
					model.makeID=long.Parse(ds.Tables[0].Rows[0]["makeID"].ToString());
				}
				if(ds.Tables[0].Rows[0]["addTime"].ToString()!="")
				{
					model.addTime=DateTime.Parse(ds.Tables[0].Rows[0]["addTime"].ToString());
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
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select count(*)");
			strSql.Append(" FROM wap_weixin_MsgList ");
			// An empty or blank strWhere counts the whole table; a null strWhere throws
			// NullReferenceException at Trim. Example: "siteid=5" gives select count(*) FROM
			// wap_weixin_MsgList  where siteid=5.
			if (strWhere.Trim() != "")
			{
				strSql.Append(" where " + strWhere);
			}
			// The scalar result is converted through its text with int.Parse.
			return int.Parse(DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString()).ToString());
		}



		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select id,siteid,defaultType,msgType,keyWord,title,description,picUrl,url,sendTimes,sendMassTime,makeID,addTime,HangBiaoShi ");
			strSql.Append(" FROM wap_weixin_MsgList ");
			// Same filter rule as GetListCount: blank means every row, null throws.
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
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select ");
			// Top of 0 or less leaves out the top clause and returns every matching row; Top = 10
			// gives "select  top 10 id,...".
			if (Top > 0)
			{
				strSql.Append(" top " + Top.ToString());
			}
			strSql.Append(" id,siteid,defaultType,msgType,keyWord,title,description,picUrl,url,sendTimes,sendMassTime,makeID,addTime,HangBiaoShi ");
			strSql.Append(" FROM wap_weixin_MsgList ");
			if (strWhere.Trim() != "")
			{
				strSql.Append(" where " + strWhere);
			}
			// filedOrder is raw order by text such as "addTime desc"; blank means no ordering,
			// null throws.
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
            StringBuilder strSql = new StringBuilder();
            // The procedure is run as a text batch with named placeholders, so the parameter names
            // below must match these placeholders.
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
            parameters[0].Value = "wap_weixin_MsgList";
            // This overload always names the table and hangbiaoshi as its field, and always sends
            // @IsReCount as 0.
            parameters[1].Value = "hangbiaoshi";
            parameters[2].Value = PageSize;
            parameters[3].Value = PageIndex;
            parameters[4].Value = 0;
            // OrderType is sent in a Bit parameter, so only 0 and 1 are distinct values for it.
            parameters[5].Value = OrderType;
            // Here strWhere travels as a VarChar parameter value instead of being spliced into
            // this batch's text.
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
            // Same procedure pattern as the paged GetList above, but the caller picks the shown
            // columns, the order field and the total count; the long arguments are bound to Int
            // parameters, so values outside the Int32 range cannot be sent.
            StringBuilder strSql = new StringBuilder();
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
            parameters[0].Value = "wap_weixin_MsgList";
            parameters[1].Value = ShowFldName;
            parameters[2].Value = OrderfldName;
            // @StatfldName is always sent as an empty string.
            parameters[3].Value = "";
            parameters[4].Value = TotalCount;
            parameters[5].Value = PageSize;
            parameters[6].Value = PageIndex;
            // @IsReCount is fixed at 0, the same as in the other paged calls.
            parameters[7].Value = 0;
            // OrderType is a long here but still goes into a Bit parameter, so only 0 and 1 are
            // distinct values.
            parameters[8].Value = OrderType;
            parameters[9].Value = strWhere;
            return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);

        }

        /// <summary>
        /// Runs the same UP_GetRecordByPageOrder call as the overload above, with identical
        /// parameters, and converts each returned row into a model.
        /// </summary>
        public List<BralaRia.ClassManager.Model.wap_weixin_MsgList_Model> GetListVo(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, long OrderType)
        {
            StringBuilder strSql = new StringBuilder();
            List<BralaRia.ClassManager.Model.wap_weixin_MsgList_Model> result = new List<BralaRia.ClassManager.Model.wap_weixin_MsgList_Model>();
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
            parameters[0].Value = "wap_weixin_MsgList";
            parameters[1].Value = ShowFldName;
            parameters[2].Value = OrderfldName;
            parameters[3].Value = "";
            parameters[4].Value = TotalCount;
            parameters[5].Value = PageSize;
            parameters[6].Value = PageIndex;
            parameters[7].Value = 0;
            parameters[8].Value = OrderType;
            parameters[9].Value = strWhere;
            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            // An empty result gives null, not an empty list, so callers must check for null before
            // iterating.
            if (ds == null || ds.Tables.Count <= 0 || ds.Tables[0].Rows.Count <= 0) return null;

            // Models are added in the order the procedure returns the rows.
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                BralaRia.ClassManager.Model.wap_weixin_MsgList_Model wap_weixin_MsgList=new BralaRia.ClassManager.Model.wap_weixin_MsgList_Model ();
                // Every one of the fourteen columns is read by name, so the result set must
                // contain all of them or indexing throws ArgumentException; that constrains what
                // ShowFldName may select.
                wap_weixin_MsgList.id = long.Parse(dr["id"].ToString());
                // id and siteid are parsed without an empty check, so a NULL in either throws
                // FormatException, unlike the guarded columns below.
                wap_weixin_MsgList.siteid = long.Parse(dr["siteid"].ToString());
                // As in GetModel, an empty value (NULL in the database) leaves the model's default
                // instead of being parsed.
                if (dr["defaultType"].ToString() != "") wap_weixin_MsgList.defaultType = long.Parse(dr["defaultType"].ToString());
                if (dr["msgType"].ToString() != "") wap_weixin_MsgList.msgType = long.Parse(dr["msgType"].ToString());
                // Text columns map NULL to an empty string.
                wap_weixin_MsgList.keyWord = (dr["keyWord"].ToString());
                wap_weixin_MsgList.title = (dr["title"].ToString());
                wap_weixin_MsgList.description = (dr["description"].ToString());
                wap_weixin_MsgList.picUrl = (dr["picUrl"].ToString());
                wap_weixin_MsgList.url = (dr["url"].ToString());
                if (dr["sendTimes"].ToString() != "") wap_weixin_MsgList.sendTimes = long.Parse(dr["sendTimes"].ToString());
                wap_weixin_MsgList.sendMassTime = (dr["sendMassTime"].ToString());
                if (dr["makeID"].ToString() != "") wap_weixin_MsgList.makeID = long.Parse(dr["makeID"].ToString());
                // Dates are parsed from the DataRow's text form under the current culture, as in
                // GetModel.
                if (dr["addTime"].ToString() != "") wap_weixin_MsgList.addTime = DateTime.Parse(dr["addTime"].ToString());
                if (dr["HangBiaoShi"].ToString() != "") wap_weixin_MsgList.HangBiaoShi = long.Parse(dr["HangBiaoShi"].ToString());
                result.Add(wap_weixin_MsgList);
            }

            // A list is returned only when at least one row was mapped; the no-row case already
            // returned null above.
            return result;

        }
        #endregion  ExtensionMethod
	}
}
