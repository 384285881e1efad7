/*
 * Keeps documents whose FilialCodigo appears in FilialIds.
 */
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao;
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao.Filtros;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.DocumentosImpressao.Filtros
{
    public class FiltraDocumentoImpressaoPorFilial : IFiltraDocumentoImpressaoPorFilial
    {
        public List<int> FilialIds { get; set; }

        public Expression<Func<DocumentoImpressao, bool>> ObterExpressaoParaFiltro()
        {
            // With an empty FilialIds, the Contains test is false for every document, so none
            // match. The DocumentoIds filter differs here, since it returns null for an empty
            // list.
            return s => FilialIds.Contains(s.FilialCodigo);
        }
    }
}
