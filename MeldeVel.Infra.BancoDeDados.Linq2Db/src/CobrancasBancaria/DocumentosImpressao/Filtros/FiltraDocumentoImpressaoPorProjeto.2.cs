/*
 * Produces a predicate keeping documents whose Projeto equals the configured project string.
 */
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.DocumentosImpressao.Filtros
{
    using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao;
    using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao.Filtros;
    using System;
    using System.Linq.Expressions;

    public class FiltraDocumentoImpressaoPorProjeto : IFiltraDocumentoImpressaoPorProjeto
    {
        public Expression<Func<DocumentoImpressao, bool>> ObterExpressaoParaFiltro()
        {
            // Projeto is read through the captured this when the expression is evaluated.
            return s => s.Projeto == Projeto;
        }

        public string Projeto { get; set; }
    }
}
