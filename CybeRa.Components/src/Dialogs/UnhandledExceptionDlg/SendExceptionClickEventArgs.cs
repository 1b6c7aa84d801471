/*
 * Holds what the user chose when reporting an unhandled exception: whether to send details, the
 * exception, whether to restart, and a comment.
 */
using System;

namespace CybeRa.Components.Dialogs.UnhandledExceptionDlg
{
  public class SendExceptionClickEventArgs : EventArgs
  {
    public bool SendExceptionDetails;
    public Exception UnhandledException;
    public bool RestartApp;
    /// <summary>
    /// The empty default is replaced by CommentArg in the constructor, which may be null.
    /// </summary>
    public string Comment = "";

    public SendExceptionClickEventArgs( bool SendDetailsArg, Exception ExceptionArg, bool RestartAppArg, string CommentArg)
    {
      SendExceptionDetails = SendDetailsArg;
      UnhandledException = ExceptionArg;
      RestartApp = RestartAppArg;
      this.Comment = CommentArg;
    }
  }
}
