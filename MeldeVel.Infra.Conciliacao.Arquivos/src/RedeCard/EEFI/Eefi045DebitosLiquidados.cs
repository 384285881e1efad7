/*
 * Reads one settled-debit line into twenty-six fixed-width fields. The required part is 271
 * characters long, and two optional fields bring it to 276. Up to MesDeReferencia the columns
 * match the pending-debit record. After that, a single settled amount and date replace the paid,
 * date and pending trio, so the remaining columns sit 15 characters earlier. Dates remain unparsed
 * strings. Amounts use Convert2Decimal, and field order fixes every column offset.
 */
using FileHelpers;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.RedeCard.EEFI
{
    /// <summary>
    /// Eefi045DebitosLiquidados no formato CMP 
    /// </summary>
    [FixedLengthRecord()]
    public class Eefi045DebitosLiquidados
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoPv;

        /// <summary>
        /// An eleven-character order number kept as text, so leading zeros are kept.
        /// </summary>
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaOrDemDeDebito;

        /// <summary>
        /// This date and the other date columns stay as raw ddMMyyyy-width text, and no date check
        /// is made on read.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDaOrdemDeDebito;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Tipos.Extensoes.Convert2Decimal))]
        public decimal ValorDaOd;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string MovitoDoAjuste;

        [FieldFixedLength(28)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DescricaoDoAjuste;

        [FieldFixedLength(16)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoCartao;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoNsu;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDaTransacaoCv; 

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroAutorizacao;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Tipos.Extensoes.Convert2Decimal))]
        public decimal ValorDaTransacaoOriginal;

        /// <summary>
        /// Nine-digit int, at most 999999999, which stays within int range.
        /// </summary>
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroDoRvOriginal;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDoRvOriginal;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoPvOriginal;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaCarta;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDaCarta;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NrProcessoChargeback;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string MesDeReferencia;

        /// <summary>
        /// Settled amount at columns 204 to 218, followed by its eight-character settlement date.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Tipos.Extensoes.Convert2Decimal))]
        public decimal ValorLiquidado;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDaLiquidacao;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NrProcessoRentencao;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoMeioDeRentencao;

        [FieldFixedLength(28)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string MeioDeCompensacao;

        /// <summary>
        /// Optional: a line ending at column 271 still parses, with Bandeira and MotivoAjuste
        /// unset. Both must stay at the end of the record.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, '0')]
        [FieldOptional()]
        public string Bandeira;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Left, ' ')]
        [FieldOptional()]
        public string MotivoAjuste;
    }
}
