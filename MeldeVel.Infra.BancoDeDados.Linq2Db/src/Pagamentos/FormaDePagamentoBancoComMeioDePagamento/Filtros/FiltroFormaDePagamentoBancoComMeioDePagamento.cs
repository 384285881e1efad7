using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.Transferencia;
using MeldeVel.Dominio.Pagamentos.DDAs.Filtros;
using MeldeVel.Dominio.Pagamentos.FormaDePagamentoBancoComMeioDePagamento;
using MeldeVel.Dominio.Pagamentos.FormaDePagamentoBancoComMeioDePagamento.Filtros;
using System;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.FormaDePagamentoBancoComMeioDePagamento.Filtros
{
    /// <summary>
    /// Filtro de vínculos de forma de pagamento banco com meio de pagamento.
    /// </summary>
    public abstract class FiltroFormaDePagamentoBancoComMeioDePagamento : IFiltroFormaDePagamentoBancoComMeioDePagamento
    {
        /// <summary>
        /// Obtém expressão Lamda para fazer parte da construção da cláusula Where do Linq2Db.
        /// </summary>
        /// <returns>Expressão.</returns>
        public abstract Expression<Func<VinculoDeFormaDePagamentoBancoComMeioDePagamento, bool>> ObterExpressaoLambdaParaFiltro();
    }
    /// <summary>
    /// Filtro de vínculos de forma de pagamento banco com meio de pagamento por forma de pagamento.
    /// </summary>
    public class FiltroFormaDePagamentoBancoComMeioDePagamentoPorFormaDePagamento : FiltroFormaDePagamentoBancoComMeioDePagamento, IFiltroFormaDePagamentoBancoComMeioDePagamentoPorFormaDePagamento
    {
        #region "PROPRIEDADES"
        /// <summary>
        /// Tipo da forma de pagamento.
        /// </summary>
        public TiposDeFormaDePagamentoBancoEnum FormaDePagamentoBanco { get; set; }
        #endregion

        #region "MÉTODOS PÚBLICOS"
        /// <summary>
        /// Obtém expressão Lamda para fazer parte da construção da cláusula Where do Linq2Db.
        /// </summary>
        /// <returns>Expressão.</returns>
        public override Expression<Func<VinculoDeFormaDePagamentoBancoComMeioDePagamento, bool>> ObterExpressaoLambdaParaFiltro()
        {
            // Both sides are cast to int so the comparison is between integers, matching how the
            // column is stored. The property is read when the query runs, not when the expression
            // is built.
            return c => (int)c.FormaDePagamentoBanco == (int)FormaDePagamentoBanco;
        }
        #endregion
    }
    /// <summary>
    /// Filtro de vínculos de forma de pagamento banco com meio de pagamento por meio de pagamento.
    /// </summary>
    public class FiltroFormaDePagamentoBancoComMeioDePagamentoPorMeioDePagamento : FiltroFormaDePagamentoBancoComMeioDePagamento, IFiltroFormaDePagamentoBancoComMeioDePagamentoPorMeioDePagamento
    {
        #region "PROPRIEDADES"
        /// <summary>
        /// Tipo do meio de pagamento.
        /// </summary>
        public TiposDeMeioPagamento MeioDePagamento { get; set; }
        #endregion
        #region "MÉTODOS PÚBLICOS"
        /// <summary>
        /// Obtém expressão Lamda para fazer parte da construção da cláusula Where do Linq2Db.
        /// </summary>
        /// <returns>Expressão.</returns>
        public override Expression<Func<VinculoDeFormaDePagamentoBancoComMeioDePagamento, bool>> ObterExpressaoLambdaParaFiltro()
        {
            // Compares as integers, matching the int converter registered for
            // TiposDeMeioPagamento; the filter's current MeioDePagamento value is captured by
            // reference.
            return s => (int)s.MeioDePagamento == (int)MeioDePagamento;
        }
        #endregion
    }
    /// <summary>
    /// Filtro de vínculos de forma de pagamento banco com meio de pagamento por segmento de boleto.
    /// </summary>
    public class FiltroFormaDePagamentoBancoComMeioDePagamentoPorSegmentoDoBoleto : FiltroFormaDePagamentoBancoComMeioDePagamento, IFiltroFormaDePagamentoBancoComMeioDePagamentoPorSegmentoDoBoleto
    {
        #region "PROPRIEDADES"
        /// <summary>
        /// Tipo do segmento de boleto.
        /// </summary>
        public TipoSegmentoDeBoletoEnum SegmentoDoBoleto { get; set; }
        #endregion
        #region "MÉTODOS PÚBLICOS"
        /// <summary>
        /// Obtém expressão Lamda para fazer parte da construção da cláusula Where do Linq2Db.
        /// </summary>
        /// <returns>Expressão.</returns>
        public override Expression<Func<VinculoDeFormaDePagamentoBancoComMeioDePagamento, bool>> ObterExpressaoLambdaParaFiltro()
        {
            // Integer comparison on the boleto segment; with no value set, the enum default (0) is
            // used, so an unset filter matches rows whose stored value is 0.
            return s => (int)s.SegmentoDoBoleto == (int)SegmentoDoBoleto;
        }
        #endregion
    }
    /// <summary>
    /// Filtro de vínculos de forma de pagamento banco com meio de pagamento por tipo de transferência.
    /// </summary>
    public class FiltroFormaDePagamentoBancoComMeioDePagamentoPorTipoDeTransferencia : FiltroFormaDePagamentoBancoComMeioDePagamento, IFiltroFormaDePagamentoBancoComMeioDePagamentoPorTipoDeTransferencia
    {
        #region "PROPRIEDADES"
        /// <summary>
        /// Tipo de transferência.
        /// </summary>
        public TiposDeTransferenciaEnum TipoDeTransferencia { get; set; }
        #endregion
        #region "MÉTODOS PÚBLICOS"
        /// <summary>
        /// Obtém expressão Lamda para fazer parte da construção da cláusula Where do Linq2Db.
        /// </summary>
        /// <returns>Expressão.</returns>
        public override Expression<Func<VinculoDeFormaDePagamentoBancoComMeioDePagamento, bool>> ObterExpressaoLambdaParaFiltro()
        {
            // Integer comparison on transfer type; an unset property falls back to the enum
            // default (0), so it is never skipped as null.
            return s => (int)s.TipoDeTransferencia == (int)TipoDeTransferencia;
        }
        #endregion
    }
}
