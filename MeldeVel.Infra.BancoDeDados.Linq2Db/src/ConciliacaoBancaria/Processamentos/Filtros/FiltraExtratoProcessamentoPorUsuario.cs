/*
 * Builds a predicate that keeps processing records whose UsuarioProcesso equals this filter's
 * UsuarioProcesso property.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.ConciliacaoBancaria.Processamento;
using MeldeVel.Dominio.ConciliacaoBancaria.Processamento.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoBancaria.Processamentos.Filtros
{
    public class FiltraExtratoProcessamentoPorUsuario : IFiltraExtratoProcessamentoPorUsuario
    {
        public Expression<Func<ExtratoProcessamento, bool>> ObterExpressaoLambdaParaFiltro()
        {
            // The property is captured by reference to this, not copied. Its value when the query
            // runs is the one compared.
            return s => s.UsuarioProcesso == UsuarioProcesso;
        }

        public string UsuarioProcesso { get; set; }
    }
}
