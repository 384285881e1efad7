/*
 * Supplies a LINQ filter on customer installments that keeps those whose document type code, cast
 * to the enum, appears in TiposDeDocumentosDaParcelas.
 */
using MeldeVel.Dominio.Pagamentos.ParcelaClientes;
using System;
using System.Collections.Generic;
using MeldeVel.Dominio.Pagamentos.ParcelaClientes.Filtros;
using System.Linq;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.ParcelaClientes.Filtros
{
    public class FiltroParcelasClientePorTipoDeDocumento : IFiltroParcelasClientePorTipoDeDocumento
    {
        public List<TiposDeDocumentosDaParcelaClienteEnum> TiposDeDocumentosDaParcelas { get; set; }
        public Expression<Func<Dominio.Pagamentos.ParcelaClientes.ParcelaCliente, bool>> ObterExpressaoLambdaParaFiltro()
        {
            // The lambda reads the property when it is evaluated, not here, so later changes to
            // the list are seen.
            return x => TiposDeDocumentosDaParcelas.Contains((TiposDeDocumentosDaParcelaClienteEnum)x.CodigoDoTipoDeDocumento);
        }
    }
}
