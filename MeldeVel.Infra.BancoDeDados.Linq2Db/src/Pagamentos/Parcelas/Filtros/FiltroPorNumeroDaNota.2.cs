/*
 * Keeps the Parcela rows whose NumeroNota is among NumerosDaNotaFiscal.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.Dominio.Pagamentos.Parcelas.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Parcelas.Filtros;

public class FiltroPorNumeroDaNota : FiltroParaParcela, IFiltroPorNumeroDaNota
{
    public override Expression<Func<Dominio.Pagamentos.Parcelas.Parcela , bool>> ObterExpressaoLambdaParaFiltro()
    {
        // NumerosDaNotaFiscal must be assigned before the expression runs, and an empty list
        // yields no matches.
        return s => NumerosDaNotaFiscal.Contains(s.NumeroNota);
    }

    public List<int> NumerosDaNotaFiscal { get ; set ; }
}
