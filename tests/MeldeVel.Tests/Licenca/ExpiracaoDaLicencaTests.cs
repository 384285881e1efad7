using System;
using System.Collections.Generic;
using LicenseControlLib;
using LicenseControlLib.ApiRequests.Exceptions;
using LicenseControlLib.Enums;
using LicenseControlLib.Repositorio;
using MeldeVel.Tests.BancoDeDados;
using Xunit;

namespace MeldeVel.Tests.Licenca
{
    /// <summary>
    /// The stored licence's expiry, counted from the database server's clock, which the library reads in HANA mode through
    /// the ODBC driver HDBODBC (.ci/run registers MariaDB's driver under that name; its user hana lands in the schema
    /// LicencaHana, as HANA's CURRENTSCHEMA would put it). HANA's one-row table DUMMY is the test's data.
    /// </summary>
    public class ExpiracaoDaLicencaTests
    {
        private const string Schema = "LicencaHana";

        private sealed class LicencaNoBancoHana : LicenseServiceBase
        {
            public LicencaNoBancoHana()
            {
                ConnectionString = new DbConnectionString { DBProvider = DbServerType.Hana, UserName = "hana", Password = "hana", ServerName = "127.0.0.1", DBName = Schema };
                AmbientDataCurrent = new DadosDoAmbiente { ProductName = "MeldeVel" };
            }

            protected override void DefinirDadosDoAmbienteDoSAP(DadosDoAmbiente dadosDoAmbiente) { }
            public override void CheckExpirationLocal(string module = null, bool atConsoleOrService = false) { }
            public override void CheckExpirationServer(LicenseParameters licenseParameters) { }
        }

        public ExpiracaoDaLicencaTests()
        {
            var conexao = BancoDeTeste.NovaConexao(Schema, Schema);
            BancoDeTeste.Executar(conexao, Schema, "CREATE TABLE DUMMY (DUMMY CHAR(1))", "INSERT INTO DUMMY VALUES ('X')");
        }

        [Theory]
        [InlineData(-2, null, true)]
        [InlineData(2, null, false)]
        [InlineData(2, "Pagamentos", true)]
        public void LicencaVencidaNoRelogioDoBancoEhRecusada(int diasDaLicenca, string modulo, bool recusada)
        {
            var hoje = DateTime.Now;
            var licenca = new LicenseInfo
            {
                DateExpiration = hoje.AddDays(diasDaLicenca),
                Modules = new List<LicenseInfo> { new LicenseInfo { ProductName = "Pagamentos", DateExpiration = hoje.AddDays(-2) } }
            };

            var erro = Record.Exception(() => new LicencaNoBancoHana().LancarExcecaoSeLicencaExpiradaLocalmente(modulo, licenca));

            if (recusada)
                Assert.IsType<LicencaExpiradaException>(erro);
            else
                Assert.Null(erro);
        }
    }
}
