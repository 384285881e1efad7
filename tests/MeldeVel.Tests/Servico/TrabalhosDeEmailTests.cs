/*
 * Runs the e-mail template job as the service runs it and checks what reaches an SMTP listener.
 * The steps follow a fixed order: create the company, seed it and set its SMTP port, register the
 * job, start the listener, and only then run the job. Each client must receive its own boleto as a
 * PDF attachment.
 */
using System;
using System.IO;
using System.Linq;
using MeldeVel.Tests.BancoDeDados;
using Xunit;

namespace MeldeVel.Tests.Servico
{
    /// <summary>
    /// The e-mail template job, run as `MeldeVel.Service.exe --mult-envio-email-template` runs it, on the seeded company
    /// with its template (Dados/EmpresaSemeadaEmail.sql), against the SMTP listener of TrabalhosDeCobrancaTests.
    /// </summary>
    [Collection("ObberelDI")]
    public class TrabalhosDeEmailTests
    {
        [Fact]
        public void Envio_de_email_por_template_manda_o_boleto_em_pdf_a_cada_cliente()
        {
            var conexao = EmpresaDosServicos.Nova("SBOEMAILTPL");
            // The seed script is followed by an update that moves the company's SMTP port to
            // 18026.
            BancoDeTeste.Executar(conexao, conexao.CompanyDb, File.ReadAllText(Path.Combine(BancoDeTeste.Dados, "EmpresaSemeadaEmail.sql")),
                "UPDATE \"IV_IB_CompanyLocal\" SET \"EmailSmtpPort\" = 18026 WHERE \"Id\" = 1");
            // The job's working folder has a GUID in its name, so separate runs never share one.
            var servico = EmpresaDosServicos.Registrar(conexao, "--mult-envio-email-template",
                Path.Combine(Path.GetTempPath(), "meldevel-template-" + Guid.NewGuid().ToString("N")));
            // Started before the job runs, so the listener is up when the first message is sent.
            var servidor = TrabalhosDeCobrancaTests.ServidorSmtp(2);

            EmpresaDosServicos.Executar(servico);

            // Waits at most 30 seconds for the listener's task; if it has not finished, the
            // assertion fails instead of hanging.
            Assert.True(servidor.Wait(TimeSpan.FromSeconds(30)));
            // Arrival order is not fixed, so messages are sorted to put the one carrying
            // Boleto1.pdf first before they are matched to clients.
            var mensagens = servidor.Result.OrderBy(m => m.Contains("Boleto1.pdf") ? 1 : 2).ToArray();
            Assert.Contains("financeiro@clienteum.com.br", mensagens[0]);
            Assert.Contains("filename=Boleto1.pdf", mensagens[0]);
            Assert.Contains("contas@clientedois.com.br", mensagens[1]);
            Assert.Contains("filename=Boleto2.pdf", mensagens[1]);
        }
    }
}
