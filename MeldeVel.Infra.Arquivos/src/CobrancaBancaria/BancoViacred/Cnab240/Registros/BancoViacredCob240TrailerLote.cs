/*
 * Maps the 240-column batch trailer for FileHelpers, where field order fixes each column and the
 * attributes set width, alignment and fill. The record count and the four per-type title counts
 * are zero-padded strings. The matching totals are decimals passed through TwoDecimalsConverter.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoViacred.Cnab240.Registros
{
    /// <summary>
    /// Batch trailer. Four quantity and value pairs, one per collection type, fill columns 24 to
    /// 114.
    /// </summary>
    [FixedLengthRecord]
    public class BancoViacredCob240TrailerLote
    {
        [FieldAlign(AlignMode.Right, '0'), FieldFixedLength(3)]
        public string Banco;

        [FieldAlign(AlignMode.Right, '0'), FieldFixedLength(4)]
        public string LoteDeServico;

        /// <summary>
        /// The '9' fill only shows if this is emptied, which writes "9"; the default "5" already
        /// fills the column.
        /// </summary>
        [FieldAlign(AlignMode.Right, '9'), FieldFixedLength(1)]
        public string TipoDeRegistro = "5";

        /// <summary>
        /// Right-aligned with space fill, so when unset this is nine blanks in columns 9 to 17.
        /// </summary>
        [FieldAlign(AlignMode.Right, ' '), FieldFixedLength(9)]
        public string Brancos;

        /// <summary>
        /// Zero-padded to six columns, so a batch count of 12 is written as "000012".
        /// </summary>
        [FieldAlign(AlignMode.Right, '0'), FieldFixedLength(6)]
        public string QuantidadeRegistroLote;

        [FieldAlign(AlignMode.Right, '0'), FieldFixedLength(6)]
        public string QuantidadeTituloCobrancaSimples;

        /// <summary>
        /// 17 columns wide, not the 15 used by the segment amounts, to hold batch totals. The value
        /// goes through TwoDecimalsConverter.
        /// </summary>
        [FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0'), FieldFixedLength(17)]
        public decimal ValorTituloCobrancaSimples;

        /// <summary>
        /// The vinculada, caucionada and descontada pairs repeat the simples layout: a 6-column
        /// count followed by a 17-column amount.
        /// </summary>
        [FieldAlign(AlignMode.Right, '0'), FieldFixedLength(6)]
        public string QuantidadeTituloCobrancaVinculada;

        [FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0'), FieldFixedLength(17)]
        public decimal ValorTituloCobrancaVinculada;

        [FieldAlign(AlignMode.Right, '0'), FieldFixedLength(6)]
        public string QuantidadeTituloCobrancaCaucionada;

        [FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0'), FieldFixedLength(17)]
        public decimal ValorTituloCobrancaCaucionada;

        [FieldAlign(AlignMode.Right, '0'), FieldFixedLength(6)]
        public string QuantidadeTituloCobrancaDescontada;

        [FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0'), FieldFixedLength(17)]
        public decimal ValorTituloCobrancaDescontada;

        /// <summary>
        /// Eight zero-padded columns, 116 to 123, between the last amount and the trailing blanks.
        /// </summary>
        [FieldAlign(AlignMode.Right, '0'), FieldFixedLength(8)]
        public string AvisoDeLancamento;

        /// <summary>
        /// 117 blanks bring the record to column 240.
        /// </summary>
        [FieldAlign(AlignMode.Left, ' '), FieldFixedLength(117)]
        public string Brancos4;
    }
}
