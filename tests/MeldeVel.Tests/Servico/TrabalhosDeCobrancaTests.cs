using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using MeldeVel.Tests.BancoDeDados;
using Xunit;

namespace MeldeVel.Tests.Servico
{
    /// <summary>The collection jobs, each run as `MeldeVel.Service.exe --mult-...` runs it, on a migrated and seeded company (EmpresaDosServicos).</summary>
    [Collection("ObberelDI")]
    public class TrabalhosDeCobrancaTests
    {
        static object Valor(MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.DbConnectionString conexao, string sql) => BancoDeTeste.Escalar(conexao, conexao.CompanyDb, sql);

        /// <summary>
        /// The contract's boletos go into a CNAB 400 file in its remittance folder and are marked sent; a run that fails
        /// (the folder isn't there yet) leaves no open remittance holding them, so the next run sends them.
        /// </summary>
        [Fact]
        public void Remessa_de_cobranca_gera_o_arquivo_CNAB_e_marca_os_boletos_enviados()
        {
            var conexao = EmpresaDosServicos.Nova("SBOREMESSA");
            var pasta = EmpresaDosServicos.Pasta("remessa");
            var servico = EmpresaDosServicos.Registrar(conexao, "--mult-geracao-remessa-cobranca", pasta);
            var remessas = Path.Combine(pasta, "remessas");
            BancoDeTeste.Executar(conexao, conexao.CompanyDb, $"UPDATE \"IV_IB_ContractBank\" SET \"DirectoryPathOfRemittance\" = '{remessas}' WHERE \"ID\" = 1");

            Assert.NotNull(Record.Exception(() => EmpresaDosServicos.Executar(servico)));
            Assert.Equal(0L, Convert.ToInt64(Valor(conexao, "SELECT COUNT(*) FROM \"IV_IB_RemittanceBillOfExchange\"")));
            Assert.Equal(0L, Convert.ToInt64(Valor(conexao, "SELECT COUNT(*) FROM \"IV_IB_Remittance\"")));

            Directory.CreateDirectory(remessas);
            EmpresaDosServicos.Executar(servico);

            var linhas = File.ReadAllLines(Assert.Single(Directory.GetFiles(remessas, "CB*.REM")));
            Assert.Equal(4, linhas.Length);
            Assert.Contains("ITAU", linhas[0]);
            Assert.Contains("11222333000181", linhas[1]);
            Assert.Contains("44555666000172", linhas[2]);
            Assert.Equal(2L, Convert.ToInt64(Valor(conexao, "SELECT COUNT(*) FROM \"IV_IB_BillOfExchange\" WHERE \"Status\" = 2")));
        }

        /// <summary>The bank's return file found in the contract's return folder is imported into occurrences, one a boleto it names.</summary>
        [Fact]
        public void Importacao_de_retorno_de_cobranca_grava_as_ocorrencias_do_arquivo()
        {
            var conexao = EmpresaDosServicos.Nova("SBORETORNO");
            var pasta = EmpresaDosServicos.Pasta("retorno");
            var servico = EmpresaDosServicos.Registrar(conexao, "--mult-importacao-retorno-cobranca", pasta);
            BancoDeTeste.Executar(conexao, conexao.CompanyDb, $"UPDATE \"IV_IB_ContractBank\" SET \"DirectoryPathOfReturn\" = '{pasta}' WHERE \"ID\" = 1");
            File.Copy(Path.Combine(BancoDeTeste.Dados, "RetornoItau400.RET"), Path.Combine(pasta, "CB141201.RET"));

            EmpresaDosServicos.Executar(servico);

            Assert.Equal("000000010;6;150.000000|000000028;6;275.500000", Valor(conexao,
                "SELECT GROUP_CONCAT(\"OurNumber\" || ';' || \"OccurrenceCode\" || ';' || \"ValueCredit\" ORDER BY \"OurNumber\" SEPARATOR '|') FROM \"IV_IB_ReturnBankOcurrence\""));
        }
    

        /// <summary>
        /// An SMTP server on this machine (port 18026) that takes each message and keeps its text: what the e-mail jobs'
        /// SmtpClient sends, answered as a plain SMTP server answers (no authentication offered).
        /// </summary>
        internal static Task<string[]> ServidorSmtp(int mensagens)
        {
            var escuta = new TcpListener(IPAddress.Loopback, 18026);
            escuta.Start();
            return Task.Run(() =>
            {
                var recebidas = new string[mensagens];
                try
                {
                    for (var i = 0; i < mensagens; i++)
                    {
                        using var cliente = escuta.AcceptTcpClient();
                        using var fluxo = cliente.GetStream();
                        var leitor = new StreamReader(fluxo);
                        var escritor = new StreamWriter(fluxo) { AutoFlush = true, NewLine = "\r\n" };
                        escritor.WriteLine("220 localhost");
                        var texto = new System.Text.StringBuilder();
                        for (var linha = leitor.ReadLine(); linha != null; linha = leitor.ReadLine())
                        {
                            var comando = linha.ToUpperInvariant();
                            if (comando.StartsWith("EHLO") || comando.StartsWith("HELO")) escritor.WriteLine("250 localhost");
                            else if (comando == "DATA")
                            {
                                escritor.WriteLine("354 fim com .");
                                for (var dado = leitor.ReadLine(); dado != "."; dado = leitor.ReadLine()) texto.AppendLine(dado);
                                escritor.WriteLine("250 ok");
                            }
                            else if (comando == "QUIT") { escritor.WriteLine("221 tchau"); break; }
                            else escritor.WriteLine("250 ok");
                        }
                        recebidas[i] = texto.ToString();
                    }
                }
                finally
                {
                    escuta.Stop();
                }
                return recebidas;
            });
        }

        /// <summary>Each customer gets its boleto as a PDF attachment, sent to the company's SMTP server; the boletos count the e-mail.</summary>
        [Fact]
        public void Envio_de_email_de_cobranca_manda_o_boleto_em_pdf_a_cada_cliente()
        {
            var conexao = EmpresaDosServicos.Nova("SBOEMAIL");
            var servico = EmpresaDosServicos.Registrar(conexao, "--mult-envio-email-cobranca", EmpresaDosServicos.Pasta("email"));
            BancoDeTeste.Executar(conexao, conexao.CompanyDb, "UPDATE \"IV_IB_CompanyLocal\" SET \"EmailSmtpPort\" = 18026 WHERE \"Id\" = 1");
            var servidor = ServidorSmtp(2);

            EmpresaDosServicos.Executar(servico);

            Assert.True(servidor.Wait(TimeSpan.FromSeconds(30)));
            var mensagens = servidor.Result.OrderBy(m => m.Contains("Boleto1.pdf") ? 1 : 2).ToArray();
            Assert.Contains("financeiro@clienteum.com.br", mensagens[0]);
            Assert.Contains("filename=Boleto1.pdf", mensagens[0]);
            Assert.Contains("contas@clientedois.com.br", mensagens[1]);
            Assert.Contains("filename=Boleto2.pdf", mensagens[1]);
        }
    }
}
