/*
 * Checks two linq2db repositories against tables that each test creates. The first is the
 * credit-bureau remittance lines, read both as open movement records and as the lines of a sent
 * batch. The second is the set of cash-flow views a user may see. Each test takes its own company
 * name so its databases are fresh, builds the kernel, writes rows with raw SQL and reads them back
 * through the bound interface.
 */
using System.Linq;
using MeldeVel.Dominio.AdministracoesDeCredito;
using MeldeVel.Dominio.AdministracoesDeCredito.Remessas;
using MeldeVel.Dominio.AdministracoesDeCredito.Remessas.Filtros;
using MeldeVel.Dominio.AnalisesFinanceiras.VisaosFluxo;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.Arquivos.AdministracoesDeCredito.Enums;
using MeldeVel.Infra.BancoDeDados.Linq2Db.AdministracoesDeCredito.RemessasAdminCredito;
using MeldeVel.Infra.BancoDeDados.Linq2Db.AdministracoesDeCredito.RemessasAdminCredito.Filtros;
using MeldeVel.Infra.BancoDeDados.Linq2Db.AnalisesFinanceiras.VisaosFluxo;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Integridade;
using Moq;
using Ninject;
using SAPbobsCOM;
using Xunit;

namespace MeldeVel.Tests.BancoDeDados
{
    /// <summary>
    /// The credit-bureau remittance lines and the user's cash-flow views, as the kernels bind their repositories, on
    /// MariaDB in the HANA mode. Each test makes the tables it reads.
    /// </summary>
    public class RemessasAdminCreditoEVisoesDeFluxoTests
    {
        /// <summary>
        /// Adds only the two repositories under test to the shared kernel; everything they depend
        /// on comes from KernelDosRepositorios.Novo.
        /// </summary>
        static (IKernel kernel, DbConnectionString conexao) Kernel(string companhia)
        {
            var (kernel, conexao) = KernelDosRepositorios.Novo(companhia);
            kernel.Bind<ITodasAsVisaoFluxo>().To<TodasAsVisaoFluxo>();
            kernel.Bind<ITodasAsAdminCreditoRemessaLinha>().To<TodasAsAdminCreditoRemessaLinha>();
            return (kernel, conexao);
        }

        /// <summary>
        /// These columns are shared by the movement table and the batch-line table, so both CREATE
        /// statements stay in step. Each table then appends its own, differently named columns.
        /// </summary>
        const string ColunasDaLinha = "\"BoletoId\" INT, \"RemessaId\" INT, \"BoletoStatus\" INT, \"AdminCreditoStatus\" INT, \"ValorBoleto\" DECIMAL(19,6), " +
            "\"NossoNumero\" VARCHAR(50), \"DataDocumento\" DATETIME, \"BoletoVencimento\" DATETIME, \"EmpresaId\" INT, \"DocumentoId\" VARCHAR(20), " +
            "\"ParcelaId\" INT, \"ParceiroCodigo\" VARCHAR(15), \"ParceiroNome\" VARCHAR(100), \"OperacaoId\" INT, \"NaoIdentificado\" BOOLEAN, " +
            "\"SerialDaNf\" VARCHAR(20), \"InscricaoSacado\" VARCHAR(20), \"ReservadoSerasa1\" VARCHAR(20), \"ReservadoSerasa2\" VARCHAR(20), \"ReservadoSerasa3\" VARCHAR(20)";

        [Fact]
        public void A_remessa_ao_bureau_lista_os_registros_do_movimento_e_o_lote_mostra_o_status_atual_do_registro()
        {
            var (kernel, conexao) = Kernel("SBOADMCREDITO");
            // All three tables go in the add-on database. BillOfExchange supplies the payment
            // method code that is joined to each slip.
            BancoDeTeste.Executar(conexao, conexao.BancoDoAddon,
                "CREATE TABLE IV_IB_BillOfExchange (\"ID\" INT PRIMARY KEY, \"Status\" INT, \"PayMethodCode\" VARCHAR(15), \"DataDoPagamento\" DATETIME)",
                "CREATE TABLE IV_IB_ArquivosAdministracaoDeCredito (\"Codigo\" INT AUTO_INCREMENT PRIMARY KEY, " + ColunasDaLinha +
                ", \"ValorDaParcela\" DECIMAL(19,6), \"TipoDocumentoId\" INT, \"ContasAReceberId\" INT, \"DataDeposito\" DATETIME, \"TipoMovimentoId\" INT)",
                "CREATE TABLE IV_IB_AdministracaoDeCreditoRemessaLinha (\"Codigo\" INT AUTO_INCREMENT PRIMARY KEY, " + ColunasDaLinha +
                ", \"ValorParcela\" DECIMAL(19,6), \"TipoDeDocumentoId\" INT, \"CotasAReceberId\" INT, \"DataPagamento\" DATETIME, \"MeioDePagamento\" VARCHAR(15), " +
                "\"MovimentoId\" INT, \"SaldoDaParcela\" DECIMAL(19,6))",
                "INSERT INTO IV_IB_BillOfExchange VALUES (1, 1, 'BOL-ITAU', NULL), (2, 1, 'BOL-ITAU', NULL), (3, 4, 'BOL-BB', '2024-03-05')",
                // Slip 1 is open for PEFIN, slip 2 for reciprocity; slip 3 went in batch 7 and the bureau has since listed it.
                "INSERT INTO IV_IB_ArquivosAdministracaoDeCredito (\"BoletoId\", \"RemessaId\", \"AdminCreditoStatus\", \"TipoMovimentoId\", \"DocumentoId\", \"DataDocumento\", \"BoletoVencimento\") VALUES " +
                "(1, 0, 1, 2, '101', '2024-01-10', '2024-02-10'), (2, 0, 1, 3, '102', '2024-01-10', '2024-02-10'), (3, 7, 4, 2, '103', '2024-01-10', '2024-02-10')",
                "INSERT INTO IV_IB_AdministracaoDeCreditoRemessaLinha (\"BoletoId\", \"RemessaId\", \"AdminCreditoStatus\", \"MovimentoId\", \"DocumentoId\", \"DataDocumento\", \"BoletoVencimento\") VALUES " +
                "(3, 7, 2, 2, '103', '2024-01-10', '2024-02-10')");
            var linhas = kernel.Get<ITodasAsAdminCreditoRemessaLinha>();

            // Both filters apply together. Slips 1 and 2 are both open, but only slip 1 has the
            // PEFIN movement, and slip 3 is excluded by its status, so one record comes back.
            var abertasDoPefin = linhas.ObterPor(new IFiltraAdminCreditoRemessaLinha[]
            {
                new FiltraAdminCreditoRemessaLinhaPorMovimento { MovimentoId = (int)EnumTipoDeMovimentoGenerico.Pefin },
                new FiltraAdminCreditoRemessaLinhaPorStatusAdmCredito { StatusEnum = new() { AdminCreditoStatusEnum.EmAberto } },
            });
            // Batch 7 holds one stored line, for slip 3, and its status differs from the status on
            // slip 3's movement record. The assertion expects the record's Negativado, so the lot
            // shows the current status.
            var doLote = linhas.ObterPor(7, (int)EnumTipoDeMovimentoGenerico.Pefin).Single();
            // When the same batch is asked for with the assignment movement, the line still comes
            // back, but with EmRemessa rather than the movement record's status.
            var doLoteDeCessao = linhas.ObterPor(7, (int)EnumTipoDeMovimentoGenerico.Cessao).Single();

            var aberta = Assert.Single(abertasDoPefin);
            // The payment method is not stored on the movement row, so BOL-ITAU shows the join to
            // BillOfExchange by slip id.
            Assert.Equal((1, "BOL-ITAU"), (aberta.BoletoId, aberta.MeioDePagamento));
            Assert.Equal((3, (int)AdminCreditoStatusEnum.Negativado), (doLote.BoletoId, doLote.AdminCreditoStatus));
            // A positive Codigo shows the key was filled in from the table rather than left at its
            // default.
            Assert.True(doLote.Codigo > 0);
            Assert.Equal((int)AdminCreditoStatusEnum.EmRemessa, doLoteDeCessao.AdminCreditoStatus);
        }

        [Fact]
        public void As_visoes_de_fluxo_do_usuario_sao_as_sem_restricao_e_as_restritas_que_o_listam()
        {
            var (kernel, conexao) = Kernel("SBOVISAOFLUXO");
            // Every flag column is BOOLEAN with a default of 0, so the inserts below only need to
            // name Descricao and RestringirUsuario.
            var flags = new[] { "Inativo", "FiltraFilial", "AgrupaFluxoPor", "RestringirUsuario", "FiltrarPorContaCaixa", "FiltrarPorCategoriaFinanceira",
                "FiltrarPorItensFluxoDeCaixa", "FiltrarPorStatusDoBoleto", "FiltrarPorSituacaoBoleto", "FiltrarPorProjeto", "FiltrarPorContasParaDesconsiderar",
                "FiltrarPorTipoDeDocumento", "SuprimirNivelConta" };
            // The views live in the company database, not the add-on's. The auto-increment ids 1
            // to 3 follow insert order, and those are the ids the user links below point at.
            BancoDeTeste.Executar(conexao, conexao.CompanyDb,
                "CREATE TABLE IV_IB_VisaoFluxo (\"Id\" INT AUTO_INCREMENT PRIMARY KEY, \"Descricao\" VARCHAR(100), \"TipoAnalise\" INT DEFAULT 1, " +
                "\"TipoIntervalo\" INT DEFAULT 1, \"PeriodoInicio\" DATETIME DEFAULT '2024-01-01', \"PeriodoFinal\" DATETIME DEFAULT '2024-12-31', " +
                "\"TipoFluxo\" INT DEFAULT 1, \"TipoMovimentoFluxo\" INT DEFAULT 1, \"ConsideraContaCaixa\" INT DEFAULT 1, " +
                string.Join(", ", flags.Select(f => $"\"{f}\" BOOLEAN DEFAULT 0")) + ")",
                "CREATE TABLE IV_IB_VisaoFluxoUsuario (\"Id\" INT AUTO_INCREMENT PRIMARY KEY, \"VisaoFluxoId\" INT, \"Usuario\" VARCHAR(25))",
                "INSERT INTO IV_IB_VisaoFluxo (\"Descricao\", \"RestringirUsuario\") VALUES ('Geral', 0), ('Da tesouraria', 1), ('Da diretoria', 1)",
                "INSERT INTO IV_IB_VisaoFluxoUsuario (\"VisaoFluxoId\", \"Usuario\") VALUES (2, 'tesoureiro'), (3, 'diretor')");

            // Geral is unrestricted, so every user gets it. Da tesouraria is restricted and lists
            // tesoureiro. Da diretoria lists only diretor, so it is left out.
            var visoes = kernel.Get<ITodasAsVisaoFluxo>().ObterTodosPor("tesoureiro");

            // The results are sorted before comparing, so the test does not depend on the order
            // the query returns.
            Assert.Equal(new[] { "Da tesouraria", "Geral" }, visoes.Select(v => v.Descricao).OrderBy(d => d));
        }
    }
}
