/*
 * Shows a single-column list of notes with a trailing placeholder row that is marked by a non-null
 * Tag. Clicking a row starts editing its label, and committing an edit on the placeholder turns it
 * into a note and appends a new placeholder. Checking a note strikes its text through. Notes can
 * be reordered by dragging inside the list. During a drag, OnItemDrag records hoverIndex and
 * draggedItem, OnDragOver reads them, and OnDragDrop uses them to move the row.
 */
using System;
using System.Drawing;
using System.Windows.Forms;



namespace MemoPad
{
    public class Notes : ListView
    {
        private ColumnHeader colHdr1 ;
        /// <summary>
        /// Serves as the drag payload; the drag handlers accept only drags whose text data equals
        /// this string, so other drops get no effect.
        /// </summary>
        private const string REORDERING = "Reordering" ;
        public const string PLACEHOLDER = "(New Item)" ;

        /// <summary>
        /// Index of the row the pointer last passed over, and -1 outside a drag; comparing it with
        /// the current row shows which way the pointer is moving.
        /// </summary>
        private int hoverIndex = -1 ;
        private ListViewItem draggedItem = null ;


        public Notes()
        {
            InitializeComponent();
        }


        private void InitializeComponent()
        {
            this.colHdr1 = new ColumnHeader();
            this.colHdr1.Text = "Notes";
            this.colHdr1.Width = 0;
            this.AllowDrop = true;
            this.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                                     this.colHdr1});
            this.FullRowSelect = true;
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Leaves room for both 3D borders and a vertical scrollbar; for example, a 300-pixel
            // control with 2-pixel borders and a 17-pixel scrollbar gives 300 - 4 - 17 = 279.
            this.colHdr1.Width = this.Width
                - SystemInformation.Border3DSize.Width * 2
                - SystemInformation.VerticalScrollBarWidth;
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (this.SelectedItems.Count > 0)
                this.SelectedItems[0].BeginEdit();
        }

        protected override void OnAfterLabelEdit(LabelEditEventArgs e)
        {
            base.OnAfterLabelEdit (e);
            // A null label means no new text was committed, so the row is left alone; otherwise
            // the placeholder's Tag is cleared, making it an ordinary note, and a fresh
            // placeholder is appended.
            if (e.Label != null && this.Items[e.Item].Tag != null)
            {
                this.Items[e.Item].Tag = null;
                this.AddNewItemPlaceholder();
            }
        }

        protected override void OnItemCheck(ItemCheckEventArgs ice)
        {
            base.OnItemCheck (ice);
            try
            {
                // A placeholder can never be checked; for notes, the font is rebuilt as Strikeout
                // or Regular to match the new check state.
                if (this.Items[ice.Index].Tag != null)
                    ice.NewValue = CheckState.Unchecked;
                else if (ice.NewValue == CheckState.Checked)
                    this.Items[ice.Index].Font = new Font(this.Items[ice.Index].Font, FontStyle.Strikeout);
                else
                    this.Items[ice.Index].Font = new Font(this.Items[ice.Index].Font, FontStyle.Regular);
            }
            catch { }
        }

        protected override void OnItemDrag(ItemDragEventArgs e)
        {
            base.OnItemDrag (e);

            // Only notes, whose Tag is null, can start a move; the placeholder starts a drag that
            // allows no effect.
            if (((ListViewItem)e.Item).Tag == null)
            {
                this.hoverIndex = ((ListViewItem)e.Item).Index;
                this.draggedItem = (ListViewItem)e.Item;

                this.DoDragDrop(Notes.REORDERING, DragDropEffects.Move);
            }
            else
            {
                this.DoDragDrop(Notes.REORDERING, DragDropEffects.None);
            }
        }

        protected override void OnDragEnter(DragEventArgs drgevent)
        {
            base.OnDragEnter (drgevent);
            drgevent.Effect = ((string)drgevent.Data.GetData(DataFormats.Text)==Notes.REORDERING) ?
                DragDropEffects.Move :
                DragDropEffects.None ;
        }

        protected override void OnDragOver(DragEventArgs drgevent)
        {
            base.OnDragOver (drgevent);

            if ((string)drgevent.Data.GetData(DataFormats.Text) == Notes.REORDERING)
            {
                Point pt = this.PointToClient(new Point(drgevent.X,drgevent.Y));
                ListViewItem over = this.GetItemAt(pt.X,pt.Y);

                if (over == null)
                {
                    drgevent.Effect = DragDropEffects.None ;
                }
                else
                {
                    // When moving down, the next row is scrolled into view, and when moving up,
                    // the previous one, so the list scrolls near its edges; the bounds checks keep
                    // the index in range.
                    if (over.Index > this.hoverIndex)
                    {
                        if (over.Index < this.Items.Count-1)
                            this.EnsureVisible(over.Index + 1);
                    }
                    else
                    {
                        if (over.Index != 0)
                            this.EnsureVisible(over.Index - 1);
                    }

                    this.hoverIndex = over.Index;

                    // Dropping an item onto itself is refused.
                    drgevent.Effect = (over == this.draggedItem) ?
                        DragDropEffects.None :
                        DragDropEffects.Move ;
                }
            }
            else
            {
                drgevent.Effect = DragDropEffects.None ;
            }
        }

        protected override void OnDragDrop(DragEventArgs drgevent)
        {
            base.OnDragDrop (drgevent);

            // The mouse locations are relative to the screen, so they must be
            // converted to client coordinates.

            Point pt = this.PointToClient( new Point(drgevent.X, drgevent.Y) );

            // Obtain the item that is located at the specified location.

            ListViewItem over = this.GetItemAt(pt.X, pt.Y) ;

            // The original is removed before the target's index is read, so the clone always lands
            // just above the target; with A B C D, dragging B onto D leaves A C B D.
            ListViewItem placeHolder = (ListViewItem)this.draggedItem.Clone() ;
            this.draggedItem.Remove() ;
            this.Items.Insert(over.Index, placeHolder) ;
            this.hoverIndex = -1 ;
        }

        public void AddNewItemPlaceholder()
        {
            ListViewItem item ;

            item = new ListViewItem(Notes.PLACEHOLDER) ;
            // Other methods test only whether Tag is non-null, so this value is what marks the row
            // as the placeholder.
            item.Tag = Notes.PLACEHOLDER ;
            this.Items.Add(item) ;
        }
    }
}
