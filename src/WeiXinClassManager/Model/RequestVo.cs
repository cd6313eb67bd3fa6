/*
 * Mutable holder for four request values, all kept as strings including siteid, with plain get/set
 * properties and no checks; each value is null until it is assigned.
 */
namespace WeiXinClassManager.Model
{
    /// <summary>
    /// 请求信息
    /// </summary>
    public class RequestVo
    {
        private string _siteid;
        private string _KL_QUICK_SECURITY;
        private string _IP;
        private string _http_start;

        public string siteid
        {
            get { return _siteid; }
            set { _siteid = value; }
        }
        public string KL_QUICK_SECURITY
        {
            get { return _KL_QUICK_SECURITY; }
            set { _KL_QUICK_SECURITY = value; }
        }
        public string IP
        {
            get { return _IP; }
            set { _IP = value; }
        }
        public string http_start
        {
            get { return _http_start; }
            set { _http_start = value; }
        }

        /// <summary>
        /// Parameterless, so callers fill the properties one by one after construction.
        /// </summary>
        public RequestVo()
        {
        }
    }
}
