using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using MeldeVel.Service;
using MeldeVel.Tests.BancoDeDados;
using Xunit;

namespace MeldeVel.Tests.Servico
{
    /// <summary>A timed service run by itself, as `mono-service` hosts it, on the seeded company (EmpresaDosServicos).</summary>
    [Collection("ObberelDI")]
    public class ServicoPeloMonoServiceTests
    {
        /// <summary>
        /// `mono-service --debug -l:... MeldeVel.Service.exe --geraCobranca registered_service_id=...`: on its first tick the
        /// service starts its `--mult-geracao-cobranca` child, which generates the boleto of the open invoice that has none.
        /// </summary>
        [Fact]
        public void Geracao_de_boleto_pelo_mono_service_gera_o_boleto_da_fatura_em_aberto()
        {
            var conexao = EmpresaDosServicos.Nova("SBOSERVICO");
            var pasta = EmpresaDosServicos.Pasta("servico");
            var servico = EmpresaDosServicos.Registrar(conexao, "--geraCobranca", pasta);
            // A new open invoice as SAP keeps it: its model, and the add-on's field "generate the boleto by the service" at its default.
            BancoDeTeste.Executar(conexao, conexao.CompanyDb,
                "INSERT INTO OINV (\"DocEntry\", \"DocNum\", \"ObjType\", \"DocStatus\", \"CANCELED\", \"CardCode\", \"CardName\", \"DocDate\", \"TaxDate\", \"DocDueDate\", \"DocTotal\", \"PaidToDate\", \"PeyMethod\", \"Installmnt\", \"DocCur\", \"BPLId\", \"Model\", \"U_GenerateBoeByServ\") " +
                "VALUES (103, 1003, '13', 'O', 'N', 'C001', 'Cliente Um Ltda', CURRENT_DATE, CURRENT_DATE, CURRENT_DATE + INTERVAL 30 DAY, 80.00, 0, 'BOLETO', 1, 'R$', 1, 39, '1')",
                "INSERT INTO INV6 (\"DocEntry\", \"InstlmntID\", \"ObjType\", \"DueDate\", \"InsTotal\", \"PaidToDate\", \"Paid\", \"Status\") VALUES (103, 1, '13', CURRENT_DATE + INTERVAL 30 DAY, 80.00, 0, 0, 'O')");
            object Boletos() => BancoDeTeste.Escalar(conexao, conexao.CompanyDb, "SELECT COUNT(*) FROM \"IV_IB_BillOfExchange\" WHERE \"DocEntry\" = 103");

            var inicio = new ProcessStartInfo("mono-service", $"--debug -l:{Path.Combine(pasta, "servico.lock")} \"{typeof(Program).Assembly.Location}\" {servico.Arguments} {Program.ServiceIdExeArgumentName}={servico.Id}")
            { UseShellExecute = false, WorkingDirectory = pasta };
            using var processo = Process.Start(inicio);
            try
            {
                for (var espera = 0; espera < 120 && Convert.ToInt64(Boletos()) == 0; espera++)
                    Thread.Sleep(1000);
            }
            finally
            {
                processo.Kill();
                processo.WaitForExit(10000);
            }
            Assert.Equal(1L, Convert.ToInt64(Boletos()));
        }
    }
}
