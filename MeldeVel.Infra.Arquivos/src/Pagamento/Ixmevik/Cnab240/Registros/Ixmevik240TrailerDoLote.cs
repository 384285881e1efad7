/*
 * Describes the line that closes a batch, record type "5". It carries the batch's record count and
 * paid total, and its occurrence codes fill the last ten columns (231-240). The widths add up to
 * 240.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.Ixmevik.Cnab240.Registros
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class Ixmevik240TrailerDoLote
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
        /// Columns 24-41. The text comes from TwoDecimalsConverter and is then left-padded with
        /// zeros to 18 columns, the same width the Lote3 trailer uses for its total.
        /// </summary>
        [FieldFixedLength(18)]
        [FieldConverter(typeof(Conversores.TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal TotalValorPagos;

        [FieldFixedLength(18)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeMoeda;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros;

        [FieldFixedLength(165)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Ocorrencias;
    }
}
