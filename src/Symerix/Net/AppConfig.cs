/*
 * Reads and writes an executable's .config file through System.Configuration: the COM entry under
 * appSettings and named entries under connectionStrings. Each instance opens one configuration in
 * its constructor, and both setters save it back to disk immediately.
 */
using System;
using System.Configuration;
using System.Windows.Forms;
using System.IO;

namespace Symerix.Net
{
    /// <summary>
    /// 关于程序配置文件操作
    /// </summary>
    public class AppConfig
    {
        Configuration config = null;

        #region 构造函数
        public AppConfig()
        {
            config = ConfigurationManager.OpenExeConfiguration(Application.ExecutablePath);
        }

        /// <summary>
        /// appname is the path of an executable, and OpenExeConfiguration reads its accompanying
        /// .config file; a path that does not exist is rejected with ArgumentException.
        /// </summary>
        public AppConfig(string appname)
        {
            if (!File.Exists(appname)) throw new ArgumentException("参数错误.");

            config = ConfigurationManager.OpenExeConfiguration(appname);
        }

        #endregion

        public string GetCom()
        {
            string com = string.Empty;
            // Returns an empty string when the COM key is absent.
            KeyValueConfigurationElement portSetting = config.AppSettings.Settings["COM"];
            if (portSetting != null)
            {
                com = portSetting.Value;
            }
            return com;
        }

        public void SetCom(string port)
        {
            string com = string.Empty;
            KeyValueConfigurationElement portSetting = config.AppSettings.Settings["COM"];
            // A missing COM key is added rather than updated, so the first call on a fresh file
            // creates it.
            if (portSetting == null)
            {
                config.AppSettings.Settings.Add(new KeyValueConfigurationElement("COM", port));
            }
            else
            {
                portSetting.Value = port;
            }
            config.Save();
        }

        public string GetConnectionStrings(string ConnectionStringsName)
        {

            string constring = string.Empty;
            if (config == null) return constring;
            // A missing connectionStrings section throws, whereas an unknown name only yields an
            // empty string.
            if (config.Sections["connectionStrings"] == null)
            {
                throw new Exception("该配置文件中不存在appSettings节点");
            }
            ConnectionStringSettings portSetting = config.ConnectionStrings.ConnectionStrings[ConnectionStringsName];
            if (portSetting != null)
            {
                constring = portSetting.ConnectionString;
            }
            return constring;

        }

        /// <summary>
        /// 设置数据库连接字符串
        /// </summary>
        /// <param name="constring">连接字符串</param>
        public void SetConnectionStrings(string ConnectionStringsName, string constring)
        {
            if (config == null) throw new Exception("");
            if (config.Sections["connectionStrings"] == null)
            {
                throw new Exception("该配置文件中不存在appSettings节点");
            }
            // The named entry must already exist, since it is updated in place and never added.
            config.ConnectionStrings.ConnectionStrings[ConnectionStringsName].ConnectionString = constring;
            config.Save();

        }

    }
}
