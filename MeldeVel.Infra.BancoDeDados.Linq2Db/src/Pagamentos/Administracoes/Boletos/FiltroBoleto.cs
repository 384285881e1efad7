/*
 * Abstract base for boleto filters: each subclass supplies its predicate over Boleto as an
 * expression tree rather than a compiled delegate.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos.Filtros;
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Administracoes.Boletos
{
    public abstract class FiltroBoleto : IFiltroBoleto
    {
        public abstract Expression<Func<Boleto, bool>> ObterExpressaoLambdaParaFiltro();
    }
}
