using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoItau.CNAB240.Registros.Lote4
{
    /// <summary>
    /// One 240-column record for a Darj tax payment. FileHelpers lays fields out in declaration
    /// order, so the widths here add up to exactly 240 (the fixed bank code,
    /// record type, segment letter and tribute "04" at columns 1-3, 8, 14 and 18-19).
    /// Resizing, adding or reordering a field shifts every column after it.
    /// </summary>
    [FixedLengthRecord()]
    public class ItauPag240PixDarj
    {
        /// <summary>
        /// Bank code, columns 1-3. Tributo "04" (columns 18-19) is what marks this record as a Darj
        /// payment.
        /// </summary>
        [FieldFixedLength(3)]
        [CampoObrigatorio()]
        public string CodigoDoBanco = "341";
        #region Campos do Registro

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;
        [FieldFixedLength(1)]
        [CampoObrigatorio()]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;
        [FieldFixedLength(1)]
        [CampoObrigatorio()]
        public string Segmento = "N";

        [FieldFixedLength(3)]
        [CampoObrigatorio()]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeMovimento;
        [FieldFixedLength(2)]
        [CampoObrigatorio()]
        public string Tributo = "04";

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDeReceita;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDaInscricaoDoContribuinte;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaInscricaoDoContribuinte;

        /// <summary>
        /// Like the neighbouring numeric fields, this one is right-aligned and zero-padded.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroDaInscricaoEstadual;

        [FieldFixedLength(16)]
        public int NumeroDoDocumentoDeOrigem;

        /// <summary>
        /// One filler column. Together with Brancos2 it keeps the amounts and dates on their
        /// expected columns.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>
        /// The five amounts are each 14 columns wide, zero-padded on the left. Their text form is
        /// produced by TwoDecimalsConverter.
        /// </summary>
        [FieldFixedLength(14)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorPrincipal;

        [FieldFixedLength(14)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDaAtualizacaoMonetaria;

        [FieldFixedLength(14)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDaMora;

        [FieldFixedLength(14)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDaMulta;

        [FieldFixedLength(14)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorTotal;

        /// <summary>
        /// This is a string, so the caller supplies the 8 characters already formatted. A shorter
        /// value is padded with leading zeros.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDeVencimento;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDoPagamento;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string PeriodoDeReferencia;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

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
