using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;


namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Ralnodex.V15
{
    /// <summary>
    /// FileHelpers maps fields in declaration order, so each field's offset is the sum of the
    /// widths above it. Reordering, inserting or resizing a field shifts every later column.
    /// AllowMoreChars lets a line run past the declared widths without failing.
    /// </summary>
    [FixedLengthRecord(FileHelpers.FixedMode.AllowMoreChars)]
    public class Registro8DetalhePixV15
    {
        /// <summary>
        /// Record type marker, one character, first in the line. It picks which record class reads
        /// the line.
        /// </summary>
        [FileHelpers.FieldFixedLength(1)]
        [FileHelpers.FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistros;

        // Estabelecimento Submissor
        [FileHelpers.FieldFixedLength(10)]
        [FileHelpers.FieldAlign(AlignMode.Right, '0')]
        public string EstabelecimentoSubmissor;

        // Tipo de Transação
        [FileHelpers.FieldFixedLength(2)]
        [FileHelpers.FieldAlign(AlignMode.Right, '0')]
        public string TipoTransacao;

        // Data da trnasação Pix
        [FileHelpers.FieldFixedLength(6)]
        [FileHelpers.FieldAlign(AlignMode.Right, '0')]
        public string DataTransacao;

        // Hora da transação Pix
        [FileHelpers.FieldFixedLength(6)]
        [FileHelpers.FieldAlign(AlignMode.Right, '0')]
        public string HoraTransacao;

        // ID gerado pela transação Pix. Será este o ID utilizado para a exibição através dos Webservices e Filas        
        [FileHelpers.FieldFixedLength(36)]
        [FileHelpers.FieldAlign(AlignMode.Right, '0')]
        public string IdPix;

        // NSU a ser utilizado para atender normas do BACEN (tratmento para duplicados).
        [FileHelpers.FieldFixedLength(6)]
        [FileHelpers.FieldAlign(AlignMode.Right, '0')]
        public string NsuDoc;

        /// <summary>
        /// Kept as raw text, not converted to a date, so a blank or zero-filled value does not make
        /// the read fail.
        /// </summary>
        [FileHelpers.FieldFixedLength(6)]
        [FileHelpers.FieldAlign(AlignMode.Right, '0')]
        public string DataPagamento;

        /// <summary>
        /// The sign is a separate one-character column ahead of the amount. Convert2Decimal reads
        /// only the digits, so the sign has to be applied by whoever uses the value.
        /// </summary>
        [FileHelpers.FieldFixedLength(1)]
        [FileHelpers.FieldAlign(AlignMode.Right, '0')]
        public string SinalValorBruto;

        // Este é o valor a pagar para o usuário na data de pagamento.
        [FileHelpers.FieldFixedLength(13)]
        [FileHelpers.FieldAlign(AlignMode.Right, '0')]
        [FileHelpers.FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorBruto;

        /// <summary>
        /// Sign of the administrative fee that follows, applied separately from the amount.
        /// </summary>
        [FileHelpers.FieldFixedLength(1)]
        [FileHelpers.FieldAlign(AlignMode.Right, '0')]
        public string SinalTaxaAdministrativa;

        // Valor total case seja necessário cobrar uma tarifa pela manuteção de conta de Pix.
        [FileHelpers.FieldFixedLength(13)]
        [FileHelpers.FieldAlign(AlignMode.Right, '0')]
        [FileHelpers.FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorTaxaAdministrativa;

        /// <summary>
        /// Sign of the net amount that follows. Each amount carries its own sign column.
        /// </summary>
        [FileHelpers.FieldFixedLength(1)]
        [FileHelpers.FieldAlign(AlignMode.Right, '0')]
        public string SinalValorLiquido;

        /// <summary>
        /// Thirteen digits, two of them implied decimals, for example 0000000012345 reads as
        /// 123.45.
        /// </summary>
        [FileHelpers.FieldFixedLength(13)]
        [FileHelpers.FieldAlign(AlignMode.Right, '0')]
        [FileHelpers.FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorLiquido;

        [FileHelpers.FieldFixedLength(4)]
        [FileHelpers.FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FileHelpers.FieldFixedLength(5)]
        [FileHelpers.FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FileHelpers.FieldFixedLength(20)]
        [FileHelpers.FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        [FileHelpers.FieldFixedLength(6)]
        [FileHelpers.FieldAlign(AlignMode.Right, '0')]
        public string DataCapturaTransacao;

        /// <summary>
        /// This field has no FieldConverter, unlike the other amounts, so the five digits go
        /// through FileHelpers' default decimal parsing and are not scaled.
        /// </summary>
        [FileHelpers.FieldFixedLength(5)]
        [FileHelpers.FieldAlign(AlignMode.Right, '0')]
        public decimal PercentualTaxaAdministrativa;

        // Tarifa caso aplicável.
        [FileHelpers.FieldFixedLength(4)]
        [FileHelpers.FieldAlign(AlignMode.Right, '0')]
        public string TarifaAdministrativa;

        // Identifica o meio de captura do Pix.
        [FileHelpers.FieldFixedLength(2)]
        [FileHelpers.FieldAlign(AlignMode.Right, '0')]
        public string MeioCaptura;

        /// <summary>
        /// Kept as text so leading zeros in the terminal number are preserved.
        /// </summary>
        [FileHelpers.FieldFixedLength(8)]
        [FileHelpers.FieldAlign(AlignMode.Right, '0')]
        public string NumeroLogicoTerminal;

        // Data Transação Original dos registros de Retorno identificados pelo tipo de transação '07' e '08'
        // Para os demais este campo estará vazio
        [FileHelpers.FieldFixedLength(6)]
        [FileHelpers.FieldAlign(AlignMode.Right, '0')]
        public string DataTransacaoOriginal;

        // Hora Transação Original dos registros de Retorno identificados pelo tipo de transação '07' e '08'
        // Para os demais este campo estará vazio
        [FileHelpers.FieldFixedLength(6)]
        [FileHelpers.FieldAlign(AlignMode.Right, '0')]
        public string HoraTransacaoOriginal;

        // ID PIX Original dos registros de Retorno identificados pelo tipo de transação '07' e '08'.
        // Para os demais este campo estará vazio
        [FileHelpers.FieldFixedLength(36)]
        [FileHelpers.FieldAlign(AlignMode.Right, '0')]
        public string IdPixOriginal;

        //Indicativo de troco ou saque. 2 posições. Será sempre preenchido com zeros do lado esquerdo.
        // Poderá assumir os valores 01 - Indica que não teve troco nem saque ou 02 - Indica que houve troco ou saque.
        [FileHelpers.FieldFixedLength(2)]
        [FileHelpers.FieldAlign(AlignMode.Right, '0')]
        public string IndicativoTrocoSaque;

        /// <summary>
        /// Width 2, read as text. Codes like these stay strings so leading zeros survive lookups.
        /// </summary>
        [FileHelpers.FieldFixedLength(2)]
        [FileHelpers.FieldAlign(AlignMode.Right, '0')]
        public string OrigemAjuste;

        [FileHelpers.FieldFixedLength(1)]
        [FileHelpers.FieldAlign(AlignMode.Right, '0')]
        public string IdentificadorTransferenciaAutomatica;

        [FileHelpers.FieldFixedLength(2)]
        [FileHelpers.FieldAlign(AlignMode.Right, '0')]
        public string StatusTransferenciaContaPagamento;

        [FileHelpers.FieldFixedLength(6)]
        [FileHelpers.FieldAlign(AlignMode.Right, '0')]
        public string DataPagamentoContaRalnodex;

        /// <summary>
        /// Trailing filler for the acquirer's use. It must stay last so the widths before it keep
        /// their offsets.
        /// </summary>
        [FileHelpers.FieldFixedLength(20)]
        [FileHelpers.FieldAlign(AlignMode.Right, '0')]
        public string UsoRalnodex;


    }
}
