using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.Ixmevik.Cnab240.Registros.Lote3
{
    /// <summary>
    /// Trailer for the Segment O batch. Its amount field is 18 columns, as in the general batch
    /// trailer.
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class Ixmevik240TrailerDoLote3
    {
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "5";

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TotalDaQuantidadeDeRegistrosDoLote;

        /// <summary>
        /// Written and read through TwoDecimalsConverter in 18 columns.
        /// </summary>
        [FieldFixedLength(18)]
        [FieldConverter(typeof(Conversores.TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal TotalValorPagos;

        [FieldFixedLength(189)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Ocorrencias;
    }
}
