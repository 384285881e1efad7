/*
 * Builds a filter that keeps remittances whose Ocorrencia equals TipoOcorrencia.
 */
using MeldeVel.Dominio.CobrancaBancaria.RemessasDeCobranca;
using MeldeVel.Dominio.CobrancaBancaria.RemessasDeCobranca.Filtros;
using System;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.RemessasDeCobranca.Filtros
{
    public class FiltraRemessaCobrancaPorTipo : IFiltraRemessaCobrancaPorTipo
    {
        public Expression<Func<RemessaCobranca, bool>> ObterExpressaoParaFiltro()
        {
            Expression<Func<RemessaCobranca, bool>> expression =
                s => s.Ocorrencia == TipoOcorrencia;
            return expression;
        }

        public string TipoOcorrencia { get; set; }
    }
}
