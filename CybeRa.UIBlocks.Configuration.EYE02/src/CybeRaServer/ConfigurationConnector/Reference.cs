namespace CybeRa.UIBlocks.Configuration.EYE02.CybeRaServer.ConfigurationConnector {
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void UploadConfiguration_EYE02CompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
}
