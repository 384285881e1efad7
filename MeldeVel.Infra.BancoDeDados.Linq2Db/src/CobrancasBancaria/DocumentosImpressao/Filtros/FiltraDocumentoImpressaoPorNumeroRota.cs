/*
 * Builds a predicate that keeps documents whose NumeroDaRota string equals the route number set on
 * this filter.
 */
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao;
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao.Filtros;
using System;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.DocumentosImpressao.Filtros
{
    public class FiltraDocumentoImpressaoPorNumeroRota : IFiltraDocumentoImpressaoPorNumeroRota
    {
        public string NumeroDaRota { get; set; }

        public Expression<Func<DocumentoImpressao, bool>> ObterExpressaoParaFiltro()
        {
            // NumeroDaRota is compared as text, so "7" and "07" are different values here.
            return s => s.NumeroDaRota == NumeroDaRota;
        }
    }
}
