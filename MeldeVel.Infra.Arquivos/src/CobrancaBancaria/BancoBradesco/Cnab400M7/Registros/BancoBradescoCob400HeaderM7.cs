/*
 * Maps the type 0 header line of the outgoing file as a FileHelpers fixed-length record whose
 * fields are read and written in declaration order. TipoDeRegistro "0" and IdentificacaoDoSistema
 * "MX" have initializers, so a new instance writes them without being set.
 */
using System;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400M7.Registros
{
    /// <summary>
    /// Widths add up to exactly 400: 1+1+7+2+15+20+30+3+15+6+8+2+7+277+6. ExactLength rejects lines
    /// of any other length.
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoBradescoCob400HeaderM7
    {
        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "0";
        /// <summary>
        /// The field is an int in a one-character slot, so only values 0 to 9 fit.
        /// </summary>
        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Right, '0')]
        public int Operacao;
        [FieldFixedLength(07)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralRemessa;
        [FieldFixedLength(02)]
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
        [FieldFixedLength(03)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoBanco;
        /// <summary>
        /// The year has two digits, so when reading, .NET chooses the century through the
        /// calendar's two-digit-year cutoff, not from the file.
        /// </summary>
        [FieldFixedLength(06)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataGeracao;
        [FieldFixedLength(08)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        [FieldFixedLength(02)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificacaoDoSistema = "MX";

        /// <summary>
        /// Digit text is padded with leading zeros, so "42" is written as "0000042".
        /// </summary>
        [FieldFixedLength(07)]
        [FieldAlign(AlignMode.Right,'0')]
        public string NumeroDaRemessa;

        /// <summary>
        /// Positions 118 to 394 are filler that brings the line up to its fixed length.
        /// </summary>
        [FieldFixedLength(277)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        [FieldFixedLength(06)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
