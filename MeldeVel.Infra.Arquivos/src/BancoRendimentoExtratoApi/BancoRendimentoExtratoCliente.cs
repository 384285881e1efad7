namespace BancoRendimentoExtratoApi
{
    using System.Runtime.Serialization;
    using System;



    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ConsultaParametroDTO", Namespace="http://schemas.datacontract.org/2004/07/CooperDesp.Servicos.DTO.Extrato")]
    public class ConsultaParametroDTO {
        
        private System.DateTime DataFinalField;
        
        private System.DateTime DataInicialField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime DataFinal {
            get {
                return this.DataFinalField;
            }
            set {
                this.DataFinalField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime DataInicial {
            get {
                return this.DataInicialField;
            }
            set {
                this.DataInicialField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ExtratoDTO", Namespace="http://schemas.datacontract.org/2004/07/CooperDesp.Servicos.DTO")]
    public class ExtratoDTO : object {
        
        private DiaExtratoDTO[] ItensField;

        private long LimiteChequeEspecialField;

        private string MensagemField;

        private long SaldoBloqueadoField;

        private long SaldoContaCorrenteField;

        private long SaldoDisponivelField;

        private long SaldoTotalField;

        private bool SucessoField;

        private long ValorBloqueadoField;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public DiaExtratoDTO[] Itens {
            get {
                return this.ItensField;
            }
            set {
                this.ItensField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long LimiteChequeEspecial {
            get {
                return this.LimiteChequeEspecialField;
            }
            set {
                this.LimiteChequeEspecialField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Mensagem {
            get {
                return this.MensagemField;
            }
            set {
                this.MensagemField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long SaldoBloqueado {
            get {
                return this.SaldoBloqueadoField;
            }
            set {
                this.SaldoBloqueadoField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long SaldoContaCorrente {
            get {
                return this.SaldoContaCorrenteField;
            }
            set {
                this.SaldoContaCorrenteField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long SaldoDisponivel {
            get {
                return this.SaldoDisponivelField;
            }
            set {
                this.SaldoDisponivelField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long SaldoTotal {
            get {
                return this.SaldoTotalField;
            }
            set {
                this.SaldoTotalField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool Sucesso {
            get {
                return this.SucessoField;
            }
            set {
                this.SucessoField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long ValorBloqueado {
            get {
                return this.ValorBloqueadoField;
            }
            set {
                this.ValorBloqueadoField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DiaExtratoDTO", Namespace="http://schemas.datacontract.org/2004/07/CooperDesp.Servicos.DTO.Extrato")]
    public class DiaExtratoDTO {
        
        private string DataField;
        
        private ItemExtratoDTO[] ItensField;
        
        private System.Nullable<long> SaldoInicialField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Data {
            get {
                return this.DataField;
            }
            set {
                this.DataField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public ItemExtratoDTO[] Itens {
            get {
                return this.ItensField;
            }
            set {
                this.ItensField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> SaldoInicial {
            get {
                return this.SaldoInicialField;
            }
            set {
                this.SaldoInicialField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ItemExtratoDTO", Namespace="http://schemas.datacontract.org/2004/07/CooperDesp.Servicos.DTO.Extrato")]
    public class ItemExtratoDTO : object {
        
        private string DataField;
        
        private string DocumentoField;
        
        private string HistoricoField;
        
        private string HoraField;
        
        private TipoOperacaoExtrato TipoOperacaoField;
        
        private long ValorField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Data {
            get {
                return this.DataField;
            }
            set {
                this.DataField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Documento {
            get {
                return this.DocumentoField;
            }
            set {
                this.DocumentoField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Historico {
            get {
                return this.HistoricoField;
            }
            set {
                this.HistoricoField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Hora {
            get {
                return this.HoraField;
            }
            set {
                this.HoraField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public TipoOperacaoExtrato TipoOperacao {
            get {
                return this.TipoOperacaoField;
            }
            set {
                this.TipoOperacaoField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long Valor {
            get {
                return this.ValorField;
            }
            set {
                this.ValorField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    public class ExtratoClient : System.ServiceModel.ClientBase<IExtrato>, IExtrato, System.IDisposable {
        
        public ExtratoClient() : 
                base(ExtratoClient.GetDefaultBinding(), ExtratoClient.GetDefaultEndpointAddress()) {
            this.Endpoint.Name = EndpointConfiguration.BasicHttpBinding_IExtrato.ToString();
        }
        
        public ExtratoClient(EndpointConfiguration endpointConfiguration) : 
                base(ExtratoClient.GetBindingForEndpoint(endpointConfiguration), ExtratoClient.GetEndpointAddress(endpointConfiguration)) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public ExtratoClient(EndpointConfiguration endpointConfiguration, string remoteAddress) : 
                base(ExtratoClient.GetBindingForEndpoint(endpointConfiguration), new System.ServiceModel.EndpointAddress(remoteAddress)) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public ExtratoClient(EndpointConfiguration endpointConfiguration, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(ExtratoClient.GetBindingForEndpoint(endpointConfiguration), remoteAddress) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public ExtratoClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public System.Threading.Tasks.Task<ExtratoDTO> ConsultaAsync(ConsultaParametroDTO parametros, string chave) {
            return base.Channel.ConsultaAsync(parametros, chave);
        }
        
        public virtual System.Threading.Tasks.Task OpenAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndOpen));
        }
        
        public virtual System.Threading.Tasks.Task CloseAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginClose(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndClose));
        }
        
        private static System.ServiceModel.Channels.Binding GetBindingForEndpoint(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.BasicHttpBinding_IExtrato)) {
                System.ServiceModel.BasicHttpBinding result = new System.ServiceModel.BasicHttpBinding();
                result.MaxBufferSize = int.MaxValue;
                result.ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max;
                result.MaxReceivedMessageSize = int.MaxValue;
                result.AllowCookies = true;
                result.Security.Mode = System.ServiceModel.BasicHttpSecurityMode.Transport;
                return result;
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        private static System.ServiceModel.EndpointAddress GetEndpointAddress(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.BasicHttpBinding_IExtrato)) {
                return new System.ServiceModel.EndpointAddress("https://www.rendimentonline.com.br/Servicos/Extrato.svc");
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        private static System.ServiceModel.Channels.Binding GetDefaultBinding() {
            return ExtratoClient.GetBindingForEndpoint(EndpointConfiguration.BasicHttpBinding_IExtrato);
        }
        
        private static System.ServiceModel.EndpointAddress GetDefaultEndpointAddress() {
            return ExtratoClient.GetEndpointAddress(EndpointConfiguration.BasicHttpBinding_IExtrato);
        }
        
        public enum EndpointConfiguration {
            
            BasicHttpBinding_IExtrato,
        }
        
        /// <inheritdoc />
        public void Dispose()
        {
            if (this.State == System.ServiceModel.CommunicationState.Faulted)
                this.Abort();
            else
                this.Close();
        }
    }
}
