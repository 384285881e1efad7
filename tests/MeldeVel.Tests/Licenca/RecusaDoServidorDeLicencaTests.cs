/*
 * Checks that each refusal code the licence server returns for a key request or a CNPJ check
 * surfaces from LicenseRepository as its own exception type. A class fixture starts one
 * LicenseServerStandIn for the whole class and points the licence settings at it, and each test
 * then sets the status and error code the server will answer with. The exception type follows the
 * code and not the HTTP status. The message of every such exception carries the code followed by a
 * colon.
 */
using System;
using LicenseControlLib.ApiRequests.Exceptions;
using LicenseControlLib.ApiRequests.Models;
using LicenseControlLib.ApiRequests.Repositories;
using LicenseControlLib.Exceptions;
using LicenseServer;
using Xunit;

namespace MeldeVel.Tests.Licenca
{
    /// <summary>
    /// The licence server stand-in on loopback, reached through the setting LicenseServerUrl. It is
    /// set before the licence library first reads its configuration.
    /// </summary>
    public sealed class ServidorDeLicencaFixture : IDisposable
    {
        /// <summary>
        /// Created as the fixture is built, so Servidor.Url is known by the time the constructor
        /// writes it to the environment.
        /// </summary>
        public LicenseServerStandIn Servidor { get; } = new LicenseServerStandIn();

        /// <summary>
        /// xUnit builds this fixture once, before the first test of the class, so both tests see
        /// the same environment and the same server.
        /// </summary>
        public ServidorDeLicencaFixture()
        {
            Environment.SetEnvironmentVariable("LicenseServerUrl", Servidor.Url);
            Environment.SetEnvironmentVariable("LicenseServerKey", new string('k', 200));
        }

        /// <summary>
        /// xUnit calls this after the last test of the class has run.
        /// </summary>
        public void Dispose() => Servidor.Dispose();
    }

    /// <summary>
    /// The server instance is shared, and each test overwrites StatusCode and ErrorCode before
    /// calling the repository, so a test never depends on what the previous one left behind.
    /// </summary>
    public class RecusaDoServidorDeLicencaTests : IClassFixture<ServidorDeLicencaFixture>
    {
        private readonly LicenseServerStandIn _servidor;

        public RecusaDoServidorDeLicencaTests(ServidorDeLicencaFixture fixture)
        {
            _servidor = fixture.Servidor;
        }

        /// <summary>
        /// The mapping goes by code, not status: L002 under 409 and L003 under 404 both give
        /// SistemaServidorNaoEncontradoException. L008 must give exactly System.Exception.
        /// </summary>
        [Theory]
        [InlineData(404, "L001", typeof(LicencaServidorNaoEncontradaException))]
        [InlineData(409, "L002", typeof(SistemaServidorNaoEncontradoException))]
        [InlineData(404, "L003", typeof(SistemaServidorNaoEncontradoException))]
        [InlineData(409, "L007", typeof(LicencaExpiradaException))]
        [InlineData(409, "L019", typeof(LimiteMaximoUsuariosPorLicencaException))]
        [InlineData(409, "L008", typeof(Exception))]
        public void CadaCodigoDeRecusaDaChaveViraSuaExcecao(int status, string codigo, Type excecao)
        {
            _servidor.StatusCode = status;
            _servidor.ErrorCode = codigo;

            using (var repositorio = new LicenseRepository())
            {
                // Record.Exception returns null when the call does not throw, so the next
                // assertion is what proves that the call failed.
                var erro = Record.Exception(() => repositorio.ChaveDaLicenca(new RequisicaoDaChaveDaLicenca { Codigo = "MeldeVel", SystemId = "1", InstallId = "2" }));

                Assert.NotNull(erro);
                // Compares exact types, so a subclass of the expected exception fails; this is
                // what makes the L008 row demand the base Exception itself.
                Assert.Equal(excecao, erro.GetType());
                Assert.Contains(codigo + ":", erro.Message);
            }

            // LastPath is read after the repository is disposed and confirms that the key request
            // went to the key endpoint.
            Assert.Equal("/licensing/chave_da_licenca.json", _servidor.LastPath);
        }

        [Fact]
        public void CnpjRecusadoPeloPedidoViraCNPJNaoValido()
        {
            _servidor.StatusCode = 409;
            _servidor.ErrorCode = "L013";

            // Assert.Throws also requires the exact type, so L013 on a CNPJ check must not arrive
            // as a subtype.
            using (var repositorio = new LicenseRepository())
                Assert.Throws<CNPJNaoValidoParaProdutoPedidoException>(() => repositorio.CNPJValido(new RequisicaoDoCnpjValido { HashLicenseId = "h", CNPJ = "11222333000181" }));
        }
    }
}
