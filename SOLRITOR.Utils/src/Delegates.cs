namespace SOLRITOR.Utils
{
    /// <summary>
    /// Callback without arguments, used for thread-safe invocation (Control.Invoke) and simple notifications.
    /// </summary>
    public delegate void dBasicCallback();

    /// <summary>
    /// Callback with one argument of any type.
    /// </summary>
    public delegate void dUniversalCallback(object _parameter);

    /// <summary>
    /// Function callback with two arguments and a result.
    /// </summary>
    public delegate TResult dFuncCallback<T1, T2, TResult>(T1 _arg1, T2 _arg2);
}
