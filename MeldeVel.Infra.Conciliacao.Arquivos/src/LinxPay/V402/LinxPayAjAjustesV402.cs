/*
 * Maps an AJ adjustment line of a LinxPay V4.02 file for FileHelpers, which cuts each line into
 * the declared fields in order. The fields fill 405 characters up to SequenciaRegistro, followed
 * by an optional 36-character Pix identifier. Money fields go through Convert2Decimal and
 * DataLancamento is parsed as a yyyyMMdd date. All other fields, including the transaction and
 * adjustment dates, stay strings with their padding.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.LinxPay.V402
{
    [FixedLengthRecord]
    public class LinxPayAjAjustesV402
    {
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        /// <summary>
        /// The first five fields, from record type through installment number, occupy characters 1
        /// to 39 with the same widths as in the CC cancellation record. Here, though, the
        /// transaction date stays text.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoPv;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroNsu;

        /// <summary>
        /// Kept as an eight-character string, so an invalid date here does not stop the line from
        /// being read, unlike DataLancamento.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDaTransacao;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaParcela;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroNsuDoAjuste;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDoAjuste;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string HoraDoAjuste;

        /// <summary>
        /// A single character; TipoDeLancamentoLinxPayV40 uses "0" for forecast, "1" for settlement
        /// and "2" for early settlement.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeLancamento;

        /// <summary>
        /// Parsed from yyyyMMdd, so a blank or malformed date makes reading this line fail.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataLancamento;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string MeioDeCaptura;

        /// <summary>
        /// A single character; the V40 adjustment-type table and constants use "1" for credit and
        /// "2" for debit.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeAjuste;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoAjuste;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DescricaoDoAjuste;

        /// <summary>
        /// Gross, discount and net amounts are each eleven characters, and Convert2Decimal turns
        /// the digits into a decimal.
        /// </summary>
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorBruto;

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorDoDesconto;

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorLiquido;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Conta;

        [FieldFixedLength(19)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoCartao;

        /// <summary>
        /// Brand and product are three-digit codes that are looked up in separate tables, where the
        /// same code can mean different things.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Bandeira;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Produto;

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorTaxaAntecipacao;

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorLiquidoAntecipacao;

        [FieldFixedLength(19)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDoPedido;

        /// <summary>
        /// Removing or resizing either reserved field, 11 and 69 characters, would shift
        /// TransacaoId, PagamentoId and SequenciaRegistro to the wrong positions.
        /// </summary>
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Reservado;

        [FieldFixedLength(69)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Reservado2;

        [FieldFixedLength(36)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TransacaoId;

        [FieldFixedLength(55)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string PagamentoId;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequenciaRegistro;

        /// <summary>
        /// FieldOptional lets a line that ends after SequenciaRegistro, at 405 characters, still be
        /// read, with this field left without a value.
        /// </summary>
        [FieldFixedLength(36)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldOptional]
        public string IdentificacaoPix;
    }
}
