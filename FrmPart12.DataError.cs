/*
 * Part of the form that handles the grid's data errors by ignoring them.
 */
namespace ValraNex
{
    public partial class FrmPart12 : System.Windows.Forms.Form
    {
        //-----------CODE ADDED-----------

        private static short RowCount = 0;

        /// <summary>
        /// Once attached to DataError, the empty body stops DataGridView's default error dialog.
        /// </summary>
        private void datagridview1_DataError(object sender, System.Windows.Forms.DataGridViewDataErrorEventArgs e)
        {
        }

    }
}
