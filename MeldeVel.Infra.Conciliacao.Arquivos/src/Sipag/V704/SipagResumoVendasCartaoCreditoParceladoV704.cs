/*
 * Maps one comma-separated sales summary line for parcelled credit card sales onto thirty-three
 * string fields, which FileHelpers fills strictly by position. Every column is text, so amounts,
 * rates, dates and times are stored unconverted, and parsing them is left to the code that
 * consumes the record.
 */
using FileHelpers;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Sipag.V704
{
    /// <summary>
    /// No field is marked as quoted, so a value that contains a comma would be split across two
    /// columns.
    /// </summary>
    [DelimitedRecord(",")]
    public class SipagResumoVendasCartaoCreditoParceladoV704
    {
        public string TipoDeRegistro;
        public string CodigoClienteMatriz;
        public string CodigoCliente;
        public string DataVenda;
        public string NumeroResumoVenda;
        public string QtdComprovante;
        public string BandeiraCartao;
        public string EmissorCartao;
        public string TipoCartao;
        public string TipoTransacao;
        public string StatusTransacao;
        public string NumeroCartao;
        public string NumeroControleCliente;
        public string Autorizacao;
        public string HorarioDaTransacao;
        public string NumeroDoTerminal;
        public string TipoDeCaptura;
        public string EntryMode;
        public string ValorBruto;
        public string ValorDeDesconto;
        public string ValorDeInterchangePlus;
        public string ValorLiquido;
        public string DataDeCredito;
        public string TotalParcelaResumoVendas;
        public string Banco;
        public string Agencia;
        public string TipoConta;
        public string Conta;
        /// <summary>
        /// The rate, base value and minimum and maximum fee columns come after the account data, so
        /// their positions depend on every earlier field staying in place.
        /// </summary>
        public string TaxaPercentual;
        public string ValorBase;
        public string ValorMinimoTaxa;
        public string ValorMaximoTaxa;
        public string SequenciaDoRegistro;
    }
}
