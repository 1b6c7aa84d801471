/*
 * Runs a type-ahead contact picker. Each edit of the popup editor's text looks up address book
 * entries whose full name matches, binds the results to a banded grid inside the popup, and opens
 * or closes the popup to match. Down moves the keyboard into the grid. Enter or a double-click
 * closes the popup and accepts the focused cell as the value. Escape cancels and keeps the typed
 * text. contactList is both the grid's data source and the list that row handles index into. Focus
 * is moved off empty phone cells, and blockTextChangedEvent stops a cancel from starting a new
 * lookup.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Base;
using CybeRa.UIBlocks.Interfaces;
using DevExpress.XtraGrid.Views.Grid;

namespace CybeRa.UIBlocks.SmsEditor
{
    /// <summary>
    /// Wires itself to a given editor and grid; all behaviour comes from the event handlers hooked
    /// in the constructor.
    /// </summary>
    class FullTextContacts
    {
        PopupContainerControl popupContainerControl;
        PopupContainerEdit popupContainerEdit;
        GridControl gridControl;
        AdvBandedGridView gridView;
        BandedGridColumn bcolName;
        BandedGridColumn bcolCell;
        BandedGridColumn bcolHome;
        BandedGridColumn bcolWork;
        iAddressBookInterface addressBook;
        List<ContactStruct> contactList;
        bool blockTextChangedEvent;

        /// <summary>
        /// data must hold, in order, the PopupContainerEdit, the AdvBandedGridView and the
        /// iAddressBookInterface; any other type throws InvalidCastException at the cast.
        /// </summary>
        public FullTextContacts(params object[] data)
        {
            this.popupContainerEdit = (PopupContainerEdit)data[0];
            this.popupContainerControl = this.popupContainerEdit.Properties.PopupControl;
            this.gridView = (AdvBandedGridView)data[1];
            this.gridControl = gridView.GridControl;
            this.bcolName = gridView.Columns["bcolName"];
            this.bcolCell = gridView.Columns["PhoneMobile"];
            this.bcolHome = gridView.Columns["PhoneHome"];
            this.bcolWork = gridView.Columns["PhoneBusiness"];
            this.addressBook = (iAddressBookInterface)data[2];
            AddEventHandlers();
        }

        void AddEventHandlers()
        {
            // Edit
            popupContainerEdit.TextChanged += TextChanged;
            popupContainerEdit.KeyDown += popupContainerEdit_KeyDown;
            popupContainerEdit.QueryResultValue += QueryResultValue;
            popupContainerEdit.CloseUp += CloseUp;

            // Grid
            gridView.CustomUnboundColumnData += CustomUnboundColumnData;
            gridView.RowCellStyle += RowCellStyle;
            gridView.KeyDown += gridView_KeyDown;
            gridView.FocusedColumnChanged += FocusedColumnChanged;
            gridView.FocusedRowChanged += FocusedRowChanged;
            gridView.DoubleClick += gridView_DoubleClick;
        }

        /// <summary>
        /// Moves focus from an empty phone cell to the next phone column, Cell to Home to Work and
        /// back to Cell. Setting FocusedColumn raises FocusedColumnChanged, which calls this again,
        /// so the steps chain. Example: if the contact has empty mobile and home numbers, Cell
        /// moves to Home, then Home moves to Work, where it stops.
        /// </summary>
        void CheckFulltextResultsFocus()
        {
            int focusedRowHandle = gridView.FocusedRowHandle;
            BandedGridColumn col = (BandedGridColumn)gridView.FocusedColumn;
            if (contactList == null)
                return;
            // The row handle is used directly as an index into contactList, so handles outside the
            // list are ignored.
            if (!(focusedRowHandle < contactList.Count && focusedRowHandle >= 0))
                return;
            ContactStruct cont = contactList[focusedRowHandle];

            if (col == bcolCell && cont.PhoneMobile == "")
            {
                gridView.FocusedColumn = bcolHome;
                return;
            }

            if (col == bcolHome && cont.PhoneHome == "")
            {
                gridView.FocusedColumn = bcolWork;
                return;
            }
            // When a contact has all three numbers empty, focus stays on the Work column so the
            // chain settles.
            if (col == bcolWork && cont.PhoneBusiness == "" && (cont.PhoneMobile != "" || cont.PhoneHome != ""))
            {
                gridView.FocusedColumn = bcolCell;
                return;
            }
        }

        /// <summary>
        /// Runs a new lookup on every text change, replacing contactList and the grid's data source
        /// each time.
        /// </summary>
        void TextChanged(object sender, EventArgs e)
        {
            if(blockTextChangedEvent)
                return;
            // Empty text closes the popup without asking the address book.
            if (popupContainerEdit.Text == "")
            {
                popupContainerEdit.CancelPopup();
                return;
            }
            bool addrOK = addressBook.GetContactListForTextInFullName(popupContainerEdit.Text, out contactList);
            gridControl.DataSource = contactList;
            // addrOK is checked before the count, so a lookup that fails and leaves contactList null
            // does not reach the count.
            if (!addrOK || contactList.Count == 0)
            {
                popupContainerEdit.CancelPopup();
                return;
            }

            if (!popupContainerControl.Visible)
            {
                popupContainerEdit.ShowPopup();
                // Focus goes back to the editor after ShowPopup so the user can keep typing.
                popupContainerEdit.Focus();
            }
        }

        void popupContainerEdit_KeyDown(object sender, KeyEventArgs e)
        {
            // If we press Down while in the PopupContainerControl we wish to focus the gridControl (the list of
            // files)
            if (e.KeyCode == Keys.Down && popupContainerControl.Visible)
            {
                // Saves the typed text in Tag at the moment focus moves into the grid.
                popupContainerEdit.Tag = popupContainerEdit.Text;
                gridControl.Focus();
            }
        }

        /// <summary>
        /// Whatever cell is focused becomes the editor's value, so accepting on the mobile column
        /// yields that number rather than the name.
        /// </summary>
        void QueryResultValue(object sender, DevExpress.XtraEditors.Controls.QueryResultValueEventArgs e)
        {
            e.Value = gridView.FocusedValue;
        }

        void CloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
        {
            if (e.CloseMode == PopupCloseMode.Cancel)
            {
                // On cancel the text currently typed in the editor is accepted instead of the grid
                // value.
                e.AcceptValue = true;
                e.Value = popupContainerEdit.Text;
            }
        }

        void CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            // Row handles outside contactList get no value.
            if (e.RowHandle < 0 || e.RowHandle >= contactList.Count)
                return;
            BandedGridColumn col = (BandedGridColumn)e.Column;
            if (col == bcolName)
            {
                ContactStruct cont = contactList[e.RowHandle];
                // The name column is computed from first name, a space and last name, so an empty
                // last name leaves a trailing space.
                e.Value = string.Format("{0} {1}", cont.FirstName, cont.LastName);
            }
        }

        void RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            if (e.Column == bcolName)
            {
                // Keeps the current font family but sets size 10 and bold, creating a new Font for
                // each styled cell.
                e.Appearance.Font = new Font(e.Appearance.Font.FontFamily, 10, FontStyle.Bold);
            }
        }

        void gridView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // The flag is held only around CancelPopup, so any TextChanged raised while the
                // popup cancels does not query again and reopen it.
                blockTextChangedEvent = true;
                popupContainerEdit.CancelPopup();
                blockTextChangedEvent = false;
            }

            if (e.KeyCode == Keys.Enter)
            {
                // Closing (not cancelling) lets QueryResultValue supply the focused cell's value.
                popupContainerEdit.ClosePopup();
            }
        }

        void FocusedColumnChanged(object sender, FocusedColumnChangedEventArgs e)
        {
            CheckFulltextResultsFocus();
        } 

        void FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            CheckFulltextResultsFocus();
        }
        
        void gridView_DoubleClick(object sender, EventArgs e)
        {
            // Only closes when the focused cell has a value, so a double-click with nothing
            // focused keeps the popup open.
            if (gridView.FocusedValue != null)
            {
                popupContainerEdit.ClosePopup();
            }
            return;
        }

    }
}
