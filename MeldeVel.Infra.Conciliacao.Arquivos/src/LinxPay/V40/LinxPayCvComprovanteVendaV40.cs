/*
 * Maps the sale receipt record with FileHelpers, reading 42 fields in declaration order across 467
 * characters. It carries whole-sale amounts and the per-instalment amounts side by side, each
 * monetary field converted through Convert2Decimal. The transaction and posting dates are parsed
 * as yyyyMMdd, NumeroParcelas is parsed as an int, and the other codes, hours and identifiers stay
 * as text. Any change in width or order shifts every later column, so the declarations must follow
 * the file layout exactly.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.LinxPay.V40
{
    [FixedLengthRecord()]
    public class LinxPayCvComprovanteVendaV40
    {
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro; //Numeric 2

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoPv; //Numeric 2

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroNsu; //Numeric 2

        /// <summary>
        /// Parsed as yyyyMMdd into a DateTime; a value that does not match the pattern fails
        /// conversion and the line is rejected, and the same holds for DataDoLancamento.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataDaTransacao; //Data 2

        /// <summary>
        /// Kept as six characters of text, separate from DataDaTransacao.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string HoraDaTransacao; //Hora 2

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeLancamento; //Numeric 2

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataDoLancamento; //Data 2

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeProduto; //Alfanumérico 2

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string
            MeioDeCaptura; //O valor preenchido neste campo deve corresponder ao campo “Tipo de Captura” da atividade “ObterTipoDeCaptura”

        /// <summary>
        /// Convert2Decimal turns the 11 zero-padded characters into a decimal; the scaling lives in
        /// that converter and is shared by every monetary field below.
        /// </summary>
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorBruto; //Moeda 2

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorDoDesconto; //Moeda 2

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorLiquido; //Moeda 2

        /// <summary>
        /// Kept as text so leading zeros in the 19-character card number survive.
        /// </summary>
        [FieldFixedLength(19)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoCartao; //Numeric 2

        /// <summary>
        /// Text, unlike NumeroParcelas just below, so its zero padding is kept as read.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaParcela; //Numeric 2

        /// <summary>
        /// FileHelpers parses these two characters as an int, so the range is 0 to 99 and non-digit
        /// text fails the read; for example 03 becomes 3.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroParcelas; //Numeric 2

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroNsuDaParcela; //Numeric 2

        /// <summary>
        /// Per-instalment counterparts of ValorBruto, ValorDoDesconto and ValorLiquido above, read
        /// with the same converter and width.
        /// </summary>
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorBrutoParcela; //Moeda 2

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorDoDescontoParcela; //Moeda 2

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorLiquidoParcela; //Moeda 2

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco; //Numeric 2

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia; //Numeric 2

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Conta; //Alfanumérico 2

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoAutorizacao; //Alfanumérico 2

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Bandeira; //Numeric 2

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Produto; //Numeric 2

        /// <summary>
        /// Fee amounts for the whole sale; the Parcela fields that follow carry the same fees per
        /// instalment.
        /// </summary>
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorTaxaInterchange; //Moeda 2

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorTaxaAdministracao; //Moeda 2

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorTaxaInterchangePacela; //Moeda 2

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorTaxaAdministracaoParcela; //Moeda 2

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorRedutorMFronteira; //Moeda 2

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorTaxaAntecipacao; //Moeda 2

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorLiquidoAntecipacao; //Moeda 2

        /// <summary>
        /// Two characters of text.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeTransacao; //Numeric 2

        [FieldFixedLength(19)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDoPedido; //Alfanumérico 2

        /// <summary>
        /// Padding only; its 11 characters keep SiglaPais at zero-based offset 302 and
        /// NumeroTerminal at 305.
        /// </summary>
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Reservado; //Alfanumérico 2

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SiglaPais; //Alfanumérico 2

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroTerminal; //Alfanumérico 2

        /// <summary>
        /// Padding only; its 43 characters place TransacaoId at zero-based offset 356.
        /// </summary>
        [FieldFixedLength(43)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Reservado2;

        /// <summary>
        /// Sixty-nine characters here, while the adjustment record declares TransacaoId with 36, so
        /// the two records do not share column positions for these identifiers.
        /// </summary>
        [FieldFixedLength(69)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TransacaoId;

        [FieldFixedLength(36)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string PagamentoId;

        /// <summary>
        /// The last six of the 467 characters, starting at zero-based offset 461.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequenciaRegistro; //Numeric 2
    }
}
