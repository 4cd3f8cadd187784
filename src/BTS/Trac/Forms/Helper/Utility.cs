using System;
using System.Diagnostics;

namespace BTS.Trac.Forms.Helper
{
    /// <summary>
    /// フォームの補助
    /// </summary>
    public class Utility
    {
        /// <summary>
        /// 分をタイマーの間隔 (ミリ秒) にする
        /// </summary>
        /// <param name="minite">分</param>
        /// <returns>ミリ秒</returns>
        public static int MiniteToSecond(int minite)
        {
            return minite * 60 * 1000;
        }

        /// <summary>
        /// 接続中のプロジェクトのページをブラウザで開く
        /// </summary>
        /// <param name="page">ページ (例: timeline)</param>
        public static void ShowTracSite(string page)
        {
            Process.Start(Trac.Url + "/" + page);
        }
    }
}
