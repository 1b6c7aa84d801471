#pragma warning disable 1591

namespace CybeRa.UIBlocks.Configuration.EYE02.CybeRaServer.ConfigurationConnector {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ConfigurationConnectorServiceSoap", Namespace="https://cfg-connector.example:10010/")]
    public class ConfigurationConnectorService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback UploadConfiguration_EYE02OperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public ConfigurationConnectorService() {
            this.Url = global::CybeRa.UIBlocks.Configuration.EYE02.Properties.Settings.Default.CybeRa_UIBlocks_Configuration_EYE02_CybeRaServer_ConfigurationConnector_ConfigurationConnectorService;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }

        /// <remarks/>
        public event UploadConfiguration_EYE02CompletedEventHandler UploadConfiguration_EYE02Completed;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://cfg-connector.example:10010/UploadConfiguration_EYE02", RequestNamespace="https://cfg-connector.example:10010/", ResponseNamespace="https://cfg-connector.example:10010/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UploadConfiguration_EYE02(string serialNumber, string config, string idents) {
            this.Invoke("UploadConfiguration_EYE02", new object[] {
                        serialNumber,
                        config,
                        idents});
        }
        
        /// <remarks/>
        public void UploadConfiguration_EYE02Async(string serialNumber, string config, string idents) {
            this.UploadConfiguration_EYE02Async(serialNumber, config, idents, null);
        }
        
        /// <remarks/>
        public void UploadConfiguration_EYE02Async(string serialNumber, string config, string idents, object userState) {
            if ((this.UploadConfiguration_EYE02OperationCompleted == null)) {
                this.UploadConfiguration_EYE02OperationCompleted = new System.Threading.SendOrPostCallback(this.OnUploadConfiguration_EYE02OperationCompleted);
            }
            this.InvokeAsync("UploadConfiguration_EYE02", new object[] {
                        serialNumber,
                        config,
                        idents}, this.UploadConfiguration_EYE02OperationCompleted, userState);
        }
        
        private void OnUploadConfiguration_EYE02OperationCompleted(object arg) {
            if ((this.UploadConfiguration_EYE02Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UploadConfiguration_EYE02Completed(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
}

#pragma warning restore 1591
