/*
 * Produces a predicate matching a single partner: documents whose ParceiroCodigo equals this
 * filter's ParceiroCodigo.
 */
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.DocumentosImpressao.Filtros
{
    using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao;
    using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao.Filtros;
    using System;
    using System.Linq.Expressions;

    public class FiltraDocumentoImpressaoPorParceiro : IFiltraDocumentoImpressaoPorParceiro
    {
        public Expression<Func<DocumentoImpressao, bool>> ObterExpressaoParaFiltro()
        {
            // For several partners at once, the codes-list filter applies Contains over
            // ParceirosCodigos instead.
            return s => s.ParceiroCodigo == ParceiroCodigo;
        }

        public string ParceiroCodigo { get; set; }
    }
}
