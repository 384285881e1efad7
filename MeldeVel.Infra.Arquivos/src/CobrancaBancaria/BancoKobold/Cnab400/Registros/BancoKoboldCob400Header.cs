/*
 * Describes the 400-character header record of a CNAB 400 remittance file as a FileHelpers
 * fixed-length record. Fields take their columns in declaration order, each with the width and
 * padding given by its attributes, so the widths must keep summing to 400.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoKobold.Cnab400.Registros
{
    /// <summary>
    /// Registro Header do arquivo CNAB 400 do BancoKobold
    /// </summary>
    [FixedLengthRecord]
    public class BancoKoboldCob400Header
    {
        /// <summary>
        /// Always "0" for the header, zero-padded in a one-column field.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "0";

        #region Campos
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int Operacao;
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralRemessa;
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeServico;
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralServico;
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UsoInterno;
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;
        /// <summary>
        /// Zero-padded on the left to 8 characters, so shorter agreement codes stay right-aligned.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Convenio;
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;
        [FieldFixedLength(18)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;
        /// <summary>
        /// Written as day, month and two-digit year in 6 columns.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public System.DateTime DataGeracao;
        /// <summary>
        /// These blanks fill columns up to 394, so the sequence number lands in the last six
        /// columns, 395 to 400.
        /// </summary>
        [FieldFixedLength(293)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;
        /// <summary>
        /// Six digits zero-padded on the left, e.g. 1 becomes "000001".
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
        #endregion
    }
}
