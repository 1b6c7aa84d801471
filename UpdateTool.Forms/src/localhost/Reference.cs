using System;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace UpdateTool.Forms.localhost {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void GetFullPackageTreeCompletedEventHandler(object sender, GetFullPackageTreeCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void GetLatestPackageTreeCompletedEventHandler(object sender, GetLatestPackageTreeCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="UpdateLibrarySoap", Namespace="http://update.example")]
    public partial class UpdateLibrary : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public UpdateLibrary() {
            this.Url = global::UpdateTool.Forms.Properties.Settings.Default.UpdateToolForms_localhost_UpdateLibrary;
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://update.example/GetFullPackageTree", RequestNamespace="http://update.example", ResponseNamespace="http://update.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public update GetFullPackageTree(cIdentNew[] identificators, string supportedPackageVersions, eSoftwareDownloadAccessRight accessRight) {
            object[] results = this.Invoke("GetFullPackageTree", new object[] {
                        identificators,
                        supportedPackageVersions,
                        accessRight});
            return ((update)(results[0]));
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://update.example")]
    public partial class cIdentNew {
        
        private int idField;
        
        private string nameField;
        
        private eIdentStatus statusField;
        
        private string valueField;
        
        private string filterField;
        
        private bool fixedField;
        
        /// <remarks/>
        public int Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public eIdentStatus Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        /// <remarks/>
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
        
        /// <remarks/>
        public string Filter {
            get {
                return this.filterField;
            }
            set {
                this.filterField = value;
            }
        }
        
        /// <remarks/>
        public bool Fixed {
            get {
                return this.fixedField;
            }
            set {
                this.fixedField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://update.example", IncludeInSchema=false)]
    public enum ItemChoiceType0 {
        
        /// <remarks/>
        appCoreFileName,
        
        /// <remarks/>
        appCoreVersion,
        
        /// <remarks/>
        basicIFVersion,
        
        /// <remarks/>
        bootbCore,
        
        /// <remarks/>
        bootBcoreVersion,
        
        /// <remarks/>
        bootCoreVersion,
        
        /// <remarks/>
        customerIdent,
        
        /// <remarks/>
        hWConfigurationIdent,
        
        /// <remarks/>
        keyStoreVersion,
        
        /// <remarks/>
        obexIFVersion,
        
        /// <remarks/>
        secBootVersion,
        
        /// <remarks/>
        softDeviceName,
        
        /// <remarks/>
        supportedFlashIdent,
        
        /// <remarks/>
        updateToolIdent,
        
        /// <remarks/>
        updateToolIdent2,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://update.example", IncludeInSchema=false)]
    public enum ItemChoiceType1 {
        
        /// <remarks/>
        architecture,
        
        /// <remarks/>
        language,
        
        /// <remarks/>
        variant,
        
        /// <remarks/>
        version,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5420")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://update.example")]
    public enum ePackageType {
        
        /// <remarks/>
        NONE,
        
        /// <remarks/>
        BOOTLOADER,
        
        /// <remarks/>
        FIRMWARE,
        
        /// <remarks/>
        LANGUAGE,
        
        /// <remarks/>
        LANGUAGEPACK,
        
        /// <remarks/>
        VOICEMENU,

        /// <remarks/>
        GSMNETWORKCFG,

        /// <remarks/>
        GSMMODULEFW,

        EXTERNALLIBRARY
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("update", Namespace="http://update.example", IsNullable=false)]
    public partial class update {
        
        private package[] softwarePackageListField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArray("softwarePackageList")]
        [System.Xml.Serialization.XmlArrayItemAttribute("package", IsNullable=false)]
        public package[] softwarePackageList {
            get {
                return this.softwarePackageListField;
            }
            set {
                this.softwarePackageListField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class package {
        
        private string uniqueIdField;
        
        private string nameField;
        
        private string symbolicNameField;
        
        private ePackageType typeField;
        
        private ItemChoiceType1 itemElementNameField;
        
        private string itemField;
        
        private bool isLatestField;
        
        private packageMetaData metaDataField;
        
        private string urlField;
        
        private long sizeField;
        
        private bool sizeFieldSpecified;
        
        private string descriptionField;
        
        private eSoftwareDownloadAccessRight accessRightField;
        
        private package[] dependenciesField;
        
        private sdFile[] sdFilesField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string uniqueId {
            get {
                return this.uniqueIdField;
            }
            set {
                this.uniqueIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string symbolicName {
            get {
                return this.symbolicNameField;
            }
            set {
                this.symbolicNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ePackageType type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("architecture", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("language", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("variant", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("version", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public string Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ItemElementName")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType1 ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool isLatest {
            get {
                return this.isLatestField;
            }
            set {
                this.isLatestField = value;
            }
        }
        
        /// <remarks/>
        public packageMetaData metaData {
            get {
                return this.metaDataField;
            }
            set {
                this.metaDataField = value;
            }
        }
        
        /// <remarks/>
        public string url {
            get {
                return this.urlField;
            }
            set {
                this.urlField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="long")]
        public long size {
            get {
                return this.sizeField;
            }
            set {
                this.sizeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sizeSpecified {
            get {
                return this.sizeFieldSpecified;
            }
            set {
                this.sizeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        public eSoftwareDownloadAccessRight accessRight {
            get {
                return this.accessRightField;
            }
            set {
                this.accessRightField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArray("dependencies")]
        [System.Xml.Serialization.XmlArrayItemAttribute("package", IsNullable=false)]
        public package[] dependencies {
            get {
                return this.dependenciesField;
            }
            set {
                this.dependenciesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArray("sdFiles")]
        [System.Xml.Serialization.XmlArrayItemAttribute("file", IsNullable=false)]
        public sdFile[] sdFiles {
            get {
                return this.sdFilesField;
            }
            set {
                this.sdFilesField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class packageMetaData {
        
        private ident[] identsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArray("idents")]
        [System.Xml.Serialization.XmlArrayItemAttribute("ident", IsNullable=false)]
        public ident[] idents {
            get {
                return this.identsField;
            }
            set {
                this.identsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ident {
        
        private bool mandatoryField;
        
        private string valueField;
        
        private ItemChoiceType0 itemElementNameField;
        
        private string itemField;
        
        private eIdentStatus statusField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool mandatory {
            get {
                return this.mandatoryField;
            }
            set {
                this.mandatoryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("appCoreFileName", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("appCoreVersion", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("basicIFVersion", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("bootbCore", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("bootBcoreVersion", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("bootCoreVersion", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("customerIdent")]
        [System.Xml.Serialization.XmlElementAttribute("hWConfigurationIdent")]
        [System.Xml.Serialization.XmlElementAttribute("keyStoreVersion", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("obexIFVersion", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("secBootVersion", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("softDeviceName", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("supportedFlashIdent", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("updateToolIdent", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("updateToolIdent2", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public string Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ItemElementName")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType0 ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public eIdentStatus status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://update.example")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5420")]
    public enum eIdentStatus {
        
        /// <remarks/>
        write,
        
        /// <remarks/>
        delete,
        
        /// <remarks/>
        keepTheSame,
        
        /// <remarks/>
        writeUpdateToolOnly,
        
        /// <remarks/>
        writeAndUpdateMemory,
        
        /// <remarks/>
        Enabled,
        
        /// <remarks/>
        Disabled,
        
        /// <remarks/>
        DevRevert,
        
        /// <remarks/>
        ERROR,
        
        /// <remarks/>
        NONE,
        
        /// <remarks/>
        VALID,
        
        /// <remarks/>
        Allowed,
        
        /// <remarks/>
        EMPTY,
        
        /// <remarks/>
        EQUAL,
        
        /// <remarks/>
        NoSource,
        
        /// <remarks/>
        Ok,
        
        /// <remarks/>
        PACKAGE,
        
        /// <remarks/>
        STATUS_NEW,
        
        /// <remarks/>
        Updated,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class sdFile {
        
        private string typeField;
        
        private string urlField;
        
        private long sizeField;
        
        /// <remarks/>
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        /// <remarks/>
        public string url {
            get {
                return this.urlField;
            }
            set {
                this.urlField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="long")]
        public long size {
            get {
                return this.sizeField;
            }
            set {
                this.sizeField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5420")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://update.example")]
    public enum eSoftwareDownloadAccessRight
    {
      /// <remarks/>
      USER,

      /// <remarks/>
      BETA_TESTER,

      SOLRITOR,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://update.example")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://update.example", IsNullable=false)]
    public partial class softwareUpdateServiceMayThrow {
        
        /// <remarks/>
        public int countryId;
        
        /// <remarks/>
        public int deviceGroupId;
        
        /// <remarks/>
        public int operatorId;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://update.example")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://update.example", IsNullable=false)]
    public partial class SoftwareUpdateServiceException {
        
        /// <remarks/>
        public string details;
        
        /// <remarks/>
        public string errorCode;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetFullPackageTreeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetFullPackageTreeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public update Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((update)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetLatestPackageTreeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetLatestPackageTreeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public update Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((update)(this.results[0]));
            }
        }
    }
}
