using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.Servicos;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.BoletosDeCobranca.Filtros
{
    /// <summary>
    /// Keeps the slips a background process still has to handle.
    /// </summary>
    public class FiltraBoletoCobrancaPorProcesso : IFiltraBoletoCobrancaPorProcesso
    {
        public ProcessoDoServicoEnum ProcessoDoServico { get; set; }

        public Expression<Func<BoletoDeCobranca, bool>> ObterExpressaoParaFiltro()
        {
            switch (ProcessoDoServico)
            {
                // The print job saves each slip to disk and marks it BoletoSalvoPeloServico.
                case ProcessoDoServicoEnum.ImprimirBoleto:
                    return b => !b.BoletoSalvoPeloServico;
                // The e-mail job counts each send in NrEmailEnviado and flags a failed send with
                // ErroAoEnviarEmail; either keeps the slip out of the next run.
                case ProcessoDoServicoEnum.EnviarEmail:
                    return b => b.NrEmailEnviado <= 0 && !b.ErroAoEnviarEmail;
                default:
                    return null;
            }
        }
    }
}
