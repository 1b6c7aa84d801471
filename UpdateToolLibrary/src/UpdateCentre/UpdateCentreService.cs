namespace UpdateTool.Library.UpdateCentre {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4016")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="UpdateCentreServiceSoap", Namespace="http://update.devicevendor.example")]
    public class UpdateCentreService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback AvialablePackagesOperationCompleted;
        
        private System.Threading.SendOrPostCallback AvialablePackages_DistinquishVersionOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckUpdatesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetIdentificatorsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetIdentificators_messageOperationCompleted;
        
        private System.Threading.SendOrPostCallback AvialablePackages_NewOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckUpdates_NewOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckUpdates_SerialNumberOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckUpdates_CriticalErrorOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckUpdates_InvisiblePackagesOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckUpdates_BetaPackagesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPackageDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback TestUpdateToolOperationCompleted;
        
        private System.Threading.SendOrPostCallback AvialablePackages_InvisibleOperationCompleted;
        
        private System.Threading.SendOrPostCallback AvialablePackages_BetaOperationCompleted;
        
        private System.Threading.SendOrPostCallback ExistSoftwareForDownloadOperationCompleted;
        
        private System.Threading.SendOrPostCallback ExistSoftwareForDownloadNewOperationCompleted;
        
        private System.Threading.SendOrPostCallback ExistSoftwareForDownloadAllOperationCompleted;
        
        private System.Threading.SendOrPostCallback ExistSoftwareForDownloadActiveOperationCompleted;
        
        private System.Threading.SendOrPostCallback ExistSoftwareForDownloadBetaOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPackageData_NoLogOperationCompleted;
        
        private System.Threading.SendOrPostCallback LogPackageDownloadOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public UpdateCentreService() {
            this.Url = System.Configuration.ConfigurationManager.AppSettings["UpdateCentreServiceUrl"] ?? "http://update.devicevendor.example/default.asmx";
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }

        public string Url {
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
        public event AvialablePackagesCompletedEventHandler AvialablePackagesCompleted;
        
        /// <remarks/>
        public event AvialablePackages_DistinquishVersionCompletedEventHandler AvialablePackages_DistinquishVersionCompleted;
        
        /// <remarks/>
        public event CheckUpdatesCompletedEventHandler CheckUpdatesCompleted;
        
        /// <remarks/>
        public event GetIdentificatorsCompletedEventHandler GetIdentificatorsCompleted;
        
        /// <remarks/>
        public event GetIdentificators_messageCompletedEventHandler GetIdentificators_messageCompleted;
        
        /// <remarks/>
        public event AvialablePackages_NewCompletedEventHandler AvialablePackages_NewCompleted;
        
        /// <remarks/>
        public event CheckUpdates_NewCompletedEventHandler CheckUpdates_NewCompleted;
        
        /// <remarks/>
        public event CheckUpdates_SerialNumberCompletedEventHandler CheckUpdates_SerialNumberCompleted;
        
        /// <remarks/>
        public event CheckUpdates_CriticalErrorCompletedEventHandler CheckUpdates_CriticalErrorCompleted;
        
        /// <remarks/>
        public event CheckUpdates_InvisiblePackagesCompletedEventHandler CheckUpdates_InvisiblePackagesCompleted;
        
        /// <remarks/>
        public event CheckUpdates_BetaPackagesCompletedEventHandler CheckUpdates_BetaPackagesCompleted;
        
        /// <remarks/>
        public event GetPackageDataCompletedEventHandler GetPackageDataCompleted;
        
        /// <remarks/>
        public event TestUpdateToolCompletedEventHandler TestUpdateToolCompleted;
        
        /// <remarks/>
        public event AvialablePackages_InvisibleCompletedEventHandler AvialablePackages_InvisibleCompleted;
        
        /// <remarks/>
        public event AvialablePackages_BetaCompletedEventHandler AvialablePackages_BetaCompleted;
        
        /// <remarks/>
        public event ExistSoftwareForDownloadCompletedEventHandler ExistSoftwareForDownloadCompleted;
        
        /// <remarks/>
        public event ExistSoftwareForDownloadNewCompletedEventHandler ExistSoftwareForDownloadNewCompleted;
        
        /// <remarks/>
        public event ExistSoftwareForDownloadAllCompletedEventHandler ExistSoftwareForDownloadAllCompleted;
        
        /// <remarks/>
        public event ExistSoftwareForDownloadActiveCompletedEventHandler ExistSoftwareForDownloadActiveCompleted;
        
        /// <remarks/>
        public event ExistSoftwareForDownloadBetaCompletedEventHandler ExistSoftwareForDownloadBetaCompleted;
        
        /// <remarks/>
        public event GetPackageData_NoLogCompletedEventHandler GetPackageData_NoLogCompleted;
        
        /// <remarks/>
        public event LogPackageDownloadCompletedEventHandler LogPackageDownloadCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://update.devicevendor.example/AvialablePackages", RequestNamespace="http://update.devicevendor.example", ResponseNamespace="http://update.devicevendor.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public cPackage[] AvialablePackages(cIdent[] _identificators) {
            object[] results = this.Invoke("AvialablePackages", new object[] {
                        _identificators});
            return ((cPackage[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginAvialablePackages(cIdent[] _identificators, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AvialablePackages", new object[] {
                        _identificators}, callback, asyncState);
        }
        
        /// <remarks/>
        public cPackage[] EndAvialablePackages(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((cPackage[])(results[0]));
        }
        
        /// <remarks/>
        public void AvialablePackagesAsync(cIdent[] _identificators) {
            this.AvialablePackagesAsync(_identificators, null);
        }
        
        /// <remarks/>
        public void AvialablePackagesAsync(cIdent[] _identificators, object userState) {
            if ((this.AvialablePackagesOperationCompleted == null)) {
                this.AvialablePackagesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAvialablePackagesOperationCompleted);
            }
            this.InvokeAsync("AvialablePackages", new object[] {
                        _identificators}, this.AvialablePackagesOperationCompleted, userState);
        }
        
        private void OnAvialablePackagesOperationCompleted(object arg) {
            if ((this.AvialablePackagesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AvialablePackagesCompleted(this, new AvialablePackagesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://update.devicevendor.example/AvialablePackages_DistinquishVersion", RequestNamespace="http://update.devicevendor.example", ResponseNamespace="http://update.devicevendor.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public cPackage[] AvialablePackages_DistinquishVersion(cIdent[] _identificators, string _supportedPackageVersions) {
            object[] results = this.Invoke("AvialablePackages_DistinquishVersion", new object[] {
                        _identificators,
                        _supportedPackageVersions});
            return ((cPackage[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginAvialablePackages_DistinquishVersion(cIdent[] _identificators, string _supportedPackageVersions, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AvialablePackages_DistinquishVersion", new object[] {
                        _identificators,
                        _supportedPackageVersions}, callback, asyncState);
        }
        
        /// <remarks/>
        public cPackage[] EndAvialablePackages_DistinquishVersion(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((cPackage[])(results[0]));
        }
        
        /// <remarks/>
        public void AvialablePackages_DistinquishVersionAsync(cIdent[] _identificators, string _supportedPackageVersions) {
            this.AvialablePackages_DistinquishVersionAsync(_identificators, _supportedPackageVersions, null);
        }
        
        /// <remarks/>
        public void AvialablePackages_DistinquishVersionAsync(cIdent[] _identificators, string _supportedPackageVersions, object userState) {
            if ((this.AvialablePackages_DistinquishVersionOperationCompleted == null)) {
                this.AvialablePackages_DistinquishVersionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAvialablePackages_DistinquishVersionOperationCompleted);
            }
            this.InvokeAsync("AvialablePackages_DistinquishVersion", new object[] {
                        _identificators,
                        _supportedPackageVersions}, this.AvialablePackages_DistinquishVersionOperationCompleted, userState);
        }
        
        private void OnAvialablePackages_DistinquishVersionOperationCompleted(object arg) {
            if ((this.AvialablePackages_DistinquishVersionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AvialablePackages_DistinquishVersionCompleted(this, new AvialablePackages_DistinquishVersionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://update.devicevendor.example/CheckUpdates", RequestNamespace="http://update.devicevendor.example", ResponseNamespace="http://update.devicevendor.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public cPackage[] CheckUpdates(cIdent[] _identificators, string _supportedPackageVersions) {
            object[] results = this.Invoke("CheckUpdates", new object[] {
                        _identificators,
                        _supportedPackageVersions});
            return ((cPackage[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCheckUpdates(cIdent[] _identificators, string _supportedPackageVersions, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CheckUpdates", new object[] {
                        _identificators,
                        _supportedPackageVersions}, callback, asyncState);
        }
        
        /// <remarks/>
        public cPackage[] EndCheckUpdates(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((cPackage[])(results[0]));
        }
        
        /// <remarks/>
        public void CheckUpdatesAsync(cIdent[] _identificators, string _supportedPackageVersions) {
            this.CheckUpdatesAsync(_identificators, _supportedPackageVersions, null);
        }
        
        /// <remarks/>
        public void CheckUpdatesAsync(cIdent[] _identificators, string _supportedPackageVersions, object userState) {
            if ((this.CheckUpdatesOperationCompleted == null)) {
                this.CheckUpdatesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckUpdatesOperationCompleted);
            }
            this.InvokeAsync("CheckUpdates", new object[] {
                        _identificators,
                        _supportedPackageVersions}, this.CheckUpdatesOperationCompleted, userState);
        }
        
        private void OnCheckUpdatesOperationCompleted(object arg) {
            if ((this.CheckUpdatesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckUpdatesCompleted(this, new CheckUpdatesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://update.devicevendor.example/GetIdentificators", RequestNamespace="http://update.devicevendor.example", ResponseNamespace="http://update.devicevendor.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public cIdentNew[] GetIdentificators(int _packageId) {
            object[] results = this.Invoke("GetIdentificators", new object[] {
                        _packageId});
            return ((cIdentNew[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetIdentificators(int _packageId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetIdentificators", new object[] {
                        _packageId}, callback, asyncState);
        }
        
        /// <remarks/>
        public cIdentNew[] EndGetIdentificators(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((cIdentNew[])(results[0]));
        }
        
        /// <remarks/>
        public void GetIdentificatorsAsync(int _packageId) {
            this.GetIdentificatorsAsync(_packageId, null);
        }
        
        /// <remarks/>
        public void GetIdentificatorsAsync(int _packageId, object userState) {
            if ((this.GetIdentificatorsOperationCompleted == null)) {
                this.GetIdentificatorsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetIdentificatorsOperationCompleted);
            }
            this.InvokeAsync("GetIdentificators", new object[] {
                        _packageId}, this.GetIdentificatorsOperationCompleted, userState);
        }
        
        private void OnGetIdentificatorsOperationCompleted(object arg) {
            if ((this.GetIdentificatorsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetIdentificatorsCompleted(this, new GetIdentificatorsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://update.devicevendor.example/GetIdentificators_message", RequestNamespace="http://update.devicevendor.example", ResponseNamespace="http://update.devicevendor.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public cIdentNew[] GetIdentificators_message(int _packageId, out string _message) {
            object[] results = this.Invoke("GetIdentificators_message", new object[] {
                        _packageId});
            _message = ((string)(results[1]));
            return ((cIdentNew[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetIdentificators_message(int _packageId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetIdentificators_message", new object[] {
                        _packageId}, callback, asyncState);
        }
        
        /// <remarks/>
        public cIdentNew[] EndGetIdentificators_message(System.IAsyncResult asyncResult, out string _message) {
            object[] results = this.EndInvoke(asyncResult);
            _message = ((string)(results[1]));
            return ((cIdentNew[])(results[0]));
        }
        
        /// <remarks/>
        public void GetIdentificators_messageAsync(int _packageId) {
            this.GetIdentificators_messageAsync(_packageId, null);
        }
        
        /// <remarks/>
        public void GetIdentificators_messageAsync(int _packageId, object userState) {
            if ((this.GetIdentificators_messageOperationCompleted == null)) {
                this.GetIdentificators_messageOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetIdentificators_messageOperationCompleted);
            }
            this.InvokeAsync("GetIdentificators_message", new object[] {
                        _packageId}, this.GetIdentificators_messageOperationCompleted, userState);
        }
        
        private void OnGetIdentificators_messageOperationCompleted(object arg) {
            if ((this.GetIdentificators_messageCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetIdentificators_messageCompleted(this, new GetIdentificators_messageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://update.devicevendor.example/AvialablePackages_New", RequestNamespace="http://update.devicevendor.example", ResponseNamespace="http://update.devicevendor.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public cPackageNew[] AvialablePackages_New(cIdentNew[] _identificators, string _supportedPackageVersions, ePackageType _packageType) {
            object[] results = this.Invoke("AvialablePackages_New", new object[] {
                        _identificators,
                        _supportedPackageVersions,
                        _packageType});
            return ((cPackageNew[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginAvialablePackages_New(cIdentNew[] _identificators, string _supportedPackageVersions, ePackageType _packageType, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AvialablePackages_New", new object[] {
                        _identificators,
                        _supportedPackageVersions,
                        _packageType}, callback, asyncState);
        }
        
        /// <remarks/>
        public cPackageNew[] EndAvialablePackages_New(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((cPackageNew[])(results[0]));
        }
        
        /// <remarks/>
        public void AvialablePackages_NewAsync(cIdentNew[] _identificators, string _supportedPackageVersions, ePackageType _packageType) {
            this.AvialablePackages_NewAsync(_identificators, _supportedPackageVersions, _packageType, null);
        }
        
        /// <remarks/>
        public void AvialablePackages_NewAsync(cIdentNew[] _identificators, string _supportedPackageVersions, ePackageType _packageType, object userState) {
            if ((this.AvialablePackages_NewOperationCompleted == null)) {
                this.AvialablePackages_NewOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAvialablePackages_NewOperationCompleted);
            }
            this.InvokeAsync("AvialablePackages_New", new object[] {
                        _identificators,
                        _supportedPackageVersions,
                        _packageType}, this.AvialablePackages_NewOperationCompleted, userState);
        }
        
        private void OnAvialablePackages_NewOperationCompleted(object arg) {
            if ((this.AvialablePackages_NewCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AvialablePackages_NewCompleted(this, new AvialablePackages_NewCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://update.devicevendor.example/CheckUpdates_New", RequestNamespace="http://update.devicevendor.example", ResponseNamespace="http://update.devicevendor.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public cPackageNew[] CheckUpdates_New(cIdentNew[] _identificators, string _supportedPackageVersions) {
            object[] results = this.Invoke("CheckUpdates_New", new object[] {
                        _identificators,
                        _supportedPackageVersions});
            return ((cPackageNew[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCheckUpdates_New(cIdentNew[] _identificators, string _supportedPackageVersions, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CheckUpdates_New", new object[] {
                        _identificators,
                        _supportedPackageVersions}, callback, asyncState);
        }
        
        /// <remarks/>
        public cPackageNew[] EndCheckUpdates_New(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((cPackageNew[])(results[0]));
        }
        
        /// <remarks/>
        public void CheckUpdates_NewAsync(cIdentNew[] _identificators, string _supportedPackageVersions) {
            this.CheckUpdates_NewAsync(_identificators, _supportedPackageVersions, null);
        }
        
        /// <remarks/>
        public void CheckUpdates_NewAsync(cIdentNew[] _identificators, string _supportedPackageVersions, object userState) {
            if ((this.CheckUpdates_NewOperationCompleted == null)) {
                this.CheckUpdates_NewOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckUpdates_NewOperationCompleted);
            }
            this.InvokeAsync("CheckUpdates_New", new object[] {
                        _identificators,
                        _supportedPackageVersions}, this.CheckUpdates_NewOperationCompleted, userState);
        }
        
        private void OnCheckUpdates_NewOperationCompleted(object arg) {
            if ((this.CheckUpdates_NewCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckUpdates_NewCompleted(this, new CheckUpdates_NewCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://update.devicevendor.example/CheckUpdates_SerialNumber", RequestNamespace="http://update.devicevendor.example", ResponseNamespace="http://update.devicevendor.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public cPackageNew[] CheckUpdates_SerialNumber(cIdentNew[] _identificators, string _supportedPackageVersions, string _serialNumber) {
            object[] results = this.Invoke("CheckUpdates_SerialNumber", new object[] {
                        _identificators,
                        _supportedPackageVersions,
                        _serialNumber});
            return ((cPackageNew[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCheckUpdates_SerialNumber(cIdentNew[] _identificators, string _supportedPackageVersions, string _serialNumber, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CheckUpdates_SerialNumber", new object[] {
                        _identificators,
                        _supportedPackageVersions,
                        _serialNumber}, callback, asyncState);
        }
        
        /// <remarks/>
        public cPackageNew[] EndCheckUpdates_SerialNumber(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((cPackageNew[])(results[0]));
        }
        
        /// <remarks/>
        public void CheckUpdates_SerialNumberAsync(cIdentNew[] _identificators, string _supportedPackageVersions, string _serialNumber) {
            this.CheckUpdates_SerialNumberAsync(_identificators, _supportedPackageVersions, _serialNumber, null);
        }
        
        /// <remarks/>
        public void CheckUpdates_SerialNumberAsync(cIdentNew[] _identificators, string _supportedPackageVersions, string _serialNumber, object userState) {
            if ((this.CheckUpdates_SerialNumberOperationCompleted == null)) {
                this.CheckUpdates_SerialNumberOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckUpdates_SerialNumberOperationCompleted);
            }
            this.InvokeAsync("CheckUpdates_SerialNumber", new object[] {
                        _identificators,
                        _supportedPackageVersions,
                        _serialNumber}, this.CheckUpdates_SerialNumberOperationCompleted, userState);
        }
        
        private void OnCheckUpdates_SerialNumberOperationCompleted(object arg) {
            if ((this.CheckUpdates_SerialNumberCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckUpdates_SerialNumberCompleted(this, new CheckUpdates_SerialNumberCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://update.devicevendor.example/CheckUpdates_CriticalError", RequestNamespace="http://update.devicevendor.example", ResponseNamespace="http://update.devicevendor.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public cPackageNew[] CheckUpdates_CriticalError(cIdentNew[] _identificators, string _supportedPackageVersions, string _serialNumber, out bool _containsCriticalError) {
            object[] results = this.Invoke("CheckUpdates_CriticalError", new object[] {
                        _identificators,
                        _supportedPackageVersions,
                        _serialNumber});
            _containsCriticalError = ((bool)(results[1]));
            return ((cPackageNew[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCheckUpdates_CriticalError(cIdentNew[] _identificators, string _supportedPackageVersions, string _serialNumber, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CheckUpdates_CriticalError", new object[] {
                        _identificators,
                        _supportedPackageVersions,
                        _serialNumber}, callback, asyncState);
        }
        
        /// <remarks/>
        public cPackageNew[] EndCheckUpdates_CriticalError(System.IAsyncResult asyncResult, out bool _containsCriticalError) {
            object[] results = this.EndInvoke(asyncResult);
            _containsCriticalError = ((bool)(results[1]));
            return ((cPackageNew[])(results[0]));
        }
        
        /// <remarks/>
        public void CheckUpdates_CriticalErrorAsync(cIdentNew[] _identificators, string _supportedPackageVersions, string _serialNumber) {
            this.CheckUpdates_CriticalErrorAsync(_identificators, _supportedPackageVersions, _serialNumber, null);
        }
        
        /// <remarks/>
        public void CheckUpdates_CriticalErrorAsync(cIdentNew[] _identificators, string _supportedPackageVersions, string _serialNumber, object userState) {
            if ((this.CheckUpdates_CriticalErrorOperationCompleted == null)) {
                this.CheckUpdates_CriticalErrorOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckUpdates_CriticalErrorOperationCompleted);
            }
            this.InvokeAsync("CheckUpdates_CriticalError", new object[] {
                        _identificators,
                        _supportedPackageVersions,
                        _serialNumber}, this.CheckUpdates_CriticalErrorOperationCompleted, userState);
        }
        
        private void OnCheckUpdates_CriticalErrorOperationCompleted(object arg) {
            if ((this.CheckUpdates_CriticalErrorCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckUpdates_CriticalErrorCompleted(this, new CheckUpdates_CriticalErrorCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://update.devicevendor.example/CheckUpdates_InvisiblePackages", RequestNamespace="http://update.devicevendor.example", ResponseNamespace="http://update.devicevendor.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public cPackageNew[] CheckUpdates_InvisiblePackages(cIdentNew[] _identificators, string _supportedPackageVersions, string _serialNumber, bool _includingInvisiblePackages, out bool _containsCriticalError) {
            object[] results = this.Invoke("CheckUpdates_InvisiblePackages", new object[] {
                        _identificators,
                        _supportedPackageVersions,
                        _serialNumber,
                        _includingInvisiblePackages});
            _containsCriticalError = ((bool)(results[1]));
            return ((cPackageNew[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCheckUpdates_InvisiblePackages(cIdentNew[] _identificators, string _supportedPackageVersions, string _serialNumber, bool _includingInvisiblePackages, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CheckUpdates_InvisiblePackages", new object[] {
                        _identificators,
                        _supportedPackageVersions,
                        _serialNumber,
                        _includingInvisiblePackages}, callback, asyncState);
        }
        
        /// <remarks/>
        public cPackageNew[] EndCheckUpdates_InvisiblePackages(System.IAsyncResult asyncResult, out bool _containsCriticalError) {
            object[] results = this.EndInvoke(asyncResult);
            _containsCriticalError = ((bool)(results[1]));
            return ((cPackageNew[])(results[0]));
        }
        
        /// <remarks/>
        public void CheckUpdates_InvisiblePackagesAsync(cIdentNew[] _identificators, string _supportedPackageVersions, string _serialNumber, bool _includingInvisiblePackages) {
            this.CheckUpdates_InvisiblePackagesAsync(_identificators, _supportedPackageVersions, _serialNumber, _includingInvisiblePackages, null);
        }
        
        /// <remarks/>
        public void CheckUpdates_InvisiblePackagesAsync(cIdentNew[] _identificators, string _supportedPackageVersions, string _serialNumber, bool _includingInvisiblePackages, object userState) {
            if ((this.CheckUpdates_InvisiblePackagesOperationCompleted == null)) {
                this.CheckUpdates_InvisiblePackagesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckUpdates_InvisiblePackagesOperationCompleted);
            }
            this.InvokeAsync("CheckUpdates_InvisiblePackages", new object[] {
                        _identificators,
                        _supportedPackageVersions,
                        _serialNumber,
                        _includingInvisiblePackages}, this.CheckUpdates_InvisiblePackagesOperationCompleted, userState);
        }
        
        private void OnCheckUpdates_InvisiblePackagesOperationCompleted(object arg) {
            if ((this.CheckUpdates_InvisiblePackagesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckUpdates_InvisiblePackagesCompleted(this, new CheckUpdates_InvisiblePackagesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://update.devicevendor.example/CheckUpdates_BetaPackages", RequestNamespace="http://update.devicevendor.example", ResponseNamespace="http://update.devicevendor.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public cPackageNew[] CheckUpdates_BetaPackages(cIdentNew[] _identificators, string _supportedPackageVersions, string _serialNumber, eSoftwareDownloadAccessRight _accessRights, out bool _containsCriticalError) {
            object[] results = this.Invoke("CheckUpdates_BetaPackages", new object[] {
                        _identificators,
                        _supportedPackageVersions,
                        _serialNumber,
                        _accessRights});
            _containsCriticalError = ((bool)(results[1]));
            return ((cPackageNew[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCheckUpdates_BetaPackages(cIdentNew[] _identificators, string _supportedPackageVersions, string _serialNumber, eSoftwareDownloadAccessRight _accessRights, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CheckUpdates_BetaPackages", new object[] {
                        _identificators,
                        _supportedPackageVersions,
                        _serialNumber,
                        _accessRights}, callback, asyncState);
        }
        
        /// <remarks/>
        public cPackageNew[] EndCheckUpdates_BetaPackages(System.IAsyncResult asyncResult, out bool _containsCriticalError) {
            object[] results = this.EndInvoke(asyncResult);
            _containsCriticalError = ((bool)(results[1]));
            return ((cPackageNew[])(results[0]));
        }
        
        /// <remarks/>
        public void CheckUpdates_BetaPackagesAsync(cIdentNew[] _identificators, string _supportedPackageVersions, string _serialNumber, eSoftwareDownloadAccessRight _accessRights) {
            this.CheckUpdates_BetaPackagesAsync(_identificators, _supportedPackageVersions, _serialNumber, _accessRights, null);
        }
        
        /// <remarks/>
        public void CheckUpdates_BetaPackagesAsync(cIdentNew[] _identificators, string _supportedPackageVersions, string _serialNumber, eSoftwareDownloadAccessRight _accessRights, object userState) {
            if ((this.CheckUpdates_BetaPackagesOperationCompleted == null)) {
                this.CheckUpdates_BetaPackagesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckUpdates_BetaPackagesOperationCompleted);
            }
            this.InvokeAsync("CheckUpdates_BetaPackages", new object[] {
                        _identificators,
                        _supportedPackageVersions,
                        _serialNumber,
                        _accessRights}, this.CheckUpdates_BetaPackagesOperationCompleted, userState);
        }
        
        private void OnCheckUpdates_BetaPackagesOperationCompleted(object arg) {
            if ((this.CheckUpdates_BetaPackagesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckUpdates_BetaPackagesCompleted(this, new CheckUpdates_BetaPackagesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://update.devicevendor.example/GetPackageData", RequestNamespace="http://update.devicevendor.example", ResponseNamespace="http://update.devicevendor.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public cData GetPackageData(cPackage _package, long _position) {
            object[] results = this.Invoke("GetPackageData", new object[] {
                        _package,
                        _position});
            return ((cData)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetPackageData(cPackage _package, long _position, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetPackageData", new object[] {
                        _package,
                        _position}, callback, asyncState);
        }
        
        /// <remarks/>
        public cData EndGetPackageData(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((cData)(results[0]));
        }
        
        /// <remarks/>
        public void GetPackageDataAsync(cPackage _package, long _position) {
            this.GetPackageDataAsync(_package, _position, null);
        }
        
        /// <remarks/>
        public void GetPackageDataAsync(cPackage _package, long _position, object userState) {
            if ((this.GetPackageDataOperationCompleted == null)) {
                this.GetPackageDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPackageDataOperationCompleted);
            }
            this.InvokeAsync("GetPackageData", new object[] {
                        _package,
                        _position}, this.GetPackageDataOperationCompleted, userState);
        }
        
        private void OnGetPackageDataOperationCompleted(object arg) {
            if ((this.GetPackageDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPackageDataCompleted(this, new GetPackageDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://update.devicevendor.example/TestUpdateTool", RequestNamespace="http://update.devicevendor.example", ResponseNamespace="http://update.devicevendor.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public cPackage[] TestUpdateTool() {
            object[] results = this.Invoke("TestUpdateTool", new object[0]);
            return ((cPackage[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginTestUpdateTool(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("TestUpdateTool", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public cPackage[] EndTestUpdateTool(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((cPackage[])(results[0]));
        }
        
        /// <remarks/>
        public void TestUpdateToolAsync() {
            this.TestUpdateToolAsync(null);
        }
        
        /// <remarks/>
        public void TestUpdateToolAsync(object userState) {
            if ((this.TestUpdateToolOperationCompleted == null)) {
                this.TestUpdateToolOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTestUpdateToolOperationCompleted);
            }
            this.InvokeAsync("TestUpdateTool", new object[0], this.TestUpdateToolOperationCompleted, userState);
        }
        
        private void OnTestUpdateToolOperationCompleted(object arg) {
            if ((this.TestUpdateToolCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TestUpdateToolCompleted(this, new TestUpdateToolCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://update.devicevendor.example/AvialablePackages_Invisible", RequestNamespace="http://update.devicevendor.example", ResponseNamespace="http://update.devicevendor.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public cPackageNew[] AvialablePackages_Invisible(cIdentNew[] _identificators, string _supportedPackageVersions, ePackageType _packageType, bool _visibleOnly) {
            object[] results = this.Invoke("AvialablePackages_Invisible", new object[] {
                        _identificators,
                        _supportedPackageVersions,
                        _packageType,
                        _visibleOnly});
            return ((cPackageNew[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginAvialablePackages_Invisible(cIdentNew[] _identificators, string _supportedPackageVersions, ePackageType _packageType, bool _visibleOnly, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AvialablePackages_Invisible", new object[] {
                        _identificators,
                        _supportedPackageVersions,
                        _packageType,
                        _visibleOnly}, callback, asyncState);
        }
        
        /// <remarks/>
        public cPackageNew[] EndAvialablePackages_Invisible(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((cPackageNew[])(results[0]));
        }
        
        /// <remarks/>
        public void AvialablePackages_InvisibleAsync(cIdentNew[] _identificators, string _supportedPackageVersions, ePackageType _packageType, bool _visibleOnly) {
            this.AvialablePackages_InvisibleAsync(_identificators, _supportedPackageVersions, _packageType, _visibleOnly, null);
        }
        
        /// <remarks/>
        public void AvialablePackages_InvisibleAsync(cIdentNew[] _identificators, string _supportedPackageVersions, ePackageType _packageType, bool _visibleOnly, object userState) {
            if ((this.AvialablePackages_InvisibleOperationCompleted == null)) {
                this.AvialablePackages_InvisibleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAvialablePackages_InvisibleOperationCompleted);
            }
            this.InvokeAsync("AvialablePackages_Invisible", new object[] {
                        _identificators,
                        _supportedPackageVersions,
                        _packageType,
                        _visibleOnly}, this.AvialablePackages_InvisibleOperationCompleted, userState);
        }
        
        private void OnAvialablePackages_InvisibleOperationCompleted(object arg) {
            if ((this.AvialablePackages_InvisibleCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AvialablePackages_InvisibleCompleted(this, new AvialablePackages_InvisibleCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://update.devicevendor.example/AvialablePackages_Beta", RequestNamespace="http://update.devicevendor.example", ResponseNamespace="http://update.devicevendor.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public cPackageNew[] AvialablePackages_Beta(cIdentNew[] _identificators, string _supportedPackageVersions, ePackageType _packageType, eSoftwareDownloadAccessRight _accessRihts) {
            object[] results = this.Invoke("AvialablePackages_Beta", new object[] {
                        _identificators,
                        _supportedPackageVersions,
                        _packageType,
                        _accessRihts});
            return ((cPackageNew[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginAvialablePackages_Beta(cIdentNew[] _identificators, string _supportedPackageVersions, ePackageType _packageType, eSoftwareDownloadAccessRight _accessRihts, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AvialablePackages_Beta", new object[] {
                        _identificators,
                        _supportedPackageVersions,
                        _packageType,
                        _accessRihts}, callback, asyncState);
        }
        
        /// <remarks/>
        public cPackageNew[] EndAvialablePackages_Beta(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((cPackageNew[])(results[0]));
        }
        
        /// <remarks/>
        public void AvialablePackages_BetaAsync(cIdentNew[] _identificators, string _supportedPackageVersions, ePackageType _packageType, eSoftwareDownloadAccessRight _accessRihts) {
            this.AvialablePackages_BetaAsync(_identificators, _supportedPackageVersions, _packageType, _accessRihts, null);
        }
        
        /// <remarks/>
        public void AvialablePackages_BetaAsync(cIdentNew[] _identificators, string _supportedPackageVersions, ePackageType _packageType, eSoftwareDownloadAccessRight _accessRihts, object userState) {
            if ((this.AvialablePackages_BetaOperationCompleted == null)) {
                this.AvialablePackages_BetaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAvialablePackages_BetaOperationCompleted);
            }
            this.InvokeAsync("AvialablePackages_Beta", new object[] {
                        _identificators,
                        _supportedPackageVersions,
                        _packageType,
                        _accessRihts}, this.AvialablePackages_BetaOperationCompleted, userState);
        }
        
        private void OnAvialablePackages_BetaOperationCompleted(object arg) {
            if ((this.AvialablePackages_BetaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AvialablePackages_BetaCompleted(this, new AvialablePackages_BetaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://update.devicevendor.example/ExistSoftwareForDownload", RequestNamespace="http://update.devicevendor.example", ResponseNamespace="http://update.devicevendor.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ExistSoftwareForDownload(int _swId, string _swCurrentVersion, out cSoftwareSerializable _software) {
            object[] results = this.Invoke("ExistSoftwareForDownload", new object[] {
                        _swId,
                        _swCurrentVersion});
            _software = ((cSoftwareSerializable)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginExistSoftwareForDownload(int _swId, string _swCurrentVersion, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ExistSoftwareForDownload", new object[] {
                        _swId,
                        _swCurrentVersion}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndExistSoftwareForDownload(System.IAsyncResult asyncResult, out cSoftwareSerializable _software) {
            object[] results = this.EndInvoke(asyncResult);
            _software = ((cSoftwareSerializable)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void ExistSoftwareForDownloadAsync(int _swId, string _swCurrentVersion) {
            this.ExistSoftwareForDownloadAsync(_swId, _swCurrentVersion, null);
        }
        
        /// <remarks/>
        public void ExistSoftwareForDownloadAsync(int _swId, string _swCurrentVersion, object userState) {
            if ((this.ExistSoftwareForDownloadOperationCompleted == null)) {
                this.ExistSoftwareForDownloadOperationCompleted = new System.Threading.SendOrPostCallback(this.OnExistSoftwareForDownloadOperationCompleted);
            }
            this.InvokeAsync("ExistSoftwareForDownload", new object[] {
                        _swId,
                        _swCurrentVersion}, this.ExistSoftwareForDownloadOperationCompleted, userState);
        }
        
        private void OnExistSoftwareForDownloadOperationCompleted(object arg) {
            if ((this.ExistSoftwareForDownloadCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ExistSoftwareForDownloadCompleted(this, new ExistSoftwareForDownloadCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://update.devicevendor.example/ExistSoftwareForDownloadNew", RequestNamespace="http://update.devicevendor.example", ResponseNamespace="http://update.devicevendor.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ExistSoftwareForDownloadNew(int _swId, string _swCurrentVersion, out cSoftwareSerializableNew _software) {
            object[] results = this.Invoke("ExistSoftwareForDownloadNew", new object[] {
                        _swId,
                        _swCurrentVersion});
            _software = ((cSoftwareSerializableNew)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginExistSoftwareForDownloadNew(int _swId, string _swCurrentVersion, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ExistSoftwareForDownloadNew", new object[] {
                        _swId,
                        _swCurrentVersion}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndExistSoftwareForDownloadNew(System.IAsyncResult asyncResult, out cSoftwareSerializableNew _software) {
            object[] results = this.EndInvoke(asyncResult);
            _software = ((cSoftwareSerializableNew)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void ExistSoftwareForDownloadNewAsync(int _swId, string _swCurrentVersion) {
            this.ExistSoftwareForDownloadNewAsync(_swId, _swCurrentVersion, null);
        }
        
        /// <remarks/>
        public void ExistSoftwareForDownloadNewAsync(int _swId, string _swCurrentVersion, object userState) {
            if ((this.ExistSoftwareForDownloadNewOperationCompleted == null)) {
                this.ExistSoftwareForDownloadNewOperationCompleted = new System.Threading.SendOrPostCallback(this.OnExistSoftwareForDownloadNewOperationCompleted);
            }
            this.InvokeAsync("ExistSoftwareForDownloadNew", new object[] {
                        _swId,
                        _swCurrentVersion}, this.ExistSoftwareForDownloadNewOperationCompleted, userState);
        }
        
        private void OnExistSoftwareForDownloadNewOperationCompleted(object arg) {
            if ((this.ExistSoftwareForDownloadNewCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ExistSoftwareForDownloadNewCompleted(this, new ExistSoftwareForDownloadNewCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://update.devicevendor.example/ExistSoftwareForDownloadAll", RequestNamespace="http://update.devicevendor.example", ResponseNamespace="http://update.devicevendor.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ExistSoftwareForDownloadAll(int _swId, string _swCurrentVersion, out cSoftwareSerializableAll _software) {
            object[] results = this.Invoke("ExistSoftwareForDownloadAll", new object[] {
                        _swId,
                        _swCurrentVersion});
            _software = ((cSoftwareSerializableAll)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginExistSoftwareForDownloadAll(int _swId, string _swCurrentVersion, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ExistSoftwareForDownloadAll", new object[] {
                        _swId,
                        _swCurrentVersion}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndExistSoftwareForDownloadAll(System.IAsyncResult asyncResult, out cSoftwareSerializableAll _software) {
            object[] results = this.EndInvoke(asyncResult);
            _software = ((cSoftwareSerializableAll)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void ExistSoftwareForDownloadAllAsync(int _swId, string _swCurrentVersion) {
            this.ExistSoftwareForDownloadAllAsync(_swId, _swCurrentVersion, null);
        }
        
        /// <remarks/>
        public void ExistSoftwareForDownloadAllAsync(int _swId, string _swCurrentVersion, object userState) {
            if ((this.ExistSoftwareForDownloadAllOperationCompleted == null)) {
                this.ExistSoftwareForDownloadAllOperationCompleted = new System.Threading.SendOrPostCallback(this.OnExistSoftwareForDownloadAllOperationCompleted);
            }
            this.InvokeAsync("ExistSoftwareForDownloadAll", new object[] {
                        _swId,
                        _swCurrentVersion}, this.ExistSoftwareForDownloadAllOperationCompleted, userState);
        }
        
        private void OnExistSoftwareForDownloadAllOperationCompleted(object arg) {
            if ((this.ExistSoftwareForDownloadAllCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ExistSoftwareForDownloadAllCompleted(this, new ExistSoftwareForDownloadAllCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://update.devicevendor.example/ExistSoftwareForDownloadActive", RequestNamespace="http://update.devicevendor.example", ResponseNamespace="http://update.devicevendor.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ExistSoftwareForDownloadActive(int _swId, string _swCurrentVersion, bool _publicDownloadOnly, out cSoftwareSerializableAll _software) {
            object[] results = this.Invoke("ExistSoftwareForDownloadActive", new object[] {
                        _swId,
                        _swCurrentVersion,
                        _publicDownloadOnly});
            _software = ((cSoftwareSerializableAll)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginExistSoftwareForDownloadActive(int _swId, string _swCurrentVersion, bool _publicDownloadOnly, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ExistSoftwareForDownloadActive", new object[] {
                        _swId,
                        _swCurrentVersion,
                        _publicDownloadOnly}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndExistSoftwareForDownloadActive(System.IAsyncResult asyncResult, out cSoftwareSerializableAll _software) {
            object[] results = this.EndInvoke(asyncResult);
            _software = ((cSoftwareSerializableAll)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void ExistSoftwareForDownloadActiveAsync(int _swId, string _swCurrentVersion, bool _publicDownloadOnly) {
            this.ExistSoftwareForDownloadActiveAsync(_swId, _swCurrentVersion, _publicDownloadOnly, null);
        }
        
        /// <remarks/>
        public void ExistSoftwareForDownloadActiveAsync(int _swId, string _swCurrentVersion, bool _publicDownloadOnly, object userState) {
            if ((this.ExistSoftwareForDownloadActiveOperationCompleted == null)) {
                this.ExistSoftwareForDownloadActiveOperationCompleted = new System.Threading.SendOrPostCallback(this.OnExistSoftwareForDownloadActiveOperationCompleted);
            }
            this.InvokeAsync("ExistSoftwareForDownloadActive", new object[] {
                        _swId,
                        _swCurrentVersion,
                        _publicDownloadOnly}, this.ExistSoftwareForDownloadActiveOperationCompleted, userState);
        }
        
        private void OnExistSoftwareForDownloadActiveOperationCompleted(object arg) {
            if ((this.ExistSoftwareForDownloadActiveCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ExistSoftwareForDownloadActiveCompleted(this, new ExistSoftwareForDownloadActiveCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://update.devicevendor.example/ExistSoftwareForDownloadBeta", RequestNamespace="http://update.devicevendor.example", ResponseNamespace="http://update.devicevendor.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ExistSoftwareForDownloadBeta(int _swId, string _swCurrentVersion, eSoftwareDownloadAccessRight _accessRight, string[] _deviceTypes, out cSoftwareSerializableBeta _software, out bool _criticalError) {
            object[] results = this.Invoke("ExistSoftwareForDownloadBeta", new object[] {
                        _swId,
                        _swCurrentVersion,
                        _accessRight,
                        _deviceTypes});
            _software = ((cSoftwareSerializableBeta)(results[1]));
            _criticalError = ((bool)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginExistSoftwareForDownloadBeta(int _swId, string _swCurrentVersion, eSoftwareDownloadAccessRight _accessRight, string[] _deviceTypes, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ExistSoftwareForDownloadBeta", new object[] {
                        _swId,
                        _swCurrentVersion,
                        _accessRight,
                        _deviceTypes}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndExistSoftwareForDownloadBeta(System.IAsyncResult asyncResult, out cSoftwareSerializableBeta _software, out bool _criticalError) {
            object[] results = this.EndInvoke(asyncResult);
            _software = ((cSoftwareSerializableBeta)(results[1]));
            _criticalError = ((bool)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void ExistSoftwareForDownloadBetaAsync(int _swId, string _swCurrentVersion, eSoftwareDownloadAccessRight _accessRight, string[] _deviceTypes) {
            this.ExistSoftwareForDownloadBetaAsync(_swId, _swCurrentVersion, _accessRight, _deviceTypes, null);
        }
        
        /// <remarks/>
        public void ExistSoftwareForDownloadBetaAsync(int _swId, string _swCurrentVersion, eSoftwareDownloadAccessRight _accessRight, string[] _deviceTypes, object userState) {
            if ((this.ExistSoftwareForDownloadBetaOperationCompleted == null)) {
                this.ExistSoftwareForDownloadBetaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnExistSoftwareForDownloadBetaOperationCompleted);
            }
            this.InvokeAsync("ExistSoftwareForDownloadBeta", new object[] {
                        _swId,
                        _swCurrentVersion,
                        _accessRight,
                        _deviceTypes}, this.ExistSoftwareForDownloadBetaOperationCompleted, userState);
        }
        
        private void OnExistSoftwareForDownloadBetaOperationCompleted(object arg) {
            if ((this.ExistSoftwareForDownloadBetaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ExistSoftwareForDownloadBetaCompleted(this, new ExistSoftwareForDownloadBetaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://update.devicevendor.example/GetPackageData_NoLog", RequestNamespace="http://update.devicevendor.example", ResponseNamespace="http://update.devicevendor.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public cData GetPackageData_NoLog(cPackage _package, long _position) {
            object[] results = this.Invoke("GetPackageData_NoLog", new object[] {
                        _package,
                        _position});
            return ((cData)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetPackageData_NoLog(cPackage _package, long _position, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetPackageData_NoLog", new object[] {
                        _package,
                        _position}, callback, asyncState);
        }
        
        /// <remarks/>
        public cData EndGetPackageData_NoLog(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((cData)(results[0]));
        }
        
        /// <remarks/>
        public void GetPackageData_NoLogAsync(cPackage _package, long _position) {
            this.GetPackageData_NoLogAsync(_package, _position, null);
        }
        
        /// <remarks/>
        public void GetPackageData_NoLogAsync(cPackage _package, long _position, object userState) {
            if ((this.GetPackageData_NoLogOperationCompleted == null)) {
                this.GetPackageData_NoLogOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPackageData_NoLogOperationCompleted);
            }
            this.InvokeAsync("GetPackageData_NoLog", new object[] {
                        _package,
                        _position}, this.GetPackageData_NoLogOperationCompleted, userState);
        }
        
        private void OnGetPackageData_NoLogOperationCompleted(object arg) {
            if ((this.GetPackageData_NoLogCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPackageData_NoLogCompleted(this, new GetPackageData_NoLogCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://update.devicevendor.example/LogPackageDownload", RequestNamespace="http://update.devicevendor.example", ResponseNamespace="http://update.devicevendor.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void LogPackageDownload(cPackage _package, string _serial_number, cDevParam[] _deviceParams) {
            this.Invoke("LogPackageDownload", new object[] {
                        _package,
                        _serial_number,
                        _deviceParams});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginLogPackageDownload(cPackage _package, string _serial_number, cDevParam[] _deviceParams, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("LogPackageDownload", new object[] {
                        _package,
                        _serial_number,
                        _deviceParams}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndLogPackageDownload(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void LogPackageDownloadAsync(cPackage _package, string _serial_number, cDevParam[] _deviceParams) {
            this.LogPackageDownloadAsync(_package, _serial_number, _deviceParams, null);
        }
        
        /// <remarks/>
        public void LogPackageDownloadAsync(cPackage _package, string _serial_number, cDevParam[] _deviceParams, object userState) {
            if ((this.LogPackageDownloadOperationCompleted == null)) {
                this.LogPackageDownloadOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLogPackageDownloadOperationCompleted);
            }
            this.InvokeAsync("LogPackageDownload", new object[] {
                        _package,
                        _serial_number,
                        _deviceParams}, this.LogPackageDownloadOperationCompleted, userState);
        }
        
        private void OnLogPackageDownloadOperationCompleted(object arg) {
            if ((this.LogPackageDownloadCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LogPackageDownloadCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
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
