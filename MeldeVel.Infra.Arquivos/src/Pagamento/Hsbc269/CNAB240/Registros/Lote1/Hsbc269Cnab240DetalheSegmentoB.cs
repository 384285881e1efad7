/*
 * FileHelpers record for the segment B detail line of a bank "269" CNAB 240 lot. It holds the
 * payee's registration, address and amount breakdown, with record type "3" and segment "B" preset.
 * Fields follow declaration order, and their widths sum to 240. AlignMode.Right with '0' adds
 * zeros on the left, AlignMode.Left with ' ' adds spaces on the right, and AlignMode.Left with '0'
 * appends zeros on the right.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.Hsbc269.CNAB240.Registros.Lote1
{
    [FixedLengthRecord]
    public class Hsbc269Cnab240DetalheSegmentoB
    {
        [FieldFixedLength(3), CampoObrigatorio]
        public string CodigoDoBanco = "269";

        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        [FieldFixedLength(1), CampoObrigatorio]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string NumeroSequencialDoRegistroNoLote;

        [FieldFixedLength(1), CampoObrigatorio]
        public string Segmento = "B";

        /// <summary>
        /// Filler at positions 15 to 17, padded with spaces.
        /// </summary>
        [FieldFixedLength(3), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public int TipoInscricaoDoFavorecido;

        /// <summary>
        /// Padded to 14 positions: an 11-digit "12345678901" becomes "00012345678901".
        /// </summary>
        [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
        public string InscricaoDoFavorecido;

        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string FavorecidoEndereco;

        /// <summary>
        /// Like the header's Numero, this number is padded with '0' on the left: "12" becomes
        /// "00012".
        /// </summary>
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string FavorecidoNumero;

        [FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')]
        public string FavorecidoComplemento;

        [FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')]
        public string FavorecidoBairro;

        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string FavorecidoCidade;

        /// <summary>
        /// Zero-padded to 8 positions: "1234567" becomes "01234567".
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string FavorecidoCep;

        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string FavorecidoUf;

        /// <summary>
        /// Zeros go on the right here, so only a full 8-character date is written unchanged.
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Left, '0')]
        public string DataVencimento;

        /// <summary>
        /// ValorDocumento through ValorMulta are five 15-position amounts that share one converter
        /// and cover positions 136 to 210.
        /// </summary>
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDocumento;

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorAbatimento;

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDesconto;

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorMora;

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorMulta;

        /// <summary>
        /// "1030" is written as is, while "930" becomes "9300".
        /// </summary>
        [FieldFixedLength(4), FieldAlign(AlignMode.Left, '0')]
        public string HorarioEnvioTed;

        [FieldFixedLength(11), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        /// Codigo and Aviso also pad with '0' on the right: "12" in Codigo becomes "1200".
        /// </summary>
        [FieldFixedLength(4), FieldAlign(AlignMode.Left, '0')]
        public string Codigo;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, '0')]
        public string Aviso;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string TedInstrFinanceira;

        /// <summary>
        /// These are the final eight positions, 233 to 240.
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Left, ' ')]
        public string IdentIfnoSPB;
    }
}
