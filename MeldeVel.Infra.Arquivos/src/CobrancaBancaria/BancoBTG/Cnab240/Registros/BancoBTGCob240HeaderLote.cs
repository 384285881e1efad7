/*
 * Describes the 240-character batch header line of a CNAB 240 collection file as public fields
 * that FileHelpers turns into text and back. Each attribute fixes a width and a padding rule. Only
 * the record type and service type carry defaults, and an unset date stays at default(DateTime).
 */
using FileHelpers;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBTG.Cnab240.Registros
{
    /// <summary>
    /// FileHelpers lays the fields out in declaration order, so reordering members moves columns.
    /// The widths add up to 240 (3+4+1+1+2+2+3+1+1+15+20+5+1+12+1+1+30+40+40+8+8+8+33), and
    /// ExactLength rejects any line read at another length. Any width change must be offset
    /// elsewhere.
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoBTGCob240HeaderLote
    {
        #region Header de Lote

        /// <summary>
        /// Columns 1 to 3. Right alignment with '0' pads on the left, so "1" is written as "001".
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        /// <summary>
        /// Column 8 holds "1" here, while the P, Q and L segments put "3" there, so this column
        /// separates the header from detail lines.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoOperacao;

        /// <summary>
        /// Columns 10 to 11, defaulting to "01".
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoServico = "01";

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LayoutLote;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')] 
        public string TipoInscricao;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricao;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoConvenio;

        /// <summary>
        /// Columns 54 to 73 use the same widths as columns 18 to 37 of segment P.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string AgDigito;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroContaCorrente;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ContaDigito;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Ag_ContaDigito;

        /// <summary>
        /// Columns 74 to 103. Text is left-aligned, so a 10-letter name is followed by 20 spaces.
        /// </summary>
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem1;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem2;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroRemessa;

        /// <summary>
        /// Columns 192 to 199, written as day, month and four-digit year with no separators. An
        /// unset value writes "01010001".
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataGravacao;

        /// <summary>
        /// Columns 200 to 207. This is a zero-padded string rather than a DateTime, so it is not
        /// parsed on read and may hold eight zeros.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataCredito;

        [FieldFixedLength(33)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;
        #endregion
    }
}
