/*
 * Builds a predicate that keeps only BoletoDeCobranca rows whose TxIdPix appears in the TxIdsPix
 * list.
 */
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.BoletosDeCobranca.Filtros
{
    public class FiltraBoletoCobrancaPorTxIdsPix : IFiltraBoletoCobrancaPorTxIdsPix
    {
        public List<string> TxIdsPix { get; set; }
        public Expression<Func<BoletoDeCobranca, bool>> ObterExpressaoParaFiltro()
                 => (b) => TxIdsPix.Contains(b.TxIdPix);
    }
}
