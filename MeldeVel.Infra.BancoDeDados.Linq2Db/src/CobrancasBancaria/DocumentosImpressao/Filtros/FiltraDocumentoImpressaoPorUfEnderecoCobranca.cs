/*
 * Matches documents whose billing-address state code equals CodigoDoEstado exactly. Because the
 * value is read from the captured instance, changes before evaluation take effect.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao;
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.DocumentosImpressao.Filtros
{
    public class FiltraDocumentoImpressaoPorUfEnderecoCobranca : IFiltraDocumentoImpressaoPorUfEnderecoCobranca
    {
        public string CodigoDoEstado { get; set; }

        public Expression<Func<DocumentoImpressao, bool>> ObterExpressaoParaFiltro()
        {
            return s => s.CodEstadoEnderecoCobranca == CodigoDoEstado;
        }
    }
}
