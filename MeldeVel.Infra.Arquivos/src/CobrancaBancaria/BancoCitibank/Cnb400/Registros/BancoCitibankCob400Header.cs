/*
 * Describes the 400-character header line (record type 0) of the Cnb400 file for FileHelpers.
 * FileHelpers reads and writes the fields in the order they are declared, each at its fixed width,
 * so that order is the column layout. The widths make 114 characters of identification, then 280
 * blank filler columns, then a 6-digit sequence.
 */
using System;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCitibank.Cnb400.Registros
{
    [FixedLengthRecord]
    public class BancoCitibankCob400Header
    {
        /// <summary>
        /// Record type "0" marks the header; it is the first column of the line.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "0";

        /// <summary>
        /// A single digit, right-aligned with zero fill, so only the values 0 to 9 fit the column.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int Operacao;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralRemessa;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeServico;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralServico;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Convenio;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;

        /// <summary>
        /// Left-aligned with '0' fill, so on write a shorter code gets zeros on its right, e.g. "7"
        /// becomes "700".
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, '0')]
        public string CodigoDoBanco;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoBanco;

        /// <summary>
        /// Written and parsed as day, month and two-digit year, which fills the six characters of
        /// the column exactly.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataGeracao;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DensidadeGravacao;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UniDencidadeGravacao;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(280)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        /// Zero-padded on the left, so a sequence of 1 is written as "000001".
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
