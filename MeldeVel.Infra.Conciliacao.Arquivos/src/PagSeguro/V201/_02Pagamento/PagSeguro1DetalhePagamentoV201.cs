/*
 * Describes one detail line of the payment file for FileHelpers. FileHelpers cuts the line into
 * consecutive fixed-width columns in declaration order, so the full layout spans 530 characters
 * and changing any width or inserting a field shifts every column after it. AllowVariableLength
 * lets a line be shorter or longer than that total. Dates are parsed with the yyyyMMdd pattern,
 * and amounts go through the Convert2Decimal converter. RetornoPagSeguroPagamentoV201 picks this
 * type for any line starting with "1" and turns each such record into one card transaction.
 */
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;
using System;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.PagSeguro.V201._02Pagamento
{
    [FixedLengthRecord(FixedMode.AllowVariableLength)]
    public class PagSeguro1DetalhePagamentoV201
    {
        /// <summary>
        /// Column 0 holds the record type.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        /// <summary>
        /// Columns 1–10. This is copied untrimmed into the transaction's NumeroFilial.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Estabelecimento;

        /// <summary>
        /// Columns 11–18. This becomes DataTransacaoCv.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataTransacao;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string HoraTransacao;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataVendaAjuste;

        /// <summary>
        /// Columns 33–38. The reader stores this time as the transaction hour, not HoraTransacao.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string HoraVendaAjuste;

        /// <summary>
        /// Columns 39–40. Codes "02" through "06" decide the operation type before the installment
        /// count is looked at.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoEvento;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoTransacao;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Filler; // preenchido com espaços

        /// <summary>
        /// Columns 45–76. This is copied untrimmed into Tid.
        /// </summary>
        [FieldFixedLength(32)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdTransacao;

        /// <summary>
        /// Columns 77–96. The reader uses this in place of a blank NSU or authorization number.
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NrPedido;

        /// <summary>
        /// Columns 97–109. This is also the divisor for the discount percentage, which is forced to
        /// zero when this value is not positive.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal VendaBruta;

        /// <summary>
        /// Columns 110–122. This always becomes ValorLiquido, and it is the installment value only
        /// when Parcelas is above 1.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorDaParcela;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Pagamento;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Plano;

        /// <summary>
        /// Columns 126–127. Zero is read as installment 1, and the number chooses the
        /// first-installment or later-installment value slot.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroParcela;

        /// <summary>
        /// Columns 128–129. The reader parses this with Convert.ToInt32, so a blank value makes it
        /// throw; "00" maps a line with no special event to a debit sale.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Parcelas;

        /// <summary>
        /// Columns 130–137. This is used as both the credit date and the due date.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataPagamento;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal TaxaParcelaConprador;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal TarifaBoletoComprador;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorOrioginalTrasacao;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal TaxaParcelaVendedor;

        /// <summary>
        /// Columns 190–202. The reader divides this by VendaBruta for the percentage and by the
        /// installment count for the per-installment fee.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal TaxaIntermediacao;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal TarifaIntermediacao;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal TarifaBoletoVendedor;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal TaxaRepasseAplicacao;

        /// <summary>
        /// Columns 242–254. This is the installment value when Parcelas is 0 or 1.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorLiquisoTransacao;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal TaxaAntecipacao;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorLiquisoAntecipacao;

        /// <summary>
        /// Columns 281–282. This is copied as both the transaction status and the installment's
        /// credit status.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string StatusPagamento;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificaRevenda;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string MeioDePagamento;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeOperadoraBandeira;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CanalEntrada;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Leitor;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string MeioCaptura;

        /// <summary>
        /// Columns 323–328. The reader drops the first three characters of the trimmed value, so a
        /// trimmed value shorter than three characters makes Substring throw.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Banco;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Agencia;

        [FieldFixedLength(16)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ContaBancaria;

        [FieldFixedLength(32)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroLogico;

        /// <summary>
        /// Columns 386–399. When this is blank after trimming, the order number is used for the CV,
        /// document and RV/RO numbers.
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroNsu;

        /// <summary>
        /// Columns 400–405. This is joined with ten asterisks and CartaoHolder to form the masked
        /// card number.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CartaoBin;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CartaoHolder;

        /// <summary>
        /// Columns 410–415. A blank or all-zero value is replaced by the order number.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroAutorizacao;

        [FieldFixedLength(32)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoCvTransacao;

        /// <summary>
        /// Columns 448–479. This becomes the terminal number.
        /// </summary>
        [FieldFixedLength(32)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroSerieLeitor;

        [FieldFixedLength(50)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UsoInternoPagSeguro;
    }
}
