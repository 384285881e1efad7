using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanrisul.Cnb150.Registros
{
    /// <summary>
    /// Trailer record "Z": 1+6+17+126 = 150. The total in the trailer is 17 columns wide, two more
    /// than a single debit, which leaves room for the sum of many records.
    /// </summary>
    [FixedLengthRecord()]
    public class BancoBanrisulCob150SegmentoZTrailer
    {
        /// <summary>
        ///     código do registro "Z"
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoRegistro = "Z";

        /// <summary>
        /// Indica a quantidade total de registro tipo "F" que foram enviados para débito em conta.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TotalRegistro;


        /// <summary>
        ///     valor total geral do arquivo
        /// </summary>
        [FieldFixedLength(17)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorTotalRegistroArquivo;

        /// <summary>
        ///     Brancos
        /// </summary>
        [FieldFixedLength(126)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos;
    }
}
