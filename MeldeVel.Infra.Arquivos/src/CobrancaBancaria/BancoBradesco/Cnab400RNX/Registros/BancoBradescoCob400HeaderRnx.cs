/*
 * Lays out the first line of an outgoing remittance file as FileHelpers fixed-length fields read
 * and written purely by position in declared order, so inserting, removing or resizing any field
 * shifts every column after it.
 */
using FileHelpers;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400RNX.Registros
{
    /// <summary>
    /// Outgoing file header. Its fields total 400 columns.
    /// </summary>
    [FixedLengthRecord]
    public class BancoBradescoCob400HeaderRnx
    {
        /// <summary>
        /// The default "0" marks the line as a header.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "0";

        /// <summary>
        /// An int written as one zero-padded digit, so the value must be 0 to 9.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int Operacao;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left)]
        public string LiteralRemessa;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeServico;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left)]
        public string LiteralServico;

        /// <summary>
        /// Right-aligned with zero padding, so a short value such as "12345" is written with
        /// fifteen leading zeros.
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Convenio;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left)]
        public string NomeDaEmpresa;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left)]
        public string NomeDoBanco;

        /// <summary>
        /// Six columns in day, month and two-digit year order, so the century is not stored.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataGeracao;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left)]
        public string Brancos3;

        /// <summary>
        /// Columns 109-110, between the eight blanks and the remittance number.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left)]
        public string IdentificacaoDoSistema = "MX";

        /// <summary>
        /// Zero-padded on the left, so remittance 42 is written as "0000042".
        /// </summary>
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaRemessa;

        [FieldFixedLength(277)]
        [FieldAlign(AlignMode.Left)]
        public string Brancos4;

        /// <summary>
        /// Zero-padded to six columns, so 1 becomes "000001".
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
