using FileHelpers;

using MeldeVel.Infra.Arquivos.Conversores;


namespace MeldeVel.Infra.Arquivos.Pagamento.Citibank.Colombia.PayLink1024.Registros
{
    /// <summary>
    /// Closing TRL line of the PayLink file. Its widths add up to 100 characters: 3 + 15 + 15 + 15
    /// + 15 + 37. The counts are strings, so the caller must format them as digits. Zero fill only
    /// pads them on the left.
    /// </summary>
    [FixedLengthRecord]
    public class TrailerRecord100
    {
        /// <summary>
        /// The literal TRL marks this line as the trailer. The field initializer supplies it, so
        /// callers should not overwrite it.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoRegistro = "TRL"; //(3N) Fixed TRL
        //Total number of transactions including all header line counts
        //No of ‘1’ line + no. of ‘2’ line + no. of ‘3’ line
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDeTransacoes;
        //(15N)
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorTotalTransacoes;
        //(15N)
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroRegistrosDeTerceiros;
        //(15N) Total number of all records
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroTotalDeRegistros;
        /// <summary>
        /// Space filler that brings the trailer to exactly 100 characters. Shrink it by the same
        /// amount if any field above is widened.
        /// </summary>
        [FieldFixedLength(37)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;
    }
}
