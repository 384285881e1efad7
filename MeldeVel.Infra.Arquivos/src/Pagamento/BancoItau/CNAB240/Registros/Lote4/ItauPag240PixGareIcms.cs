/*
 * Lays out one GARE ICMS payment detail line of an Itaú CNAB240 batch, which FileHelpers reads or
 * writes field by field in declaration order. The first seven fields repeat the detail header
 * shared with the other N segments. The middle fields carry the state tax identification and four
 * amounts, and the last three fields match the other layouts at columns 196-240. The widths sum to
 * exactly 240, with no hidden field.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoItau.CNAB240.Registros.Lote4
{
    /// <summary>
    /// One 240-column record for a GARE ICMS payment, its fixed bank code, record type, segment letter and tribute at
    /// columns 1-3, 8, 14 and 18-19.
    /// Tributo "05" identifies the layout.
    /// </summary>
    [FixedLengthRecord()]
    public class ItauPag240PixGareIcms
    {
        [FieldFixedLength(3)]
        public string CodigoDoBanco = "341";
        #region Campos do Registro

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;
        [FieldFixedLength(1)]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;
        [FieldFixedLength(1)]
        public string Segmento = "N";

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeMovimento;
        [FieldFixedLength(2)]
        public string Tributo = "05";

        /// <summary>
        /// Columns 20-23. It is named CodigoDaReceita here, where the FGTS/GFIP and Darj layouts
        /// use CodigoDeReceita, so code that sets fields by name must use this spelling.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDaReceita;

        [FieldFixedLength(1)]
        public int TipoDaInscricaoDoContribuinte;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaInscricaoDoContribuinte;

        /// <summary>
        /// Columns 39-50, twelve columns where the Darj layout gives the state registration eight.
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaInscricaoEstadual;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DividaAtiva;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Referencia;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaParcelaNotificacao;

        /// <summary>
        /// Columns 83-138 hold four 14-column amounts in turn, each passed through
        /// TwoDecimalsConverter and then zero-padded on the left.
        /// </summary>
        [FieldFixedLength(14)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDaReceita;

        [FieldFixedLength(14)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDosJuros;

        [FieldFixedLength(14)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDaMulta;

        [FieldFixedLength(14)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoPagamento;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDeVencimento;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDoPagamento;

        /// <summary>
        /// Columns 155-165, eleven blanks that bring the contributor name to column 166, as in the
        /// Darj, GPS and IPVA/DPVAT layouts.
        /// </summary>
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        [FieldFixedLength(30)]
        public string NomeDoContribuinte;

        [FieldFixedLength(20)]
        public string NumeroDocAtribuidoPelaEmpresa;

        [FieldFixedLength(15)]
        public string NumeroaDocAtribuidoPeloBanco;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string OcorrenciasDeRetorno;


        #endregion

        #region Campos Fixos





        #endregion
    }
}
