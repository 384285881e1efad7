/*
 * Describes the lot trailer line of a CNAB 240 file as a FileHelpers fixed-length record. Fields
 * are written in declaration order, each padded to its width, and the widths add up to 240
 * characters. Counts and amounts are right-aligned with zeros. The blank fillers and the notice
 * number are left-aligned with spaces.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoVotorantim.Cnab240.Registros
{
    [FixedLengthRecord]
    public class BancoVotorantimCob240TrailerLote
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        /// <summary>
        /// First column of the record; defaults to record type 5.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '9')]
        public string TipoDeRegistro = "5";

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>
        /// Six-digit counts are zero-filled on the left, so 12 is written as 000012.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeRegistroLote;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeTituloCobrancaSimples;

        /// <summary>
        /// The amounts are strings, so callers must supply them already as digits; the alignment
        /// only adds leading zeros.
        /// </summary>
        [FieldFixedLength(17)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ValorTituloCarteiraSimples;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeTituloCobrancaVinculada;

        [FieldFixedLength(17)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ValorTituloCarteiraVinculada;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeTituloCobrancaGarantia;

        /// <summary>
        /// This field is seventeen characters wide like the Valor amount fields, and it follows the
        /// six-digit guaranteed-portfolio count.
        /// </summary>
        [FieldFixedLength(17)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeTituloCarteiraGarantia;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeTituloCobrancaDescontada;

        [FieldFixedLength(17)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ValorTituloCarteiraDescontada;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroAvisoLancamento;

        /// <summary>
        /// This final filler brings the line to exactly 240 characters.
        /// </summary>
        [FieldFixedLength(117)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;
    }
}
