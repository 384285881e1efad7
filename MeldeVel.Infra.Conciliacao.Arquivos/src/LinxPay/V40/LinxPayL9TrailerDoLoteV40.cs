using FileHelpers;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.LinxPay.V40
{
    /// <summary>
    /// Batch trailer record. TotalRegistroTransacao counts the transaction records in the batch,
    /// stored as six zero-padded digits.
    /// </summary>
    [FixedLengthRecord()]
    public class LinxPayL9TrailerDoLoteV40
    {
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro; //Numeric 2

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TotalRegistroTransacao; //Numeric 2

        /// <summary>
        /// The credit total is kept as raw text with no converter applied. Whoever uses it must
        /// place the decimal point: per the note, 11 integer digits and 3 decimals, so
        /// 00000001234500 means 12345.000.
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TotalValoresCredito; //11 inteiros, 3 decimais: Somatório total de créditos ( Soma de valores de campo 14 do leiaute CV )

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequenciaRegistro; //Numeric 2
    }
}
