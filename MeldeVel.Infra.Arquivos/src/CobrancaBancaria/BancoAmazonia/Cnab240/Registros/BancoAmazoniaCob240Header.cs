/*
 * Describes the file header record of a 240-column bank 003 collection return file as a
 * FileHelpers fixed-length record. The declared widths sum to exactly 240. FileHelpers maps public
 * fields to columns in declaration order, so reordering or resizing a field moves every later
 * column. Fields aligned right with '0' are zero-padded on the left, and fields aligned left with
 * ' ' are space-padded on the right.
 */
using System;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoAmazonia.Cnab240.Registros
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoAmazoniaCob240Header
    {
        /// <summary>
        /// Columns 1–3. The reader throws for any line whose first three characters are not 003, so
        /// a parsed header always holds 003 here.
        /// </summary>
        [FieldFixedLength(03)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;
        /// <summary>
        /// Columns 4–7. Together with TipoDeRegistro in column 8, this is what the selector
        /// compares against 00000 or 00010 to recognise the file header.
        /// </summary>
        [FieldFixedLength(04)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;
        /// <summary>
        /// The initializer only applies to instances built in code. Reading a line assigns the
        /// value found in column 8.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "0";

        [FieldFixedLength(09)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;
        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricao;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricao;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoConvenio;

        [FieldFixedLength(05)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string AgenciaDigito;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ContaDigito;

        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoAgenciaEConta;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoBanco;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        /// A single zero-padded digit converted to int. A non-numeric character in this column
        /// makes FileHelpers fail the conversion.
        /// </summary>
        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoRemessaRetorno;

        /// <summary>
        /// An eight-character day-month-year date. The reader copies it into
        /// ContaCorrenteCobranca.DataDoArquivo.
        /// </summary>
        [FieldFixedLength(08)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataGeracao;

        [FieldFixedLength(06)]
        [FieldAlign(AlignMode.Right, '0')]
        public string HoraGeracao;

        [FieldFixedLength(06)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;

        /// <summary>
        /// This default and the one on Densidade are only written for instances created in code.
        /// Parsing replaces them with the file's columns.
        /// </summary>
        [FieldFixedLength(03)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LayoutArquivo = "090";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Densidade = "01600";

        /// <summary>
        /// Right-aligned with spaces, so a short value gets leading blanks, unlike the left-aligned
        /// filler fields.
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string UsoDoBanco;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string UsoDaEmpresa;

        /// <summary>
        /// Trailing filler that ends the record at column 240. With ExactLength, a line of any
        /// other length is a read error.
        /// </summary>
        [FieldFixedLength(29)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;
    }
}
