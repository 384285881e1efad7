/*
 * Maps the 200-character header line of the statement file to fields, in declaration order,
 * through FileHelpers fixed-length attributes. The reader takes the bank code, recording date,
 * CnpjExtrato and CodigoConvenio from it. The selector tests three of its fixed offsets to
 * recognise the line.
 */
namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.BancoDoBrasil.Deb558Deb668.Registros {
    using System;
    using FileHelpers;

    /// <summary>
    /// The field widths sum to 200. Changing any width shifts every later field away from the
    /// offsets RecordSelector tests (9, 76 and 191).
    /// </summary>
    [FixedLengthRecord]
    public class ExtratoDeb558Deb668HeaderArquivo
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoRegistro;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IdentificadorServico;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeServico;

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros1;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoConvenio;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros2;

        [FieldFixedLength(22)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        /// <summary>
        /// Offset 76 is one of the two places where the header test accepts "001". This value also
        /// becomes the fallback bank for postings with a blank or zero CodigoCompeBb.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoBanco;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoBanco;

        /// <summary>
        /// A six-digit ddMMyy date that becomes ExtratoArquivo.DataDoArquivo.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataGravacao;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DensidadeGravacao;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UnidadeMedida;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CnpjExtrato;

        [FieldFixedLength(59)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataGravacao2;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoServico;

        /// <summary>
        /// At offset 191, this field is tested for "001" before CodigoDoBanco.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoCompeBb;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialDoRegistro;
    }
}
