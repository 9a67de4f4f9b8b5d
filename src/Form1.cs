/*
 * Builds a form for editing a two-level menu of text/link pairs and turning that menu into an HTML
 * page. The item list, the focus pair (item index, and subitem index or -1), the style settings
 * and the page template parts all live in the clpomocna object, and the controls write into it
 * through event handlers. Every add or remove goes through Zmena, which stores the new focus pair
 * and rebuilds the ListView from the list. Generovat fills the header template's placeholders with
 * the settings and appends a nested ul built from the list.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace sablona
{
    public class Form1 : Form
    {
        #region ===[ tvorba okna ]===
        /// <summary>
        /// Shared store for all handlers; the ListView is rebuilt from its list, and only the row
        /// Tags are read back.
        /// </summary>
        private clpomocna pomocna = new clpomocna();
        /// <summary>
        /// HideSelection false keeps the selected row visible while a button has focus; MultiSelect
        /// false means a single row sets the focus pair.
        /// </summary>
        public ListView listView1 = new ListView { View = View.Details, FullRowSelect = true, HideSelection = false, MultiSelect = false };
        public TextBox txtText, txtOdkaz, txtTrieda, txtStranka;
        public NumericUpDown numSirka;
        public CheckBox chkVodorovne;
        public Label lblStav;
        private FontDialog fontDialog1 = new FontDialog();
        private ColorDialog colorDialog1 = new ColorDialog();

        public Form1()
        {
            Text = "sablona";
            ClientSize = new Size(760, 540);
            listView1.Columns.Add("Text", 160);
            listView1.Columns.Add("Odkaz", 170);
            // Each row's Tag is {item index, subitem index}, with -1 for a top-level row, so
            // selecting a subitem row also sets the parent index that PridatPodpolozku adds under.
            // Deselection events are ignored, so the last selected row stays the focus.
            listView1.ItemSelectionChanged += (s, e) =>
            {
                if (!e.IsSelected) return;
                pomocna.gs_whoItemHadFocus = ((int[])e.Item.Tag)[0];
                pomocna.gs_whoSubItemHadFocus = ((int[])e.Item.Tag)[1];
            };
            Pridaj(listView1, 10, 10, 340).Height = 260;
            Pridaj(new Label(), 10, 283, 50, "Text:");
            txtText = Pridaj(new TextBox(), 60, 280, 290);
            Pridaj(new Label(), 10, 311, 50, "Odkaz:");
            txtOdkaz = Pridaj(new TextBox(), 60, 308, 290);
            Pridaj(new Button(), 10, 338, 110, "Pridať položku").Click += (s, e) => PridatPolozku();
            Pridaj(new Button(), 125, 338, 125, "Pridať podpoložku").Click += (s, e) => PridatPodpolozku();
            Pridaj(new Button(), 255, 338, 95, "Odstrániť").Click += (s, e) => Odstranit();
            (txtStranka = Pridaj(new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false }, 10, 372, 740)).Height = 130;
            lblStav = Pridaj(new Label(), 10, 512, 740);

            Pridaj(new Label(), 370, 13, 90, "Trieda:");
            (txtTrieda = Pridaj(new TextBox(), 460, 10, 120)).TextChanged += (s, e) => pomocna.gs_sClassCode = txtTrieda.Text;
            // This is set after the handler is attached, so the default class name also reaches
            // gs_sClassCode.
            txtTrieda.Text = "makeMenu";
            Pridaj(new Label(), 370, 41, 90, "Šírka:");
            (numSirka = Pridaj(new NumericUpDown { Maximum = 2000, Value = pomocna.gs_nWidth }, 460, 38, 60)).ValueChanged += (s, e) => pomocna.gs_nWidth = (int)numSirka.Value;
            Pridaj(new Label(), 370, 69, 90, "Výška:");
            // This control keeps NumericUpDown's default 0–100 range, while the width box allows
            // up to 2000.
            Pridaj(new NumericUpDown { Value = pomocna.gs_nHeight }, 460, 66, 60).ValueChanged += (s, e) => pomocna.gs_nHeight = (int)((NumericUpDown)s).Value;
            fontDialog1.Font = new Font("Arial", pomocna.gs_nSize);
            // Rounds the chosen point size to a whole number: 11.25 becomes 11 and 11.5 becomes
            // 12. Name, bold and italic are read later from fontDialog1.Font in Generovat.
            Pridaj(new Button(), 370, 94, 100, "Písmo...").Click += (s, e) => { if (fontDialog1.ShowDialog() == DialogResult.OK) pomocna.gs_nSize = (int)(fontDialog1.Font.Size + 0.5f); };
            chkVodorovne = Pridaj(new CheckBox(), 480, 94, 100, "Vodorovné");
            string[] sFarby = { "Okraj", "Pozadie", "Aktívne pozadie", "Aktívny text", "Text" };
            // Defaults are added only when the list is empty. Indices 0–4 match the sFarby
            // captions and, in Generovat, the border, background, active background, active text
            // and text placeholders.
            if (pomocna.gs_colors.Count == 0) pomocna.gs_colors.AddRange(new[] { "#6699cc", "#ddeeff", "#99ccff", "#cc0000", "#3366cc" });
            for (int i = 0; i < sFarby.Length; i++)
            {
                // The loop variable is copied so that each click handler writes its own slot.
                int n = i;
                // Three buttons per row, 128 px apart, with rows 28 px apart: i = 3 lands at x
                // 370, y 152.
                Button farba = Pridaj(new Button(), 370 + i % 3 * 128, 124 + i / 3 * 28, 123, sFarby[i]);
                farba.BackColor = ColorTranslator.FromHtml(pomocna.gs_colors[i]);
                // The chosen color is also shown on the button. Only its RGB bits are stored, as
                // six lowercase hex digits, so 0xFFFF0000 becomes "#ff0000".
                farba.Click += (s, e) => { if (colorDialog1.ShowDialog() == DialogResult.OK) pomocna.gs_colors[n] = "#" + ((farba.BackColor = colorDialog1.Color).ToArgb() & 0xffffff).ToString("x6"); };
            }
            Pridaj(new Button(), 370, 184, 100, "Generovať").Click += (s, e) => Generovat();
        }

        /// <summary>
        /// Keeps the control's own default height and adds it to the form; returning it typed lets
        /// the constructor chain Height or event hookups.
        /// </summary>
        private T Pridaj<T>(T prvok, int x, int y, int nSirka, string sText = "") where T : Control
        {
            prvok.SetBounds(x, y, nSirka, prvok.Height);
            prvok.Text = sText;
            Controls.Add(prvok);
            return prvok;
        }

        /// <summary>
        /// Shows the message when bChyba is true and clears the label otherwise, so a passed check
        /// also wipes an earlier error; returns bChyba for use in if-return guards.
        /// </summary>
        private bool Chyba(bool bChyba, string sSprava)
        {
            lblStav.Text = bChyba ? sSprava : "";
            return bChyba;
        }
        #endregion

        #region ===[ položky a podpoložky ]===
        private void PridatPolozku()
        {
            if (Chyba(txtText.Text == "", "Zadajte text položky.")) return;
            pomocna.gs_listItemsAndSubitems.Add(new KeyValuePair<string[], List<string[]>>(
                new string[] { txtText.Text, txtOdkaz.Text }, new List<string[]>()));
            // Selects the new item, which is the last top-level entry.
            Zmena(pomocna.gs_listItemsAndSubitems.Count - 1, -1);
        }

        private void PridatPodpolozku()
        {
            // The || stops at the first failing check, so empty text reports its own error even
            // when the list is empty.
            if (Chyba(txtText.Text == "", "Zadajte text položky.") || JePrazdny()) return;
            // This is the parent of whichever row was last selected, whether that row is an item
            // or a subitem.
            var podpolozky = pomocna.gs_listItemsAndSubitems[pomocna.gs_whoItemHadFocus].Value;
            podpolozky.Add(new string[] { txtText.Text, txtOdkaz.Text });
            Zmena(pomocna.gs_whoItemHadFocus, podpolozky.Count - 1);
        }

        private void Odstranit()
        {
            if (JePrazdny()) return;
            // A subitem index of -1 means a top-level row was selected, so the item goes with all
            // its subitems; otherwise only that subitem is removed.
            if (pomocna.gs_whoSubItemHadFocus == -1)
                pomocna.gs_listItemsAndSubitems.RemoveAt(pomocna.gs_whoItemHadFocus);
            else
                pomocna.gs_listItemsAndSubitems[pomocna.gs_whoItemHadFocus].Value.RemoveAt(pomocna.gs_whoSubItemHadFocus);
            // Focus returns to the first item; if the list is now empty, no row matches and
            // nothing gets selected.
            Zmena(0, -1);
        }

        private bool JePrazdny()
        {
            return Chyba(pomocna.gs_listItemsAndSubitems.Count == 0, "Zoznam je prázdny.");
        }

        /// <summary>
        /// Every change passes through here: store the focus pair, request a redraw, then rebuild.
        /// </summary>
        private void Zmena(int nPolozka, int nPodpolozka)
        {
            pomocna.gs_whoItemHadFocus = nPolozka;
            pomocna.gs_whoSubItemHadFocus = nPodpolozka;
            pomocna.gs_bPrekreslitListView = true;
            PrekreslitListView();
        }

        private void PrekreslitListView()
        {
            // The rebuild runs only when Zmena has requested it.
            if (!pomocna.gs_bPrekreslitListView) return;
            pomocna.gs_bPrekreslitListView = false;
            listView1.Items.Clear();
            // For each item, j = -1 gives the item's own row and 0..n-1 give its subitems,
            // indented by six spaces. With A holding C, followed by B, the rows are A {0,-1}, C
            // {0,0}, B {1,-1}.
            for (int i = 0; i < pomocna.gs_listItemsAndSubitems.Count; i++)
                for (int j = -1; j < pomocna.gs_listItemsAndSubitems[i].Value.Count; j++)
                {
                    string[] s = j == -1 ? pomocna.gs_listItemsAndSubitems[i].Key : pomocna.gs_listItemsAndSubitems[i].Value[j];
                    // Only the row whose pair equals the focus pair is selected; this fires the
                    // selection handler, which writes the same pair back.
                    listView1.Items.Add(new ListViewItem(new string[] { (j == -1 ? "" : "      ") + s[0], s[1] }) { Tag = new int[] { i, j } }).Selected = i == pomocna.gs_whoItemHadFocus && j == pomocna.gs_whoSubItemHadFocus;
                }
        }
        #endregion

        #region ===[ tvorba stránky ]===
        private void Generovat()
        {
            if (Chyba(pomocna.gs_sClassCode == "", "Zadajte triedu.")) return;
            Font pismo = fontDialog1.Font;
            bool bVodorovne = chkVodorovne.Checked;
            string sSirka = pomocna.gs_nWidth + "px";
            // txtWidth and intWidth both receive the width in px. When horizontal, horizontalWidth
            // spans all items (150 px × 2 items = 300 px); when vertical, horizontalHeight and
            // floatHorizontal become empty.
            pomocna.gs_sHeaderChanged = pomocna.gs_sHeader.Replace("txtClass", pomocna.gs_sClassCode)
                .Replace("txtFontfamily", pismo.Name).Replace("txtSize", pomocna.gs_nSize + "px")
                .Replace("txtStyle", pismo.Italic ? "italic" : "normal").Replace("txtWeight", pismo.Bold ? "bold" : "normal")
                .Replace("txtBorderColor", pomocna.gs_colors[0]).Replace("txtBackground", pomocna.gs_colors[1])
                .Replace("txtActiveBackground", pomocna.gs_colors[2]).Replace("txtActiveTextColor", pomocna.gs_colors[3])
                .Replace("txtTextColor", pomocna.gs_colors[4]).Replace("txtWidth", sSirka).Replace("intWidth", sSirka)
                .Replace("txtMarginLeft", "0px").Replace("horizontalWidth", "width: " + pomocna.gs_nWidth * (bVodorovne ? pomocna.gs_listItemsAndSubitems.Count : 1) + "px;")
                .Replace("horizontalHeight", bVodorovne ? "height: " + pomocna.gs_nHeight + "px;" : "")
                .Replace("floatHorizontal", bVodorovne ? "float: left; width: " + sSirka + ";" : "");
            // Each subitem's li is closed at once inside a nested ul, while the item's own li is
            // closed after that ul.
            string sKod = "<ul class=\"" + pomocna.gs_sClassCode + "\">\n";
            foreach (var polozka in pomocna.gs_listItemsAndSubitems)
                sKod += Odkaz(polozka.Key) + "\n" + (polozka.Value.Count == 0 ? "" :
                    "<ul>\n" + string.Concat(polozka.Value.Select(p => Odkaz(p) + "</li>\n")) + "</ul>\n") + "</li>\n";
            pomocna.gs_sULcode = sKod + "</ul>\n";
            // Newlines become \r\n because a multiline TextBox needs them to show line breaks.
            txtStranka.Text = ("<html><head>\n" + pomocna.gs_sHeaderChanged + pomocna.gs_sBody + "\n" + pomocna.gs_sULcode + pomocna.gs_sFooter).Replace("\n", "\r\n");
        }

        private string Odkaz(string[] s)
        {
            // The caller closes the li.
            return "<li><a href=\"" + s[1] + "\">" + s[0] + "</a>";
        }
        #endregion
    }
}
