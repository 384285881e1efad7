/*
 * Produces a predicate keeping documents whose NumeroDaRota equals this filter's route-number
 * string.
 */
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.DocumentosImpressao.Filtros
{
    using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao;
    using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao.Filtros;
    using System;
    using System.Linq.Expressions;

    public class FiltraDocumentoImpressaoPorNumeroRota : IFiltraDocumentoImpressaoPorNumeroRota
    {
        public Expression<Func<DocumentoImpressao, bool>> ObterExpressaoParaFiltro()
        {
            // NumeroDaRota is read through the captured this when the expression is evaluated, not
            // when it is returned.
            return s => s.NumeroDaRota == NumeroDaRota;
        }

        public string NumeroDaRota { get; set; }
    }
}
