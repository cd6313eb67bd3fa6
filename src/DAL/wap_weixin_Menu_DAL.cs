/*
 * Reads and writes rows of the wap_weixin_Menu table through DbHelperSQL, using a connection
 * string resolved once from the instance name in the constructor. Add, Update, Delete and GetModel
 * bind values through SqlParameter arrays whose order must match the placeholders, while list and
 * count queries append caller-supplied filter and order text directly to the SQL. Paging is handed
 * to the UP_GetRecordByPage and UP_GetRecordByPageOrder stored procedures, and the GetListVo
 * methods map rows into wap_weixin_Menu_Model objects, returning null instead of an empty list
 * when nothing matches.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;
using BralaRia.ClassManager.Model;
using BralaRia.ClassManager.ExUtility;

namespace BralaRia.ClassManager.DAL
{
    /// <summary>
    /// 数据访问类:wap_weixin_Menu
    /// </summary>
    public class wap_weixin_Menu_DAL
    {
            /// <summary>
            /// Default used only until the constructor runs, which always replaces it with its
            /// argument.
            /// </summary>
            string _InstanceName = "ralnedexWAP_Check";
            /// <summary>
            /// Filled by the constructor; every query in this class connects with this string.
            /// </summary>
            string _ConnStr = "";
               
   
    public wap_weixin_Menu_DAL(string InstanceName)
	{
        this._InstanceName = InstanceName;
        // Resolved once here and reused by every method; this class never looks it up again.
        _ConnStr = PubConstant.GetConnectionString(this._InstanceName);
     
	}

          #region  可编辑BasicMethod
          /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(BralaRia.ClassManager.Model.wap_weixin_Menu_Model model)
        {
            StringBuilder strSql=new StringBuilder();
            strSql.Append("insert into wap_weixin_Menu(");
            strSql.Append("siteid,buttonID,subButtonID,name,type,typeValue,addtime,makeID,HangBiaoShi)");
            strSql.Append(" values (");
            strSql.Append("@siteid,@buttonID,@subButtonID,@name,@type,@typeValue,@addtime,@makeID,@HangBiaoShi)");
            // SELECT @@IDENTITY in the same batch returns the last identity value generated in the
            // session, normally this insert's, and ExecuteScalar picks it up as the first column
            // of the first row.
            strSql.Append(";select @@IDENTITY");
            SqlParameter[] parameters = {
					        new SqlParameter("@siteid", SqlDbType.BigInt),
                            new SqlParameter("@buttonID", SqlDbType.Int),
                            new SqlParameter("@subButtonID", SqlDbType.Int),
                            new SqlParameter("@name", SqlDbType.NVarChar),
                            new SqlParameter("@type", SqlDbType.NVarChar),
                            new SqlParameter("@typeValue", SqlDbType.NVarChar),
                            new SqlParameter("@addtime", SqlDbType.DateTime),
                            new SqlParameter("@makeID", SqlDbType.BigInt),
                              new SqlParameter("@HangBiaoShi", SqlDbType.BigInt)};
            // Indexes follow the parameter array above; reordering one without the other binds
            // values to the wrong columns.
            parameters[0].Value = model.siteid;
            parameters[1].Value = model.buttonID;
            parameters[2].Value = model.subButtonID;
            parameters[3].Value = model.name;
            parameters[4].Value = model.type;
            parameters[5].Value = model.typeValue;
            parameters[6].Value = model.addtime;
            parameters[7].Value = model.makeID;
            parameters[8].Value = model.HangBiaoShi;
            object obj = DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            // A null scalar yields 1 rather than an id. Otherwise the identity, which SQL Server
            // returns as a decimal, goes through Convert.ToInt32, which throws OverflowException
            // for values above 2,147,483,647.
            if (obj == null) {
                return (1);
            } else {
                return (Convert.ToInt32(obj));
            }
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(BralaRia.ClassManager.Model.wap_weixin_Menu_Model model)
        {
            StringBuilder strSql=new StringBuilder();
            strSql.Append("update wap_weixin_Menu set ");
            strSql.Append("siteid=@siteid,");
            strSql.Append("buttonID=@buttonID,");
            strSql.Append("subButtonID=@subButtonID,");
            strSql.Append("name=@name,");
            strSql.Append("type=@type,");
            strSql.Append("typeValue=@typeValue,");
            strSql.Append("addtime=@addtime,");
            strSql.Append("makeID=@makeID,");
            strSql.Append("HangBiaoShi=@HangBiaoShi");
            // Every column except id is overwritten. If no row has this id, the statement changes
            // nothing and no error is raised here.
            strSql.Append(" where id=@id  ");
            SqlParameter[] parameters = { 
					        new SqlParameter("@id", SqlDbType.BigInt),
                            new SqlParameter("@siteid", SqlDbType.BigInt),
                            new SqlParameter("@buttonID", SqlDbType.Int),
                            new SqlParameter("@subButtonID", SqlDbType.Int),
                            new SqlParameter("@name", SqlDbType.NVarChar),
                            new SqlParameter("@type", SqlDbType.NVarChar),
                            new SqlParameter("@typeValue", SqlDbType.NVarChar),
                            new SqlParameter("@addtime", SqlDbType.DateTime),
                            new SqlParameter("@makeID", SqlDbType.BigInt),
                                new SqlParameter("@HangBiaoShi", SqlDbType.BigInt)};
            // id takes index 0 here, so every other field sits one index higher than in Add.
            parameters[0].Value = model.id;
            parameters[1].Value = model.siteid;
            parameters[2].Value = model.buttonID;
            parameters[3].Value = model.subButtonID;
            parameters[4].Value = model.name;
            parameters[5].Value = model.type;
            parameters[6].Value = model.typeValue;
            parameters[7].Value = model.addtime;
            parameters[8].Value = model.makeID;
            parameters[9].Value = model.HangBiaoShi;
            // Runs the UPDATE; its affected-row count is not passed back to the caller.
            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(long id)
        {
            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete from wap_weixin_Menu ");
            strSql.Append(" where id=@id ");
            SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt)			};
            parameters[0].Value = id;
            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

        /// <summary>
        /// 得到一个对象实体（无数据时为null）
        /// </summary>
        public BralaRia.ClassManager.Model.wap_weixin_Menu_Model GetModel(long id)
        {
            StringBuilder strSql=new StringBuilder();
            // top 1 keeps the result to a single row even if several rows share an id.
            strSql.Append("select  top 1 id,siteid,buttonID,subButtonID,name,type,typeValue,addtime,makeID,HangBiaoShi from wap_weixin_Menu ");
            strSql.Append(" where id=@id ");
            SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt)			};
            parameters[0].Value = id;

            // Created before the query but returned only when a row exists; otherwise the method
            // returns null.
            BralaRia.ClassManager.Model.wap_weixin_Menu_Model model = new BralaRia.ClassManager.Model.wap_weixin_Menu_Model();
            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                // A NULL column arrives as DBNull, whose ToString is empty, so this check leaves
                // the model's default in place instead of letting long.Parse throw.
                if (ds.Tables[0].Rows[0]["id"].ToString() != "")
                {
                    model.id = long.Parse(ds.Tables[0].Rows[0]["id"].ToString());
                }
                if (ds.Tables[0].Rows[0]["siteid"].ToString() != "")
                {
                    model.siteid = long.Parse(ds.Tables[0].Rows[0]["siteid"].ToString());
                }
                if (ds.Tables[0].Rows[0]["buttonID"].ToString() != "")
                {
                    // buttonID is written as SqlDbType.Int in Add and Update but read back here
                    // with long.Parse.
                    model.buttonID = long.Parse(ds.Tables[0].Rows[0]["buttonID"].ToString());
                }
                if (ds.Tables[0].Rows[0]["subButtonID"].ToString() != "")
                {
                    model.subButtonID = long.Parse(ds.Tables[0].Rows[0]["subButtonID"].ToString());
                }
                // Text columns are copied without a check, so a NULL becomes an empty string
                // rather than null.
                model.name = ds.Tables[0].Rows[0]["name"].ToString();
                model.type = ds.Tables[0].Rows[0]["type"].ToString();
                model.typeValue = ds.Tables[0].Rows[0]["typeValue"].ToString();
                if (ds.Tables[0].Rows[0]["addtime"].ToString() != "")
                {
                    // The value round-trips through its string form, so DateTime.Parse reads it
                    // with the current culture's format.
                    model.addtime = DateTime.Parse(ds.Tables[0].Rows[0]["addtime"].ToString());
                }
                if (ds.Tables[0].Rows[0]["makeID"].ToString() != "")
                {
                    model.makeID = long.Parse(ds.Tables[0].Rows[0]["makeID"].ToString());
                }
                if (ds.Tables[0].Rows[0]["HangBiaoShi"].ToString() != "")
                {
                    model.HangBiaoShi = long.Parse(ds.Tables[0].Rows[0]["HangBiaoShi"].ToString());
                }
                return model;
            } else {
                return null;
            }
        }

        /// <summary>
        /// 获得数据条数
        /// </summary>
        public int GetListCount(string strWhere)
        {
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select count(*)");
            strSql.Append(" FROM wap_weixin_Menu ");
            // strWhere is raw SQL placed after WHERE. A blank string means no filter, and a null
            // one throws on Trim. For example, "siteid=3" gives select count(*) FROM
            // wap_weixin_Menu  where siteid=3.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // count(*) comes back as an int, so the ToString and int.Parse pair only unwraps the
            // object.
            return int.Parse(DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString()).ToString());
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select id,siteid,buttonID,subButtonID,name,type,typeValue,addtime,makeID,HangBiaoShi ");
            strSql.Append(" FROM wap_weixin_Menu ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // Returns every listed column of each matching row in one table; an empty strWhere
            // fetches the whole table.
            return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString());
        }

        /// <summary>
        /// 获得前几行数据
        /// </summary>
		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ");
			// A Top of 0 or below leaves out the TOP clause and returns every matching row; Top=5
			// gives "select  top 5  id,...".
			if(Top>0)
			{
				strSql.Append(" top "+Top.ToString());
			}
            strSql.Append(" id,siteid,buttonID,subButtonID,name,type,typeValue,addtime,makeID,HangBiaoShi ");
			strSql.Append(" FROM wap_weixin_Menu ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// filedOrder is appended verbatim after ORDER BY, for example "addtime desc"; blank
			// leaves the row order to the database.
			if(filedOrder.Trim()!="")
			{
				strSql.Append(" order by " + filedOrder);
			}
			return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text,strSql.ToString());
		}

        #endregion  BasicMethod

         #region  不可编辑-基本方法 BasicMethod

           /// <summary>
        ///获得分页数据列表
        /// </summary>
        public DataSet GetList(int PageSize, int PageIndex, int OrderType, string strWhere)
        {
                 StringBuilder strSql = new StringBuilder();
                 // The procedure is run through a text EXEC, and the parameter values below bind
                 // to its placeholders by name.
                 strSql.Append(@"exec UP_GetRecordByPage @tblName,@fldName,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
                  // prepare parameters
         SqlParameter[] parameters = {
        new SqlParameter("@tblName", SqlDbType.VarChar),
        new SqlParameter("@fldName", SqlDbType.VarChar),
        new SqlParameter("@PageSize", SqlDbType.Int),
        new SqlParameter("@PageIndex", SqlDbType.Int),
        new SqlParameter("@IsReCount", SqlDbType.Int),
        new SqlParameter("@OrderType", SqlDbType.Bit),
        new SqlParameter("@strWhere", SqlDbType.VarChar)};

        parameters[0].Value = "wap_weixin_Menu";
        // The paging key column is fixed; callers choose only the page size, page index, direction
        // and filter.
        parameters[1].Value = "hangbiaoshi";
        parameters[2].Value = PageSize;
        parameters[3].Value = PageIndex;
        parameters[4].Value = 0;
        // OrderType is an int here but is bound as a bit.
        parameters[5].Value = OrderType;
        // Unlike GetList(string), the filter goes to the procedure as a bound value, and the
        // procedure decides how to apply it.
        parameters[6].Value = strWhere;
                 return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

      /// <summary>
      ///获得分页数据列表
      /// </summary>
       public DataSet GetList(int PageSize, int PageIndex, string strWhere,string ShowFldName,string OrderfldName, int TotalCount, int OrderType)
       {
           StringBuilder strSql = new StringBuilder();
           // Unlike the overload above, the caller picks both the returned columns and the
           // ordering column.
           strSql.Append(@"exec UP_GetRecordByPageOrder @tblName,@fldName,@OrderfldName,@StatfldName,@TotalCount,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
           // prepare parameters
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

parameters[0].Value = "wap_weixin_Menu";
parameters[1].Value = ShowFldName;
parameters[2].Value = OrderfldName;
parameters[3].Value = "";
// TotalCount is forwarded as given; this method does not compute it.
parameters[4].Value = TotalCount;
parameters[5].Value = PageSize;
parameters[6].Value = PageIndex;
parameters[7].Value = 0;
parameters[8].Value = OrderType;
parameters[9].Value = strWhere;
           return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
       }





        #endregion  BasicMethod




        /// <summary>
        /// 获得分页数据列表
        /// </summary>
        public List<wap_weixin_Menu_Model> GetListVo(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, long OrderType)
        {
            StringBuilder strSql = new StringBuilder();
            List<wap_weixin_Menu_Model> result = new List<wap_weixin_Menu_Model>();
            strSql.Append(@"exec UP_GetRecordByPageOrder @tblName,@fldName,@OrderfldName,@StatfldName,@TotalCount,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
            // prepare parameters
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

            parameters[0].Value = "wap_weixin_Menu";
            parameters[1].Value = ShowFldName;
            parameters[2].Value = OrderfldName;
            parameters[3].Value = "";
            parameters[4].Value = TotalCount;
            parameters[5].Value = PageSize;
            // PageSize and PageIndex arrive as long but are bound as SqlDbType.Int.
            parameters[6].Value = PageIndex;
            parameters[7].Value = 0;
            parameters[8].Value = OrderType;
            parameters[9].Value = strWhere;
          DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            // No rows yields null, not an empty list, so callers must check before iterating.
            if (ds == null || ds.Tables.Count <= 0 || ds.Tables[0].Rows.Count <= 0)
                return null;
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                wap_weixin_Menu_Model temp = new wap_weixin_Menu_Model();
                // id and siteid are parsed without the empty check used for the other columns, so
                // a NULL in either throws FormatException. Every column read here must be named in
                // ShowFldName, or the DataRow indexer throws ArgumentException.
                temp.id = long.Parse(dr["id"].ToString());
                        temp.siteid = long.Parse(dr["siteid"].ToString());
            if (dr["buttonID"].ToString() != "") temp.buttonID = long.Parse(dr["buttonID"].ToString());
            if (dr["subButtonID"].ToString() != "") temp.subButtonID = long.Parse(dr["subButtonID"].ToString());
                temp.name = dr["name"].ToString(); 
                temp.type = dr["type"].ToString(); 
                temp.typeValue = dr["typeValue"].ToString(); 
            if (dr["makeID"].ToString() != "") temp.makeID = long.Parse(dr["makeID"].ToString()); 
            if (dr["addtime"].ToString() != "") temp.addtime = DateTime.Parse(dr["addtime"].ToString());
            if (dr["HangBiaoShi"].ToString() != "") temp.HangBiaoShi = long.Parse(dr["HangBiaoShi"].ToString());
                result.Add(temp);
            }
            // The list keeps the row order the stored procedure returned.
            return result;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<wap_weixin_Menu_Model> GetListVo(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            List<wap_weixin_Menu_Model> result = new List<wap_weixin_Menu_Model>();
            // "where " is always written, so strWhere must be a non-empty condition; an empty one
            // leaves a bare WHERE that SQL Server rejects. select * supplies every column the
            // mapping below reads.
            strSql.Append("select * from wap_weixin_menu where ");
            strSql.Append(strWhere);
            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString());
            if (ds == null || ds.Tables.Count <= 0 || ds.Tables[0].Rows.Count <= 0)
                return null;
            // Same mapping as the paged GetListVo, so both methods build identical models from the
            // same row.
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                wap_weixin_Menu_Model temp = new wap_weixin_Menu_Model();
                temp.id = long.Parse(dr["id"].ToString());
                temp.siteid = long.Parse(dr["siteid"].ToString());
                if (dr["buttonID"].ToString() != "") temp.buttonID = long.Parse(dr["buttonID"].ToString());
                if (dr["subButtonID"].ToString() != "") temp.subButtonID = long.Parse(dr["subButtonID"].ToString());
                temp.name = dr["name"].ToString();
                temp.type = dr["type"].ToString();
                temp.typeValue = dr["typeValue"].ToString();
                if (dr["makeID"].ToString() != "") temp.makeID = long.Parse(dr["makeID"].ToString());
                if (dr["addtime"].ToString() != "") temp.addtime = DateTime.Parse(dr["addtime"].ToString());
                if (dr["HangBiaoShi"].ToString() != "") temp.HangBiaoShi = long.Parse(dr["HangBiaoShi"].ToString());
                result.Add(temp);
            }
            return result;
        }
    }
}
