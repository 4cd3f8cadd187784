using System;

namespace BTS.Trac
{
    /// <summary>
    /// Trac のアカウント情報
    /// </summary>
    public class TracAccount
    {
        /// <summary>
        /// プロジェクト名
        /// </summary>
        public string ProjectName { get; set; }

        /// <summary>
        /// プロジェクトの URL
        /// </summary>
        public string Url { get; set; }

        /// <summary>
        /// ユーザー名
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// パスワード
        /// </summary>
        public string Password { get; set; }
    }
}
