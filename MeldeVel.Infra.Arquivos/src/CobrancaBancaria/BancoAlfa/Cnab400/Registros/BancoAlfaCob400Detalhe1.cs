/*
 * Maps one 400-column detail line of the outgoing file onto public fields that FileHelpers reads
 * and writes in declaration order. Each field's width comes from FieldFixedLength, and the widths
 * add up to exactly 400. When writing, FieldAlign pads short values: right alignment with '0' adds
 * leading zeros to numbers, and left alignment with ' ' adds trailing spaces to text. Two fields
 * go through a six-character day-month-year date converter, and every amount goes through
 * TwoDecimalsConverter.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoAlfa.Cnab400.Registros
{
    /// <summary>
    /// Columns are positional, so adding, removing or resizing a field shifts every later column.
    /// The widths must keep summing to 400 so that SequencialArquivo stays at 395-400.
    /// </summary>
    [FixedLengthRecord]
    public class BancoAlfaCob400Detalhe1
    {
        /// <summary>
        /// The record-type digit in column 1 tells detail lines apart from the header ("0"), the
        /// message line ("2") and the trailer ("9").
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";

        /// <summary>
        /// Columns 2-20 are filler; a null or empty value is written as nineteen spaces.
        /// </summary>
        [FieldFixedLength(19)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        [FieldFixedLength(17)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificacaoEmpresa;

        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, '0')]
        public string CodigoDoBanco;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros1;

        /// <summary>
        /// Columns 71-82 hold twelve characters zero-filled on the left, so 12345 is written as
        /// 000000012345.
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DescontoBonificadoDia;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string EmitenteBoleto;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoContrato;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        /// <summary>
        /// Columns 109-110 hold the occurrence code; a one-digit value such as 1 is written as 01.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoOcorrencia;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDoDocumento;

        /// <summary>
        /// Columns 121-126 hold the due date. DateTime cannot be null, so an unset field still
        /// writes the default DateTime's six characters.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataVencimento;

        /// <summary>
        /// Columns 127-139 hold the bill amount. TwoDecimalsConverter turns the decimal into text,
        /// and FieldAlign then pads that text with leading zeros to thirteen characters.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoTitulo;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string BancoCobranca;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaCobradora;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Especie;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Aceite;

        /// <summary>
        /// Columns 151-156 hold the issue date, written with the same day-month-year converter as
        /// the due date.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataEmissao;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, '0')]
        public string Instrucao1;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, '0')]
        public string Instrucao2;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorJurosDia;

        /// <summary>
        /// This date is a plain string, unlike the two DateTime fields, so any six characters pass
        /// through unchecked. An empty value is written as 000000.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataLimiteDesconto;

        /// <summary>
        /// Columns 180-218 hold three 13-column amounts back to back: discount, IOF and abatement,
        /// each handled like ValorDoTitulo.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDesconto;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorIof;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorAbatimento;

        /// <summary>
        /// Columns 219-220 hold the payer's document type, and InscricaoPagador fills 221-234. An
        /// 11-digit number there gains three leading zeros.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricaoPagador;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string InscricaoPagador;

        /// <summary>
        /// Columns 235-274 hold the payer name, and Endereco follows at 275-314; both are padded
        /// with trailing spaces.
        /// </summary>
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomePagador;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Endereco;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UsoDobanco;

        /// <summary>
        /// Columns 327-334 hold eight characters, zero-filled on the left.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Cep;

        /// <summary>
        /// Columns 335-394 hold sixty characters of text.
        /// </summary>
        [FieldFixedLength(60)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SacadorAvalistaEComplemento;

        /// <summary>
        /// Columns 395-400 hold a six-digit counter, so values up to 999999 fit; 2 is written as
        /// 000002.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
