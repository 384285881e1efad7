/*
 * Matches ParcelaCliente rows by comparing their NumeroInterno with NumeroDoDocumento.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.Pagamentos.ParcelaClientes;
using MeldeVel.Dominio.Pagamentos.ParcelaClientes.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.ParcelaClientes.Filtros;

public class FiltroParcelasClientePorNumeroDoDocumento : IFiltroParcelasClientePorNumeroDoDocumento
{
    public int NumeroDoDocumento { get ; set ; }

    public Expression<Func<Dominio.Pagamentos.ParcelaClientes.ParcelaCliente , bool>> ObterExpressaoLambdaParaFiltro()
    {
        // NumeroDoDocumento is 0 when it was never set, so the filter then matches rows whose
        // NumeroInterno is 0.
        return x => x.NumeroInterno == NumeroDoDocumento;
    }
}
