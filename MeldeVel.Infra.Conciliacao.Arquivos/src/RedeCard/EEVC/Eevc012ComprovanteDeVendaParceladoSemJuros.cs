/*
 * Maps one fixed-width line into a typed object through FileHelpers, which reads the fields in
 * declaration order and cuts each one to its FieldFixedLength width, so the order and widths here
 * define the column layout. The mandatory fields span 262 characters, and the three optional
 * fields at the end bring the total to 295. Dates are parsed with the ddMMyyyy pattern, amounts go
 * through Convert2Decimal, and two counters are parsed as int; everything else is kept as raw
 * text.
 */
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;
using System;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.RedeCard.EEVC
{
    [FixedLengthRecord]
    public class Eevc012ComprovanteDeVendaParceladoSemJuros
    {
        /// <summary>
        /// Kept as text, so zero-padded codes keep their leading zeros as read.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoPv;

        /// <summary>
        /// Nine digits parse into int: the widest value, 999999999, stays below int.MaxValue
        /// (2147483647).
        /// </summary>
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroDoRvRo;

        /// <summary>
        /// Occupies characters 22 to 29; text that does not match ddMMyyyy exactly makes
        /// FileHelpers raise a conversion error for the line.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoCv;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros;

        /// <summary>
        /// The 15 characters are handed to Convert2Decimal, and its handling of the digits sets the
        /// scale of this and every other amount field.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorDaVenda;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorGorjeta;

        [FieldFixedLength(16)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDoCartao;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string StatusCvMotivoRejeicao;

        /// <summary>
        /// Two digits, so the parsed count ranges from 0 to 99.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NrParcelas;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoCvNsu;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDeReferencia;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorDoDesconto;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NrAutorizacao;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string HoraDaTransacao;

        [FieldFixedLength(16)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDoBilhete1;

        [FieldFixedLength(16)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDoBilhete2;

        [FieldFixedLength(16)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDoBilhete3;

        [FieldFixedLength(16)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDoBilhete4;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeCaptura;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorLiquido;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorLiquidoParcela1;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorLiquidoDemaisParcelas;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDoTerminal;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SiglaPais;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, '0')]
        public string Bandeira;

        /// <summary>
        /// FieldOptional lets a line stop at 262 characters, and these three fields are then left
        /// unset. FileHelpers requires optional fields to come last, so any field added after them
        /// must be optional too.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        [FieldOptional]
        public decimal ValorDescontoFlex;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        [FieldOptional]
        public decimal ValorDescontoMdr;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldOptional]
        public string CodigoServico;
    }
}
