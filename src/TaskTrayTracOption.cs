/*
 * Holds the application's settings: the account list and selected index, the ticket window's
 * position and size, auto-start, and ticket polling and alert settings. Save writes the window,
 * selection, auto-start and ticket-update values to an XML file; AccountList is not part of that
 * file. Load reads the same values back by looking up each tag name anywhere in the document. The
 * path constructor first applies the defaults, then loads over them.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Drawing;
using BTS;
using BTS.Trac;
using BTS.Trac.Forms;

namespace TaskTrayTrac
{
    /// <summary>
    /// オプション情報
    /// </summary>
    public class TaskTrayTracOption
    {
        #region メンバ変数

        /// <summary>
        /// XML タグ
        /// </summary>
        private class XML_TAG
        {
            /// <summary>
            /// Save and Load must use the same names; because Load finds each element by "//" plus
            /// its name, every tag name has to be unique across the whole file.
            /// </summary>
            public const String ROOT              = "root";          // ルート
            public const String VIEW_WINDOW       = "view_window";   // チケット画面関係

            public const String X                 = "x";             // 座標 X
            public const String Y                 = "y";             // 座標 Y
            public const String WIDTH             = "width";         // チケット画面の幅
            public const String HEIGHT            = "height";        // チケット画面の高さ

            public const String SELECT            = "select";        // 選択されているアカウント
            public const String AUTO_RUN          = "autorun";       // 自動起動設定
            
            public const String TICKET_UPDATE     = "ticket_update"; // チケットアラート
            public const String INTERVAL          = "interval";      // チェック間隔
            public const String QUERY             = "query";         // クエリ
            public const String ENABLE_ALART      = "enable_alart";  // チケットアラートの有効
            public const String ALART_TIME        = "alart_time";    // チケットアラートの表示時間
            public const String PREV_UPDATE_TIME  = "prev_update_time";    // 前回の更新時間
        }

        #endregion

        /// <summary>
        /// アカウント情報
        /// </summary>
        public TracAccountList AccountList { get; set; }

        /// <summary>
        /// 選択されている情報
        /// </summary>
        public int Selected { get; set; }

        /// <summary>
        /// 選択されているアカウント情報
        /// </summary>
        public TracAccount SelectedAccount
        {
            // Selected -1 means no account and gives null; any other value goes straight to the
            // AccountList indexer with no range check.
            get
            {
                if (Selected == -1) return null;
                return AccountList[Selected];
            }
        }

        /// <summary>
        /// チケット自動更新表示情報
        /// </summary>
        public TicketAutoUpdate TicketUpdate { get; set; }

        /// <summary>
        /// 自動起動情報
        /// </summary>
        public bool IsAutoRun { get; set; }

        /// <summary>
        /// ビュー ウィンドウ情報
        /// </summary>
        public WindowLocation ViewLocation { get; set; }

        /// <summary>
        /// チケット表示情報
        /// </summary>
        public class TicketAutoUpdate
        {
            // 更新間隔 (分)
            public int Interval = 3;      
            
            // 担当チケット検索クエリ
            public String Query = "status!=closed";

            // チケットアラートの有効
            public bool EnableAlart = true;
            
            // 表示時間
            public int AlartTime = 3;

            // 最終更新時間
            public DateTime PrevUpdateTime = DateTime.Today;
        }

        /// <summary>
        /// 座標情報
        /// </summary>
        public class WindowLocation
        {
            // 位置
            public Point Location = new Point();

            // サイズ
            public Size Size = new Size(700, 350);
        }

        //------------------------------------------------------------
        // メソッド

        /// <summary>
        /// 新しく作成
        /// </summary>
        public TaskTrayTracOption()
        {
            // Defaults: no account selected, empty account list, a 700x350 window at the origin,
            // auto-start off, and the default ticket-update values.
            Selected         = -1;
            AccountList      = new TracAccountList();
            ViewLocation     = new WindowLocation();
            IsAutoRun        = false;
            TicketUpdate     = new TicketAutoUpdate();
        }
                
        /// <summary>
        /// ファイルから情報を読み込んで作成
        /// </summary>
        /// <param name="path">file path</param>
        public TaskTrayTracOption(string path) : this()
        {
            // Because this() runs first, any value Load does not reach keeps its default.
            Load(path);
        }

        #region Save and Load

        /// <summary>
        /// save memory to option file.
        /// </summary>
        /// <param name="path">file path</param>
        public void Save(string path)
        {
            XmlDocument xml = new XmlDocument();
            
            // Writes a version 1.0 declaration with utf-8 encoding ahead of the root element.
            xml.AppendChild(xml.CreateXmlDeclaration("1.0", "utf-8", null));

            // ROOT .
            XmlNode xmlRoot = xml.CreateElement(XML_TAG.ROOT);
            
            // VIEW WINDOW
            XmlNode xmlViewWindow = XmlHelper.AppendChild(xml, xmlRoot, XML_TAG.VIEW_WINDOW);
            // The four window values sit under their own section element but are read back by name
            // alone.
            XmlHelper.AppendChild(xml, xmlViewWindow, XML_TAG.X,          ViewLocation.Location.X.ToString());
            XmlHelper.AppendChild(xml, xmlViewWindow, XML_TAG.Y,          ViewLocation.Location.Y.ToString());
            XmlHelper.AppendChild(xml, xmlViewWindow, XML_TAG.WIDTH,      ViewLocation.Size.Width.ToString());
            XmlHelper.AppendChild(xml, xmlViewWindow, XML_TAG.HEIGHT,     ViewLocation.Size.Height.ToString());

            // SELECT ACCOUNT
            XmlHelper.AppendChild(xml, xmlRoot, XML_TAG.SELECT,           Selected.ToString());

            // AUTO RUN
            XmlHelper.AppendChild(xml, xmlRoot, XML_TAG.AUTO_RUN,         IsAutoRun.ToString());

            // TICKET ALART
            XmlNode xmlTicketUpdate = XmlHelper.AppendChild(xml, xmlRoot, XML_TAG.TICKET_UPDATE);
            // Booleans are written with ToString, giving "True" or "False", which bool.Parse
            // accepts on load.
            XmlHelper.AppendChild(xml, xmlTicketUpdate,XML_TAG.INTERVAL,  TicketUpdate.Interval.ToString());
            XmlHelper.AppendChild(xml, xmlTicketUpdate, XML_TAG.QUERY,    TicketUpdate.Query);
            XmlHelper.AppendChild(xml, xmlTicketUpdate, XML_TAG.ENABLE_ALART, TicketUpdate.EnableAlart.ToString());
            XmlHelper.AppendChild(xml, xmlTicketUpdate, XML_TAG.ALART_TIME, TicketUpdate.AlartTime.ToString());
            // The time is stored as the 64-bit value from ToBinary, which keeps the DateTime kind,
            // and Load restores it with FromBinary.
            XmlHelper.AppendChild(xml, xmlTicketUpdate, XML_TAG.PREV_UPDATE_TIME, TicketUpdate.PrevUpdateTime.ToBinary().ToString());

            // The root is attached after all its children are built; a document may hold only one
            // root element.
            xml.AppendChild(xmlRoot);
            xml.Save(path);
        }

        /// <summary>
        /// Load option file.
        /// </summary>
        /// <param name="path">file path</param>
        public void Load(string path)
        {
            XmlDocument xml = new XmlDocument();
            // With no resolver, external DTDs and entities are not fetched while the file loads.
            xml.XmlResolver = null;
            // Loading is outside the try, so a missing file or malformed XML throws to the caller.
            xml.Load(path);
            
            try
            {
                // チケット画面情報
                ViewLocation = new WindowLocation();
                // Location and Size are fields rather than properties, so their X, Y, Width and
                // Height members can be assigned in place below.
                ViewLocation.Location = new Point();
                // The first element with this name anywhere in the file is used; if none exists
                // the lookup yields null, reading InnerText throws, and control moves to the
                // catch.
                ViewLocation.Location.X = int.Parse(xml.SelectNodes("//" + XML_TAG.X)[0].InnerText);
                ViewLocation.Location.Y = int.Parse(xml.SelectNodes("//" + XML_TAG.Y)[0].InnerText);
                ViewLocation.Size = new Size();
                ViewLocation.Size.Width = int.Parse(xml.SelectNodes("//" + XML_TAG.WIDTH)[0].InnerText);
                ViewLocation.Size.Height = int.Parse(xml.SelectNodes("//" + XML_TAG.HEIGHT)[0].InnerText);

                // 自動起動
                IsAutoRun = bool.Parse(xml.SelectNodes("//" + XML_TAG.AUTO_RUN)[0].InnerText);

                // チケットアラート
                TicketUpdate.Interval  = int.Parse(xml.SelectNodes("//" + XML_TAG.INTERVAL)[0].InnerText);
                TicketUpdate.Query = xml.SelectNodes("//" + XML_TAG.QUERY)[0].InnerText;
                TicketUpdate.EnableAlart = bool.Parse(xml.SelectNodes("//" + XML_TAG.ENABLE_ALART)[0].InnerText);
                TicketUpdate.AlartTime = int.Parse(xml.SelectNodes("//" + XML_TAG.ALART_TIME)[0].InnerText);
                TicketUpdate.PrevUpdateTime = DateTime.FromBinary(long.Parse(xml.SelectNodes("//" + XML_TAG.PREV_UPDATE_TIME)[0].InnerText));

                // アカウント情報
                Selected = -1;
                // Selected is set to -1 first, so a failed parse here leaves -1 rather than the
                // previous value.
                Selected = int.Parse(xml.SelectNodes("//" + XML_TAG.SELECT)[0].InnerText);
            }
            catch
            {
                // Only the window values are reset; fields parsed before the failure keep their
                // new values and the rest keep earlier ones. For example, an unreadable interval
                // leaves auto-start loaded, resets the window to 700x350 at the origin, and leaves
                // Selected unchanged.
                ViewLocation = new WindowLocation();
            }
        }

        #endregion
    };

}
