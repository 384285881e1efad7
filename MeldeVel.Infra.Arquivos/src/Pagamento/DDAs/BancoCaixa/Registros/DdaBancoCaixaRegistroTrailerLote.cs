using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.BancoCaixa.Registros
{
    /// <summary>
    /// Registro Trailler Lote - 5
    /// </summary>
    [FixedLengthRecord()]
    public class DdaBancoCaixaRegistroTrailerLote
    {
        /// <summary>
        /// This is the batch trailer. Its widths add up to 240: 3+4+1+9+6+18+18+181.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoBanco;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoLote;


        /// <summary>
        /// The record type "5" is in column 8, and no segment code follows it.
        /// </summary>
        [FieldFixedLength(1)]
        [CampoObrigatorio()]
        public string TipoDeRegistro = "5";

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos01;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuatidadeRegistros;

        /// <summary>
        /// This 18-character total uses two implied decimal places, while the currency quantity
        /// that follows uses five.
        /// </summary>
        [FieldFixedLength(18)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDosTitulos;

        [FieldFixedLength(18)]
        [FieldConverter(typeof(FiveDecimalsConverter))]
        public decimal QuantidadeMoeda;

        [FieldFixedLength(181)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos02;
    }
}
