/*
 * Wraps a Windows RAS dial-up connection as a designer component. Dial settings live in a
 * RASDIALPARAMS struct plus a phonebook name, and Dial passes them to RasDial with a callback
 * delegate. A background thread waits on a disconnection notification event. The callback raises
 * DialNotify1 and Connected, the watch thread raises Disconnected, and failures raise Error, each
 * marshalled through SynchronizingObject when it requires an invoke. The shared state is the
 * connection handle: zero means not connected, and Dial, HangUp, GetStats and the IP properties
 * all read it.
 */
using System;
using System.Threading;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Net;

namespace SOLRITOR.Utils.RAS {
  /// <summary>
  /// RAS接続管理クラス
  /// </summary>
  [ToolboxBitmap(typeof(RasConnection))]
  public class RasConnection : Component, ISupportInitialize {
    /// <summary>
    /// Win32 error code compared against the RasGetConnectStatus result in Dial to tell a stale
    /// handle from a live one.
    /// </summary>
    private const int ERROR_INVALID_HANDLE = 6;
    //ハンドル
    private IntPtr _Handle;
    //RASDIALPARAMS
    private RASDIALPARAMS _Params = new RASDIALPARAMS();
    //phonebook登録されている場合のphonebook名
    private string _Phonebook = "";
    //接続完了イベント
    private ManualResetEvent _ConnEvent = new ManualResetEvent(false);
    //切断イベント
    private ManualResetEvent _DisconnEvent = new ManualResetEvent(false);
    //停止イベント
    private ManualResetEvent _StopEvent = new ManualResetEvent(false);
    //RasDialのCallback
    private RasDialFunc1 _DialNotifyDelegate;
    
    private System.ComponentModel.Container components;
    /// <summary>
    /// Backing field for SynchronizingObject; all four event raisers read the property, not this
    /// field, so the design-mode fallback applies.
    /// </summary>
    private ISynchronizeInvoke _SynchronizingObject;
    //切断監視スレッド
    private Thread _WatchThread;

    //resource
    private static ResourceManager _Res;

    /// <summary>
    /// Loads the "Ras.Resources" table from this assembly once per process; GetRasConnStateMessage
    /// looks state names up in it.
    /// </summary>
    static RasConnection() {
      _Res = new ResourceManager("Ras.Resources",
        Assembly.GetAssembly(typeof(RasConnection)));
    }

    /// <summary>
    /// デフォルトコンストラクタ
    /// </summary>
    public RasConnection(IContainer container) {
      ///
      /// Windows.Forms クラス コンポーネント デザイナ サポートに必要です。
      ///
      container.Add(this);
      // Registers with the container before Init so the designer tracks this component.
      Init();
    }
    /// <summary>
    /// コンストラクタ
    /// </summary>
    public RasConnection() {
      ///
      /// Windows.Forms クラス コンポーネント デザイナ サポートに必要です。
      ///
      Init();
    }
    /// <summary>
    /// コンストラクタ
    /// </summary>
    public RasConnection(string phoneNumber, string userName, string password, string domain) {
      Init();

      // These values go straight into the struct that Dial hands to RasDial; no validation is done
      // here.
      _Params.szPhoneNumber = phoneNumber;
      _Params.szUserName = userName;
      _Params.szPassword = password;
      _Params.szDomain = domain;
    }
    /// <summary>
    /// RasGetConnectionsから取得される情報による取得されている回線へ接続する場合のコンストラクタ
    /// </summary>
    internal RasConnection(RASCONN conn) {
      Init();

      // Adopts an already open connection's handle, so HangUp, GetStats and the IP properties work
      // on it without dialing; the blank phone number leaves the entry name to select the number.
      _Handle = conn.hrasconn;
      _Params.szPhoneNumber = "";
      _Params.szEntryName = conn.szEntryName;
      _Params.dwSubEntry = conn.dwSubEntry;
      _Phonebook = conn.szPhonebook;
    }
    /// <summary>
    /// 初期化処理
    /// </summary>
    private void Init() {
      /// この呼び出しは、コンポーネント デザイナで必要です。
      /// 
      InitializeComponent();

      // Kept in a field so the delegate stays reachable for as long as native RasDial may call
      // back into it.
      _DialNotifyDelegate = new RasDialFunc1(OnDialNotify1);
    }

    #region コンポーネント デザイナで生成されたコード 
    /// <summary> 
    /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
    /// コード エディタで変更しないでください。
    /// </summary>
    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
    }
    #endregion
    /// <summary>
    /// SynchronizingObjectを取得または設定します
    /// </summary>
    [Description("get or set SynchronizingObject")]
    [Browsable(false)]
    public ISynchronizeInvoke SynchronizingObject {
      get {
        // In design mode with nothing set, falls back to the designer's root component when that
        // component implements ISynchronizeInvoke.
        if (_SynchronizingObject == null && DesignMode) {
          IDesignerHost host = GetService(typeof(IDesignerHost)) as IDesignerHost;
          if (host != null)
            _SynchronizingObject = host.RootComponent as ISynchronizeInvoke;
        }
        return _SynchronizingObject;
      }
      set {
        _SynchronizingObject = value;
      }
    }
    /// <summary>
    /// ハンドルを取得します
    /// </summary>
    [Browsable(false)]
    public IntPtr Handle {
      get { return _Handle; }
    }
    /// <summary>
    /// Dialパラメータ-ユーザ名
    /// </summary>
    [Category("Dial Params")]
    public string UserName {
      get { return _Params.szUserName; }
      set { _Params.szUserName = value; }
    }
    /// <summary>
    /// Dialパラメータ-パスワード
    /// </summary>
    [Category("Dial Params")]
    public string Password {
      get { return _Params.szPassword; }
      set { _Params.szPassword = value; }
    }
    /// <summary>
    /// Dialパラメータ-電話番号
    /// </summary>
    [Category("Dial Params")]
    public string PhoneNumber {
      get { return _Params.szPhoneNumber; }
      set { _Params.szPhoneNumber = value; }
    }
    /// <summary>
    /// Dialパラメータ-コールバック番号
    /// </summary>
    [Category("Dial Params")]
    public string CallbackNumber {
      get { return _Params.szCallbackNumber; }
      set { _Params.szCallbackNumber = value; }
    }
    /// <summary>
    /// Dialパラメータ-ドメイン名
    /// </summary>
    [Category("Dial Params")]
    public string Domain {
      get { return _Params.szDomain; }
      set { _Params.szDomain = value; }
    }    
    /// <summary>
    /// Dialパラメータ-phonebook名
    /// </summary>
    [Category("Dial Params")]
    public string Phonebook {
      get { return _Phonebook; }
      set { _Phonebook = value; }
    }   
    /// <summary>
    /// Dialパラメータ-エントリ名
    /// </summary>
    [Category("Dial Params")]
    public string EntryName {
      get { return _Params.szEntryName; }
      set { _Params.szEntryName = value; }
    }
    /// <summary>
    /// 接続回線のIPアドレスを取得します
    /// </summary>
    [Browsable(false)]
    public IPAddress IpAddress {
      get {
        RASPPPIP pppip = new RASPPPIP();
        // The struct's own dwSize is passed by reference as the buffer size for the projection
        // query.
        uint size = (uint)pppip.dwSize;

        try {
          // Any exception from the query is swallowed; the address is then parsed from whatever
          // the struct holds afterwards.
          RasAPI.RasCheck(RasAPI.RasGetProjectionInfo(_Handle, RASPROJECTION.RASP_PppIp,
              pppip, ref size));
        } catch {
        }

        return IPAddress.Parse(pppip.szIpAddress);
      }
    }
    /// <summary>
    /// Same PPP IP projection query as IpAddress, but returns the server side of the link.
    /// </summary>
    [Browsable(false)]
    public IPAddress ServerIpAddress {
      get {
        RASPPPIP pppip = new RASPPPIP();
        uint size = (uint)pppip.dwSize;

        try {
          RasAPI.RasCheck(RasAPI.RasGetProjectionInfo(_Handle, RASPROJECTION.RASP_PppIp,
              pppip, ref size));
        } catch {
        }

        return IPAddress.Parse(pppip.szServerIpAddress);
      }
    }
    /// <summary>
    /// RAS接続（電話帳から）
    /// </summary>
    /// <param name="_entry">RAS接続情報</param>
    public void Dial(RasEntry _entry) {
      // Reads the stored credentials for the entry with a null phonebook argument, then copies
      // them into this component's dial parameters.
      RASDIALPARAMS paramss = _entry.GetRasDialParams(null, _entry.EntryName);
      PhoneNumber = _entry.LocalPhoneNumber;
      UserName = paramss.szUserName;
      Password = paramss.szPassword;
      CallbackNumber = paramss.szCallbackNumber;
      Domain = paramss.szDomain;

      EntryName = _entry.EntryName;
      // Clears the phonebook name so RasDial is not given an explicit phonebook path.
      Phonebook = null;

      Dial();
    }
    /// <summary>
    /// RASパラメータにセットされた接続情報で接続します
    /// </summary>
    public void Dial() {
      //既に接続済みかどうかチェック-接続済みの場合はreturn
      if (_Handle != IntPtr.Zero) {
        //接続状態チェック＆切断されていれば、ハンドルを初期化する
        RASCONNSTATUS status = new RASCONNSTATUS();
        uint ret = RasAPI.RasGetConnectStatus(_Handle, status);
        // A handle the status query rejects as invalid is stale and is reset so a fresh dial
        // follows; any other result, success or another error, keeps the handle and skips dialing.
        if (ret == ERROR_INVALID_HANDLE) {
          _Handle = IntPtr.Zero;
        } else {
          return;
        }
      }

      try {
        // The handle is passed by reference, so RasDial may set it even when the dial then fails;
        // a failure surfaces as the RasException handled below.
        RasAPI.RasCheck(RasAPI.RasDial(null, _Phonebook, _Params, 1, _DialNotifyDelegate, ref _Handle));

        //切断イベントを立てる
        RasAPI.RasConnectionNotification(_Handle, _DisconnEvent.Handle, RASNOTIFICATION.RASCN_Disconnection);
        // StartWatch first stops any earlier watcher, so at most one thread waits on the
        // disconnect event.
        StartWatch();
      } catch (RasException e) {
        // Releases any handle RasDial assigned before failing, so the next Dial starts from zero.
        if (_Handle != IntPtr.Zero) {
          RasAPI.RasHangUp(_Handle);
          _Handle = IntPtr.Zero;
        }
        OnError(e.ErrorCode, e.Message);
      }
    }
    /// <summary>
    /// RASダイアログボックス経由での接続を行います
    /// </summary>
    /// <param name="_entry">RAS接続情報</param>
    /// <returns>RASダイアログボックスが正常終了された場合はtrue</returns>
    public bool DialDlg(RasEntry _entry) {
      RASDIALPARAMS paramss = _entry.GetRasDialParams(null, _entry.EntryName);
      PhoneNumber = _entry.LocalPhoneNumber;
      UserName = paramss.szUserName;
      Password = paramss.szPassword;
      CallbackNumber = paramss.szCallbackNumber;
      Domain = paramss.szDomain;

      EntryName = _entry.EntryName;
      Phonebook = null;

      RASDIALDLG dialDlg = new RASDIALDLG();
      // The native dialog structure requires its byte size; every other field is zeroed.
      dialDlg.dwSize = (uint)Marshal.SizeOf(typeof(RASDIALDLG));

      //オーナウィンドウハンドル
      dialDlg.hwndOwner = IntPtr.Zero;
      dialDlg.dwFlags = 0;
      dialDlg.xDlg = 0;
      dialDlg.yDlg = 0;
      dialDlg.dwSubEntry = 0;
      dialDlg.dwError = 0;
      dialDlg.reserved = IntPtr.Zero;
      dialDlg.reserved2 = IntPtr.Zero;

      try {
        // The dialog dials by itself: _Handle is not updated and no watch thread starts, so
        // Connected and Disconnected are not raised on this path; true means a nonzero return.
        return RasAPI.RasDialDlg(Phonebook, EntryName, PhoneNumber, ref dialDlg) != 0;
      } catch (Exception) {
        return false;
      }
    }
    /// <summary>
    /// 回線切断
    /// </summary>
    public void HangUp() {
      // Nothing to do when no connection is held.
      if (_Handle == IntPtr.Zero) return;

      uint err ;
      RASCONNSTATUS status = new RASCONNSTATUS();

      err = RasAPI.RasGetConnectStatus(_Handle, status);
      // Hangs up only when the status query succeeds and the link is not already disconnected;
      // otherwise the handle is just cleared below.
      if (err == 0 && status.rasconnstate != RASCONNSTATE.RASCS_Disconnected) {
        try {
          RasAPI.RasCheck(RasAPI.RasHangUp(_Handle));

          // Polls the status, yielding between calls, until the status query fails, which happens
          // once the handle is invalid and the port is released.
          while (true) {
              err = RasAPI.RasGetConnectStatus(_Handle,status);
              if (err != 0) {
                  break;
              }
              // Sleep(0) gives up the rest of the time slice between polls instead of spinning at
              // full speed.
              Thread.Sleep(0);
          }
        } catch (RasException e) {
          // Errors are reported through Error, but the handle is still cleared afterwards.
          OnError(e.ErrorCode, e.Message);
        }
      }

      _Handle = IntPtr.Zero;
    }
    /// <summary>
    /// 接続中の回線の統計情報を取得します
    /// </summary>
    public RasStats  GetStats() {
      // Returns a fresh RasStats object; it is filled only if the statistics query succeeds, and a
      // RasException leaves it as constructed.
      RasStats  ret = new RasStats ();
      try {
        RasAPI.RasCheck(RasAPI.RasGetConnectionStatistics(_Handle, ret));
      } catch (RasException) {
      }

      return ret;
    }
    /// <summary>
    /// 回線の切断を監視するスレッドを開始する
    /// </summary>
    private void StartWatch() {
      StopWatch();

      _WatchThread = new Thread(new ThreadStart(RunWatch));
      _WatchThread.Start();
    }
    /// <summary>
    /// 回線の切断を監視するスレッドを終了する
    /// </summary>
    private void StopWatch() {
      if (_WatchThread == null) return;

      if (_WatchThread.IsAlive) {
        // Signals the stop event and blocks until the thread has exited, so the field is reset
        // only after the thread is gone.
        _StopEvent.Set();

        _WatchThread.Join();
      }

      _WatchThread = null;
    }
    /// <summary>
    /// 回線の切断を監視し、切断時にOnDisconnectedイベントを発生させる
    /// </summary>
    private void RunWatch() {
      // Clears signals left from an earlier watch so the wait does not end at once.
      _StopEvent.Reset();
      _DisconnEvent.Reset();
      int handleIndex;

      // Index 0 is stop and index 1 is disconnect; when both are signalled, WaitAny returns the
      // lowest index, so stop wins and no Disconnected is raised.
      WaitHandle[] waitHandles = new WaitHandle[] { _StopEvent, _DisconnEvent };
      do {
        handleIndex = WaitHandle.WaitAny(waitHandles);

        if (handleIndex == 0) return;
      } while (handleIndex != 1);

      // Raised on the watch thread, then marshalled through SynchronizingObject by OnDisconnected.
      OnDisconnected();
    }
    /// <summary>
    /// RasDialのイベントメソッド
    /// </summary>
    private void OnDialNotify1(IntPtr hrasconn, uint unMsg, RASCONNSTATE rascs,
      uint dwError, uint dwExtendedError) {
      // With no DialNotify1 handler this returns early, raising only Connected when connected.
      if (DialNotify1 == null) { if (rascs == RASCONNSTATE.RASCS_Connected) OnConnected(); return; }

      // An error code above zero replaces the state text with the error's message, for example
      // dwError 5 gives that code's RAS error text instead of the state name.
      string stateMessage = "";
      //エラーの場合はエラーメッセージ
      if (dwError > 0) {
        stateMessage = RasException.Code2RasErrorMessage(dwError);
      } else {
        //状態のメッセージ取得
        stateMessage = GetRasConnStateMessage(rascs);
      }
      RasDialNotify1EventArgs e = new RasDialNotify1EventArgs(hrasconn, unMsg, rascs,
        dwError, dwExtendedError, stateMessage);

      //SynchronizingObjectを使って同期コールする
      if (SynchronizingObject != null && SynchronizingObject.InvokeRequired) {
        // Invoke is synchronous, so the RasDial callback thread blocks until the handler finishes
        // on the target thread.
        SynchronizingObject.Invoke(DialNotify1, new object[] { this, e });
      } else {
        DialNotify1(this, e);
      }

      //接続完了？
      if (e.ConnectionState == RASCONNSTATE.RASCS_Connected) {
        OnConnected();
      }
    }
    /// <summary>
    /// Errorイベントを発生
    /// </summary>
    /// <param name="errorCode">エラーコード</param>
    /// <param name="errorMessage">エラーメッセージ</param>
    private void OnError(uint errorCode, string errorMessage) {
      // Without subscribers nothing is built or raised.
      if (Error == null) return;

      RasErrorEventArgs e = new RasErrorEventArgs(errorCode, errorMessage);

      //SynchronizingObjectを使って同期コールする
      if (SynchronizingObject != null && SynchronizingObject.InvokeRequired) {
        SynchronizingObject.Invoke(Error, new object[] { this, e });
      } else {
        Error(this, e);
      }
    }
    /// <summary>
    /// Connectedイベントを発生させる
    /// </summary>
    private void OnConnected() {
      if (Connected == null) return;

      EventArgs e = new EventArgs();

      //SynchronizingObjectを使って同期コールする
      if (SynchronizingObject != null && SynchronizingObject.InvokeRequired) {
        SynchronizingObject.Invoke(Connected, new object[] { this, e });
      } else {
        Connected(this, e);
      }
    }
    /// <summary>
    /// Disconnectedイベントを発生させる
    /// </summary>
    private void OnDisconnected() {
      if (Disconnected == null) return;

      EventArgs e = new EventArgs();

      //SynchronizingObjectを使って同期コールする
      if (SynchronizingObject != null && SynchronizingObject.InvokeRequired) {
        SynchronizingObject.Invoke(Disconnected, new object[] { this, e });
      } else {
        Disconnected(this, e);
      }
    }
    /// <summary>
    /// RasConnState値に対応するメッセージを返す
    /// </summary>
    /// <param name="state">RasConnState値</param>
    private static string GetRasConnStateMessage(RASCONNSTATE state) {
      string ret = "";

      if (_Res != null) {
        // The enum name, for example "RASCS_Connected", is the resource key; a missing key makes
        // GetObject return null, so the message can be null.
        ret = (string)_Res.GetObject(state.ToString().Trim());
      }

      return ret;
    }
    /// <summary>
    /// RasDialNotify1イベント
    /// </summary>
    public event RasDialNotify1EventHandler DialNotify1;
    /// <summary>
    /// Errorイベント
    /// </summary>
    public event RasErrorEventHandler Error;
    /// <summary>
    /// Connectedイベント
    /// </summary>
    public event EventHandler Connected;
    /// <summary>
    /// Disconnectedイベント
    /// </summary>
    public event EventHandler Disconnected;
    /// <summary>
    /// 使用されているリソースに後処理を実行します。
    /// </summary>
    protected override void Dispose(bool disposing) {
      // Only the watch thread is stopped; an open connection is not hung up here.
      if (disposing) {
        StopWatch();
      }
      base.Dispose(disposing);
    }

    #region Implementation of ISupportInitialize
        /// <summary>
        /// Both ISupportInitialize members are empty, so designer batch initialisation has no
        /// effect.
        /// </summary>
        public void BeginInit() {
        }

        public void EndInit() {
        }
    #endregion
  }
}
