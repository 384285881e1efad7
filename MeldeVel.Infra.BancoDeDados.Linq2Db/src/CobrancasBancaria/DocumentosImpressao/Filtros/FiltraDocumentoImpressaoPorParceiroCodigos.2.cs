/*
 * Produces a predicate keeping documents whose ParceiroCodigo is contained in ParceirosCodigos.
 */
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.DocumentosImpressao.Filtros
{
    using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao;
    using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao.Filtros;
    using System;
    using System.Collections.Generic;
    using System.Linq.Expressions;

    public class FiltraDocumentoImpressaoPorParceiroCodigos : IFiltraDocumentoImpressaoPorParceiroCodigos
    {
        public List<string> ParceirosCodigos { get; set; }

        public Expression<Func<DocumentoImpressao, bool>> ObterExpressaoParaFiltro()
        {
            // No null or empty guard exists here, unlike the serial-number list filter, so an
            // empty list yields a predicate that matches no document.
            return s => ParceirosCodigos.Contains(s.ParceiroCodigo);
        }
    }
}
