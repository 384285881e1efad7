/*
 * Produces a predicate keeping documents whose GrupoDoParceiro matches this filter's value.
 */
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.DocumentosImpressao.Filtros
{
    using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao;
    using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao.Filtros;
    using System;
    using System.Linq.Expressions;

    public class FiltraDocumentoImpressaoPorGrupoParceiro : IFiltraDocumentoImpressaoPorGrupoParceiro
    {
        public string GrupoDoParceiro { get; set; }        

        public Expression<Func<DocumentoImpressao, bool>> ObterExpressaoParaFiltro()
        {
            // Inside the lambda, s.GrupoDoParceiro is the document's value and the bare
            // GrupoDoParceiro is this filter's property, read when the expression is evaluated.
            return s => s.GrupoDoParceiro == GrupoDoParceiro;
        }
    }
}
