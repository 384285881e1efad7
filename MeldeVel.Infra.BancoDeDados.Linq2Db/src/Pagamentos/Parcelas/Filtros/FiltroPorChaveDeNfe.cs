/*
 * Matches installments whose ChaveDeAcesso equals the given ChaveDaNfe.
 */
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.Dominio.Pagamentos.Parcelas.Filtros;
using System;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Parcelas.Filtros
{
    public class FiltroPorChaveDeNfe : FiltroParaParcela, IFiltroPorChaveDeNfe
    {
        public string ChaveDaNfe { get; set; }

        public override Expression<Func<Parcela, bool>> ObterExpressaoLambdaParaFiltro()
        {
            // The key is read through the captured this, so the value held when the expression is
            // evaluated is the one used.
            return s => s.ChaveDeAcesso == this.ChaveDaNfe;
        }
    }
}
