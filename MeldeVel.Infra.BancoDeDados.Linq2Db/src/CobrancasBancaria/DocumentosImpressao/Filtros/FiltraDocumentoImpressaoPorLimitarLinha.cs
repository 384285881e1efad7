/*
 * Implements the row-limit filter contract, and its ObterExpressaoParaFiltro always returns null
 * rather than a predicate.
 */
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao;
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao.Filtros;
using System;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.DocumentosImpressao.Filtros
{
    public class FiltraDocumentoImpressaoPorLimitarLinha : IFiltraDocumentoImpressaoPorLimitarLinha
    {
        public int NumeroDeLinha { get; set; }
        public Expression<Func<DocumentoImpressao, bool>> ObterExpressaoParaFiltro()
        {
            return null;
        }
    }
}
