using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace sablona
{
    public class Form1 : Form
    {
        #region ===[ ovládacie prvky ]===
        private clpomocna pomocna = new clpomocna();
        public ListView listView1 = new ListView { View = View.Details, FullRowSelect = true, HideSelection = false, MultiSelect = false };
        public TextBox txtText, txtOdkaz;
        public Label lblStav;
        #endregion

        #region ===[ tvorba okna ]===
        public Form1()
        {
            Text = "sablona - CSS menu";
            ClientSize = new Size(760, 400);
            listView1.Columns.Add("Text", 160);
            listView1.Columns.Add("Odkaz", 170);
            listView1.SelectedIndexChanged += (s, e) => ZmenaVyberu();
            Pridaj(listView1, 10, 10, 340).Height = 260;
            Pridaj(new Label(), 10, 283, 50, "Text:");
            txtText = Pridaj(new TextBox(), 60, 280, 290);
            Pridaj(new Label(), 10, 311, 50, "Odkaz:");
            txtOdkaz = Pridaj(new TextBox(), 60, 308, 290);
            Pridaj(new Button(), 10, 338, 110, "Pridať položku").Click += (s, e) => PridatPolozku();
            Pridaj(new Button(), 125, 338, 125, "Pridať podpoložku").Click += (s, e) => PridatPodpolozku();
            Pridaj(new Button(), 255, 338, 95, "Odstrániť").Click += (s, e) => Odstranit();
            lblStav = Pridaj(new Label(), 10, 372, 740);
        }

        private T Pridaj<T>(T prvok, int x, int y, int nSirka, string sText = "") where T : Control
        {
            prvok.SetBounds(x, y, nSirka, prvok.Height);
            prvok.Text = sText;
            Controls.Add(prvok);
            return prvok;
        }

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
            Zmena(pomocna.gs_listItemsAndSubitems.Count - 1, -1);
        }

        private void PridatPodpolozku()
        {
            if (Chyba(txtText.Text == "", "Zadajte text položky.") || JePrazdny()) return;
            List<string[]> podpolozky = pomocna.gs_listItemsAndSubitems[pomocna.gs_whoItemHadFocus].Value;
            podpolozky.Add(new string[] { txtText.Text, txtOdkaz.Text });
            Zmena(pomocna.gs_whoItemHadFocus, podpolozky.Count - 1);
        }

        private void Odstranit()
        {
            if (JePrazdny()) return;
            if (pomocna.gs_whoSubItemHadFocus == -1)
                pomocna.gs_listItemsAndSubitems.RemoveAt(pomocna.gs_whoItemHadFocus);
            else
                pomocna.gs_listItemsAndSubitems[pomocna.gs_whoItemHadFocus].Value.RemoveAt(pomocna.gs_whoSubItemHadFocus);
            Zmena(0, -1);
        }

        private bool JePrazdny()
        {
            return Chyba(pomocna.gs_listItemsAndSubitems.Count == 0, "Zoznam položiek je prázdny.");
        }

        private void Zmena(int nPolozka, int nPodpolozka)
        {
            pomocna.gs_whoItemHadFocus = nPolozka;
            pomocna.gs_whoSubItemHadFocus = nPodpolozka;
            pomocna.gs_bPrekreslitListView = true;
            PrekreslitListView();
        }

        private void PrekreslitListView()
        {
            if (!pomocna.gs_bPrekreslitListView) return;
            pomocna.gs_bPrekreslitListView = false;
            int nPolozka = pomocna.gs_whoItemHadFocus, nPodpolozka = pomocna.gs_whoSubItemHadFocus;
            listView1.Items.Clear();
            for (int i = 0; i < pomocna.gs_listItemsAndSubitems.Count; i++)
                for (int j = -1; j < pomocna.gs_listItemsAndSubitems[i].Value.Count; j++)
                {
                    string[] s = j == -1 ? pomocna.gs_listItemsAndSubitems[i].Key : pomocna.gs_listItemsAndSubitems[i].Value[j];
                    ListViewItem riadok = new ListViewItem(new string[] { (j == -1 ? "" : "      ") + s[0], s[1] }) { Tag = new int[] { i, j } };
                    listView1.Items.Add(riadok).Selected = i == nPolozka && j == nPodpolozka;
                }
        }

        private void ZmenaVyberu()
        {
            if (listView1.SelectedItems.Count == 0) return;
            int[] n = (int[])listView1.SelectedItems[0].Tag;
            pomocna.gs_whoItemHadFocus = n[0];
            pomocna.gs_whoSubItemHadFocus = n[1];
        }
        #endregion
    }
}
