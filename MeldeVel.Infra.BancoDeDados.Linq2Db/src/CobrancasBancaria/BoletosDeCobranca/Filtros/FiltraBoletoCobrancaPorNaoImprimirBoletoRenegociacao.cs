using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.BoletosDeCobranca.Filtros
{
    /// <summary>
    /// Leaves out renegotiation slips. BoletoRenegociacao is not a column; the stored flag set with it
    /// when the slip is created is BoletoRenegociacaoAlternativa.
    /// </summary>
    public class FiltraBoletoCobrancaPorNaoImprimirBoletoRenegociacao : IFiltraBoletoCobrancaPorNaoImprimirBoletoRenegociacao
    {

        public Expression<Func<BoletoDeCobranca, bool>> ObterExpressaoParaFiltro()
        {
            return b => !b.BoletoRenegociacaoAlternativa;
        }
    }
}
