// The SOAP client of Banco Rendimento's card operations service (GerenciadorOperacoes.BuscaOperacoes),
// whose generated proxy is missing: the members ComunicadorWebServiceBancoRendimentoV10 and
// RetornoBancoRendimento10 use, over System.ServiceModel.
using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Threading.Tasks;

namespace BancoRendimentoCartao
{
    /// <summary>
    /// Values travel as the member names, since EnumMember sets no Value here; a status other than
    /// Pago or Cancelado in a reply cannot be read into this enum.
    /// </summary>
    [DataContract(Name = "StatusOperacao")]
    public enum StatusOperacao
    {
        [EnumMember] Pago,
        [EnumMember] Cancelado,
    }

    /// <summary>One operation of the statement, as the service returns it (amounts of the *Pagar and TCR fields come as text).</summary>
    [DataContract(Name = "RegistroGridViewGerenciador")]
    public partial class RegistroGridViewGerenciador
    {
        /// <summary>
        /// No DataMember sets Order, so the serializer reads these elements by name in alphabetical
        /// order rather than in the order declared here; renaming a property changes the element it
        /// expects.
        /// </summary>
        [DataMember] public long Id { get; set; }
        [DataMember] public StatusOperacao Status { get; set; }
        [DataMember] public string Bandeira { get; set; }
        [DataMember] public string Conta { get; set; }
        /// <summary>
        /// Both dates arrive as text, so parsing them and knowing their format is left to the
        /// caller.
        /// </summary>
        [DataMember] public string DataHoraEfetivacao { get; set; }
        [DataMember] public string DataCreditoDeposito { get; set; }
        [DataMember] public string Parcelas { get; set; }
        /// <summary>
        /// ValorTotal is read as a decimal, while the amounts below stay as text.
        /// </summary>
        [DataMember] public decimal ValorTotal { get; set; }
        [DataMember] public string ValorTotalPagar { get; set; }
        [DataMember] public string ValorTCR { get; set; }
    }

    [DataContract(Name = "RetornoBuscaOperacoes")]
    public partial class RetornoBuscaOperacoes
    {
        [DataMember] public bool Sucesso { get; set; }
        [DataMember] public string Mensagem { get; set; }
        /// <summary>
        /// If the reply has no Operacoes element, the array stays null, so callers must check it
        /// even when a reply is received.
        /// </summary>
        [DataMember] public RegistroGridViewGerenciador[] Operacoes { get; set; }
    }

    /// <summary>
    /// The client's constructor builds its binding and address in code, so this configuration name
    /// is not what selects its endpoint.
    /// </summary>
    [ServiceContract(ConfigurationName = "BancoRendimentoCartao.IGerenciadorOperacoes")]
    public interface IGerenciadorOperacoes
    {
        /// <summary>
        /// Action and ReplyAction must match the service's SOAP action headers exactly, or the
        /// request is refused or the reply is not matched to it.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IGerenciadorOperacoes/BuscaOperacoes", ReplyAction = "http://tempuri.org/IGerenciadorOperacoes/BuscaOperacoesResponse")]
        Task<RetornoBuscaOperacoes> BuscaOperacoesAsync(int conta, int? idOperacao, bool somenteEfetivadas, DateTime dataInicial, DateTime dataFinal, bool porDataDeEfetivacao, string chave);
    }

    public partial class GerenciadorOperacoesClient : ClientBase<IGerenciadorOperacoes>
    {
        /// <summary>Talks to the service at the contract's web-service address (http or https).</summary>
        public GerenciadorOperacoesClient(string enderecoDoServico)
            : base(new BasicHttpBinding(enderecoDoServico.StartsWith("https", StringComparison.OrdinalIgnoreCase) ? BasicHttpSecurityMode.Transport : BasicHttpSecurityMode.None) { MaxReceivedMessageSize = int.MaxValue },
                   new EndpointAddress(enderecoDoServico))
        {
        }

        /// <summary>
        /// Passes every argument on unchanged, so no checks on the date range, account or key are
        /// made here before the call.
        /// </summary>
        public Task<RetornoBuscaOperacoes> BuscaOperacoesAsync(int conta, int? idOperacao, bool somenteEfetivadas, DateTime dataInicial, DateTime dataFinal, bool porDataDeEfetivacao, string chave)
        {
            return Channel.BuscaOperacoesAsync(conta, idOperacao, somenteEfetivadas, dataInicial, dataFinal, porDataDeEfetivacao, chave);
        }
    }
}
