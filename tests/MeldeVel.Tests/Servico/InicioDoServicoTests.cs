using System;
using System.Linq;
using System.Reflection;
using MeldeVel.Service;
using Xunit;

namespace MeldeVel.Tests.Servico
{
    /// <summary>The start's rules: the service-id argument and the choice of service by the command line.</summary>
    public class InicioDoServicoTests
    {
        private static string ObterServicoDeConexaoId(params string[] args)
        {
            var metodo = typeof(Program).GetMethod("ObterServicoDeConexaoId", BindingFlags.NonPublic | BindingFlags.Static);
            try
            {
                return (string)metodo.Invoke(null, new object[] { args });
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        [Theory]
        [InlineData("42", "--mult-geracao-remessa-cobranca", "registered_service_id=42")]
        [InlineData("ABC", "--registered_service_id=ABC")]
        [InlineData("7", "registered_service_id=1=7")]
        public void Id_do_servico_vem_do_texto_apos_o_ultimo_igual(string esperado, params string[] args)
        {
            Assert.Equal(esperado, ObterServicoDeConexaoId(args));
        }

        [Theory]
        [InlineData("--apiRest")]
        [InlineData("--apiRest", "registered_service_id=")]
        public void Sem_id_do_servico_a_partida_e_recusada(params string[] args)
        {
            var erro = Assert.Throws<Exception>(() => ObterServicoDeConexaoId(args));
            Assert.Contains(Program.ServiceIdExeArgumentName, erro.Message);
        }

        /// <summary>
        /// The command list, for ExecuteService's choice (the first service whose command the command line contains;
        /// it reads Environment.CommandLine, so the choice is written here as it stands there): no command is contained
        /// in a later one's command line, so each command line picks its own service.
        /// </summary>
        [Fact]
        public void Nenhum_comando_da_lista_esta_contido_na_linha_de_comando_de_um_posterior()
        {
            foreach (var definicao in Program.ListaDeServicos)
            {
                var linhaDeComando = $"mono /opt/MeldeVel.Service.exe {definicao.Commando} {Program.ServiceIdExeArgumentName}=1";
                var escolhido = Program.ListaDeServicos.FirstOrDefault(d => linhaDeComando.Contains(d.Commando));
                Assert.Same(definicao, escolhido);
            }
        }

        [Fact]
        public void Modo_que_nao_e_mult_nao_executa_trabalho_algum()
        {
            var metodo = typeof(Program).GetMethod("ExecuteMultProcess", BindingFlags.NonPublic | BindingFlags.Static);
            Assert.False((bool)metodo.Invoke(null, new object[] { new[] { "--apiRest", "registered_service_id=1" } }));
        }
    }
}
