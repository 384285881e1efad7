/*
 * Filters boletos whose TipoMeioPagamento equals the single TipoDePagamento value.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos.Filtros;
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Administracoes.Boletos
{
    public class FiltroBoletoPorTipoDePagamento : FiltroBoleto, IFiltroBoletoPorTipoPagamento
    {
        public int TipoDePagamento
        {
            get; set;
        }
        public override Expression<Func<Boleto, bool>> ObterExpressaoLambdaParaFiltro()
        {
            // This is the single-value counterpart of FiltroBoletoPorMeiosDePagamento, which tests
            // the same boleto member against a list.
            return c => c.TipoMeioPagamento == TipoDePagamento;
        }
    }
}
