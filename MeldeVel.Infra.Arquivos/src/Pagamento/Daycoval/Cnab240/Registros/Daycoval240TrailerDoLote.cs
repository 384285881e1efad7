using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.Daycoval.Cnab240.Registros
{
    /// <summary>
    /// Batch trailer. TipoDeRegistro "5" marks it, and CodigoDoLote must match the batch header it
    /// closes. TotalValorPagos goes through TwoDecimalsConverter into 18 zero-padded columns, so
    /// the 18 columns hold the amount with its two decimal places and no separator.
    /// </summary>
    [FixedLengthRecord(FileHelpers.FixedMode.ExactLength)]
    public class Daycoval240TrailerDoLote
    {


        /// <summary>
        /// Obrigatório
        /// Numérico - Fixo 03
        /// </summary>
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco;

        /// <summary>
        /// Obrigatório
        /// Numérico
        /// </summary>
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;
        /// <summary>
        /// Obrigatório
        /// Numérico
        /// </summary>
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "5";

        /// <summary>
        /// Obrigatório
        /// Branco
        /// </summary>
        [FieldFixedLength(9), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>
        /// Obrigatório
        /// Numérico
        /// </summary>
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public int TotalDaQuantidadeDeRegistrosDoLote;

        /// <summary>
        /// Obrigatório
        /// Numérico
        /// Total Valor Pagos
        /// </summary>
        [FieldFixedLength(18), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal TotalValorPagos;

        /// <summary>
        /// Obrigatório
        /// Quantidade Moeda
        /// </summary>
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeMoeda;

        /// <summary>
        /// Opcional
        /// Brancos
        /// </summary>
        [FieldFixedLength(174), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        /// Ocorrencias has no FieldAlign, so it takes FileHelpers' default padding.
        /// </summary>
        [FieldFixedLength(10)]
        public string Ocorrencias;
    }
}
