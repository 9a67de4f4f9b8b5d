using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace sablona
{
    public class Form1Testy
    {
        private clpomocna pomocna = new clpomocna();
        private Form1 okno = new Form1();

        public Form1Testy()
        {
            pomocna.gs_listItemsAndSubitems = new List<KeyValuePair<string[], List<string[]>>>();
            okno.Show();
        }

        private void Klik(string sTlacidlo, string sText = "", string sOdkaz = "")
        {
            okno.txtText.Text = sText;
            okno.txtOdkaz.Text = sOdkaz;
            okno.Controls.OfType<Button>().First(b => b.Text == sTlacidlo).PerformClick();
        }

        private string[] Riadky()
        {
            return okno.listView1.Items.Cast<ListViewItem>().Select(r => r.Text + "|" + r.SubItems[1].Text + (r.Selected ? "*" : "")).ToArray();
        }

        [Fact]
        public void PolozkyPodpolozkyAOdstranenie()
        {
            Klik("Pridať položku", "Domov", "index.html");
            Klik("Pridať položku", "Kontakt", "kontakt.html");
            okno.listView1.Items[0].Selected = true;
            Klik("Pridať podpoložku", "Mapa", "mapa.html");
            Assert.Equal(new[] { "Domov|index.html", "      Mapa|mapa.html*", "Kontakt|kontakt.html" }, Riadky());
            Assert.Equal("mapa.html", pomocna.gs_listItemsAndSubitems[0].Value[0][1]);
            okno.listView1.Items[2].Selected = true;
            Klik("Odstrániť");
            Assert.Equal(new[] { "Domov|index.html*", "      Mapa|mapa.html" }, Riadky());
            okno.listView1.Items[1].Selected = true;
            Klik("Odstrániť");
            Assert.Equal(new[] { "Domov|index.html*" }, Riadky());
            Assert.Empty(pomocna.gs_listItemsAndSubitems[0].Value);
        }

        [Fact]
        public void ChybyNicNemenia()
        {
            Klik("Pridať podpoložku", "Mapa");
            Assert.Equal("Zoznam položiek je prázdny.", okno.lblStav.Text);
            Klik("Pridať položku");
            Assert.Equal("Zadajte text položky.", okno.lblStav.Text);
            Klik("Odstrániť");
            Assert.Equal("Zoznam položiek je prázdny.", okno.lblStav.Text);
            Assert.Empty(pomocna.gs_listItemsAndSubitems);
            Assert.Empty(okno.listView1.Items);
        }
    }
}
