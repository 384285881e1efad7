using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoItau.CNAB240.Registros.Lote4
{
    /// <summary>
    /// The batch trailer, 240 columns, the bank code at 1-3 and the record type at 8. Record type "5"
    /// distinguishes it from the detail records, which are type "3".
    /// </summary>
    [FixedLengthRecord()]
    public class ItauPag240PixTrailerDoLoteN
    {
        [FieldFixedLength(3)]
        public string CodigoDoBanco = "341";
        #region Campos do Registro

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;
        [FieldFixedLength(1)]
        public string TipoDeRegistro = "5";

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>
        /// Six zero-padded digits allow up to 999999 records in the batch.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TotalDaQuantidadeDeRegistrosDoLote;

        /// <summary>
        /// The four batch totals are 14 columns each. They are expected to match the sums of the
        /// detail records, because nothing here computes them.
        /// </summary>
        [FieldFixedLength(14)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal TotalValorPrincipal;

        [FieldFixedLength(14)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal TotalOutrasEntidades;

        [FieldFixedLength(14)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal TotalValorAcrescimo;

        [FieldFixedLength(14)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal TotalValorArrecadacao;

        /// <summary>
        /// The 151 filler columns place Ocorrencias at the end of the line (231-240).
        /// </summary>
        [FieldFixedLength(151)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(10)]
        public string Ocorrencias;

        #endregion

        #region Campos Fixos



        #endregion
    }
}
