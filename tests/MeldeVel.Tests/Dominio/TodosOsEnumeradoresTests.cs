using System.Linq;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.Enums;
using MeldeVel.Dominio.IntegracaosVanOnline.Enums;
using MeldeVel.Infra.Tipos.Extensoes;
using Xunit;

namespace MeldeVel.Tests.Dominio
{
    /// <summary>
    /// The status lists the screens and services build from an enum: one entry per value (aliases
    /// add none), in value order, with the [Description] text.
    /// </summary>
    public class TodosOsEnumeradoresTests
    {
        [Fact]
        public void ListaCadaValorUmaVezComADescricao()
        {
            var todos = new TodosOsEnumeradores();
            Assert.Equal(new[] { "Inativo", "Ativo" }, todos.ObterTodos<StatusDoContratoEnum>().Select(e => e.Description));
            var status = todos.ObterTodos<StatusProcessamentoVanEnum>();
            Assert.Equal("Não Informado", status[0].Description);
            Assert.Equal(Enumerable.Range(0, status.Count), status.Select(e => e.Value));
        }

        [Fact]
        public void UmValorComAliasTemONomeEADescricaoDoPrimeiroMembroDeclarado()
        {
            // Aberto has the later aliases EmAberto and Novo; Mono's ToString gives one of those.
            Assert.Equal("Aberto", new TodosOsEnumeradores().ObterTodos<StatusDoMovimentoDeCartaoEnum>()[0].Nome);
            Assert.Equal("Aberto", StatusDoMovimentoDeCartaoEnum.Aberto.GetDescription());
        }
    }
}
