/*
 * Always returns null, whatever is in Tipos, so this filter contributes no predicate. Callers must
 * therefore accept a null expression.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao;
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.DocumentosImpressao.Filtros
{
    public class FiltraDocumentoImpressaoPorTipo : IFiltraDocumentoImpressaoPorTipo
    {
        public List<int> Tipos { get; set; }

        public Expression<Func<DocumentoImpressao, bool>> ObterExpressaoParaFiltro()
        {
            return null;
        }
    }
}
