/*
 * Reads the occurrence table of layout "021_CNAB400" and checks the status given to codes 24 and
 * 25. StatusTitulo is compared as an int with the enum value converted by To<int>(). Single fails
 * if a code is absent or listed twice.
 */
using System.Linq;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Tipos.Extensoes;
using Xunit;

namespace MeldeVel.Tests.Arquivos
{
    /// <summary>Banestes CNAB 400 collection: the status its table gives to the return's protest events.</summary>
    public class CobrancaBanestesCnab400Tests
    {
        [Fact]
        public void TabelaMantemARetiradaDeCartorioECancelaOProtestadoEBaixado()
        {
            var layout = new LayoutsDeCobranca().ObterTodosOsLayouts().First(l => l.CodigoDoLayout == "021_CNAB400");
            var ocorrencias = layout.ObterOcorrenciaBancarias();
            Assert.Equal(StatusDeBoletoEnum.NaoAlterar.To<int>(), ocorrencias.Single(o => o.Codigo == "24").StatusTitulo);
            Assert.Equal(StatusDeBoletoEnum.Cancelado.To<int>(), ocorrencias.Single(o => o.Codigo == "25").StatusTitulo);
        }
    }
}
