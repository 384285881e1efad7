/*
 * Maps the 400-column closing line of a CNAB400 return file, which carries counts and values for
 * groups of occurrences. Every field is a string with no converter, amounts included. Values
 * therefore stay as raw digit text, and any arithmetic or cross-check against the detail lines is
 * left to the caller. Field positions follow declaration order.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoUniprime.Cnab400.Registros.Retorno
{
    /// <summary>
    /// The trailer widths total 400. Its first seven columns are "9", the return id, "01" and the
    /// bank code "084", in that order.
    /// </summary>
    [FixedLengthRecord]
    public class BancoUniprimeCob400TrailerRetorno
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IdentificacaoRegistro = "9";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IdentificacaoRetorno;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "01";

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoBanco = "084";

        [FieldFixedLength(10)] [FieldAlign(AlignMode.Left)] public string Brancos;

        /// <summary>
        /// The title count fills columns 18-25. The 14-column total that follows fills columns
        /// 26-39.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeTitulosEmCobranca;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ValorTotalCobranca;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoAvisoBancario;

        [FieldFixedLength(10)] [FieldAlign(AlignMode.Left)] public string Brancos2;

        /// <summary>
        /// From column 58, each group is a 5-column count followed by a 12-column value. Group 02
        /// uses columns 58-62 and 63-74.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeRegistrosOcorrencia02;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ValorRegistrosOcorrencia02;

        /// <summary>
        /// This 12-column value at columns 75-86 comes before the 06 count at columns 87-91, which
        /// breaks the count-then-value pattern. Keep this order when editing.
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ValorRegistrosOcorrencia06Liquidacao;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeRegistrosOcorrencia06;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ValorRegistrosOcorrencia06;

        /// <summary>
        /// The group named 910 takes its count at columns 104-108 and its value at columns 109-120.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeRegistrosOcorrencia910;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ValorRegistrosOcorrencia910;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeRegistrosOcorrencia13;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ValorRegistrosOcorrencia13;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeRegistrosOcorrencia14;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ValorRegistrosOcorrencia14;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeRegistrosOcorrencia12;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ValorRegistrosOcorrencia12;

        /// <summary>
        /// Columns 172-188 are zero filler. Together with the 206 blank columns after them, they
        /// carry the record to column 394.
        /// </summary>
        [FieldFixedLength(17)] [FieldAlign(AlignMode.Right, '0')] public string Zeros;

        [FieldFixedLength(206)] [FieldAlign(AlignMode.Left)] public string Brancos3;

        /// <summary>
        /// The sequence number takes the last six columns, 395-400.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string NumeroSequecial;
    }
}
