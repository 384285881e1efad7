/*
 * Maps one 400-character detail line of a bank return file for the FileHelpers fixed-length
 * engine, taking the fields in declaration order. ExactLength makes reading fail on a line whose
 * length differs from the 400 these lengths sum to. TipoInscricao is parsed as an int, the
 * occurrence and due dates as ddMMyy dates, and the nine 13-column amounts through
 * TwoDecimalsConverter, so malformed text in those columns cannot be converted. Removing or
 * resizing any Brancos filler shifts every later field.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400CRE.Registros.Retorno
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoBradescoCob400Detalhe1RetornoCresol
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";

        /// <summary>
        /// Two columns parsed as an int, so a value such as "02" is read as 2.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoInscricao;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroInscricao;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(17)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IdentificacaoEmpresa;

        /// <summary>
        /// Columns 38 to 62, the same width and position as SeuNumero in the remittance detail.
        /// </summary>
        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string NumeroControle;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos2;

        /// <summary>
        /// Columns 71 to 82, the same columns the remittance detail writes its NossoNumero to.
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, '0')]
        public string NossoNumero;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos3;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos4;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string IndicadorRateioCredito;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string PagamentoParcial;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Carteira;

        /// <summary>
        /// Columns 109 to 110, matching the remittance detail's IdentificacaoOcorrencia.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, '0')]
        public string Ocorrencia;

        /// <summary>
        /// Columns 111 to 116. The ddMMyy converter needs a valid day, month and two-digit year
        /// there.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataOcorrencia;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDocumento;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos5;

        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataVencimento;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoTitulo;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string BancoCobrador;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string AgenciaCobradora;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Especie;

        /// <summary>
        /// ValorTarifa starts at column 176. It and the eight amounts after it sit back to back, 13
        /// columns each, so ValorOutroCredito ends at column 292.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorTarifa;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorOutraDespesa;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorJuroAtraso;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorIof;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorAbatimento;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDesconto;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorPago;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorMulta;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorOutroCredito;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos6;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos7;

        /// <summary>
        /// Kept as text rather than a DateTime, so a blank or zeroed credit date is read as-is
        /// instead of failing date conversion.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataCredito;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string OrigemPagamento;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos8;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string QuandoChequeBradesco;

        /// <summary>
        /// Kept as one ten-character string in columns 319 to 328, with no splitting done here.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string MotivoRejeicao;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos9;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string NumeroDoCartorio;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string NumeroProtocolo;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos10;

        /// <summary>
        /// Columns 395 to 400, the same position the remittance records use for their sequence
        /// number.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
