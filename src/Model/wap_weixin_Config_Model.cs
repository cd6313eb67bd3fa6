/*
 * Plain serializable data holder for one weixin configuration record, with a public get/set
 * property over a private field for each value and no logic or validation. [Serializable] lets the
 * runtime serialize the private fields, so renaming them changes the serialized form.
 */
using System;
namespace BralaRia.ClassManager.Model
{
    /// <summary>
    /// wap_weixin_Config:实体类
    /// 编辑 和 添加 操作只能 改  （wap_weixin_Config_Model）对象的 字段
    /// </summary>  
    [Serializable]
    public class wap_weixin_Config_Model
    {
        public wap_weixin_Config_Model()
        { }

        #region  自动生成Model
        /// <summary>
        /// Unset fields keep their type defaults: 0 for the longs, null for the strings and
        /// DateTime.MinValue for _addtime.
        /// </summary>
        private long _id;
        private long _siteid;
        private string _publicname;
        private string _publicid;
        private string _weixinname;
        private string _token;
        private string _appid;
        private string _appsecret;
        private DateTime _addtime;
        private long _hangbiaoshi;


        /// <summary>
        /// Backed by _publicType, which is declared further down; C# lets a member use a field
        /// declared after it.
        /// </summary>
        public string publicType { get { return _publicType; } set { _publicType = value; } }


        public string sendMassTime { get { return _sendMassTime; } set { _sendMassTime = value; } }
        
        
        
        
        private string _publicType;
        private string _sendMassTime;


        public long id
        {
            set { _id = value; }
            get { return _id; }
        }

        public long siteid
        {
            set { _siteid = value; }
            get { return _siteid; }
        }
        /// <summary>
        /// Property names differ from their fields in letter case, as with publicName over
        /// _publicname, so callers must use the property spelling.
        /// </summary>
        public string publicName
        {
            set { _publicname = value; }
            get { return _publicname; }
        }
        public string publicID
        {
            set { _publicid = value; }
            get { return _publicid; }
        }
        public string weiXinName
        {
            set { _weixinname = value; }
            get { return _weixinname; }
        }

        public string token
        {
            set { _token = value; }
            get { return _token; }
        }
        public string AppId
        {
            set { _appid = value; }
            get { return _appid; }
        }
        public string AppSecret
        {
            set { _appsecret = value; }
            get { return _appsecret; }
        }
        public DateTime addTime
        {
            set { _addtime = value; }
            get { return _addtime; }
        }
        public long HangBiaoShi
        {
            set { _hangbiaoshi = value; }
            get { return _hangbiaoshi; }
        }
        #endregion
    }
}
