/*
 * A Windows form that shows one of two part trees and an editable grid whose columns depend on the
 * chosen part. On load, the static vTypeGrd picks the tree layout, the GrdType string and which
 * import buttons are visible, and then GetData runs. Each FillGridPartN method clears the grid and
 * rebuilds it with a fixed column layout, seeds the first serial number and sizes columns from the
 * grid's current width. vTypeGrd must be set before the form loads, and FillGridPart1 and
 * FillGridPart2 read GrdType to decide whether the invoice number and date columns stay visible.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;

namespace ValraNex
{
	public partial class Frm801 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Static, so one value is shared by every instance of the form. Callers set it before
		/// showing the form, because both FillTree and Frm801_Load branch on it.
		/// </summary>
		public static string vTypeGrd;
		private System.Windows.Forms.TreeView TVPart1;
		private System.Windows.Forms.Button CmdSave;
		private System.Windows.Forms.Button CmdReport;
		private System.Windows.Forms.Button CmdE801;
		private System.Windows.Forms.Button CmdExit;
		private System.Windows.Forms.Label LblForm801;
		private System.Windows.Forms.GroupBox GrpSetBtn;
		private KDKText TxtTurnoverSales;
		private System.Windows.Forms.Button CmdImport;
		private System.Windows.Forms.Button CmdImpEx;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.Button CmdImpReg;
		private System.Windows.Forms.Label lblNTH;
		private KDKText txtFromNTH1;
		private KDKText txtFromNTH2;
		private System.Windows.Forms.Label LblTax801;
		/// <summary>
		/// The grid is public, so outside code can reach it. The FillGridPartN methods take a grid
		/// parameter of the same name, which hides this field inside those methods.
		/// </summary>
		public System.Windows.Forms.DataGridView GrdForm801;
		private KDKText kdkTextFromDate;
		private KDKText kdkTextToDate;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		clsCommon o1 = new clsCommon();
        clsDBConnection od = new clsDBConnection();
		/// <summary>
		/// Set in Frm801_Load to "TreeNodePart1" for Form801, or to "TreeNodePart1" followed by
		/// vTypeGrd for any other type. Only an exact match in FillGridPart1 or FillGridPart2 keeps
		/// the invoice number and date columns visible.
		/// </summary>
		public string GrdType = "";
		private OleDbConnection objConexionExcel = new OleDbConnection();
		private System.ComponentModel.IContainer components = null;


		public Frm801()
		{
			

            //This call is required by the Windows Form Designer.
            InitializeComponent();
		}

		/// <summary>
		/// Adds one root node to the given tree, with child nodes keyed "TreeNodePart1" upward. The
		/// two annexure types get the same two children, and every other vTypeGrd value gets six.
		/// Each call adds another root, so the caller is expected to call it once per tree.
		/// </summary>
		public void FillTree(System.Windows.Forms.TreeView TVPart1)
		{
			//--Create Node--//

             if(vTypeGrd == "AnnXJ12NonAudit")
            {
                var MyNode = new System.Windows.Forms.TreeNode();
                // The child keys matter more than their captions, because Frm801_Load and GrdType
                // follow the "TreeNodePartN" naming.
                MyNode.Nodes.Add("TreeNodePart1", "Annexure J1");
                MyNode.Nodes.Add("TreeNodePart2", "Annexure J2");
                TVPart1.Nodes.Add(MyNode);
                MyNode.Text = "Annexure J1&J2";
                // The root is expanded only after it has been added to the tree, so its children
                // show without a click.
                MyNode.Expand();
            }
            else if (vTypeGrd == "AnnXJ1RR")
            {
                var MyNode = new System.Windows.Forms.TreeNode();
                MyNode.Nodes.Add("TreeNodePart1", "Annexure J1");
                MyNode.Nodes.Add("TreeNodePart2", "Annexure J2");
                TVPart1.Nodes.Add(MyNode);
                MyNode.Text = "Annexure J1&J2";
                MyNode.Expand();
            }
            else
            {
                // Used for "Form801" and for any value not matched above, including null.
                var MyNode = new System.Windows.Forms.TreeNode();
                MyNode.Nodes.Add("TreeNodePart1", "Part1");
                MyNode.Nodes.Add("TreeNodePart2", "Part2");
                MyNode.Nodes.Add("TreeNodePart3", "Part3");
                MyNode.Nodes.Add("TreeNodePart4", "Part4");
                MyNode.Nodes.Add("TreeNodePart5", "Part5");
                MyNode.Nodes.Add("TreeNodePart6", "Part6");
                TVPart1.Nodes.Add(MyNode);
                MyNode.Text = "Form 801";
                MyNode.Expand();
            }
        }

		/// <summary>
		/// Order matters here: FillTree must run before the first child is selected, and GrdType
		/// must be set before GetData runs. Any exception is caught and shown in a message box, and
		/// the form stays open.
		/// </summary>
		private void Frm801_Load(System.Object sender, System.EventArgs e)
		{
			try
			{
				TVPart1.BackColor = ThemsColors.tFormBkGround;
				clsCommon.setFormInitilize(this);
				FillTree(TVPart1);

				// Indexing assumes FillTree has just created a root with at least one child. If it
				// had not, this line would throw, and the catch below would report the error.
				TVPart1.SelectedNode = TVPart1.Nodes[0].Nodes[0];

				// Example: with vTypeGrd set to "AnnXJ1RR", GrdType becomes
				// "TreeNodePart1AnnXJ1RR" and CmdImport is hidden. CmdImpEx keeps whatever
				// visibility it already had.
				if (vTypeGrd == "Form801")
				{
					GrdType = "TreeNodePart1";
					CmdImport.Visible = false;
					CmdImpEx.Visible = true;
				}
				else if (vTypeGrd == "AnnXJ12NonAudit")
				 {
					// In this branch neither import button is changed, so both keep their current
					// visibility.
					GrdType = "TreeNodePart1" + vTypeGrd;
					
				}
				else if (vTypeGrd == "AnnXJ1RR")
                {
					CmdImport.Visible = false;
					GrdType = "TreeNodePart1" + vTypeGrd;
				}
				else
				{
					// Covers any other type, including null: concatenation gives plain
					// "TreeNodePart1", which then matches the full-column check in FillGridPart1.
					GrdType = "TreeNodePart1" + vTypeGrd;
					CmdImport.Visible = true;
					CmdImpEx.Visible = true;
				}
				GetData();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message.ToString(), "Error !!", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Rebuilds the grid from scratch for Part 1. Column indices are 0 Sr.No, 1 to 6 the data
		/// columns, 7 the delete button and 8 a hidden ID. The width lines and alignment lines
		/// below rely on this fixed order.
		/// </summary>
		public void FillGridPart1(System.Windows.Forms.DataGridView GrdForm801)
		{
			GrdForm801.RowHeadersVisible = false;
			ClsPart1 o1 = new ClsPart1();

			GrdForm801.ColumnHeadersVisible = true;
			GrdForm801.Rows.Clear();
			GrdForm801.Columns.Clear();

			GrdForm801.ReadOnly = false;
			// Allowing user-added rows supplies the empty new row, which is row 0 once the columns
			// exist. The later seeding of cell [0, 0] depends on that row.
			GrdForm801.AllowUserToAddRows = true;
			GrdForm801.AllowUserToDeleteRows = true;
			GrdForm801.AllowUserToOrderColumns = true;


			clsCommon.AddColumnText(GrdForm801, "Sr.No",14 );

			clsCommon.AddColumnText(GrdForm801, "Tax Invoice No.",15);
			clsCommon.AddColumnText(GrdForm801, "Tax Invoice Date",10);
			clsCommon.AddColumnText(GrdForm801, "TIN of Customer",12);
			clsCommon.AddColumnText(GrdForm801, "Net Taxable Amt.",14);
			clsCommon.AddColumnText(GrdForm801, "OutPut VAT Amt.",14 );
			clsCommon.AddColumnText(GrdForm801, "Grand Total",14);
			clsCommon.AddColumnDelBtn(GrdForm801, "Delete");
			clsCommon.AddColumnText(GrdForm801, "ID");
			// The ID column is the ninth column added, so it is index 8. Inserting a column before
			// it would shift this index.
			GrdForm801.Columns[8].Visible = false;

			// Seeds the serial number of the first row. The Sr.No column is then made read-only
			// through GrdReadOnlyCol, so users cannot edit it.
			GrdForm801[0, 0].Value = "1";


			clsCommon.SetFontBold(GrdForm801, DataGridViewContentAlignment.MiddleCenter);
			clsCommon.SetNonSort(GrdForm801);
			o1.GrdReadOnlyCol(GrdForm801, 0, true);

			// Widths are fractions of the grid's width at the time of the call. Example: a width
			// of 1000 gives 60, 150, 150, 130 and 130; a width of 1010 gives 0.06 × 1010 = 60.6,
			// rounded to 61. Convert.ToInt16 throws OverflowException above 32767, which needs a
			// width over about 218,000.
			GrdForm801.Columns[0].Width = System.Convert.ToInt16(0.06 * GrdForm801.Width);
			GrdForm801.Columns[1].Width = System.Convert.ToInt16(0.15 * GrdForm801.Width);
			GrdForm801.Columns[3].Width = System.Convert.ToInt16(0.15 * GrdForm801.Width);
			GrdForm801.Columns[4].Width = System.Convert.ToInt16(0.13 * GrdForm801.Width);
			GrdForm801.Columns[5].Width = System.Convert.ToInt16(0.13 * GrdForm801.Width);
			GrdForm801.SelectionMode = DataGridViewSelectionMode.CellSelect;
			clsCommon.GridAlignmentCol(GrdForm801, 0, DataGridViewContentAlignment.MiddleCenter);
			clsCommon.GridAlignmentCol(GrdForm801, 1, DataGridViewContentAlignment.MiddleRight);
			clsCommon.GridAlignmentCol(GrdForm801, 2, DataGridViewContentAlignment.MiddleRight);
			clsCommon.GridAlignmentCol(GrdForm801, 3, DataGridViewContentAlignment.MiddleRight);
			clsCommon.GridAlignmentCol(GrdForm801, 4, DataGridViewContentAlignment.MiddleRight);
			clsCommon.GridAlignmentCol(GrdForm801, 5, DataGridViewContentAlignment.MiddleRight);
			clsCommon.GridAlignmentCol(GrdForm801, 6, DataGridViewContentAlignment.MiddleRight);

			// Example: GrdType "TreeNodePart1AnnXJ1RR" fails this equality check. Invoice number
			// and date are hidden, and Grand Total fills the remaining space.
			if (GrdType != "TreeNodePart1")
			{
				GrdForm801.Columns[1].Visible = false;
				GrdForm801.Columns[2].Visible = false;
				GrdForm801.Columns[3].MinimumWidth = 170;
				GrdForm801.Columns[4].MinimumWidth = 200;
				GrdForm801.Columns[5].MinimumWidth = 200;
				GrdForm801.Columns[6].MinimumWidth = 200;
				GrdForm801.Columns[6].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			}

			// This runs after the branch above, so the date column is always set to fill with a
			// minimum of 100, even when it is hidden.
			GrdForm801.Columns[2].MinimumWidth = 100;
			GrdForm801.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
		}
		/// <summary>
		/// Same layout as Part 1, except that column 3 is labelled for the supplier. The column
		/// indices 0 to 8 match FillGridPart1.
		/// </summary>
		public void FillGridPart2(System.Windows.Forms.DataGridView GrdForm801)
		{
			ClsPart1 o1 = new ClsPart1();
			GrdForm801.RowHeadersVisible = false;
			GrdForm801.ColumnHeadersVisible = true;
			GrdForm801.Rows.Clear();
			GrdForm801.Columns.Clear();

			GrdForm801.ReadOnly = false;
			GrdForm801.AllowUserToAddRows = true;
			GrdForm801.AllowUserToDeleteRows = true;
			GrdForm801.AllowUserToOrderColumns = true;


			clsCommon.AddColumnText(GrdForm801, "Sr.No", 14);

			clsCommon.AddColumnText(GrdForm801, "Tax Invoice No.", 15);
			clsCommon.AddColumnText(GrdForm801, "Tax Invoice Date", 10);
			clsCommon.AddColumnText(GrdForm801, "TIN of supplier", 12);
			clsCommon.AddColumnText(GrdForm801, "Net Taxable Amt.", 14);
			clsCommon.AddColumnText(GrdForm801, "OutPut VAT Amt.", 14);
			clsCommon.AddColumnText(GrdForm801, "Grand Total", 14);
			clsCommon.AddColumnDelBtn(GrdForm801, "Delete");
			clsCommon.AddColumnText(GrdForm801, "ID");
			GrdForm801.Columns[8].Visible = false;


			clsCommon.SetFontBold(GrdForm801, DataGridViewContentAlignment.MiddleCenter);
			clsCommon.SetNonSort(GrdForm801);

			// Cell [0, 0] exists only because AllowUserToAddRows was set to true earlier and the
			// columns have been added.
			GrdForm801[0, 0].Value = "1";


			clsCommon.SetFontBold(GrdForm801, DataGridViewContentAlignment.MiddleCenter);
			clsCommon.SetNonSort(GrdForm801);
			o1.GrdReadOnlyCol(GrdForm801, 0, true);




			GrdForm801.Columns[0].Width = System.Convert.ToInt16(0.06 * GrdForm801.Width);
			GrdForm801.Columns[1].Width = System.Convert.ToInt16(0.15 * GrdForm801.Width);
			GrdForm801.Columns[3].Width = System.Convert.ToInt16(0.15 * GrdForm801.Width);
			GrdForm801.Columns[4].Width = System.Convert.ToInt16(0.13 * GrdForm801.Width);
			GrdForm801.Columns[5].Width = System.Convert.ToInt16(0.13 * GrdForm801.Width);

			GrdForm801.SelectionMode = DataGridViewSelectionMode.CellSelect;
			clsCommon.GridAlignmentCol(GrdForm801, 0, DataGridViewContentAlignment.MiddleCenter);
			clsCommon.GridAlignmentCol(GrdForm801, 1, DataGridViewContentAlignment.MiddleRight);
			clsCommon.GridAlignmentCol(GrdForm801, 2, DataGridViewContentAlignment.MiddleRight);
			clsCommon.GridAlignmentCol(GrdForm801, 3, DataGridViewContentAlignment.MiddleRight);
			clsCommon.GridAlignmentCol(GrdForm801, 4, DataGridViewContentAlignment.MiddleRight);
			clsCommon.GridAlignmentCol(GrdForm801, 5, DataGridViewContentAlignment.MiddleRight);
			clsCommon.GridAlignmentCol(GrdForm801, 6, DataGridViewContentAlignment.MiddleRight);




			// Compares with "TreeNodePart2", so a GrdType value built from "TreeNodePart1" fails
			// this test. In that case invoice number and date are hidden and Grand Total fills the
			// remaining space.
			if (GrdType != "TreeNodePart2")
			{
				GrdForm801.Columns[1].Visible = false;
				GrdForm801.Columns[2].Visible = false;
				GrdForm801.Columns[3].MinimumWidth = 170;
				GrdForm801.Columns[4].MinimumWidth = 200;
				GrdForm801.Columns[5].MinimumWidth = 200;
				GrdForm801.Columns[6].MinimumWidth = 200;
				GrdForm801.Columns[6].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			}

			GrdForm801.Columns[2].MinimumWidth = 100;
			GrdForm801.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
		}

		/// <summary>
		/// Debit/credit note layout for customers, with the same index scheme as Part 1. This
		/// method has no GrdType check, so the note number and date columns always stay visible.
		/// </summary>
		private void FillGridPart3(System.Windows.Forms.DataGridView GrdForm801)
		{
			ClsPart1 o1 = new ClsPart1();
			GrdForm801.RowHeadersVisible = false;
			GrdForm801.ColumnHeadersVisible = true;
			GrdForm801.Rows.Clear();
			GrdForm801.Columns.Clear();

			GrdForm801.ReadOnly = false;
			GrdForm801.AllowUserToAddRows = true;
			GrdForm801.AllowUserToDeleteRows = true;
			GrdForm801.AllowUserToOrderColumns = true;


			clsCommon.AddColumnText(GrdForm801, "Sr.No", 14);

			clsCommon.AddColumnText(GrdForm801, "Dr.Note/Cr.Note", 15);
			clsCommon.AddColumnText(GrdForm801, "Dr.Note/Cr.Note Date", 10);
			clsCommon.AddColumnText(GrdForm801, "TIN of Customer", 12);
			clsCommon.AddColumnText(GrdForm801, "Net Taxable Amt.", 14);
			clsCommon.AddColumnText(GrdForm801, "OutPut VAT Amt.", 14);
			clsCommon.AddColumnText(GrdForm801, "Grand Total", 14);
			clsCommon.AddColumnDelBtn(GrdForm801, "Delete");
			clsCommon.AddColumnText(GrdForm801, "ID");
			GrdForm801.Columns[8].Visible = false;

			clsCommon.SetFontBold(GrdForm801, DataGridViewContentAlignment.MiddleCenter);
			clsCommon.SetNonSort(GrdForm801);

			// Seeds the first serial number in the new row that the grid created.
			GrdForm801[0, 0].Value = "1";



			clsCommon.SetFontBold(GrdForm801, DataGridViewContentAlignment.MiddleCenter);
			clsCommon.SetNonSort(GrdForm801);
			o1.GrdReadOnlyCol(GrdForm801, 0, true);




			// Widths follow the same fractions as Part 1: 6%, 15%, 15%, 13% and 13% of the grid's
			// current width. Column 2 is sized separately at the end.
			GrdForm801.Columns[0].Width = System.Convert.ToInt16(0.06 * GrdForm801.Width);
			GrdForm801.Columns[1].Width = System.Convert.ToInt16(0.15 * GrdForm801.Width);
			GrdForm801.Columns[3].Width = System.Convert.ToInt16(0.15 * GrdForm801.Width);
			GrdForm801.Columns[4].Width = System.Convert.ToInt16(0.13 * GrdForm801.Width);
			GrdForm801.Columns[5].Width = System.Convert.ToInt16(0.13 * GrdForm801.Width);

			GrdForm801.SelectionMode = DataGridViewSelectionMode.CellSelect;
			clsCommon.GridAlignmentCol(GrdForm801, 0, DataGridViewContentAlignment.MiddleCenter);
			clsCommon.GridAlignmentCol(GrdForm801, 1, DataGridViewContentAlignment.MiddleRight);
			clsCommon.GridAlignmentCol(GrdForm801, 2, DataGridViewContentAlignment.MiddleRight);
			clsCommon.GridAlignmentCol(GrdForm801, 3, DataGridViewContentAlignment.MiddleRight);
			clsCommon.GridAlignmentCol(GrdForm801, 4, DataGridViewContentAlignment.MiddleRight);
			clsCommon.GridAlignmentCol(GrdForm801, 5, DataGridViewContentAlignment.MiddleRight);
			clsCommon.GridAlignmentCol(GrdForm801, 6, DataGridViewContentAlignment.MiddleRight);




			GrdForm801.Columns[2].MinimumWidth = 100;
			GrdForm801.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
		}
		/// <summary>
		/// Debit/credit note layout for suppliers. Apart from the label on column 3, it matches
		/// FillGridPart3, and it also has no GrdType check.
		/// </summary>
		private void FillGridPart4(System.Windows.Forms.DataGridView GrdForm801)
		{
			ClsPart1 o1 = new ClsPart1();
			GrdForm801.RowHeadersVisible = false;
			GrdForm801.ColumnHeadersVisible = true;
			GrdForm801.Rows.Clear();
			GrdForm801.Columns.Clear();

			GrdForm801.ReadOnly = false;
			GrdForm801.AllowUserToAddRows = true;
			GrdForm801.AllowUserToDeleteRows = true;
			GrdForm801.AllowUserToOrderColumns = true;


			clsCommon.AddColumnText(GrdForm801, "Sr.No", 14);

			clsCommon.AddColumnText(GrdForm801, "Dr.Note/Cr.Note", 15);
			clsCommon.AddColumnText(GrdForm801, "Dr.Note/Cr.Note Date", 10);
			clsCommon.AddColumnText(GrdForm801, "TIN of supplier", 12);
			clsCommon.AddColumnText(GrdForm801, "Net Taxable Amt.", 14);
			clsCommon.AddColumnText(GrdForm801, "OutPut VAT Amt.", 14);
			clsCommon.AddColumnText(GrdForm801, "Grand Total", 14);
			clsCommon.AddColumnDelBtn(GrdForm801, "Delete");
			clsCommon.AddColumnText(GrdForm801, "ID");
			GrdForm801.Columns[8].Visible = false;


			clsCommon.SetFontBold(GrdForm801, DataGridViewContentAlignment.MiddleCenter);
			clsCommon.SetNonSort(GrdForm801);

			GrdForm801[0, 0].Value = "1";



			clsCommon.SetFontBold(GrdForm801, DataGridViewContentAlignment.MiddleCenter);
			clsCommon.SetNonSort(GrdForm801);
			o1.GrdReadOnlyCol(GrdForm801, 0, true);




			GrdForm801.Columns[0].Width = System.Convert.ToInt16(0.06 * GrdForm801.Width);
			GrdForm801.Columns[1].Width = System.Convert.ToInt16(0.15 * GrdForm801.Width);
			GrdForm801.Columns[3].Width = System.Convert.ToInt16(0.15 * GrdForm801.Width);
			GrdForm801.Columns[4].Width = System.Convert.ToInt16(0.13 * GrdForm801.Width);
			GrdForm801.Columns[5].Width = System.Convert.ToInt16(0.13 * GrdForm801.Width);
			GrdForm801.SelectionMode = DataGridViewSelectionMode.CellSelect;
			clsCommon.GridAlignmentCol(GrdForm801, 0, DataGridViewContentAlignment.MiddleCenter);
			clsCommon.GridAlignmentCol(GrdForm801, 1, DataGridViewContentAlignment.MiddleRight);
			clsCommon.GridAlignmentCol(GrdForm801, 2, DataGridViewContentAlignment.MiddleRight);
			clsCommon.GridAlignmentCol(GrdForm801, 3, DataGridViewContentAlignment.MiddleRight);
			clsCommon.GridAlignmentCol(GrdForm801, 4, DataGridViewContentAlignment.MiddleRight);
			clsCommon.GridAlignmentCol(GrdForm801, 5, DataGridViewContentAlignment.MiddleRight);
			clsCommon.GridAlignmentCol(GrdForm801, 6, DataGridViewContentAlignment.MiddleRight);








			// The note date column takes up whatever width is left, with a minimum of 100.
			GrdForm801.Columns[2].MinimumWidth = 100;
			GrdForm801.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
		}

		/// <summary>
		/// Export sales layout, which has one column fewer than Parts 1 to 4. The indices are 0
		/// Sr.No, 1 to 5 data, 6 the delete button and 7 the hidden ID.
		/// </summary>
		private void FillGridPart5(System.Windows.Forms.DataGridView GrdForm801)
		{
			GrdForm801.RowHeadersVisible = false;
			ClsPart1 o1 = new ClsPart1();
			GrdForm801.ColumnHeadersVisible = true;
			GrdForm801.Rows.Clear();
			GrdForm801.Columns.Clear();

			GrdForm801.ReadOnly = false;
			GrdForm801.AllowUserToAddRows = true;
			GrdForm801.AllowUserToDeleteRows = true;
			GrdForm801.AllowUserToOrderColumns = true;


			clsCommon.AddColumnText(GrdForm801, "Sr.No", 14);
			clsCommon.AddColumnText(GrdForm801, "Name of Customer", 75);
			clsCommon.AddColumnText(GrdForm801, "TIN of Customer(If Any)", 11);
			// Column 3 is a combo box rather than text. The pipe-separated string lists its
			// choices.
			clsCommon.AddColumnCombo(GrdForm801, "Transaction Type", "Direct Export|Highseas Sale");
			clsCommon.AddColumnText(GrdForm801, "Gross Total Rs.", 14);
			clsCommon.AddColumnText(GrdForm801, "Major Commodity", 255);
			clsCommon.AddColumnDelBtn(GrdForm801, "Delete");
			clsCommon.AddColumnText(GrdForm801, "ID");
			// The ID column is index 7 here, not 8, because this layout has only six data-side
			// columns before the delete button.
			GrdForm801.Columns[7].Visible = false;


			GrdForm801[0, 0].Value = "1";


			clsCommon.SetFontBold(GrdForm801, DataGridViewContentAlignment.MiddleCenter);
			clsCommon.SetNonSort(GrdForm801);
			o1.GrdReadOnlyCol(GrdForm801, 0, true);




			GrdForm801.Columns[0].Width = System.Convert.ToInt16(0.06 * GrdForm801.Width);
			// The 15% width goes to the customer name column. Column 2, the customer TIN, is the
			// column that fills the remaining width at the end.
			GrdForm801.Columns[1].Width = System.Convert.ToInt16(0.15 * GrdForm801.Width);
			GrdForm801.Columns[3].Width = System.Convert.ToInt16(0.15 * GrdForm801.Width);
			GrdForm801.Columns[4].Width = System.Convert.ToInt16(0.13 * GrdForm801.Width);
			GrdForm801.Columns[5].Width = System.Convert.ToInt16(0.13 * GrdForm801.Width);
			GrdForm801.SelectionMode = DataGridViewSelectionMode.CellSelect;
			clsCommon.GridAlignmentCol(GrdForm801, 0, DataGridViewContentAlignment.MiddleCenter);
			clsCommon.GridAlignmentCol(GrdForm801, 1, DataGridViewContentAlignment.MiddleRight);
			clsCommon.GridAlignmentCol(GrdForm801, 2, DataGridViewContentAlignment.MiddleRight);
			clsCommon.GridAlignmentCol(GrdForm801, 3, DataGridViewContentAlignment.MiddleRight);
			clsCommon.GridAlignmentCol(GrdForm801, 4, DataGridViewContentAlignment.MiddleRight);
			// Alignment stops at column 5 because column 6 is the delete button.
			clsCommon.GridAlignmentCol(GrdForm801, 5, DataGridViewContentAlignment.MiddleRight);


			GrdForm801.Columns[2].MinimumWidth = 100;
			GrdForm801.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
		}
		/// <summary>
		/// Purchase layout using the same index scheme as Part 5. The combo in column 3 offers five
		/// transaction types.
		/// </summary>
		private void FillGridPart6(System.Windows.Forms.DataGridView GrdForm801)
		{
			GrdForm801.RowHeadersVisible = false;
			ClsPart1 o1 = new ClsPart1();
			GrdForm801.ColumnHeadersVisible = true;
			GrdForm801.Rows.Clear();
			GrdForm801.Columns.Clear();

			GrdForm801.ReadOnly = false;
			GrdForm801.AllowUserToAddRows = true;
			GrdForm801.AllowUserToDeleteRows = true;
			GrdForm801.AllowUserToOrderColumns = true;


			clsCommon.AddColumnText(GrdForm801, "Sr.No", 14);
			clsCommon.AddColumnText(GrdForm801, "Name of Supplier", 75);
			clsCommon.AddColumnText(GrdForm801, "TIN of Supplier(If Any)", 11);
			clsCommon.AddColumnCombo(GrdForm801, "Transaction Type", "OMS Purchase|Direct Import|Highseas Purchase|Purchase u/s 6(2)|Branch Transfer");
			clsCommon.AddColumnText(GrdForm801, "Any other cost of purchase", 14);
			clsCommon.AddColumnText(GrdForm801, "Gross Amount Rs.", 255);
			clsCommon.AddColumnDelBtn(GrdForm801, "Delete");
			clsCommon.AddColumnText(GrdForm801, "ID");
			// Hides the ID column at index 7. Any code that reads row values has to match this
			// layout's indices, not those of Parts 1 to 4.
			GrdForm801.Columns[7].Visible = false;


			GrdForm801[0, 0].Value = "1";


			clsCommon.SetFontBold(GrdForm801, DataGridViewContentAlignment.MiddleCenter);
			clsCommon.SetNonSort(GrdForm801);
			o1.GrdReadOnlyCol(GrdForm801, 0, true);




			GrdForm801.Columns[0].Width = System.Convert.ToInt16(0.06 * GrdForm801.Width);
			GrdForm801.Columns[1].Width = System.Convert.ToInt16(0.15 * GrdForm801.Width);
			GrdForm801.Columns[3].Width = System.Convert.ToInt16(0.15 * GrdForm801.Width);
			GrdForm801.Columns[4].Width = System.Convert.ToInt16(0.13 * GrdForm801.Width);
			// Column 2, the supplier TIN, gets no width here. Instead, the last two lines make it
			// fill the remaining space with a minimum of 100.
			GrdForm801.Columns[5].Width = System.Convert.ToInt16(0.13 * GrdForm801.Width);
			
			GrdForm801.SelectionMode = DataGridViewSelectionMode.CellSelect;
			clsCommon.GridAlignmentCol(GrdForm801, 0, DataGridViewContentAlignment.MiddleCenter);
			clsCommon.GridAlignmentCol(GrdForm801, 1, DataGridViewContentAlignment.MiddleRight);
			clsCommon.GridAlignmentCol(GrdForm801, 2, DataGridViewContentAlignment.MiddleRight);
			clsCommon.GridAlignmentCol(GrdForm801, 3, DataGridViewContentAlignment.MiddleRight);
             clsCommon.GridAlignmentCol(GrdForm801, 4, DataGridViewContentAlignment.MiddleRight);
			clsCommon.GridAlignmentCol(GrdForm801, 5, DataGridViewContentAlignment.MiddleRight);


			// Set last so that it applies after the fixed widths above.
			GrdForm801.Columns[2].MinimumWidth = 100;
			GrdForm801.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
		}


	}
}
