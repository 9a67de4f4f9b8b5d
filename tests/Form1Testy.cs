/*
 * Drives Form1 by clicking its buttons by caption and compares a text snapshot of the ListView
 * rows and status label. Each test clears the item list first and works on a new form.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;
using sablona;

public class Form1Testy
{
    /// <summary>
    /// The assertions read the list through this instance and expect it to show the form's changes.
    /// </summary>
    private clpomocna pomocna = new clpomocna();
    private Form1 okno = new Form1();

    public Form1Testy()
    {
        pomocna.gs_listItemsAndSubitems.Clear();
        okno.Show();
    }

    /// <summary>
    /// Selects row nRiadok when given, uses sText plus ".htm" as the link, and returns "text link"
    /// for each row with * on the selected row, followed by "|" and the status text.
    /// </summary>
    private string Klik(string sTlacidlo, string sText = "", int nRiadok = -1)
    {
        if (nRiadok >= 0) okno.listView1.Items[nRiadok].Selected = true;
        okno.txtText.Text = sText;
        okno.txtOdkaz.Text = sText + ".htm";
        okno.Controls.OfType<Button>().First(b => b.Text == sTlacidlo).PerformClick();
        return string.Join(",", okno.listView1.Items.Cast<ListViewItem>().Select(r => r.Text + " " + r.SubItems[1].Text + (r.Selected ? "*" : ""))) + "|" + okno.lblStav.Text;
    }

    [Fact]
    public void PolozkyPodpolozkyAOdstranenie()
    {
        Klik("Pridať položku", "A");
        Klik("Pridať položku", "B");
        // Row 0 is A, so C goes under A and becomes selected.
        Assert.Equal("A A.htm,      C C.htm*,B B.htm|", Klik("Pridať podpoložku", "C", 0));
        // Row 2 is the top-level row B, so B is removed and focus returns to A.
        Assert.Equal("A A.htm*,      C C.htm|", Klik("Odstrániť", "", 2));
        // Row 1 is now subitem C {0,0}, so only C is removed.
        Assert.Equal("A A.htm*|", Klik("Odstrániť", "", 1));
        Assert.Empty(pomocna.gs_listItemsAndSubitems[0].Value);
    }

    [Fact]
    public void ChybyNicNemenia()
    {
        // The text is filled in, so the empty-list check is the one that fires.
        Assert.Equal("|Zoznam je prázdny.", Klik("Pridať podpoložku", "C"));
        Assert.Equal("|Zadajte text položky.", Klik("Pridať položku"));
        Assert.Equal("|Zoznam je prázdny.", Klik("Odstrániť"));
        Assert.Empty(pomocna.gs_listItemsAndSubitems);
    }

    [Fact]
    public void GenerovanieStranky()
    {
        Klik("Pridať položku", "A");
        // No row is clicked, but adding A left A as the focus, so C goes under A.
        Klik("Pridať podpoložku", "C");
        Klik("Pridať položku", "B");
        okno.numSirka.Value = 150;
        okno.txtTrieda.Text = "mm";
        Klik("Generovať");
        string s = okno.txtStranka.Text.Replace("\r\n", "|");
        Assert.Contains("<body>|<ul class=\"mm\">|<li><a href=\"A.htm\">A</a>|<ul>|<li><a href=\"C.htm\">C</a></li>|</ul>|</li>|<li><a href=\"B.htm\">B</a>|</li>|</ul>|  </body>", s);
        Assert.Matches("mm    {width: 150px;  float.*150px; border: 1px solid #6699cc; background-color: #ddeeff.*#99ccff; color: #cc0000.*#3366cc", s);
        Assert.DoesNotMatch("txt[A-Z]|intWidth|horizontal|floatH", s);
        okno.chkVodorovne.Checked = true;
        Klik("Generovať");
        // Horizontal layout: the width covers both items, 2 × 150 = 300 px.
        Assert.Matches("(?s){width: 300px; height: 20px; float.*{float: left; width: 150px;", okno.txtStranka.Text);
        okno.txtTrieda.Text = "";
        // Clearing the box also clears gs_sClassCode through its TextChanged handler, so Generovat
        // stops with an error.
        Assert.EndsWith("Zadajte triedu.", Klik("Generovať"));
    }
}
