/*
 * Holds a Trac ticket as a dictionary of field names to strings and moves it to and from the
 * server through Trac.Call. The named properties read and write through the indexer, so standard
 * and custom fields share one store and absent ones read as empty strings. ID stays 0 until the
 * loading constructor or Create sets it, and Update sends that ID with the whole dictionary.
 * Static helpers turn query and change results into ID arrays and delete tickets by number.
 */
using System;
using System.Collections.Generic;

namespace BTS.Trac
{
    /// <summary>
    /// Trac のチケット
    /// </summary>
    public class Ticket
    {
        /// <summary>
        /// フィールドの値 (フィールド名 → 値)
        /// </summary>
        private Dictionary<string, string> Fields = new Dictionary<string, string>();

        /// <summary>
        /// チケット番号 (作成前は 0)
        /// </summary>
        public int ID { get; private set; }

        /// <summary>
        /// フィールドの値 (無いフィールドは空文字列)
        /// </summary>
        /// <param name="name">フィールド名</param>
        public string this[string name]
        {
            get
            {
                string value;
                // TryGetValue means an absent field returns an empty string instead of throwing,
                // which TicketListView relies on for columns a ticket lacks.
                return Fields.TryGetValue(name, out value) ? value : "";
            }
            // Adds or overwrites the key; assigning an empty string keeps the key, so Create skips
            // it but Update still sends it.
            set { Fields[name] = value; }
        }

        #region 標準のフィールド

        /// <summary>
        /// These lowercase keys are the server's field names and the same strings used as
        /// Column.Field in the list view settings.
        /// </summary>
        public string Summary     { get { return this["summary"]; }     set { this["summary"] = value; } }
        public string Description { get { return this["description"]; } set { this["description"] = value; } }
        public string Owner       { get { return this["owner"]; }       set { this["owner"] = value; } }
        public string Type        { get { return this["type"]; }        set { this["type"] = value; } }
        public string Status      { get { return this["status"]; }      set { this["status"] = value; } }
        public string Priority    { get { return this["priority"]; }    set { this["priority"] = value; } }
        public string Component   { get { return this["component"]; }   set { this["component"] = value; } }
        public string Milestone   { get { return this["milestone"]; }   set { this["milestone"] = value; } }
        public string Version     { get { return this["version"]; }     set { this["version"] = value; } }
        public string Resolution  { get { return this["resolution"]; }  set { this["resolution"] = value; } }
        public string Keywords    { get { return this["keywords"]; }    set { this["keywords"] = value; } }
        public string Cc          { get { return this["cc"]; }          set { this["cc"] = value; } }

        #endregion

        /// <summary>
        /// 新しいチケット
        /// </summary>
        public Ticket()
        {
        }

        /// <summary>
        /// サーバーからチケットを読み込む
        /// </summary>
        /// <param name="id">チケット番号</param>
        public Ticket(int id)
        {
            // [id, 作成時刻, 更新時刻, 属性]
            object[] ticket = (object[])Trac.Call("ticket.get", id);
            // Unboxing requires element 0 to be a boxed int, or this cast throws.
            ID = (int)ticket[0];
            // 時刻の属性は保存時に送り返さない
            foreach (KeyValuePair<string, object> field in (Dictionary<string, object>)ticket[3])
            {
                // Non-string values, such as the time attributes, are dropped, so Update never
                // sends them back.
                if (field.Value is string) Fields[field.Key] = (string)field.Value;
            }
        }

        /// <summary>
        /// チケットをサーバーに作成する
        /// </summary>
        public void Create()
        {
            // 空のフィールドはサーバーの既定値にする
            Dictionary<string, string> attributes = new Dictionary<string, string>();
            foreach (KeyValuePair<string, string> field in Fields)
            {
                // For example, if type is empty and owner is set, only owner is sent, and the
                // server fills in type.
                if (field.Value != "") attributes[field.Key] = field.Value;
            }
            // Summary and description are also sent as separate arguments. If the call throws, ID
            // stays 0, so a retry from the form still creates.
            ID = (int)Trac.Call("ticket.create", Summary, Description, attributes);
        }

        /// <summary>
        /// チケットの変更をサーバーに保存する
        /// </summary>
        /// <param name="comment">コメント</param>
        public void Update(string comment)
        {
            // Sends every stored field, empty ones included, together with the comment as given,
            // which may be empty.
            Trac.Call("ticket.update", ID, comment, Fields);
        }

        #region チケットの検索と削除

        /// <summary>
        /// クエリに合うチケット番号の一覧
        /// </summary>
        /// <param name="query">クエリ (例: status!=closed)</param>
        public static int[] Query(string query)
        {
            // The query string goes to the server unchanged.
            return ToIDs(Trac.Call("ticket.query", query));
        }

        /// <summary>
        /// 指定時刻以降に更新されたチケット番号の一覧
        /// </summary>
        /// <param name="since">時刻</param>
        public static int[] GetRecentChanges(DateTime since)
        {
            return ToIDs(Trac.Call("ticket.getRecentChanges", since));
        }

        /// <summary>
        /// チケットを削除する
        /// </summary>
        /// <param name="id">チケット番号</param>
        public static void Deleet(int id)
        {
            Trac.Call("ticket.delete", id);
        }

        /// <summary>
        /// XML-RPC の配列をチケット番号の一覧にする
        /// </summary>
        private static int[] ToIDs(object array)
        {
            // Each element is unboxed to int, so a non-array result or a non-int element throws
            // InvalidCastException. An empty result gives an empty array.
            return Array.ConvertAll((object[])array, id => (int)id);
        }

        #endregion
    }
}
