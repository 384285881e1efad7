/*
 * Holds an ExibirParcela flag and returns null from ObterExpressaoParaFiltro in every case, so
 * this filter contributes no expression for the flag to the query.
 */
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.DocumentosImpressao.Filtros
{
    using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao;
    using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao.Filtros;
    using System;
    using System.Linq.Expressions;

    public class FiltraDocumentoImpressaoPorExibirParcela : IFiltraDocumentoImpressaoPorExibirParcela
    {
        public Expression<Func<DocumentoImpressao, bool>> ObterExpressaoParaFiltro()
        {
            return null;
        }

        public bool ExibirParcela { get; set; }
    }
}
