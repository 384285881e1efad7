/*
 * Abstract base for the receipt filters: each subclass turns its own settable properties into a
 * predicate expression over ComprovanteDeCartaoSap rows.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.ConciliacaoDeCartao.ComprovantesDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.ComprovantesDeCartao.Filtro;
using MeldeVel.Dominio.ConciliacaoDeCartao.Enums;
using MeldeVel.Dominio.Filtros;
using MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoDeCartao.ComprovantesDeCartao;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoDeCartao.ComprovantesDeCartao.Filtros
{
    public abstract class FiltroComprovanteDeCartao : IFiltroComprovanteDeCartao
    {
        public abstract Expression<Func<ComprovanteDeCartaoSap, bool>> ObterExpressaoLambdaParaFiltro();
    }
}
