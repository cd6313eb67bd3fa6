/*
 * Reads a named connectionStrings entry; an unknown name yields null, so reading ConnectionString
 * throws NullReferenceException.
 */
using System.Configuration;

namespace BralaRia.ClassManager.ExUtility
{
    public class PubConstant
    {
        /// <summary>
        /// 按实例名(主站或子栏目标识)取配置文件中的连接字符串
        /// </summary>
        public static string GetConnectionString(string InstanceName)
        {
            return ConfigurationManager.ConnectionStrings[InstanceName].ConnectionString;
        }
    }
}
