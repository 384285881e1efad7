/*
 * Filters documents whose Status exactly equals the configured string. The property is read
 * through the captured instance whenever the expression is evaluated.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao;
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.DocumentosImpressao.Filtros
{
    public class FiltraDocumentoImpressaoPorStatus : IFiltraDocumentoImpressaoPorStatus
    {
        public string Status { get; set; }

        public Expression<Func<DocumentoImpressao, bool>> ObterExpressaoParaFiltro()
        {
            return d => d.Status == Status;
        }
    }
}
