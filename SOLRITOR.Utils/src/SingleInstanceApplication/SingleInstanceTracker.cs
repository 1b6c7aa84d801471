using System;
using System.Collections;
using System.Diagnostics;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Text;
using System.Threading;

namespace SOLRITOR.Utils.SingleInstanceApplication
{
    /// <summary>
    /// Message sent from another instance to the first instance.
    /// </summary>
    [Serializable]
    public class MessageEventArgs : EventArgs
    {
        private object message;

        public MessageEventArgs(object _message)
        {
            message = _message;
        }

        /// <summary>
        /// The message, e.g. the command-line arguments (string[]) or a command ("CLOSE").
        /// </summary>
        public object Message
        {
            get { return message; }
        }
    }

    /// <summary>
    /// Tells whether this is the first instance of an application and lets later instances talk
    /// to the first one. The first instance owns a named mutex and serves its enforcer over an IPC
    /// remoting channel named after the tracker name, and also after its process name (see
    /// SINGLE_INSTANCE_SEND_MESSAGE). Later instances reach the first one's enforcer over that
    /// channel.
    /// </summary>
    public class SingleInstanceTracker : IDisposable
    {
        private const string PROXY_URI = "SingleInstanceProxy";

        private static readonly object clientLock = new object();
        private static IpcClientChannel clientChannel;

        private readonly string name;
        private Mutex mutex;
        private bool ownsMutex;
        private bool isFirstInstance;
        private ISingleInstanceEnforcer enforcer;
        private IpcServerChannel serverChannel;
        private IpcServerChannel processServerChannel;
        private SingleInstanceProxy proxy;
        private SingleInstanceProxy processProxy;
        private bool disposed;

        /// <summary>
        /// Checks whether this is the first instance named _name. If it is and _register is set,
        /// the enforcer is taken from _enforcerRetriever and served to later instances; with
        /// _register false the tracker only checks.
        /// </summary>
        /// <exception cref="SingleInstancingException">The mutex or the channel could not be set up.</exception>
        public SingleInstanceTracker(string _name, SingleInstanceEnforcerRetriever _enforcerRetriever, bool _register)
        {
            if (_name == null)
                throw new ArgumentNullException("_name", "_name cannot be null.");
            name = _name;

            try
            {
                bool createdNew;
                mutex = new Mutex(true, name, out createdNew);
                ownsMutex = createdNew;
                // The mutex alone does not reach other processes on every platform, so a live
                // channel of another instance also counts.
                isFirstInstance = createdNew && !isServerAlive(portName(name), PROXY_URI + "." + portName(name));

                if (isFirstInstance && _register)
                {
                    if (_enforcerRetriever == null)
                        throw new ArgumentNullException("_enforcerRetriever", "_enforcerRetriever cannot be null.");
                    enforcer = _enforcerRetriever();
                    proxy = new SingleInstanceProxy(enforcer);
                    serverChannel = registerServer(portName(name), proxy);

                    string processPort = portName(Process.GetCurrentProcess().ProcessName.ToUpper());
                    if (processPort != portName(name))
                    {
                        processProxy = new SingleInstanceProxy(enforcer);
                        processServerChannel = registerServer(processPort, processProxy);
                    }
                    enforcer.OnNewInstanceCreated(EventArgs.Empty);
                }
            }
            catch (SingleInstancingException)
            {
                Dispose();
                throw;
            }
            catch (Exception ex)
            {
                Dispose();
                throw new SingleInstancingException("Failed to instantiate a new SingleInstanceTracker object. See InnerException for more details.", ex);
            }
        }

        /// <summary>
        /// True if no other instance with this name was running.
        /// </summary>
        public bool IsFirstInstance
        {
            get { return isFirstInstance; }
        }

        /// <summary>
        /// The enforcer served by this (first) instance; null in later instances.
        /// </summary>
        public ISingleInstanceEnforcer Enforcer
        {
            get { return enforcer; }
        }

        /// <summary>
        /// Hands _message to the first instance's enforcer (OnMessageReceived).
        /// </summary>
        public void SendMessageToFirstInstance(object _message)
        {
            firstInstanceEnforcer().OnMessageReceived(new MessageEventArgs(_message));
        }

        /// <summary>
        /// Asks the first instance to test itself; returns its result and report.
        /// </summary>
        public bool WatchDogTest(ref string _report)
        {
            ISingleInstanceEnforcer e = firstInstanceEnforcer();
            try
            {
                return e.OnWatchDogTestReceived(out _report);
            }
            catch (Exception ex)
            {
                throw new SingleInstancingException("Failed to reach the first instance.", ex);
            }
        }

        /// <summary>
        /// Reads the first instance's process name and executable path.
        /// </summary>
        public bool GetProcessName(ref string _processName, ref string _executablePath)
        {
            ISingleInstanceEnforcer e = firstInstanceEnforcer();
            try
            {
                return e.OnGetProcessName(out _processName, out _executablePath);
            }
            catch (Exception ex)
            {
                throw new SingleInstancingException("Failed to reach the first instance.", ex);
            }
        }

        /// <summary>
        /// Reads the first instance's application info.
        /// </summary>
        public bool GetApplicationInfo(ref string _applicationInfo)
        {
            ISingleInstanceEnforcer e = firstInstanceEnforcer();
            try
            {
                return e.OnGetApplicationInfo(out _applicationInfo);
            }
            catch (Exception ex)
            {
                throw new SingleInstancingException("Failed to reach the first instance.", ex);
            }
        }

        /// <summary>
        /// Sends _message to the first instance running as process _processName. Returns false if
        /// it cannot be reached.
        /// </summary>
        public static bool SINGLE_INSTANCE_SEND_MESSAGE(string _processName, object _message)
        {
            string port = portName(_processName.ToUpper());
            try
            {
                getProxy(port, PROXY_URI + "." + port).Enforcer.OnMessageReceived(new MessageEventArgs(_message));
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private ISingleInstanceEnforcer firstInstanceEnforcer()
        {
            if (isFirstInstance)
                throw new InvalidOperationException("This is the first instance.");
            string port = portName(name);
            try
            {
                return getProxy(port, PROXY_URI + "." + port).Enforcer;
            }
            catch (Exception ex)
            {
                throw new SingleInstancingException("Failed to reach the first instance.", ex);
            }
        }

        /// <summary>
        /// Channel port names may not hold path or reserved characters.
        /// </summary>
        private static string portName(string _name)
        {
            StringBuilder sb = new StringBuilder(_name.Length);
            foreach (char c in _name)
                sb.Append(char.IsLetterOrDigit(c) || c == '.' || c == '-' ? c : '_');
            return sb.ToString();
        }

        private static IpcServerChannel registerServer(string _port, SingleInstanceProxy _proxy)
        {
            IDictionary props = new Hashtable();
            props["name"] = "SingleInstanceServer." + _port;
            props["portName"] = _port;
            IpcServerChannel channel = new IpcServerChannel(props, null);
            try
            {
                ChannelServices.RegisterChannel(channel, false);
            }
            catch (RemotingException)
            {
                // Some runtimes register only one IPC server channel per application domain. The
                // channel listens all the same; the enforcer's references carry the registered one.
            }
            RemotingServices.Marshal(_proxy, PROXY_URI + "." + _port);
            return channel;
        }

        private static SingleInstanceProxy getProxy(string _port, string _uri)
        {
            lock (clientLock)
            {
                if (clientChannel == null)
                {
                    clientChannel = new IpcClientChannel("SingleInstanceClient", new BinaryClientFormatterSinkProvider());
                    ChannelServices.RegisterChannel(clientChannel, false);
                }
            }
            return (SingleInstanceProxy)Activator.GetObject(typeof(SingleInstanceProxy), "ipc://" + _port + "/" + _uri);
        }

        private static bool isServerAlive(string _port, string _uri)
        {
            try
            {
                return getProxy(_port, _uri).Enforcer != null;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private static void unregisterServer(IpcServerChannel _channel, SingleInstanceProxy _proxy)
        {
            if (_proxy != null)
                RemotingServices.Disconnect(_proxy);
            if (_channel != null)
            {
                _channel.StopListening(null);
                if (Array.IndexOf(ChannelServices.RegisteredChannels, _channel) >= 0)
                    ChannelServices.UnregisterChannel(_channel);
            }
        }

        /// <summary>
        /// Stops serving and releases the name, so a later instance can become the first.
        /// </summary>
        public void Dispose()
        {
            if (disposed)
                return;
            disposed = true;
            try
            {
                unregisterServer(processServerChannel, processProxy);
            }
            catch (Exception)
            {
            }
            try
            {
                unregisterServer(serverChannel, proxy);
            }
            catch (Exception)
            {
            }
            if (mutex != null)
            {
                try
                {
                    if (ownsMutex)
                        mutex.ReleaseMutex();
                }
                catch (ApplicationException)
                {
                }
                mutex.Close();
                mutex = null;
            }
            GC.SuppressFinalize(this);
        }
    }
}
