/*
 * Gathers the data for one selected payment in a single object that has no persistence attributes.
 * It holds boleto status and situation with their descriptions, contract, partner and dates,
 * totals, favorecido bank and address details, third-party and judicial identifiers, and the
 * request and response text fields. Status and Situacao are integer views over StatusEnum and
 * SituacaoEnum, so code can use either form. The constructor fills the three origin objects. Apart
 * from those two conversions, no member computes, validates or updates another.
 */
using System;

namespace MeldeVel.Dominio.Pagamentos.Administracoes
{
    public class PagamentoSelecao
    {
        /// <summary>
        /// Creating the three origin objects up front means that on a new instance their members
        /// can be read or assigned without a null check. The setters still accept null, so this
        /// holds only until one of them is replaced.
        /// </summary>
        public PagamentoSelecao()
        {
            BoletoOrigem = new Boletos.Boleto();
            TransferenciaOrigem = new TransferenciasEntreConta.TransferenciaEntreConta();
            TransferenciaClienteOrigem = new TransferenciasParaCliente.TransferenciaParaCliente();
        }
        public int ChaveDoBoleto { get; set; }
        public int NumeroBoleto { get; set; }
        /// <summary>
        /// Status has no storage of its own: the getter casts StatusEnum to int and the setter
        /// casts the int back, so the two can never disagree. The cast does not check that the
        /// number is a defined BoletoStatus member. For example, setting 99 stores
        /// (BoletoStatus)99, and Status then reads back 99.
        /// </summary>
        public int Status
        {
            get
            {
                return (int)StatusEnum;
            }
            set
            {
                StatusEnum = (Boletos.BoletoStatus)value;
            }
        }
        public Boletos.BoletoStatus StatusEnum { get; set; }
        /// <summary>
        /// Kept apart from Status; setting Status or StatusEnum leaves this text unchanged, so
        /// callers must keep the two in step.
        /// </summary>
        public string StatusDescricao { get; set; }
        /// <summary>
        /// Works the same way over SituacaoEnum with BoletoSituacao: any int is stored unchecked
        /// and reads back unchanged.
        /// </summary>
        public int Situacao
        {
            get
            {
                return (int)SituacaoEnum;
            }
            set
            {
                SituacaoEnum = (Boletos.BoletoSituacao)value;
            }
        }
        public Boletos.BoletoSituacao SituacaoEnum { get; set; }
        public string SituacaoDescricao { get; set; }
        public int ContratoOrigem { get; set; }
        public string ContratoOrigemDescricao { get; set; }
        public int ContratoDestino { get; set; }
        public string CardCode { get; set; }
        public string CardName { get; set; }
        public DateTime DataCriacao { get; set; }
        public DateTime DataVencimento { get; set; }
        public DateTime DataVencimentoOriginal { get; set; }
        public int TipoMeioPagamento { get; set; }
        public string TipoMeioPagamentoDescricao { get; set; }
        public int NumeroPagamento { get; set; }
        public decimal TotalPagamento { get; set; }
        public string TotalPorExtenso { get; set; }
        public int TipoDeTransfrencia { get; set; }
        public string NrTransferencia { get; set; }
        public string Finalidade { get; set; }
        public int SegmentoDoBoleto { get; set; }
        public string TipoBoleto { get; set; }
        public int FormaDePagamentoBanco { get; set; }
        public string FormaDePagamentoBancoDescricao { get; set; }
        public int TecId { get; set; }
        public Boletos.Boleto BoletoOrigem { get; set; }
        public TransferenciasEntreConta.TransferenciaEntreConta TransferenciaOrigem { get; set; }
        public TransferenciasParaCliente.TransferenciaParaCliente TransferenciaClienteOrigem { get; set; }
        public int BeneficiarioPagamento { get; set; }
        public string Observacoes { get; set; }
        public string CnpjContribuinte { get; set; }
        public int FilialDestinoCodigo { get; set; }
        public string FavorecidoPaisBanco { get; set; }
        public string FavorecidoBanco { get; set; }
        public string FavorecidoAgencia { get; set; }
        public int FavorecidoTipoConta { get; set; }
        public string FavorecidoConta { get; set; }
        public string FavorecidoContaNome { get; set; }
        public string FavorecidoEnderecoLogradouro { get; set; }
        public string FavorecidoEnderecoTipoLogradouro { get; set; }
        public string FavorecidoEnderecoComplemento { get; set; }
        public string FavorecidoEnderecoNumero { get; set; }
        public string FavorecidoEnderecoBairro { get; set; }
        public string FavorecidoEnderecoCep { get; set; }
        public string FavorecidoEnderecoMunicipio { get; set; }
        public string FavorecidoEnderecoUf { get; set; }
        public int FavorecidoTipoInscricao { get; set; }
        public string FavorecidoInscricao { get; set; }
        public string NomeDoParceiro { get; set; }
        public string FavorecidoNome { get; set; }
        public string ProtocoloPagamentoOnline { get; set; }
        public string Projeto { get; set; }
        public string IdentificacaoJudicial { get; set; }
        public string DonoTitularNome { get; set; }
        public bool PermitirRiscoSacado { get; set; }
        /// <summary>
        /// Nullable, unlike DataCriacao and DataVencimento, so a missing date is null rather than
        /// DateTime.MinValue.
        /// </summary>
        public DateTime? DataCriacaoPagamento { get; set; }
        public string NumeroDaNota { get; set; }
        public string SerieStr { get; set; }
        public string NumeroParcela { get; set; }
        public DateTime? DataReferenciaNota { get; set; }
        public string Usuario { get; set; }
        public string Moeda { get; set; }
        public decimal TotalMoedaEstrangeira { get; set; }
        public string JsonEnviadoNaApi { get; set; }
        public string JsonRetornoApi { get; set; }
        public string NomeDoTerceiro { get; set; }
        public string InscricaoTerceiro { get; set; }
        public int TipoInscricaoTerceiro { get; set; }
        public string IdentificadorTedJudicial { get; set; }
        public string Operacao { get; set; }
        public string NumeroDaFatura { get; set; }
    }
}
