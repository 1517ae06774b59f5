namespace Pelnelix.Lib.UI.WPF.ExceptionService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    internal class ExceptionService2Client : System.ServiceModel.ClientBase<ExceptionService.IExceptionService2>, ExceptionService.IExceptionService2 {
        
        private BeginOperationDelegate onBeginRegisterExceptionDelegate;
        
        private EndOperationDelegate onEndRegisterExceptionDelegate;
        
        private System.Threading.SendOrPostCallback onRegisterExceptionCompletedDelegate;
        
        private BeginOperationDelegate onBeginRegisterException2Delegate;
        
        private EndOperationDelegate onEndRegisterException2Delegate;
        
        private System.Threading.SendOrPostCallback onRegisterException2CompletedDelegate;
        
        public ExceptionService2Client() {
        }
        
        public ExceptionService2Client(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ExceptionService2Client(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ExceptionService2Client(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ExceptionService2Client(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public event System.EventHandler<RegisterExceptionCompletedEventArgs> RegisterExceptionCompleted;
        
        public event System.EventHandler<RegisterException2CompletedEventArgs> RegisterException2Completed;
        
        public bool RegisterException(Pelnelix.Lib.UI.WPF.ExceptionService.ExceptionModel model) {
            return base.Channel.RegisterException(model);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRegisterException(Pelnelix.Lib.UI.WPF.ExceptionService.ExceptionModel model, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRegisterException(model, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndRegisterException(System.IAsyncResult result) {
            return base.Channel.EndRegisterException(result);
        }
        
        private System.IAsyncResult OnBeginRegisterException(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pelnelix.Lib.UI.WPF.ExceptionService.ExceptionModel model = ((Pelnelix.Lib.UI.WPF.ExceptionService.ExceptionModel)(inValues[0]));
            return this.BeginRegisterException(model, callback, asyncState);
        }
        
        private object[] OnEndRegisterException(System.IAsyncResult result) {
            bool retVal = this.EndRegisterException(result);
            return new object[] {
                    retVal};
        }
        
        private void OnRegisterExceptionCompleted(object state) {
            if ((this.RegisterExceptionCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.RegisterExceptionCompleted(this, new RegisterExceptionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RegisterExceptionAsync(Pelnelix.Lib.UI.WPF.ExceptionService.ExceptionModel model) {
            this.RegisterExceptionAsync(model, null);
        }
        
        public void RegisterExceptionAsync(Pelnelix.Lib.UI.WPF.ExceptionService.ExceptionModel model, object userState) {
            if ((this.onBeginRegisterExceptionDelegate == null)) {
                this.onBeginRegisterExceptionDelegate = new BeginOperationDelegate(this.OnBeginRegisterException);
            }
            if ((this.onEndRegisterExceptionDelegate == null)) {
                this.onEndRegisterExceptionDelegate = new EndOperationDelegate(this.OnEndRegisterException);
            }
            if ((this.onRegisterExceptionCompletedDelegate == null)) {
                this.onRegisterExceptionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRegisterExceptionCompleted);
            }
            base.InvokeAsync(this.onBeginRegisterExceptionDelegate, new object[] {
                        model}, this.onEndRegisterExceptionDelegate, this.onRegisterExceptionCompletedDelegate, userState);
        }
        
        public bool RegisterException2(Pelnelix.Lib.UI.WPF.ExceptionService.ExceptionModel2 model) {
            return base.Channel.RegisterException2(model);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRegisterException2(Pelnelix.Lib.UI.WPF.ExceptionService.ExceptionModel2 model, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRegisterException2(model, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndRegisterException2(System.IAsyncResult result) {
            return base.Channel.EndRegisterException2(result);
        }
        
        private System.IAsyncResult OnBeginRegisterException2(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pelnelix.Lib.UI.WPF.ExceptionService.ExceptionModel2 model = ((Pelnelix.Lib.UI.WPF.ExceptionService.ExceptionModel2)(inValues[0]));
            return this.BeginRegisterException2(model, callback, asyncState);
        }
        
        private object[] OnEndRegisterException2(System.IAsyncResult result) {
            bool retVal = this.EndRegisterException2(result);
            return new object[] {
                    retVal};
        }
        
        private void OnRegisterException2Completed(object state) {
            if ((this.RegisterException2Completed != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.RegisterException2Completed(this, new RegisterException2CompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RegisterException2Async(Pelnelix.Lib.UI.WPF.ExceptionService.ExceptionModel2 model) {
            this.RegisterException2Async(model, null);
        }
        
        public void RegisterException2Async(Pelnelix.Lib.UI.WPF.ExceptionService.ExceptionModel2 model, object userState) {
            if ((this.onBeginRegisterException2Delegate == null)) {
                this.onBeginRegisterException2Delegate = new BeginOperationDelegate(this.OnBeginRegisterException2);
            }
            if ((this.onEndRegisterException2Delegate == null)) {
                this.onEndRegisterException2Delegate = new EndOperationDelegate(this.OnEndRegisterException2);
            }
            if ((this.onRegisterException2CompletedDelegate == null)) {
                this.onRegisterException2CompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRegisterException2Completed);
            }
            base.InvokeAsync(this.onBeginRegisterException2Delegate, new object[] {
                        model}, this.onEndRegisterException2Delegate, this.onRegisterException2CompletedDelegate, userState);
        }
    }
}

namespace Pelnelix.Lib.UI.WPF.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.3.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
    }
}
