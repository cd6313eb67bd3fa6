/*
 * Exposes the wap_weixin_Menu operations by forwarding every call unchanged to a
 * wap_weixin_Menu_DAL built in the constructor for one instance name. No method here validates,
 * caches or transforms data. Filters, ordering and paging values pass straight through, so callers
 * must supply the same strWhere fragments the data layer expects.
 */
using System.Data;
using System.Collections.Generic;
using BralaRia.ClassManager.DAL;
using BralaRia.ClassManager.Model;
namespace BralaRia.ClassManager.BLL
{
	/// <summary>
	/// wap_weixin_Menu
	/// </summary>
	public class wap_weixin_Menu_BLL
	{
        /// <summary>
        /// Created once per object in the constructor with the same instance name, so every call on
        /// one object goes to the same data source.
        /// </summary>
        private readonly BralaRia.ClassManager.DAL.wap_weixin_Menu_DAL dal;

        /// <summary>
        /// Static, so all instances share it: constructing a second object with another name
        /// overwrites the value the first one sees. No method in this class reads it.
        /// </summary>
        private static string _InstanceName = "";
        public wap_weixin_Menu_BLL(string InstanceName)
        {
            _InstanceName = InstanceName;
            dal = new BralaRia.ClassManager.DAL.wap_weixin_Menu_DAL(InstanceName);
        }
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(BralaRia.ClassManager.Model.wap_weixin_Menu_Model model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(BralaRia.ClassManager.Model.wap_weixin_Menu_Model model)
		{
			dal.Update(model);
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
		public BralaRia.ClassManager.Model.wap_weixin_Menu_Model GetModel(long id)
		{
			
			return dal.GetModel(id);
		}
       

		/// <summary>
		/// 获得数据列表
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

        //读取指定条数的记录
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            return dal.GetList(Top, strWhere, filedOrder);
        }

		/// <summary>
		/// 获得所有数据列表
		/// </summary>
		public DataSet GetAllList()
		{
			// Passes an empty filter to the single-argument GetList, so the whole table is
			// requested.
			return GetList("");
		}

        /// <summary>
        /// 获得查询分页数据
        /// </summary>
        public DataSet GetList(int PageSize, int PageIndex, int OrderType, string strWhere)
        {
            return dal.GetList(PageSize, PageIndex, OrderType, strWhere);
        }
        public DataSet GetList(int PageSize, int PageIndex, string strWhere, string ShowFldName, string OrderfldName, int TotalCount, int OrderType)
        {
            return dal.GetList(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public List<BralaRia.ClassManager.Model.wap_weixin_Menu_Model> GetListVo(string strWhere)
        {
            return dal.GetListVo(strWhere);
        }
		#endregion  BasicMethod
	}
}
