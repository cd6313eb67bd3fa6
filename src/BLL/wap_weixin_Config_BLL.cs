/*
 * Thin business-layer wrapper around wap_weixin_Config_DAL. The constructor builds one DAL bound
 * to the given instance name, and every public method passes its arguments straight to the
 * matching DAL call and returns that call's result unchanged. Nothing here validates, caches or
 * transforms data, so filter strings, paging values and models reach the data layer exactly as the
 * caller supplied them.
 */
using System.Data;
using BralaRia.ClassManager.Model;
using BralaRia.ClassManager.DAL;
namespace BralaRia.ClassManager.BLL
{
	/// <summary>
	/// 业务逻辑类wap_weixin_Config_BLL 
	/// </summary>
	public class wap_weixin_Config_BLL
	{
		private readonly wap_weixin_Config_DAL dal;
        /// <summary>
        /// Static, so all instances share it, and each constructor call overwrites it with its own
        /// argument.
        /// </summary>
        static private string _InstanceName = "";
		public wap_weixin_Config_BLL(string InstanceName)
		{
            _InstanceName = InstanceName;
            // The DAL receives the instance name directly from the argument, not through the
            // shared static field.
            dal = new wap_weixin_Config_DAL(InstanceName);
		}

		

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(wap_weixin_Config_Model model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(wap_weixin_Config_Model model)
		{
			dal.Update(model);
		}

		
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void UpdateFromSiteId(wap_weixin_Config_Model model)
		{
			dal.UpdateFromSiteId(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(long id)
		{
			
			dal.Delete(id);
		}
		
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public wap_weixin_Config_Model GetModel(long id)
		{
			
			return dal.GetModel(id);
		}

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public wap_weixin_Config_Model GetModel(string siteid)
        {

            // A string argument binds to this overload and a long argument to GetModel(long id),
            // so the argument's type decides which DAL lookup runs.
            return dal.GetModel(siteid);
        }

		#region  成员方法
	
		/// <summary>
		/// 获得数据列表总的记录数
		/// </summary>
		public int GetListCount(string strWhere)
		{
			return dal.GetListCount(strWhere);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			return dal.GetList(strWhere);
		}
		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
			return dal.GetList(Top,strWhere,filedOrder);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetAllList()
		{
			// Passes an empty filter to GetList(string), so the result is whatever the DAL returns
			// for that call with no filter.
			return GetList("");
		}
		

		/// <summary>
		/// 获得分页数据列表
		/// </summary>
		public DataSet GetList(int PageSize,int PageIndex,int OrderType,string strWhere)
		{
			return dal.GetList(PageSize,PageIndex,OrderType,strWhere);
		}
		/// <summary>
		/// 获得分页数据列表
		/// </summary>
		public DataSet GetList(int PageSize,int PageIndex,string strWhere,string ShowFldName,string OrderfldName,int TotalCount,int OrderType)
		{
			return dal.GetList(PageSize,PageIndex,strWhere,ShowFldName,OrderfldName,TotalCount,OrderType);
		}
        

        
		#endregion
	}
}
