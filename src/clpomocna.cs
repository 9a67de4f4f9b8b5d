/*
 * Holds one set of page-building settings in static fields and exposes them through instance
 * properties, so every clpomocna object reads and writes the same values. Besides sizes and
 * fragments of generated code, it keeps a CSS style block, the strings that close the head and the
 * page, and list view state: two focus counters, a flag and a list of rows with their subitems.
 * The class only stores values; nothing here combines or checks them.
 */
using System.Collections.Generic;

namespace sablona
{
    public class clpomocna
    {
        #region ===[ privatne premenné pre tento zdrojový kód ]==================================
        // premenne pre spolocne potreby
        private static int nSize = 12;
        /// <summary>
        /// nSize starts at 12, this at 20 and nWidth at 120; being static, a value set through any
        /// instance is the value every instance reads.
        /// </summary>
        private static int nHeight = 20;
        private static int nWidth = 120;
        /// <summary>
        /// Both strings start empty and are replaced whole by their setters; this class never
        /// builds or reads their contents.
        /// </summary>
        private static string sULcode = "";
        private static string sClassCode = "";
        /// <summary>
        /// The list object itself is shared: adding to the list returned by gs_colors changes it
        /// for every instance, while the setter swaps in another list, which may be null.
        /// </summary>
        private static List<string> colors = new List<string>();

        // pre listView
        private static int whoItemHadFocus = 0;
        /// <summary>
        /// Both focus counters start at 0 and, like the flag below, are tied to no control here;
        /// they are plain values that other code sets and reads.
        /// </summary>
        private static int whoSubItemHadFocus = 0;
        private static bool bPrekreslitListView = false;
        /// <summary>
        /// Each entry pairs a string array with a list of string arrays; being a List rather than a
        /// dictionary, entries keep insertion order and two entries may hold equal keys.
        /// </summary>
        private static List<KeyValuePair<string[], List<string[]>>> listItemsAndSubitems = new List<KeyValuePair<string[], List<string[]>>>();


        // pre citanie sablon
        private static string sHeaderChanged = "";
        /// <summary>
        /// Words such as txtClass, txtWidth, txtBackground and intWidth stand where class names and
        /// CSS values go, and nothing in this class replaces them. The conditional-comment part
        /// names makeMenu and makeMenu2 instead of txtClass.
        /// </summary>
        private static string sHeader =
            "<style type=\"text/css\">\n" +
            "ul.txtClass,  ul.txtClass ul,  { margin: 0px; padding: 0px; }\n" +
            "\n" +
            "ul.txtClass    {horizontalWidth horizontalHeight float: left; font-family: txtFontfamily; font-size: txtSize; font-style: txtStyle; font-weight: txtWeight; border: 1px solid txtBorderColor; background-color: txtBackground; padding-left: 0px; cursor: default; margin-left: 0px; }\n" +
            "ul.txtClass ul {                            width: txtWidth; border: 1px solid txtBorderColor; background-color: txtBackground; padding-left: 0px; cursor: default; margin-left: 0px; }\n" +
            "ul.txtClass ul li { width: txtWidth; border: 1px solid txtBorderColor; background-color: txtBackground; padding-left: 0px; cursor: default; margin-left: 0px; }\n" +
            "ul.txtClass li {floatHorizontal list-style-type: none; margin: 0px; position: relative; color: #ffffff; margin-left: txtMarginLeft; }\n" +
            "ul.txtClass li > ul { display: none; position: absolute; top: 2px; left: intWidth; }\n" +
            "ul.txtClass li:hover, ul.txtClass li.CSStoHighlight { background-color: txtActiveBackground; color: txtActiveTextColor; }\n" +
            "ul.txtClass ul li:hover, ul.txtClass ul li.CSStoHighlight { background-color: txtActiveBackground; color: txtActiveTextColor; }\n" +
            "ul.txtClass ul.CSStoShow { display: block; }\n" +
            "ul.txtClass li:hover > ul { display: block; }\n" +
            "ul.txtClass li a { color: txtTextColor; display: block; width: 100%; text-decoration: underline; }\n" +
            "ul.txtClass li a:hover { color: txtActiveTextColor; }\n" +
            "ul.txtClass li:hover > a { color: txtActiveTextColor; }\n" +
            "\n" +
            "ul.txtClass * { line-height: normal !important; } /* overriding normal stylesheet */\n" +
            "\n" +
            "\n" +
            "</style>\n" +
            "<!--[if gt IE 5.0]>\n" +
            "<style type=\"text/css\">\n" +
            "ul.makeMenu2, ul.makeMenu2 ul { background-color: #eee; } /* IE 5.5-7 needs this one */\n" +
            "</style>\n" +
            "<![if lt IE 7]>\n" +
            "<style type=\"text/css\">\n" +
            "ul.makeMenu li { behavior: url( IEmen.htc ); }\n" +
            "ul.makeMenu ul { display: none; position: absolute; top: 2px; left: 78px; }\n" +
            "\n" +
            "ul.makeMenu2 li { behavior: url( IEmen2.htc ); }\n" +
            "ul.makeMenu2 ul { display: none; position: absolute; top: 2px; left: -160px; }\n" +
            "</style>\n" +
            "<![endif]><![endif]-->\n";

         /// <summary>
         /// sBody begins by closing head, so it goes after the style block, and sFooter closes body
         /// and html; neither string opens html or head.
         /// </summary>
         private static string sBody = "  </head><body>";
         private static string sFooter = "  </body></html>";
        #endregion
        #region ===[ premenné pre automaticnú tvorbu menu, citacky tohoto vsetkeho rozsirujucej casti - scripty, sablony atd. ]



        #region ===[ Získavač a naplňovač atribútov ]==============================================
        /// <summary>
        /// Every gs_ property reads or writes its static field directly with no checks, so zero,
        /// negative numbers and null strings or lists are stored as given.
        /// </summary>
        public int gs_nSize
        {
            get { return nSize; }
            set { nSize = value; }
        }
        public int gs_nHeight
        {
            get { return nHeight; }
            set { nHeight = value; }
        }
        public int gs_nWidth
        {
            get { return nWidth; }
            set { nWidth = value; }
        }
        public string gs_sULcode
        {
            get { return sULcode; }
            set { sULcode = value; }
        }
        public string gs_sClassCode
        {
            get { return sClassCode; }
            set { sClassCode = value; }
        }
        public List<string> gs_colors
        {
            get { return colors; }
            set { colors = value; }
        }
        public int gs_whoItemHadFocus
        {
            get { return whoItemHadFocus; }
            set { whoItemHadFocus = value; }
        }
        public int gs_whoSubItemHadFocus
        {
            get { return whoSubItemHadFocus; }
            set { whoSubItemHadFocus = value; }
        }
        public bool gs_bPrekreslitListView
        {
            get { return bPrekreslitListView; }
            set { bPrekreslitListView = value; }
        }
        /// <summary>
        /// The getter returns the shared list itself, so changes to its pairs or inner lists made
        /// by any caller are seen by all.
        /// </summary>
        public List<KeyValuePair<string[], List<string[]>>> gs_listItemsAndSubitems
        {
            get { return listItemsAndSubitems; }
            set { listItemsAndSubitems = value; }
        }
        public string gs_sHeaderChanged
        {
            get { return sHeaderChanged; }
            set { sHeaderChanged = value; }
        }
        /// <summary>
        /// Setting gs_sHeader replaces the built-in style block for the rest of the run;
        /// sHeaderChanged is a separate field starting empty, and nothing here copies one into the
        /// other.
        /// </summary>
        public string gs_sHeader
        {
            get { return sHeader; }
            set { sHeader = value; }
        }
        public string gs_sBody
        {
            get { return sBody; }
            set { sBody = value; }
        }
        public string gs_sFooter
        {
            get { return sFooter; }
            set { sFooter = value; }
        }
        #endregion
        #endregion
    }
}
