/*
 * Keeps documents whose ParceiroCodigo appears in ParceirosCodigos, which is the list form of the
 * partner filter.
 */
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao;
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao.Filtros;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.DocumentosImpressao.Filtros
{
    public class FiltraDocumentoImpressaoPorParceiroCodigos : IFiltraDocumentoImpressaoPorParceiroCodigos
    {
        public List<string> ParceirosCodigos { get; set; }

        public Expression<Func<DocumentoImpressao, bool>> ObterExpressaoParaFiltro()
        {
            // There is no empty check, so an empty list matches no document. For example, ["P1",
            // "P2"] keeps documents from either of those two codes.
            return s => ParceirosCodigos.Contains(s.ParceiroCodigo);
        }
    }
}
