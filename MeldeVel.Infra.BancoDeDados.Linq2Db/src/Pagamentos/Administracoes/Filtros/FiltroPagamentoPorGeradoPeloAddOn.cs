/*
 * Takes no parameters and keeps only payments with a positive CodigoDoContrato. A contract code of
 * 0, or any negative value, drops the payment from the results.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Administracoes.Filtros
{
    public class FiltroPagamentoPorGeradoPeloAddOn : IFiltroPagamentoPorGeradoPeloAddOn
    {
        private const int NumeroZero = 0;

        public Expression<Func<Pagamento, bool>> ObterExpressaoLambdaParaFiltro()
        {
            return x => x.CodigoDoContrato > NumeroZero;
        }
    }
}
