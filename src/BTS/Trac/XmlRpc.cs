/*
 * Sends one XML-RPC method call over HTTP POST and turns the reply into .NET values. Call builds
 * the methodCall document with WriteValue for each argument and posts it with Basic
 * authentication. It then parses the response and passes the result value, or the fault value, to
 * ReadValue. WriteValue and ReadValue recurse into structs and arrays, and both use DATE_FORMAT in
 * UTC.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;

namespace BTS.Trac
{
    /// <summary>
    /// HTTP 上の XML-RPC 呼び出し
    /// </summary>
    internal class XmlRpc
    {
        /// <summary>
        /// dateTime.iso8601 の書式
        /// </summary>
        private const string DATE_FORMAT = "yyyyMMdd'T'HH:mm:ss";

        /// <summary>
        /// メソッドを呼び出して、戻り値を返す
        /// </summary>
        /// <param name="url">XML-RPC の URL</param>
        /// <param name="user">ユーザー名</param>
        /// <param name="password">パスワード</param>
        /// <param name="method">メソッド名</param>
        /// <param name="args">引数 (int, string, DateTime, IDictionary)</param>
        /// <returns>戻り値 (int, bool, string, double, DateTime, byte[], object[], Dictionary)</returns>
        public static object Call(string url, string user, string password, string method, params object[] args)
        {
            XmlDocument call = new XmlDocument();
            XmlNode xmlCall = XmlHelper.AppendChild(call, call, "methodCall");
            XmlHelper.AppendChild(call, xmlCall, "methodName", method);
            XmlNode xmlParams = XmlHelper.AppendChild(call, xmlCall, "params");
            foreach (object arg in args)
            {
                WriteValue(call, XmlHelper.AppendChild(call, xmlParams, "param"), arg);
            }
            // No XML declaration was added, so the body holds only the methodCall element, encoded
            // as UTF-8.
            byte[] body = Encoding.UTF8.GetBytes(call.OuterXml);

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = "text/xml";
            // Turning off Expect: 100-continue sends the body with the headers instead of waiting
            // for an interim reply.
            request.ServicePoint.Expect100Continue = false;
            // The header is set directly, so the credentials go out on the first request rather
            // than after a 401 challenge; user "u" with password "p" gives "Basic dTpw".
            request.Headers[HttpRequestHeader.Authorization] = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(user + ":" + password));
            using (Stream stream = request.GetRequestStream())
            {
                stream.Write(body, 0, body.Length);
            }

            XmlDocument reply = new XmlDocument();
            reply.XmlResolver = null;
            try
            {
                using (WebResponse response = request.GetResponse())
                {
                    reply.Load(response.GetResponseStream());
                }
            }
            catch (WebException ex)
            {
                // An HTTP error status has a response and is rethrown with its code and text, such
                // as "401 Unauthorized", keeping the original as the inner exception. A failure
                // with no response is rethrown unchanged.
                HttpWebResponse response = ex.Response as HttpWebResponse;
                if (response == null) throw;
                throw new WebException((int)response.StatusCode + " " + response.StatusDescription, ex);
            }

            XmlNode fault = reply.SelectSingleNode("/methodResponse/fault/value");
            if (fault != null)
            {
                // A fault value is a struct, and its faultString becomes the message of a plain
                // Exception.
                Dictionary<string, object> faultStruct = (Dictionary<string, object>)ReadValue(fault);
                throw new Exception((string)faultStruct["faultString"]);
            }
            return ReadValue(reply.SelectSingleNode("/methodResponse/params/param/value"));
        }

        /// <summary>
        /// 値を value 要素として書き出す
        /// </summary>
        private static void WriteValue(XmlDocument xml, XmlNode parent, object arg)
        {
            XmlNode xmlValue = XmlHelper.AppendChild(xml, parent, "value");
            // Types are tested in this order. Anything that is not an int, DateTime or IDictionary
            // is sent as a string, and null becomes an empty string through Convert.ToString.
            if (arg is int)
            {
                XmlHelper.AppendChild(xml, xmlValue, "int", arg.ToString());
            }
            else if (arg is DateTime)
            {
                // The value is converted to UTC and formatted with the invariant culture: eight
                // date digits, T, then hours, minutes and seconds, with no zone and no fractions.
                XmlHelper.AppendChild(xml, xmlValue, "dateTime.iso8601", ((DateTime)arg).ToUniversalTime().ToString(DATE_FORMAT, CultureInfo.InvariantCulture));
            }
            else if (arg is IDictionary)
            {
                XmlNode xmlStruct = XmlHelper.AppendChild(xml, xmlValue, "struct");
                foreach (DictionaryEntry entry in (IDictionary)arg)
                {
                    XmlNode xmlMember = XmlHelper.AppendChild(xml, xmlStruct, "member");
                    XmlHelper.AppendChild(xml, xmlMember, "name", entry.Key.ToString());
                    // The member's value element follows its name, because WriteValue appends
                    // value to the parent it is given.
                    WriteValue(xml, xmlMember, entry.Value);
                }
            }
            else
            {
                XmlHelper.AppendChild(xml, xmlValue, "string", Convert.ToString(arg));
            }
        }

        /// <summary>
        /// value 要素の値を読み込む
        /// </summary>
        private static object ReadValue(XmlNode xmlValue)
        {
            XmlElement typed = xmlValue.FirstChild as XmlElement;
            // 型の要素が無い値は文字列
            if (typed == null) return xmlValue.InnerText;

            string text = typed.InnerText;
            switch (typed.Name)
            {
                case "int":
                case "i4":
                    return int.Parse(text, CultureInfo.InvariantCulture);
                case "boolean":
                    // Only "1", after trimming, reads as true; "0" and any other text read as
                    // false.
                    return text.Trim() == "1";
                case "double":
                    return double.Parse(text, CultureInfo.InvariantCulture);
                case "dateTime.iso8601":
                    // The text is taken as UTC and kept in UTC, which matches how WriteValue sends
                    // dates.
                    return DateTime.ParseExact(text.Trim(), DATE_FORMAT, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal);
                case "base64":
                    return Convert.FromBase64String(text);
                case "array":
                    List<object> array = new List<object>();
                    foreach (XmlNode item in typed.SelectNodes("data/value"))
                    {
                        array.Add(ReadValue(item));
                    }
                    // Arrays come back as object[], and each item is read recursively.
                    return array.ToArray();
                case "struct":
                    Dictionary<string, object> members = new Dictionary<string, object>();
                    foreach (XmlNode member in typed.SelectNodes("member"))
                    {
                        // A repeated member name keeps the last value read.
                        members[member["name"].InnerText] = ReadValue(member["value"]);
                    }
                    return members;
                // Covers string and any type not listed above, and returns the raw text.
                default:
                    return text;
            }
        }
    }
}
