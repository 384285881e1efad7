/*
 * Maps the batch header line of the Safrapay V0020 file for FileHelpers: five fixed-width fields
 * totalling 600 characters, with the movement date parsed into a DateTime and the rest kept as
 * text.
 */
namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Safrapay.V0020
{
    using global::FileHelpers;

    /// <summary>
    /// Without AllowVariableLength, FileHelpers uses its default fixed mode, which expects lines of
    /// exactly the declared 600 characters.
    /// </summary>
    [FixedLengthRecord]
    public class SafrapayL0HeaderLoteV0020
    {
        [FieldFixedLength(2)]
        [FieldAlignAttribute(AlignMode.Left, ' ')]
        public string TipoDeRegistro;

        [FieldFixedLength(8)]
        [FieldAlignAttribute(AlignMode.Right, '0')]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public System.DateTime DataMovimento;

        [FieldFixedLength(2)]
        [FieldAlignAttribute(AlignMode.Left, ' ')]
        public string Moeda;

        [FieldFixedLength(8)]
        [FieldAlignAttribute(AlignMode.Right, '0')]
        public string NumeroSequencialRegistro;

        [FieldFixedLength(580)]
        [FieldAlignAttribute(AlignMode.Left, ' ')]
        public string Brancos;
    }
}
