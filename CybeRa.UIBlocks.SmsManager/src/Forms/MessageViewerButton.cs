/*
 * Lists the buttons the message view form offers, so other code can refer to each action (reply,
 * forward, delete, next, previous) by name.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CybeRa.UIBlocks.Interfaces;
using SOLRITOR.Utils.SMS;
using LangSupport;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Controls;


namespace CybeRa.UIBlocks.SmsManager.Forms
{
    /// <summary>
    /// Tlačítka přítomná ve formu pro zobrazení zpráv.
    /// </summary>
    public enum MessageViewerButton
    {
        Reply,
        Forward,
        Delete,
        Next,
        Previous
    }

}
