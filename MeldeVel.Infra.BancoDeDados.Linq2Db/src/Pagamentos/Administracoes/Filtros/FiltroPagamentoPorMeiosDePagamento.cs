/*
 * Keeps pagamentos whose TipoMeioPagamento is in the MeiosDePagamento list.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Filtros;
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Administracoes.Filtros
{
    public class FiltroPagamentoPorMeiosDePagamento : IFiltroPagamentoPorMeiosDePagamento
    {
        public List<int> MeiosDePagamento { get; set; }

        public Expression<Func<Pagamento, bool>> ObterExpressaoLambdaParaFiltro()
        {
            // Same test as the boleto filter of the same name, but over Pagamento; an empty list
            // matches nothing.
            return c => MeiosDePagamento.Contains(c.TipoMeioPagamento);
        }
    }
}
