/*
 * A ListView that shows one ticket per row, with columns taken from per-project settings held in
 * static state shared by every instance. Projects maps project names to column lists, and Current
 * points at one of those lists (defaults at start). Views tracks live instances so
 * UpdateTicketColumn can rebuild the headers of all of them. The expected order is ChangeProject,
 * then UpdateTicketColumn, then Add for each ticket, because Add builds cells from Current and
 * they line up only if the headers were built from the same list. Dragged widths are written back
 * into Current, and Save/Load persist Projects as XML.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace BTS.Trac.Forms
{
    /// <summary>
    /// チケットの一覧を表示するリスト ビュー
    /// (列 0 はチェック ボックス、列 1 はチケット番号、以降はプロジェクトごとの列設定)
    /// </summary>
    public class TicketListView : ListView
    {
        #region メンバ変数

        /// <summary>
        /// XML タグ
        /// </summary>
        private class XML_TAG
        {
            /// <summary>
            /// Element names shared by Save and Load; renaming one stops Load from reading files
            /// saved earlier.
            /// </summary>
            public const String ROOT    = "root";     // ルート
            public const String PROJECT = "project";  // プロジェクト
            public const String NAME    = "name";     // プロジェクト名
            public const String COLUMN  = "column";   // 列
            public const String FIELD   = "field";    // フィールド名
            public const String TEXT    = "text";     // 見出し
            public const String WIDTH   = "width";    // 幅
        }

        /// <summary>
        /// 列の情報
        /// </summary>
        public class Column
        {
            /// <summary>
            /// Field is the key passed to the Ticket indexer, Text is the header, and Width is in
            /// pixels.
            /// </summary>
            public String Field;  // フィールド名
            public String Text;   // 見出し
            public int Width;     // 幅
        }

        /// <summary>
        /// プロジェクトごとの列設定
        /// </summary>
        private static Dictionary<string, List<Column>> Projects = new Dictionary<string, List<Column>>();

        /// <summary>
        /// 現在のプロジェクトの列設定
        /// </summary>
        private static List<Column> Current = DefaultColumns();

        /// <summary>
        /// 作成されているリスト ビュー
        /// </summary>
        private static List<TicketListView> Views = new List<TicketListView>();

        #endregion

        /// <summary>
        /// 標準的なコンストラクタ
        /// </summary>
        public TicketListView()
        {
            // The static list keeps this view until Dispose removes it, so every view created is
            // rebuilt by UpdateTicketColumn.
            Views.Add(this);
            ColumnWidthChanged += new ColumnWidthChangedEventHandler(TicketListView_ColumnWidthChanged);
        }

        /// <summary>
        /// チケットを 1 行追加
        /// </summary>
        /// <param name="ticket">チケット</param>
        public void Add(Ticket ticket)
        {
            // The empty first cell fills column 0 and the ID fills column 1. After that, each
            // Current column adds one cell in the same order UpdateTicketColumn adds headers.
            ListViewItem item = new ListViewItem("");
            item.SubItems.Add(ticket.ID.ToString());
            foreach (Column column in Current)
            {
                // A field the ticket lacks reads as an empty string, so the cell is blank rather
                // than an error.
                item.SubItems.Add(ticket[column.Field]);
            }
            Items.Add(item);
        }

        /// <summary>
        /// 行だけを削除 (列は残す)
        /// </summary>
        public new void Clear()
        {
            // Hides ListView.Clear, which would also drop the columns; a call through a
            // ListView-typed reference still reaches the base version.
            Items.Clear();
        }

        /// <summary>
        /// 破棄されたリスト ビューは列の更新から外す
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Removing here stops UpdateTicketColumn from touching a disposed view; a second
            // Dispose just finds nothing to remove.
            Views.Remove(this);
            base.Dispose(disposing);
        }

        /// <summary>
        /// ドラッグされた列の幅を列設定に残す
        /// </summary>
        private void TicketListView_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {
            // Subtracts the two fixed columns. For example, dragging column 3 updates Current[1]
            // (status in the defaults), while widths of columns 0 and 1 are not stored.
            int index = e.ColumnIndex - 2;
            if (index >= 0 && index < Current.Count)
            {
                // Current is the same list object held in Projects, so Save writes this width.
                Current[index].Width = Columns[e.ColumnIndex].Width;
            }
        }

        #region 列設定

        /// <summary>
        /// 列設定の無いプロジェクトの列
        /// </summary>
        private static List<Column> DefaultColumns()
        {
            // Builds a fresh list on each call, so projects never share Column objects and a width
            // change in one leaves the others alone.
            List<Column> columns = new List<Column>();
            columns.Add(new Column { Field = "summary",   Text = "概要",           Width = 250 });
            columns.Add(new Column { Field = "status",    Text = "ステータス",     Width = 70 });
            columns.Add(new Column { Field = "owner",     Text = "担当者",         Width = 80 });
            columns.Add(new Column { Field = "type",      Text = "分類",           Width = 80 });
            columns.Add(new Column { Field = "priority",  Text = "優先度",         Width = 60 });
            columns.Add(new Column { Field = "milestone", Text = "マイルストーン", Width = 100 });
            return columns;
        }

        /// <summary>
        /// プロジェクトの列設定を現在の列設定にする
        /// </summary>
        /// <param name="projectName">プロジェクト名</param>
        public static void ChangeProject(string projectName)
        {
            // The first visit to a project stores its own default list, so later width changes
            // persist and are saved.
            if (!Projects.ContainsKey(projectName))
            {
                Projects[projectName] = DefaultColumns();
            }
            // Current refers to the stored list rather than a copy.
            Current = Projects[projectName];
        }

        /// <summary>
        /// すべてのリスト ビューの列を現在の列設定で作り直す
        /// </summary>
        public static void UpdateTicketColumn()
        {
            foreach (TicketListView view in Views)
            {
                // Rows are cleared because cells built for the old column set would not match the
                // new headers.
                view.Items.Clear();
                view.Columns.Clear();
                // The check-box and ID columns have fixed widths that are not part of the
                // settings.
                view.Columns.Add("", 24);
                view.Columns.Add("ID", 40);
                foreach (Column column in Current)
                {
                    view.Columns.Add(column.Text, column.Width);
                }
            }
        }

        #endregion

        #region Save and Load

        /// <summary>
        /// 列設定をファイルに保存
        /// </summary>
        /// <param name="path">file path</param>
        public static void Save(string path)
        {
            // Writes only the entries in Projects; the initial defaults in Current are not saved
            // until ChangeProject has put a list in the dictionary.
            XmlDocument xml = new XmlDocument();

            xml.AppendChild(xml.CreateXmlDeclaration("1.0", "utf-8", null));

            XmlNode xmlRoot = xml.CreateElement(XML_TAG.ROOT);
            foreach (KeyValuePair<string, List<Column>> project in Projects)
            {
                XmlNode xmlProject = XmlHelper.AppendChild(xml, xmlRoot, XML_TAG.PROJECT);
                XmlHelper.AppendChild(xml, xmlProject, XML_TAG.NAME, project.Key);
                foreach (Column column in project.Value)
                {
                    XmlNode xmlColumn = XmlHelper.AppendChild(xml, xmlProject, XML_TAG.COLUMN);
                    XmlHelper.AppendChild(xml, xmlColumn, XML_TAG.FIELD, column.Field);
                    XmlHelper.AppendChild(xml, xmlColumn, XML_TAG.TEXT,  column.Text);
                    XmlHelper.AppendChild(xml, xmlColumn, XML_TAG.WIDTH, column.Width.ToString());
                }
            }

            // The root is attached after the declaration, so the declaration comes first in the
            // file.
            xml.AppendChild(xmlRoot);
            xml.Save(path);
        }

        /// <summary>
        /// 列設定をファイルから読み込み、置き換える
        /// </summary>
        /// <param name="path">file path</param>
        public static void Load(string path)
        {
            XmlDocument xml = new XmlDocument();
            // Without a resolver, external resources such as a DTD are not fetched while loading.
            xml.XmlResolver = null;
            xml.Load(path);

            // xml.Load throws on a missing or malformed file before this point, so existing
            // settings survive that case.
            Projects.Clear();
            // Finds project elements at any depth, while columns are taken only as direct children
            // of each project.
            foreach (XmlNode xmlProject in xml.SelectNodes("//" + XML_TAG.PROJECT))
            {
                List<Column> columns = new List<Column>();
                foreach (XmlNode xmlColumn in xmlProject.SelectNodes(XML_TAG.COLUMN))
                {
                    Column column = new Column();
                    // A missing child element makes the indexer return null and this line throw,
                    // and int.Parse throws on a non-number. Because Projects was already cleared,
                    // it may then hold only some projects.
                    column.Field = xmlColumn[XML_TAG.FIELD].InnerText;
                    column.Text  = xmlColumn[XML_TAG.TEXT].InnerText;
                    column.Width = int.Parse(xmlColumn[XML_TAG.WIDTH].InnerText);
                    columns.Add(column);
                }
                // If two projects share a name, the later one wins. Current still points at its
                // old list until ChangeProject is called.
                Projects[xmlProject[XML_TAG.NAME].InnerText] = columns;
            }
        }

        #endregion
    }
}
