/*
 * Maps the file header line of the EEFI layout onto fields. FileHelpers fills them by position in
 * declaration order, so moving or resizing any field shifts every field after it. The nine widths
 * add up to 125 characters.
 */
using FileHelpers;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.RedeCard.EEFI
{
    /// <summary>
    /// AllowMoreChars accepts lines of at least 125 characters and ignores anything past position
    /// 125. A shorter line fails to read.
    /// </summary>
    [FixedLengthRecord(FixedMode.AllowMoreChars)]
    public class Eefi030HeaderDoArquivo
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        /// <summary>
        /// Parsed as ddMMyyyy, so eight characters that are not a valid date make the whole line
        /// fail to read.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public System.DateTime DataDeEmissao;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaOperadora;

        [FieldFixedLength(34)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string MovimentacaoDiaria;

        [FieldFixedLength(22)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaFilial;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequenciaDeMovimento;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaFilial;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeMovimento;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string VersaoDoArquivo;
    }
}
