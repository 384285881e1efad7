/*
 * Builds a predicate that keeps documents whose ModeloId equals the integer set on this filter.
 */
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao;
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao.Filtros;
using System;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.DocumentosImpressao.Filtros
{
    public class FiltraDocumentoImpressaoPorModelo : IFiltraDocumentoImpressaoPorModelo
    {
        public int ModeloId { get; set; }

        public Expression<Func<DocumentoImpressao, bool>> ObterExpressaoParaFiltro()
        {
            // With ModeloId left at its default of 0, only documents with ModeloId 0 pass.
            return s => s.ModeloId == ModeloId;
        }
    }
}
