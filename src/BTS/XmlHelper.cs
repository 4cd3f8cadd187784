using System;
using System.Xml;

namespace BTS
{
    /// <summary>
    /// XML 操作の補助
    /// </summary>
    public class XmlHelper
    {
        /// <summary>
        /// 子要素を作成して追加
        /// </summary>
        /// <param name="xml">ドキュメント</param>
        /// <param name="parent">親ノード</param>
        /// <param name="name">要素名</param>
        /// <returns>追加した要素</returns>
        public static XmlNode AppendChild(XmlDocument xml, XmlNode parent, string name)
        {
            XmlNode node = xml.CreateElement(name);
            parent.AppendChild(node);
            return node;
        }

        /// <summary>
        /// 値を持つ子要素を作成して追加
        /// </summary>
        /// <param name="xml">ドキュメント</param>
        /// <param name="parent">親ノード</param>
        /// <param name="name">要素名</param>
        /// <param name="value">値</param>
        /// <returns>追加した要素</returns>
        public static XmlNode AppendChild(XmlDocument xml, XmlNode parent, string name, string value)
        {
            XmlNode node = AppendChild(xml, parent, name);
            node.InnerText = value;
            return node;
        }
    }
}
