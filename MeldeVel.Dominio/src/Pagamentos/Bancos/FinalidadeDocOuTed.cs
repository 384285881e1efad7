/*
 * Describes one transfer purpose code offered by a bank, with its description and the payment type
 * it applies to.
 */
using MeldeVel.Dominio.Pagamentos.TipoDePagamentoBanco;

namespace MeldeVel.Dominio.Pagamentos.Bancos
{
    
    public class FinalidadeDocOuTed
    {
        public string CodigoDoBanco { get; set; }
        public string Codigo { get; set; }
        public string Descricao { get; set; }
        public int TipoDePagamento { get; set; }
        /// <summary>
        /// Typed view over the stored integer, read and written by a plain cast.
        /// </summary>
        public TipoDePagamentoBancoEnum TipoDePagamentoEnum
        {
            get { return (TipoDePagamentoBancoEnum)TipoDePagamento; }
            set { TipoDePagamento = (int)value; }
        }
    }
}
