/*
 * The last slice of the SOAP client, after HaspBss.CustomersAndProductKeys.cs: DisableProductKey and Activate in the same
 * four calling styles as the other operations.
 */
namespace HaspBssSample.www.aladdin.com {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System;
    
    
    public partial class HaspBss : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.aladdin.com/webservices/hasp/WebHaspBss/DisableProductKey", RequestNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", ResponseNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public HaspBssStatus DisableProductKey(string inProductKey, int inOrderID) {
            object[] results = this.Invoke("DisableProductKey", new object[] {
                        inProductKey,
                        inOrderID});
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDisableProductKey(string inProductKey, int inOrderID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DisableProductKey", new object[] {
                        inProductKey,
                        inOrderID}, callback, asyncState);
        }
        
        /// <remarks/>
        public HaspBssStatus EndDisableProductKey(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <remarks/>
        public void DisableProductKeyAsync(string inProductKey, int inOrderID) {
            this.DisableProductKeyAsync(inProductKey, inOrderID, null);
        }
        
        /// <remarks/>
        public void DisableProductKeyAsync(string inProductKey, int inOrderID, object userState) {
            if ((this.DisableProductKeyOperationCompleted == null)) {
                this.DisableProductKeyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDisableProductKeyOperationCompleted);
            }
            this.InvokeAsync("DisableProductKey", new object[] {
                        inProductKey,
                        inOrderID}, this.DisableProductKeyOperationCompleted, userState);
        }
        
        private void OnDisableProductKeyOperationCompleted(object arg) {
            if ((this.DisableProductKeyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DisableProductKeyCompleted(this, new DisableProductKeyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.aladdin.com/webservices/hasp/WebHaspBss/Activate", RequestNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", ResponseNamespace="http://www.aladdin.com/webservices/hasp/WebHaspBss", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public HaspBssStatus Activate(string inProductKey, string inC2V, out string outV2C) {
            object[] results = this.Invoke("Activate", new object[] {
                        inProductKey,
                        inC2V});
            outV2C = ((string)(results[1]));
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginActivate(string inProductKey, string inC2V, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Activate", new object[] {
                        inProductKey,
                        inC2V}, callback, asyncState);
        }
        
        /// <remarks/>
        public HaspBssStatus EndActivate(System.IAsyncResult asyncResult, out string outV2C) {
            object[] results = this.EndInvoke(asyncResult);
            outV2C = ((string)(results[1]));
            return ((HaspBssStatus)(results[0]));
        }
        
        /// <remarks/>
        public void ActivateAsync(string inProductKey, string inC2V) {
            this.ActivateAsync(inProductKey, inC2V, null);
        }
        
        /// <remarks/>
        public void ActivateAsync(string inProductKey, string inC2V, object userState) {
            if ((this.ActivateOperationCompleted == null)) {
                this.ActivateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnActivateOperationCompleted);
            }
            this.InvokeAsync("Activate", new object[] {
                        inProductKey,
                        inC2V}, this.ActivateOperationCompleted, userState);
        }
        
        private void OnActivateOperationCompleted(object arg) {
            if ((this.ActivateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ActivateCompleted(this, new ActivateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
    }
}
