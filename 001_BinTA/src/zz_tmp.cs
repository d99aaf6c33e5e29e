namespace BinTA {
public class frmGetData : System.Windows.Forms.Form { public frmGetData(string a, string b){} public string sRes; }
class frmMoveAddr : System.Windows.Forms.Form { public frmMoveAddr(string a, string b, FormBinTA c){} public int puiTopAdd, puiByte, puiDestAdd; }
class frmFillDat : System.Windows.Forms.Form { public frmFillDat(string a, string b, FormBinTA c){} public int puiAddr, piByte; public byte[] pbData; }
class AboutBox1 : System.Windows.Forms.Form { }
}
