/*
 * Serializable data holder for one wap_weixin_ReceiveMsg row. Every property is a plain get/set
 * over its private field, with no validation and no defaults beyond the CLR ones, so unset strings
 * stay null and unset numbers stay 0.
 */
using System;
namespace BralaRia.ClassManager.Model
{
	/// <summary>
	/// wap_weixin_ReceiveMsg:实体类
	/// </summary>
	[Serializable]
	public class wap_weixin_ReceiveMsg_Model
	{
		public wap_weixin_ReceiveMsg_Model()
		{}
		#region Model
		private long _id;
		private long _siteid;
		private string _weixinid;
		private string _nickname;
        private string _sex;
        private string _city;
        private string _headimg;
		private string _content;
		private long _msgtype;
		private DateTime _addtime;
		private long _hangbiaoshi;
        /// <summary>
        /// sex, city and headimg are plain strings, so no format or set of allowed values is
        /// enforced on them.
        /// </summary>
        public string sex
        {
            set { _sex = value; }
            get { return _sex; }
        }
        public string city
        {
            set { _city = value; }
            get { return _city; }
        }
        public string headimg
        {
            set { _headimg = value; }
            get { return _headimg; }
        }   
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
		public string weixinID
		{
			set{ _weixinid=value;}
			get{return _weixinid;}
		}
		public string nickname
		{
			set{ _nickname=value;}
			get{return _nickname;}
		}
		public string content
		{
			set{ _content=value;}
			get{return _content;}
		}
		/// <summary>
		/// A long with no range check, so any numeric code is accepted.
		/// </summary>
		public long msgType
		{
			set{ _msgtype=value;}
			get{return _msgtype;}
		}
		public DateTime addtime
		{
			set{ _addtime=value;}
			get{return _addtime;}
		}
		public long HangBiaoShi
		{
			set{ _hangbiaoshi=value;}
			get{return _hangbiaoshi;}
		}
		#endregion Model

	}
}
