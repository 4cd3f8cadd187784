/*
 * Keeps a list of Trac accounts and stores it as an XML file: each account becomes an account
 * element under root, with its four fields as child elements named by XML_TAG. Save and Load use
 * the same tags, so Load can read back a file written by Save.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace BTS.Trac
{
    /// <summary>
    /// Trac のアカウント情報一覧
    /// </summary>
    public class TracAccountList : List<TracAccount>
    {
        #region メンバ変数

        /// <summary>
        /// XML タグ
        /// </summary>
        private class XML_TAG
        {
            public const String ROOT         = "root";          // ルート
            public const String ACCOUNT      = "account";       // アカウント
            public const String PROJECT_NAME = "project_name";  // プロジェクト名
            public const String URL          = "url";           // URL
            public const String USER_NAME    = "user_name";     // ユーザー名
            public const String PASSWORD     = "password";      // パスワード
        }

        #endregion

        #region Save and Load

        /// <summary>
        /// アカウント情報をファイルに保存
        /// </summary>
        /// <param name="path">file path</param>
        public void Save(string path)
        {
            XmlDocument xml = new XmlDocument();

            xml.AppendChild(xml.CreateXmlDeclaration("1.0", "utf-8", null));

            XmlNode xmlRoot = xml.CreateElement(XML_TAG.ROOT);
            foreach (TracAccount account in this)
            {
                XmlNode xmlAccount = XmlHelper.AppendChild(xml, xmlRoot, XML_TAG.ACCOUNT);
                XmlHelper.AppendChild(xml, xmlAccount, XML_TAG.PROJECT_NAME, account.ProjectName);
                XmlHelper.AppendChild(xml, xmlAccount, XML_TAG.URL,          account.Url);
                XmlHelper.AppendChild(xml, xmlAccount, XML_TAG.USER_NAME,    account.UserName);
                XmlHelper.AppendChild(xml, xmlAccount, XML_TAG.PASSWORD,     account.Password);
            }

            // The root element is added after the XML declaration and only once all account
            // elements have been built under it.
            xml.AppendChild(xmlRoot);
            xml.Save(path);
        }

        /// <summary>
        /// アカウント情報をファイルから読み込み、一覧を置き換える
        /// </summary>
        /// <param name="path">file path</param>
        public void Load(string path)
        {
            XmlDocument xml = new XmlDocument();
            // With no resolver, external DTDs or entities that the file refers to are not fetched.
            xml.XmlResolver = null;
            xml.Load(path);

            // The list is cleared only after xml.Load has parsed the file, so a missing or
            // malformed file throws and leaves the current list as it was.
            Clear();
            foreach (XmlNode xmlAccount in xml.SelectNodes("//" + XML_TAG.ACCOUNT))
            {
                TracAccount account = new TracAccount();
                // Each account element needs all four child elements. If one is missing, the
                // indexer returns null and the InnerText access throws, after earlier accounts
                // have already been added.
                account.ProjectName = xmlAccount[XML_TAG.PROJECT_NAME].InnerText;
                account.Url         = xmlAccount[XML_TAG.URL].InnerText;
                account.UserName    = xmlAccount[XML_TAG.USER_NAME].InnerText;
                account.Password    = xmlAccount[XML_TAG.PASSWORD].InnerText;
                Add(account);
            }
        }

        #endregion
    }
}
