namespace MaestroRPC {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getLineageGraphUrl", WrapperNamespace="http://provider.messaging.maestro.org/", IsWrapped=true)]
    public class getLineageGraphUrlRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://provider.messaging.maestro.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arg0;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://provider.messaging.maestro.org/", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arg1;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://provider.messaging.maestro.org/", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long arg2;
        
        public getLineageGraphUrlRequest() {
        }
        
        public getLineageGraphUrlRequest(string arg0, string arg1, long arg2) {
            this.arg0 = arg0;
            this.arg1 = arg1;
            this.arg2 = arg2;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getLineageGraphUrlResponse", WrapperNamespace="http://provider.messaging.maestro.org/", IsWrapped=true)]
    public class getLineageGraphUrlResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://provider.messaging.maestro.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string @return;
        
        public getLineageGraphUrlResponse() {
        }
        
        public getLineageGraphUrlResponse(string @return) {
            this.@return = @return;
        }
    }
}
