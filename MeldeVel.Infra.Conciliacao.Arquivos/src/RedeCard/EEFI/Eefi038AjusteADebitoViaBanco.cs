/*
 * Describes the bank-debit adjustment line of the EEFI layout as a fixed-width record that
 * FileHelpers fills by position in declaration order. Its first 67 characters match the widths of
 * the credit and antecipation records, though DataDeEmissao stays text here. DataDoDebito is the
 * only date parsed, NumeroDoRvOriginal is the only integer, and amounts go through
 * Convert2Decimal.
 */
using MeldeVel.Infra.Tipos.Extensoes;
using FileHelpers;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.RedeCard.EEFI
{
    /// <summary>
    /// The 30 required fields add up to 302 characters; the two optional trailing fields bring the
    /// line to 307.
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class Eefi038AjusteADebitoViaBanco
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;   //N(3) =SEMPRE= 038

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoPv;       //N(9)

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoDocumento;    //N(11)

        /// <summary>
        /// Kept as text, so an invalid date here does not stop the line from reading, unlike
        /// DataDoDebito further on.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDeEmissao;    //N(8) DDMMYYYY

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorDoDebito;            //N(15) 2 decimais

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NaturezaDoDebito;  //N(1) =SEMPRE= 4

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaCorrente;

        /// <summary>
        /// Read as int. The largest nine-digit value, 999,999,999, stays below int.MaxValue.
        /// </summary>
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroDoRvOriginal;    //N(9)

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDoRvOriginal;    //N(8) DDMMYYYY

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorDoCreditoOriginal;    //N(15) Exato

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string MotivoDoDebito;    //N(2)

        /// <summary>
        /// With left alignment and spaces, a shorter description keeps its text at the start on
        /// write, and blanks fill the rest of the 28 positions.
        /// </summary>
        [FieldFixedLength(28)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DescricaoDoMotivoDoDebito;    //A(1,28)

        [FieldFixedLength(16)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDoCartao;    //A(16)

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaCarta;    //N(15)

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string MesDeReferencia;    //N(6) AAAAMM

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDaCarta;    //N(8) DDMMYYYY

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorDoCancelamentoSolicitado;    //N(15) Exato

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoProcesso;    //N(15)

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoPvOriginal;    //N(9)

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDaTransacaoCv;    //N(08) DDMMAAAA

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoNsu;    //N(12)

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoResunoDoDebito;    //N(9)

        /// <summary>
        /// A value that is not a valid ddMMyyyy date makes the whole line fail to read.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public System.DateTime DataDoDebito;    //N(8) DDMMYYYY

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorDaTransacaoOriginal;    //N(15) Exato

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroAutorizacao;    //N(6)

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeDebito;    //N(1)

        /// <summary>
        /// ValorTotalDoDebito covers positions 273 to 287, and ValorPendente covers 288 to 302, the
        /// last required column.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorTotalDoDebito;    //N(15) 2 decimais

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorPendente;    //N(15) 2 decimais

        //Não será utilizado únicamente utilizado para compelmentar layout
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldOptional]
        public string BandeiraRvOrigem;

        //Não será utilizado únicamente utilizado para compelmentar layout
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Left, ' ')]
        [FieldOptional]
        public string MotivoDebito;
    }
}
