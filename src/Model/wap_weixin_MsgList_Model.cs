/*
 * Plain serializable data holder for one wap_weixin_MsgList row. Each public property reads and
 * writes its own private field with no validation or conversion, so values stay exactly as set.
 * Numeric columns are long, sendMassTime is text and addTime is a DateTime.
 */
using System;
namespace BralaRia.ClassManager.Model
{
	/// <summary>
	/// wap_weixin_MsgList:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class wap_weixin_MsgList_Model
	{
		public wap_weixin_MsgList_Model()
		{}
		#region Model
		private long _id;
		private long _siteid;
		private long _defaulttype;
		private long _msgtype;
		private string _keyword;
		private string _title;
		private string _description;
		private string _picurl;
		private string _url;
		private long _sendtimes;
        /// <summary>
        /// Held as a string, so any time format is stored as given and never parsed here.
        /// </summary>
        private string _sendmasstime;
		private long _makeid;
		private DateTime _addtime;
		private long _hangbiaoshi;
		public long id
		{
			set{ _id=value;}
			get{return _id;}
		}
		public long siteid
		{
			set{ _siteid=value;}
			get{return _siteid;}
		}
		public long defaultType
		{
			set{ _defaulttype=value;}
			get{return _defaulttype;}
		}
		public long msgType
		{
			set{ _msgtype=value;}
			get{return _msgtype;}
		}
		public string keyWord
		{
			set{ _keyword=value;}
			get{return _keyword;}
		}
		public string title
		{
			set{ _title=value;}
			get{return _title;}
		}
		public string description
		{
			set{ _description=value;}
			get{return _description;}
		}
		public string picUrl
		{
			set{ _picurl=value;}
			get{return _picurl;}
		}
		public string url
		{
			set{ _url=value;}
			get{return _url;}
		}
		public long sendTimes
		{
			set{ _sendtimes=value;}
			get{return _sendtimes;}
		}
		public string sendMassTime
		{
			set{ _sendmasstime=value;}
			get{return _sendmasstime;}
		}
		public long makeID
		{
			set{ _makeid=value;}
			get{return _makeid;}
		}
        public DateTime addTime
        {
            set { _addtime = value; }
            get { return _addtime; }
        }
		public long HangBiaoShi
		{
			set{ _hangbiaoshi=value;}
			get{return _hangbiaoshi;}
		}
        
		#endregion Model

	}
}
