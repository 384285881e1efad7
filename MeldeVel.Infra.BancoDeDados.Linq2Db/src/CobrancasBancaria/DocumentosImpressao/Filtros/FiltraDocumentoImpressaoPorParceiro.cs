/*
 * Builds a predicate that keeps documents whose ParceiroCodigo equals the single partner code held
 * in this filter.
 */
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao;
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao.Filtros;
using System;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.DocumentosImpressao.Filtros
{
    public class FiltraDocumentoImpressaoPorParceiro : IFiltraDocumentoImpressaoPorParceiro
    {
        public string ParceiroCodigo { get; set; }

        public Expression<Func<DocumentoImpressao, bool>> ObterExpressaoParaFiltro()
        {
            // The single-code comparison is plain equality.
            // FiltraDocumentoImpressaoPorParceiroCodigos covers matching against a list of codes.
            return s => s.ParceiroCodigo == ParceiroCodigo;
        }
    }
}
