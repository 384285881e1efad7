using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Tests.Dominio;
using Xunit;

namespace MeldeVel.Tests.CobrancaEletronica
{
    /// <summary>
    /// The debit-return screen looks its contract up by code asking for active ones only: an
    /// inactive contract then comes back as null; without the flag it is returned as stored.
    /// </summary>
    public class ContratoBancarioSomenteAtivoTests
    {
        [Theory]
        [InlineData(true, true, false)]
        [InlineData(true, false, true)]
        [InlineData(false, true, true)]
        public void ObterPorCodigo_SomenteAtivo_DeixaDeForaOInativo(bool inativo, bool somenteAtivo, bool encontra)
        {
            var falsos = new DependenciasFalsas<ServicoDeContratoBancario>();
            falsos.M<ITodosOsContratoBancario>().Setup(t => t.ObterPor(5)).Returns(new ContratoBancario { Codigo = 5, Inativo = inativo });

            var contrato = falsos.Servico.ObterPor(5, comLinhas: false, somenteAtivo: somenteAtivo);

            Assert.Equal(encontra, contrato != null);
        }
    }
}
