/*
 * Checks that ServicoPagamentoOnline.EnviarPagamento sets each contract's API parameters on the
 * IPagamentoOnline fake afresh. Two liquidated payments are sent: the first under contract 1,
 * which carries a CLIENT_ID parameter, and the second under contract 2, which carries none. The
 * property must end empty.
 */
using System.Collections.Generic;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.PagamentosOnline;
using MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using Moq;
using Xunit;

namespace MeldeVel.Tests.Dominio
{
    /// <summary>
    /// Sending payments through a bank's API (ServicoPagamentoOnline.EnviarPagamento): the
    /// payments of each contract go out with that contract's API settings.
    /// </summary>
    public class EnvioDePagamentoOnlineTests
    {
        /// <summary>
        /// xUnit builds a new instance of the test class for each test, so every test starts from
        /// fresh fakes.
        /// </summary>
        private readonly DependenciasFalsas<ServicoPagamentoOnline> _falsos = new DependenciasFalsas<ServicoPagamentoOnline>();

        [Fact]
        public void Um_contrato_sem_parametros_de_api_nao_leva_os_do_contrato_enviado_antes()
        {
            var contratoComParametros = new ContratoBancarioDePagamento { Codigo = 1, PagamentoOnlineApi = true };
            contratoComParametros.ParametrosApi.Add(new ContratoBancarioDePagamentoParametroApi { Nome = "CLIENT_ID", Valor = "contrato-1" });
            _falsos.M<IServicoDoContrato>().Setup(s => s.ObterPor(1, true)).Returns(contratoComParametros);
            _falsos.M<IServicoDoContrato>().Setup(s => s.ObterPor(2, true)).Returns(new ContratoBancarioDePagamento { Codigo = 2, PagamentoOnlineApi = true });
            var api = _falsos.M<IPagamentoOnline>();
            // SetupProperty makes ParametrosApi keep whatever the service assigns, starting from
            // an empty list, so the final assert sees the last value written.
            api.SetupProperty(a => a.ParametrosApi, new List<IParametroApi>());

            _falsos.Servico.EnviarPagamento(new List<PagamentoSelecao>
            {
                new PagamentoSelecao { ContratoOrigem = 1, SituacaoEnum = BoletoSituacao.Liquidado },
                new PagamentoSelecao { ContratoOrigem = 2, SituacaoEnum = BoletoSituacao.Liquidado }
            });

            // Contract 2 is sent last, so a CLIENT_ID still present here would be contract 1's
            // parameter carried into contract 2's send.
            Assert.Empty(api.Object.ParametrosApi);
        }
    }
}
