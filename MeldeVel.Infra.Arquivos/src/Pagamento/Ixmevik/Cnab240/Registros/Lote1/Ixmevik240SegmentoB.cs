/*
 * Describes one fixed-length line of a payment batch, segment B, which FileHelpers maps field by
 * field in declaration order; the widths add up to 240 (3+4+1+5+1+3+1+14+35+60+99+6+8). The
 * record-type and segment letters come from field defaults, and the caller fills the rest.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.Ixmevik.Cnab240.Registros.Lote1
{
    [FixedLengthRecord()]
    public class Ixmevik240SegmentoB
    {
        [FieldFixedLength(3), CampoObrigatorio]
        public string CodigoDoBanco;
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "3";
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string Segmento = "B";
        [FieldFixedLength(3), FieldAlign(AlignMode.Left, ' ')]
        public string IdentificacaoFavorecido;
        /// <summary>
        /// Only one position is reserved, so just a single digit fits.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public int TipoDaInscricaoDaEmpresa;
        [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
        public string NumerodaInscricaoDoFavorecido;
        /// <summary>
        /// Padded with spaces on the left (right-aligned), unlike Informacao12, which is padded on
        /// the right.
        /// </summary>
        [FieldFixedLength(35), FieldAlign(AlignMode.Right, ' ')]
        public string Informacao10;
        [FieldFixedLength(60), FieldAlign(AlignMode.Right, ' ')]
        public string Informacao11;
        [FieldFixedLength(99), FieldAlign(AlignMode.Left, ' ')]
        public string Informacao12;
        /// <summary>
        /// Padded with '0' on the left rather than with spaces.
        /// </summary>
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string Brancos;
        /// <summary>
        /// Zero-padded on the left to 8 positions, so "123" is written as "00000123".
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string CodigoIspb;
    }
}
