/*
 * Builds a predicate that keeps documents whose Projeto equals the project string set on this
 * filter.
 */
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao;
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao.Filtros;
using System;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.DocumentosImpressao.Filtros
{
    public class FiltraDocumentoImpressaoPorProjeto : IFiltraDocumentoImpressaoPorProjeto
    {
        public string Projeto { get; set; }

        public Expression<Func<DocumentoImpressao, bool>> ObterExpressaoParaFiltro()
        {
            // Projeto is read from this instance when the expression is evaluated, so its value at
            // query time is the one used.
            return s => s.Projeto == Projeto;
        }
    }
}
