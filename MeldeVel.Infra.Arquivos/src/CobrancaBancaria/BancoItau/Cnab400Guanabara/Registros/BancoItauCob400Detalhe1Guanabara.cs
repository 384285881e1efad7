/*
 * Maps one 400-column detail line of a remittance file onto fields that FileHelpers reads and
 * writes in declaration order, each taking exactly its FieldFixedLength width. Code-like text
 * fields are right-aligned and padded with zeros, free text is left-aligned and padded with
 * spaces, and the six decimal fields pass through TwoDecimalsConverter. The line starts with type
 * code "1" and ends with the six-digit SequencialArquivo, the same width and end field as the
 * header and trailer records.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab400Guanabara.Registros
{
    /// <summary>
    /// The widths add up to exactly 400, so the last field ends at column 400; changing any width,
    /// or the order of fields, moves every column after it.
    /// </summary>
    [FixedLengthRecord()]
    public class BancoItauCob400Detalhe1Guanabara
    {
        /// <summary>
        /// Column 1 holds the record type; "1" marks a detail line.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";

        /// <summary>
        /// Columns 1-2. This is the first column because this layout has no leading record-type
        /// field; the type code is the first column.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoInscricaoCedente;

        /// <summary>
        /// Columns 4-17, right-aligned with zeros, so an 11-digit number is written with three
        /// leading zeros.
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricaoCedente;

        /// <summary>
        /// Columns 18-21, four digits.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaCedente;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros;

        /// <summary>
        /// Columns 24-30.
        /// </summary>
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaCorrenteCedente;

        /// <summary>
        /// Columns 31-33, filler padded with spaces.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros2;

        /// <summary>
        /// Columns 38-62, left-aligned free text: a 10-character value gets 15 trailing spaces.
        /// </summary>
        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UsoEmpresa;

        /// <summary>
        /// Columns 63-74, right-aligned with zeros, so "12345" is written as "000000012345".
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        /// Columns 84-86.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroCarteira;

        /// <summary>
        /// Columns 87-98.
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumeroCorrespondente;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Contrato;

        /// <summary>
        /// Columns 109-110, a two-character code.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Ocorrencia;

        /// <summary>
        /// Columns 111-120, left-aligned text.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;

        /// <summary>
        /// Columns 121-126, kept as text with no converter, so the six date digits must already be
        /// formatted before writing.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataVencimento;

        /// <summary>
        /// Columns 127-139, a decimal passed through TwoDecimalsConverter instead of being written
        /// as plain text.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoTitulo;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string BancoCobranca;

        /// <summary>
        /// Columns 143-147, five digits, one more than AgenciaCedente at 18-21.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaCobranca;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EspecieTitulo;

        /// <summary>
        /// Column 150, a single character.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Aceite;

        /// <summary>
        /// Columns 151-156, a text date like DataVencimento.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataEmissao;

        /// <summary>
        /// Columns 157-158; Instrucao2 follows at 159-160.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Instrucao1;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Instrucao2;

        /// <summary>
        /// Columns 161-173.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorMora;

        /// <summary>
        /// Columns 174-179, text date.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDesconto;

        /// <summary>
        /// Columns 180-192.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDesconto;

        /// <summary>
        /// Columns 193-205; declared as a decimal with the same converter, so even its default of
        /// zero goes through TwoDecimalsConverter.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal Zeros3;

        /// <summary>
        /// Columns 206-218.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorAbatimento;

        /// <summary>
        /// Columns 219-220; the 14-digit NumeroInscricaoSacado follows at 221-234.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoInscricaoSacado;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricaoSacado;

        /// <summary>
        /// Columns 235-264, thirty characters padded with spaces.
        /// </summary>
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeSacado;

        /// <summary>
        /// Columns 265-267.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ParametroMovimento;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        /// <summary>
        /// Columns 275-314.
        /// </summary>
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LogradouroSacado;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string BairroSacado;

        /// <summary>
        /// Columns 327-334, eight digits padded on the left with zeros.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CepSacado;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CidadeSacado;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EstadoSacado;

        /// <summary>
        /// Column 352, directly before the 13-column PercentualMuta.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMulta;

        /// <summary>
        /// Columns 353-365 use the same decimal converter as the money fields.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal PercentualMuta;

        /// <summary>
        /// Columns 366-381; together with Brancos5 at 382-394 this leaves 29 blank columns before
        /// the sequence number.
        /// </summary>
        [FieldFixedLength(16)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos5;

        /// <summary>
        /// Columns 395-400. This is the line's position in the file and must rise by one per line,
        /// following the header's number.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
