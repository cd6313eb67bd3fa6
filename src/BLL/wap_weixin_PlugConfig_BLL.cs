/*
 * Business-layer wrapper for wap_weixin_PlugConfig records. Each method forwards its arguments to
 * the one wap_weixin_PlugConfig_DAL built in the constructor and returns that DAL's result
 * unchanged. Lookups by id or by filter text, counts, plain and top-N lists and two paged queries
 * all share that DAL, so the instance name passed in at construction decides where every later
 * call goes. Unlike the message-list wrapper, its column-chosen paging overload takes int
 * arguments, and it has no model-list variant.
 */
using System.Data;
using BralaRia.ClassManager.Model;
using BralaRia.ClassManager.DAL;

namespace BralaRia.ClassManager.BLL
{
    /// <summary>
    /// 业务逻辑类wap_weixin_PlugConfig 的摘要说明。
    ///编辑 和 添加 操作只能 改  （wap_weixin_PlugConfig_Model）对象的 字段
    /// 数据库表或字段变化后只要从新生成本类即可
    /// </summary> 
    public class wap_weixin_PlugConfig_BLL
    {
       private readonly wap_weixin_PlugConfig_DAL dal;
       /// <summary>
       /// Static, so every object of this class shares it, and the most recent constructor call
       /// decides its value.
       /// </summary>
       private static string _InstanceName = "";
       public wap_weixin_PlugConfig_BLL(string InstanceName)
        {
            _InstanceName = InstanceName;
            dal = new wap_weixin_PlugConfig_DAL(InstanceName);
        }
        #region  可编辑-基本方法 BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(BralaRia.ClassManager.Model.wap_weixin_PlugConfig_Model model)
        {
            return dal.Add(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(BralaRia.ClassManager.Model.wap_weixin_PlugConfig_Model model)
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
        public BralaRia.ClassManager.Model.wap_weixin_PlugConfig_Model GetModel(long id)
        {
            return dal.GetModel(id);
        }
        //===========扩展
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public BralaRia.ClassManager.Model.wap_weixin_PlugConfig_Model GetModel(string strWhere)
        {
            // Takes raw filter text instead of an id; the text reaches the DAL unaltered, so it
            // must already be a condition that layer accepts.
            return dal.GetModel(strWhere);     
        }


        //===========扩展

        /// <summary>
        /// 获得数据条数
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
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            return dal.GetList(Top, strWhere, filedOrder);
        }
        /// <summary>
        /// 获得所有数据列表
        /// </summary>
        public DataSet GetAllList()
        {
            // An empty filter is handed to GetList(string), which decides what it yields.
            return GetList("");
        }


        #endregion  BasicMethod

      
        #region  自动生成-基本方法 BasicMethod

        /// <summary>
        /// 获得分页数据列表
        /// </summary>
        public DataSet GetList(int PageSize, int PageIndex, int OrderType, string strWhere)
        {
            return dal.GetList(PageSize, PageIndex, OrderType, strWhere);
        }
        /// <summary>
        /// 获得分页数据列表
        /// </summary>
        public DataSet GetList(int PageSize, int PageIndex, string strWhere, string ShowFldName, string OrderfldName, int TotalCount, int OrderType)
        {
            // int counterpart of the paged overloads; values are passed straight through without
            // range checks.
            return dal.GetList(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType);
        }
        #endregion  BasicMethod
    }
}
