/*
 * Matches Parcela rows by a composite key, where NumeroInterno, NumeroDaParcela and the document
 * type must all be equal.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.Dominio.Pagamentos.Parcelas.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Parcelas.Filtros;

public class FiltroPorChave : FiltroParaParcela, IFiltroPorChave
{
    public int NumeroInterno { get ; set ; }

    public int NumeroDaParcela { get; set; }

    public TiposDeDocumentosDaParcelaEnum TipoDeDocumento { get; set; }

    public override Expression<Func<Dominio.Pagamentos.Parcelas.Parcela , bool>> ObterExpressaoLambdaParaFiltro()
    {
        // TipoDeDocumento is cast to its underlying int to compare with CodigoDoTipoDeDocumento,
        // so an enum member whose value is 13 compares against 13.
        return s => s.NumeroInterno == NumeroInterno &&
                    s.NumeroDaParcela == NumeroDaParcela && 
                    s.CodigoDoTipoDeDocumento == (int)TipoDeDocumento;
    }
}
