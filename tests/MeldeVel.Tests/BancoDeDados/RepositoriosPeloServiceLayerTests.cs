/*
 * Checks the repository that writes SAP documents through the Service Layer. An HttpListener on a
 * free loopback port records each request it receives as "METHOD resource". The repository gets
 * its SLConnection from a Moq IServiceLayerApi that points at that listener, and the test compares
 * the recorded requests in order. The read test resolves the same class from a MariaDB kernel,
 * with the Service Layer API mocked, and checks what it reads from the INV6 table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using B1SLayer;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Templates;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Documentos;
using Moq;
using Ninject;
using Xunit;

namespace MeldeVel.Tests.BancoDeDados
{
    /// <summary>
    /// The repositories that write through SAP's Service Layer, over the B1SLayer stand-in, against a Service Layer on
    /// loopback that answers every request and keeps the method and resource of each; their reads go to MariaDB.
    /// </summary>
    public class RepositoriosPeloServiceLayerTests
    {
        /// <summary>A Service Layer on loopback: logs in anyone and answers every request with an empty success.</summary>
        sealed class ServiceLayerNaMaquina : IDisposable
        {
            readonly HttpListener _listener = new HttpListener();
            /// <summary>
            /// Filled by the listener thread under a lock.
            /// </summary>
            public readonly List<string> Pedidos = new List<string>();
            public readonly string Raiz;

            /// <summary>
            /// Binding a TcpListener to port 0 makes the system choose a free port. The port is
            /// read and the socket released, and HttpListener then takes that port for its prefix.
            /// </summary>
            public ServiceLayerNaMaquina()
            {
                var porta = new TcpListener(IPAddress.Loopback, 0);
                porta.Start();
                Raiz = $"http://127.0.0.1:{((IPEndPoint)porta.LocalEndpoint).Port}/b1s/v1/";
                porta.Stop();
                _listener.Prefixes.Add(Raiz);
                _listener.Start();
                // GetContext blocks until a request arrives. When Dispose closes the listener, it
                // throws HttpListenerException or ObjectDisposedException, which ends the loop.
                Task.Run(() =>
                {
                    while (_listener.IsListening)
                    {
                        HttpListenerContext contexto;
                        try { contexto = _listener.GetContext(); }
                        catch (HttpListenerException) { return; }
                        catch (ObjectDisposedException) { return; }
                        // The path prefix is removed, so "/b1s/v1/Invoices(5)" is recorded as
                        // "Invoices(5)".
                        lock (Pedidos) Pedidos.Add($"{contexto.Request.HttpMethod} {contexto.Request.Url.AbsolutePath.Substring("/b1s/v1/".Length)}");
                        // PATCH gets 204 No Content and every other request 200, both with an
                        // empty body.
                        contexto.Response.StatusCode = contexto.Request.HttpMethod == "PATCH" ? 204 : 200;
                        contexto.Response.Close();
                    }
                });
            }

            public IServiceLayerApi Api()
            {
                var api = new Mock<IServiceLayerApi>();
                // The factory lambda builds a new SLConnection on each call, against this
                // listener's root and company "SBOTESTE".
                api.Setup(a => a.ObterServiceLayer(It.IsAny<IDbConnectionStringApi>())).Returns(() => new SLConnection(Raiz, "SBOTESTE", "manager", "manager"));
                return api.Object;
            }

            public void Dispose() => _listener.Close();
        }

        /// <summary>Each instalment's new due date goes to its own document's entity: an invoice's and a down payment's.</summary>
        [Fact]
        public void O_vencimento_da_parcela_vai_para_a_entidade_do_tipo_do_documento()
        {
            using var sl = new ServiceLayerNaMaquina();
            var parcelas = new TodasAsParcelasDosDocumentosDoSapSl(new Mock<IControleDeTransacao>().Object, new Mock<IEmpresaDoSapConectada>().Object,
                new Mock<ITodasAsTemplateDeString>().Object, sl.Api());

            // The null company is passed through to the repository. The list holds one instalment
            // of an invoice and one of a down payment.
            var comErro = parcelas.AtualizarVencimentoDasParcelas(null, new List<DocumentoOuParcela>
            {
                new DocumentoOuParcela { TipoDeDocumentoEnum = TipoDeDocumentoDeBoletoEnum.NotaFiscalDeSaida, DocumentoId = 5, ParcelaId = 1, VencimentoDaParcela = new DateTime(2024, 6, 10) },
                new DocumentoOuParcela { TipoDeDocumentoEnum = TipoDeDocumentoDeBoletoEnum.AdiantamentoDeCliente, DocumentoId = 7, ParcelaId = 1, VencimentoDaParcela = new DateTime(2024, 6, 10) },
            });

            Assert.Empty(comErro);
            // The login comes first, then one PATCH per instalment in list order, sent to Invoices
            // for the invoice and DownPayments for the down payment.
            Assert.Equal(new[] { "POST Login", "PATCH Invoices(5)", "PATCH DownPayments(7)" }, sl.Pedidos);
        }

        /// <summary>The instalment reads go to the document type's instalment table (INV6 for an invoice).</summary>
        [Fact]
        public void As_parcelas_do_documento_sao_lidas_da_tabela_de_parcelas_do_tipo()
        {
            var (kernel, conexao) = KernelDosRepositorios.Novo("SBOPARCELASSL");
            BancoDeTeste.Executar(conexao, conexao.CompanyDb,
                BancoDeTeste.Ddl(typeof(ParcelaDoDocumentoDoSap), "INV6"),
                "ALTER TABLE INV6 ADD \"U_Rota\" VARCHAR(20)",
                "INSERT INTO INV6 (\"DocEntry\", \"ObjType\", \"InstlmntID\", \"Status\", \"InsTotal\", \"Paid\", \"U_Rota\") VALUES " +
                "(5, 13, 1, 'C', 100, 100, 'R-1'), (5, 13, 2, 'O', 100, 0, 'R-2')");
            kernel.Bind<ITodasAsTemplateDeString>().ToConstant(new Mock<ITodasAsTemplateDeString>().Object);
            // The read methods need this binding only to construct the class.
            kernel.Bind<IServiceLayerApi>().ToConstant(new Mock<IServiceLayerApi>().Object);
            var parcelas = kernel.Get<TodasAsParcelasDosDocumentosDoSapSl>();
            var empresa = new EmpresaLocal { BancoDeDados = conexao.CompanyDb };
            // Type 13 matches the ObjType of the inserted rows.
            var nota = new IdDoDocumento { TipoDoDocumento = 13, DocumentoId = 5 };

            Assert.Equal(new[] { 1, 2 }, parcelas.ObterTodasPor(empresa, nota).Select(p => p.InstlmntID).OrderBy(p => p));
            // Instalment 1 has status C and is fully paid (100 of 100), so it counts as paid or
            // closed. Instalment 2 is open with nothing paid.
            Assert.True(parcelas.EhParcelaPagaOuFechada(empresa, nota, 1));
            Assert.False(parcelas.EhParcelaPagaOuFechada(empresa, nota, 2));
            Assert.Equal("R-2", parcelas.ObterComCampoDeUsuario(empresa, nota, 2, "U_Rota").CamposDeUsuario["U_Rota"]);
        }
    }
}
