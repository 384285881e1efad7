/*
 * Lays out segment P of a CNAB 240 batch as one 240-character FileHelpers fixed-length record,
 * with each field's start column equal to the sum of the widths declared before it. When a line is
 * written, fields marked Right with '0' get zeros on the left, and fields marked Left with ' ' get
 * spaces on the right. Two dates are parsed as DateTime and the amounts go through
 * TwoDecimalsConverter into decimals. Every other value stays a string, and its contents are never
 * checked. The widths add up to exactly 240, so adding, removing or reordering a field shifts
 * every later column.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanese.Cnab240.Registros
{
    [FixedLengthRecord()]
    public class BancoBaneseCob240SegmentoP
    {
        /// <summary>
        /// Columns 1-3; for example, "47" is written as "047".
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        /// <summary>
        /// Columns 4-7, zero-padded on the left.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        /// <summary>
        /// TipoDeRegistro and Segmento default to "3" and "P" and sit in columns 8 and 14. A
        /// reader telling segments apart has to look at column 14.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";

        /// <summary>
        /// Columns 9-13, zero-padded to five digits.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistroLote;

        /// <summary>
        /// Column 14; with a width of one, alignment makes no difference here.
        /// </summary>
        [FieldFixedLength(1)]
        public string Segmento = "P";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>
        /// Columns 16-17, after the single blank at column 15.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMovimentoRemessa;

        /// <summary>
        /// Columns 18-37 hold the agency, the account and their check digits as space-padded text,
        /// so no leading zeros are added and any leading zeros supplied are kept.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Agencia;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoAgencia;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Conta;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoConta;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoAgenciaConta;

        /// <summary>
        /// Columns 38-57, zero-padded on the left.
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IdentificacaoTitulo;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoCarteira;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string FormaDeCadastramento;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDocumento;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string EmissaoBoleto;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DistribuicaoBoleto;

        /// <summary>
        /// Columns 63-77, left-aligned and filled with spaces.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDocumento;

        /// <summary>
        /// Columns 78-85, written as day, month, then four-digit year; an all-zero field is not a
        /// valid date in this pattern.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataVencimento;

        /// <summary>
        /// Columns 86-100; TwoDecimalsConverter decides the text form of the amount, and the zero
        /// alignment fills whatever width that text leaves.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoTitulo;

        /// <summary>
        /// Columns 101-106 hold the collecting agency and its check digit, both zero-padded.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaCobranca;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaCobrancaDac;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string EspecieTitulo;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Aceito;

        /// <summary>
        /// Columns 110-117, parsed with the same ddMMyyyy pattern as DataVencimento.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataEmissao;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoJuros;

        /// <summary>
        /// Columns 119-126; unlike DataVencimento and DataEmissao this date is a plain string, so a
        /// zero-filled value passes through unchanged instead of being parsed.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataJuros;

        /// <summary>
        /// Columns 127-141.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal JurosDia;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDesconto1;

        /// <summary>
        /// Columns 143-150, a plain string like DataJuros.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDesconto1;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDesconto1;

        /// <summary>
        /// Columns 166-195 hold ValorIof and then ValorAbatimento, both going through
        /// TwoDecimalsConverter.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorIof;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorAbatimento;

        /// <summary>
        /// Columns 196-220, free text padded with spaces.
        /// </summary>
        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificacaoTituloEmpresa;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoProtesto;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DiasProtesto;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoBaixaDevolucao;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DiasParaBaixaDevolucao;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMoeda;

        /// <summary>
        /// Columns 230-239, zero-padded.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoContrato;

        /// <summary>
        /// Column 240, the last character; the widths before it sum to 239.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
    }
}
