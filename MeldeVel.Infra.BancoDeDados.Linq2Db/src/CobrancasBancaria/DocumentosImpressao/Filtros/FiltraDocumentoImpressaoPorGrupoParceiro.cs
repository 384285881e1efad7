/*
 * Builds a predicate that keeps documents whose GrupoDoParceiro equals the configured group
 * string.
 */
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao;
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao.Filtros;
using System;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.DocumentosImpressao.Filtros
{
    public class FiltraDocumentoImpressaoPorGrupoParceiro : IFiltraDocumentoImpressaoPorGrupoParceiro
    {
        public string GrupoDoParceiro { get; set; }

        public Expression<Func<DocumentoImpressao, bool>> ObterExpressaoParaFiltro()
        {
            // The comparison is plain equality against this instance's property, read at
            // evaluation time rather than captured as a copy.
            return s => s.GrupoDoParceiro == GrupoDoParceiro;
        }
    }
}
