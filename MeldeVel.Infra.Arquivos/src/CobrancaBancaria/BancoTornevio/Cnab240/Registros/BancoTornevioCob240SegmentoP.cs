/*
 * Defines the column layout of one segment P line for FileHelpers, which reads and writes these
 * lines as fixed-width text. Each public field takes the next block of columns, in declaration
 * order, with the width set by FieldFixedLength. Reordering or resizing a field therefore moves
 * every column after it. FieldAlign pads string fields, the Date converter writes dates as
 * ddMMyyyy, and TwoDecimalsConverter turns the money fields into text. A new instance starts with
 * TipoDeRegistro "3" and Segmento "P", and a read replaces both with whatever the line holds.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoTornevio.Cnab240.Registros
{
    /// <summary>
    /// The widths add up to exactly 240 columns, running from Banco at columns 1–3 to
    /// AutorizaPagtoParceial at column 240. A width change that breaks this sum shifts every later
    /// field and changes the line length.
    /// </summary>
    [FixedLengthRecord]
    public class BancoTornevioCob240SegmentoP
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;
        /// <summary>
        /// Right alignment with '0' pads on the left. A LoteDeServico of "1" is written as "0001",
        /// and a SequencialRegistroLote of "12" is written as "00012".
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistroLote;

        [FieldFixedLength(1)]
        public string Segmento = "P";
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMovimentoRemessa;
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string AgenciaDigito;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ContaDigito;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoAgenciaEConta;
        /// <summary>
        /// NossoNumero is left-aligned with spaces. A short value starts at column 38 and is filled
        /// with trailing spaces up to column 57.
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NossoNumero;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoCarteira;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string FormaDeCadastramento;
        /// <summary>
        /// TipoDocumento pads with a space rather than a zero, so an empty value is written as a
        /// single blank instead of "0".
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string TipoDocumento;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string EmissaoBoleto;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DistribuicaoBoleto;
        /// <summary>
        /// NumeroDocumento sits at columns 63–77 here but at 59–73 in segment T. This layout adds
        /// four one-column codes after CodigoCarteira, FormaDeCadastramento through
        /// DistribuicaoBoleto, which pushes it four columns to the right.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDocumento;
        /// <summary>
        /// The Date converter writes and parses exactly eight columns in ddMMyyyy order.
        /// DataVencimento is a DateTime, so it always writes a date and can't be left blank the way
        /// the string date fields below can.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataVencimento;
        /// <summary>
        /// Each money field takes 15 columns, and its text comes from TwoDecimalsConverter. The '0'
        /// alignment only pads whatever text that converter produces.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoTitulo;
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaCobranca;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string AgenciaCobrancaDac;
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string EspecieTitulo;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Aceito;
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataEmissao;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoJuros;
        /// <summary>
        /// DataJuros and DataDesconto1 are plain strings, not converted dates. The caller must
        /// format them, and an empty value is written as "00000000".
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataJuros;
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal JurosDia;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDesconto1;
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDesconto1;
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDesconto1;
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorIof;
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorAbatimento;
        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UsoDaEmpresa;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoProtesto;
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DiasProtesto;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoBaixaDevolucao;
        /// <summary>
        /// DiasParaBaixaDevolucao pads with spaces on the left, so "30" becomes " 30".
        /// DiasProtesto, by contrast, pads with zeros.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string DiasParaBaixaDevolucao;
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMoeda;
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoContrato;

        /// <summary>
        /// AutorizaPagtoParceial fills column 240, the last column of the line.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]

        public string AutorizaPagtoParceial;
    }
}
