namespace Pelnelix.Lib.UI.WPF.ExceptionService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ExceptionService.IExceptionService2")]
    internal interface IExceptionService2 {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IExceptionService2/RegisterException", ReplyAction="http://tempuri.org/IExceptionService2/RegisterExceptionResponse")]
        bool RegisterException(Pelnelix.Lib.UI.WPF.ExceptionService.ExceptionModel model);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IExceptionService2/RegisterException", ReplyAction="http://tempuri.org/IExceptionService2/RegisterExceptionResponse")]
        System.IAsyncResult BeginRegisterException(Pelnelix.Lib.UI.WPF.ExceptionService.ExceptionModel model, System.AsyncCallback callback, object asyncState);
        
        bool EndRegisterException(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IExceptionService2/RegisterException2", ReplyAction="http://tempuri.org/IExceptionService2/RegisterException2Response")]
        bool RegisterException2(Pelnelix.Lib.UI.WPF.ExceptionService.ExceptionModel2 model);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IExceptionService2/RegisterException2", ReplyAction="http://tempuri.org/IExceptionService2/RegisterException2Response")]
        System.IAsyncResult BeginRegisterException2(Pelnelix.Lib.UI.WPF.ExceptionService.ExceptionModel2 model, System.AsyncCallback callback, object asyncState);
        
        bool EndRegisterException2(System.IAsyncResult result);
    }
}
