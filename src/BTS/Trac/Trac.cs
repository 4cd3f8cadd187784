using System;

namespace BTS.Trac
{
    /// <summary>
    /// 接続中の Trac プロジェクト
    /// </summary>
    public static class Trac
    {
        /// <summary>
        /// XML-RPC のパス
        /// </summary>
        private const string XMLRPC_PATH = "/login/xmlrpc";

        /// <summary>
        /// プロジェクトの URL
        /// </summary>
        public static string Url { get; private set; }

        /// <summary>
        /// 接続されているかどうか
        /// </summary>
        public static bool IsConnected { get; private set; }

        /// <summary>
        /// ユーザー名
        /// </summary>
        private static string UserName;

        /// <summary>
        /// パスワード
        /// </summary>
        private static string Password;

        /// <summary>
        /// アカウントを接続先にして、サーバーに接続できるかを確かめる
        /// </summary>
        /// <param name="url">プロジェクトの URL</param>
        /// <param name="user">ユーザー名</param>
        /// <param name="password">パスワード</param>
        public static void Connect(string url, string user, string password)
        {
            Url = url.TrimEnd('/');
            UserName = user;
            Password = password;
            IsConnected = TryConnect(Url, user, password);
        }

        /// <summary>
        /// 接続先を変えずに、サーバーに接続できるかを確かめる
        /// </summary>
        /// <returns>接続できれば true</returns>
        public static bool TryConnect(string url, string user, string password)
        {
            try
            {
                XmlRpc.Call(url.TrimEnd('/') + XMLRPC_PATH, user, password, "system.getAPIVersion");
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 接続先の XML-RPC メソッドを呼び出す
        /// </summary>
        internal static object Call(string method, params object[] args)
        {
            return XmlRpc.Call(Url + XMLRPC_PATH, UserName, Password, method, args);
        }
    }
}
