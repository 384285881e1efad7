/*
 * Lays out a BTG CNAB 240 batch trailer, with record type "5", as a FileHelpers fixed-length
 * record written in declaration order. After a 23-character prefix (bank, batch, type, blanks and
 * the batch record count), there are four pairs of a 6-column title count and a 17-column total:
 * simple, linked, pledged and discounted collection. Each pair takes 23 columns. The totals go
 * through TwoDecimalsConverter. An 8-column notice number and 117 blanks complete the record: 23 +
 * 4×23 + 8 + 117 = 240 characters.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBTG.Cnab240.Registros
{
    using FileHelpers;
    using MeldeVel.Infra.Arquivos.Conversores;

    [FixedLengthRecord()]
    public class BancoBTGCob240TrailerLote
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        /// <summary>
        /// The fill character is '9', but the field is one character wide, so the default "5" is
        /// written unchanged.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '9')]
        public string TipoDeRegistro = "5";

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>
        /// Right-aligned with zeros, so a count of "12" is written as "000012".
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeRegistroLote;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeTitulosCobrancaSimples;

        /// <summary>
        /// Each total is 17 columns wide and zero-filled on the left.
        /// </summary>
        [FieldFixedLength(17)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal TotalDosTitulosSimples;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeTitulosCobrancaVinculada;

        [FieldFixedLength(17)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal TotalDosTitulosVinculada;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeTitulosCobrancaCaucionada;

        [FieldFixedLength(17)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal TotalDosTitulosCaucionada;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeTitulosCobrancaDescontada;

        [FieldFixedLength(17)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal TotalDosTitulosDescontada;

        /// <summary>
        /// Left-aligned and space-padded, unlike the numeric columns before it.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroAviso;

        /// <summary>
        /// Completes the record from column 124 to 240.
        /// </summary>
        [FieldFixedLength(117)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
    }
}
