/*
 * Reads the 400-character closing line of a return file with FileHelpers. It holds counts and
 * totals for the portfolio, for the records and for settled titles. Field widths in declaration
 * order sum to 400.
 */
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanrisul.Cnb400.Registros.Retorno
{
    using FileHelpers;
    [FixedLengthRecord()]
    public class BancoBanrisulCob400TrailerRetorno
    {
        [FieldFixedLength(01)][FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro  = "9";//Tipo de Registro	(001 a 001)
        [FieldFixedLength(16)][FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;
        [FieldFixedLength(08)][FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeTituloCarteira;
        /// <summary>
        /// Positions 26 to 39, converted by TwoDecimalsConverter like ValorTotalRegistro and
        /// ValorTotaLiquidado.
        /// </summary>
        [FieldFixedLength(14)][FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorTotalCarteira;
        [FieldFixedLength(08)][FieldAlign(AlignMode.Right, '0')]
        public string NumeroSequencialArquivo;
        [FieldFixedLength(01)][FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
        /// <summary>
        /// Counts are text, so leading zeros are kept as read.
        /// </summary>
        [FieldFixedLength(07)][FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeRegistros;
        [FieldFixedLength(15)][FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorTotalRegistro;
        [FieldFixedLength(07)][FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeTitulosLiquidado;
        [FieldFixedLength(15)][FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorTotaLiquidado;
        [FieldFixedLength(269)][FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;
        /// <summary>
        /// Positions 362 to 379; with ValorTotaReteio this block stays text, so its amount gets no
        /// decimal conversion.
        /// </summary>
        [FieldFixedLength(18)][FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeRateioEfetuado;
        [FieldFixedLength(15)][FieldAlign(AlignMode.Right, '0')]
        public string ValorTotaReteio;
        /// <summary>
        /// Positions 395 to 400 close the line.
        /// </summary>
        [FieldFixedLength(6)][FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }
}
