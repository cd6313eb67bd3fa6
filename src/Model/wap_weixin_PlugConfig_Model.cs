/*
 * Serializable data holder for one wap_weixin_PlugConfig row; wap_weixin_PlugConfig_DAL.GetModel
 * fills it, and Add and Update read it, through plain get/set properties over private fields.
 */
using System;
namespace BralaRia.ClassManager.Model
{
	/// <summary>
	/// wap_weixin_PlugConfig:实体类
	/// </summary>
	[Serializable]
	public class wap_weixin_PlugConfig_Model
	{
		public wap_weixin_PlugConfig_Model()
		{}
		#region Model
		private long _id;
		private long _siteid;
		private string _types;
		private string _config;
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
		public string types
		{
			set{ _types=value;}
			get{return _types;}
		}
		public string config
		{
			set{ _config=value;}
			get{return _config;}
		}
		/// <summary>
		/// Stays at DateTime.MinValue when the DAL reads a row whose addtime is NULL.
		/// </summary>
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
