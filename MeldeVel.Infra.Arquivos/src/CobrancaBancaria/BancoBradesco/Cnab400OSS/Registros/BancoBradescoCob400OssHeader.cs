/*
 * Maps the opening record of the remittance file to FileHelpers fields. It holds the literal
 * texts, the company and bank identification, the generation date and the remittance number, then
 * filler and the file sequence. The widths add up to exactly 400 columns. TipoDeRegistro and
 * IdentificacaoDoSistema start with defaults, and the caller sets the rest.
 */
using FileHelpers;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400OSS.Registros
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoBradescoCob400OssHeader
    {
        #region Header

        /// <summary>
        /// This is an int in a single column, so only a one-digit value fills it exactly.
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
        [FieldAlign(AlignMode.Right, '0')]
        public string Convenio;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoBanco;

        /// <summary>
        /// Written and parsed as day, month and two-digit year in six columns.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataGeracao;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        /// <summary>
        /// Zero-filled on the left, so remittance 42 is written as "0000042".
        /// </summary>
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaRemessa;

        /// <summary>
        /// Two hundred seventy-seven filler columns; an empty value comes out as blanks.
        /// </summary>
        [FieldFixedLength(277)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;

        /// <summary>
        /// Keeps "0" unless a caller overwrites it; FileHelpers places it according to its
        /// declaration order.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "0";

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificacaoDoSistema = "MX";

        #endregion
    }
}
