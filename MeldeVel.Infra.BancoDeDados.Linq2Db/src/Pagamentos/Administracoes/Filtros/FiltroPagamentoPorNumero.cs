/*
 * Filters pagamentos whose BoletoId equals NumeroBoleto.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Filtros;
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Administracoes.Filtros
{
    public class FiltroPagamentoPorNumero : IFiltroPagamentoPorNumero
    {
        public int NumeroBoleto { get; set; }

        public Expression<Func<Pagamento, bool>> ObterExpressaoLambdaParaFiltro()
        {
            // Despite the property's name, its value is matched against BoletoId.
            return c => c.BoletoId == NumeroBoleto;
        }
    }
}
