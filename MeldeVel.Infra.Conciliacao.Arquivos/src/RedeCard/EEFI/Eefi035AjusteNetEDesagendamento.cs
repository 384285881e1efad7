/*
 * Describes the adjustment line of the EEFI layout, covering net adjustments and unscheduling, as
 * a fixed-width record that FileHelpers fills by position in declaration order. Only DataDoAjuste
 * is parsed as a date; every other date column stays raw text, and amounts go through
 * Convert2Decimal. Fields whose own comments mark them as not used still have to stay, because
 * dropping one would shift every later column.
 */
using MeldeVel.Infra.Tipos.Extensoes;
using FileHelpers;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.RedeCard.EEFI
{
    /// <summary>
    /// The 29 required fields add up to 298 characters. With all six optional trailing fields the
    /// line reaches 316.
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class Eefi035AjusteNetEDesagendamento
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoPvAjustado;    //Não utilizado

        /// <summary>
        /// The adjusted RV number stays text while NumeroDoRvOriginal is read as int, so comparing
        /// the two needs a conversion.
        /// </summary>
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoRvAjustado;

        /// <summary>
        /// A value that is not a valid ddMMyyyy date makes the whole line fail to read.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public System.DateTime DataDoAjuste;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorDoAjuste;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NaturezaDoAjuste;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string MovitoDoAjuste;

        [FieldFixedLength(28)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DescricaoDoAjuste;

        [FieldFixedLength(16)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDoCartao;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDaTransacaoCv;    // DDMMYYYY

        /// <summary>
        /// Read as int. Nine digits fit, since 999,999,999 is below int.MaxValue.
        /// </summary>
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroDoRvOriginal;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaCarta;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDaCarta;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string MesDeReferencia;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoPvOriginal;    //Não utilizado

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDoRvOriginal;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorDaTransacao;

        /// <summary>
        /// Padded with a space on the left instead of the '0' its neighbours use. For a
        /// one-character field the pad only shows when the value is empty on write.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string TipoDeMovimento;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDoCredito;

        /// <summary>
        /// Occupies positions 179 to 193 of the line. The following amounts continue in
        /// 15-character steps up to position 238.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal NovoValorDaParcela;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorOriginalDaParcela;    //Não utilizado

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorBrutoRvOriginal;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorDoCancelamentoSolicitado;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoNsu;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroAutorizacao;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeDebito;    //Sempre V

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaOrdemDeDebito;    //Não utilizado

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorTotalDoDebito;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorPendente;    //Não utilizado

        /// <summary>
        /// Each of these six trailing fields carries FieldOptional. DataRvAjustado stays unparsed
        /// text like the other dates here, except DataDoAjuste.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldOptional]
        public string BandeiraRvOrigem;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldOptional]
        public string BandeiraRvAjustado;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldOptional]
        public string NumeroParcelaRvAjustado;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldOptional]
        public string NumeroParcelaRvOriginal;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldOptional]
        public string DataRvAjustado;

        //Não será utilizado únicamente utilizado para compelmentar registro com bitmap do cartão 
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldOptional]
        public string Livre;
    }
}
