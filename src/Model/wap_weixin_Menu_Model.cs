/*
 * Serializable property bag for one wap_weixin_Menu row, holding ids, name, type, type value, add
 * time, makeID and HangBiaoShi; each property only reads or writes its private backing field, with
 * no checks.
 */
using System;
namespace BralaRia.ClassManager.Model
{
	/// <summary>
	/// wap_weixin_Menu:实体类
	/// </summary>
	[Serializable]
	public class wap_weixin_Menu_Model
	{
		public wap_weixin_Menu_Model()
		{}
		#region Model
		private long _id;
		private long _siteid;
		private long _buttonid;
		private long _subbuttonid;
		private string _name;
		private string _type;
		private string _typevalue;
		private DateTime _addtime;
		private long _makeid;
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
		/// <summary>
		/// The public names are camel-cased (buttonID, subButtonID, typeValue, makeID) while the
		/// fields are lower-case, so code that maps by name must use the property spelling.
		/// </summary>
		public long buttonID
		{
			set{ _buttonid=value;}
			get{return _buttonid;}
		}
		public long subButtonID
		{
			set{ _subbuttonid=value;}
			get{return _subbuttonid;}
		}
		public string name
		{
			set{ _name=value;}
			get{return _name;}
		}
		public string type
		{
			set{ _type=value;}
			get{return _type;}
		}
		public string typeValue
		{
			set{ _typevalue=value;}
			get{return _typevalue;}
		}
		public DateTime addtime
		{
			set{ _addtime=value;}
			get{return _addtime;}
		}
		public long makeID
		{
			set{ _makeid=value;}
			get{return _makeid;}
		}
		public long HangBiaoShi
		{
			set{ _hangbiaoshi=value;}
			get{return _hangbiaoshi;}
		}
		#endregion Model

	}
}
