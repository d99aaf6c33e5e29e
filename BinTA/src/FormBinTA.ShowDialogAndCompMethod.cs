using System.Windows.Forms;

namespace BinTA
{
    /// <summary>
    /// バイナリデータ表示ウインドウ
    /// </summary>
    public partial class FormBinTA : Form, IBinTA
    {
        /// <summary>
        /// 表示
        /// </summary>
        DialogResult IBinTA.ShowDialog()
        {
            // The explicit interface implementation forwards to Form.ShowDialog, so callers
            // holding only IBinTA still get a modal window.
            return ShowDialog();
        }

        /// <summary>
        /// 比較処理
        /// </summary>
        /// <returns>デフォルトは一致（true）</returns>
        /// <remarks>取得する型にあった処理をデリゲートする</remarks>
        private delegate bool CompMethod();
    }
}
