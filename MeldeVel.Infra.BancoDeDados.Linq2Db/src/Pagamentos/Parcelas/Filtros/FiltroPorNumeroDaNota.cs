/*
 * Keeps installments whose NumeroNota is in the NumerosDaNotaFiscal list.
 */
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.Dominio.Pagamentos.Parcelas.Filtros;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Parcelas.Filtros
{
    public class FiltroPorNumeroDaNota : FiltroParaParcela, IFiltroPorNumeroDaNota
    {
        public override Expression<Func<Parcela, bool>> ObterExpressaoLambdaParaFiltro()
        {
            // Contains is a membership test against the captured list, so an empty list yields no
            // rows.
            return s => this.NumerosDaNotaFiscal.Contains(s.NumeroNota);
        }

        public List<int> NumerosDaNotaFiscal { get; set; }
    }
}
