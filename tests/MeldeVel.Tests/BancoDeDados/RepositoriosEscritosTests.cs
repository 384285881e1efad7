/*
 * Checks five linq2db repositories against tables that each test creates in a fresh company or
 * add-on database. They cover whether a partner has credit, which supplier down payments are still
 * open, how the SAP version in CINF is compared, which partner-data remittances match an
 * agreement, status and day, and how slip instalments take their slip's status. Each test binds
 * through the local Kernel, seeds rows with raw SQL or the repository's own Incluir, and asserts
 * what the query returns.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MeldeVel.Dominio.AdministracoesDeCredito.Remessas.DadosCadastrais;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.BoletosDeCobranca;
using MeldeVel.Dominio.CobrancaBancaria.RemessasDeCobranca;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.Sbo;
using MeldeVel.Dominio.Sbo.Adiantamentos;
using MeldeVel.Infra.BancoDeDados.Linq2Db.AdministracoesDeCredito.RemessasAdminCredito.DadosCadastrais;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Parceiros;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Adiantamentos;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Versoes;
using Moq;
using Ninject;
using SAPbobsCOM;
using Xunit;

namespace MeldeVel.Tests.BancoDeDados
{
    /// <summary>
    /// The query rules of repositories written for the 004 module (partner credit, open supplier
    /// down payments, SAP version, partner-data remittances), bound as the programs' kernels bind
    /// the repositories, on MariaDB in the HANA mode. Each test makes the tables it reads.
    /// </summary>
    public class RepositoriosEscritosTests
    {
        /// <summary>
        /// Adds the five repositories under test to the shared kernel. The partner-data remittance
        /// interface is served by TodasAsAdminCreditoRemessaDadosCadastrais.
        /// </summary>
        static (IKernel kernel, DbConnectionString conexao) Kernel(string companhia)
        {
            var (kernel, conexao) = KernelDosRepositorios.Novo(companhia);
            kernel.Bind<ITodosOsParceiroTemCredito>().To<TodosOsParceiroTemCredito>();
            kernel.Bind<ITodosOsAdiantamentoFornecedor>().To<TodosOsAdiantamentoFornecedor>();
            kernel.Bind<ITodosSboVersion>().To<TodosSboVersion>();
            kernel.Bind<ITodasAsRemessaDadosParceiros>().To<TodasAsAdminCreditoRemessaDadosCadastrais>();
            kernel.Bind<ITodosOsBoletoDeCobrancaParcela>().To<TodosOsBoletoDeCobrancaParcela>();
            return (kernel, conexao);
        }

        [Fact]
        public void O_parceiro_tem_credito_pelo_saldo_da_conta_ou_pelas_linhas_abertas_da_filial()
        {
            var (kernel, conexao) = Kernel("SBOCREDITO");
            // OCRD holds each partner's overall balance, and JDT1 holds its open journal lines by
            // branch. The checks below read one or the other depending on the branch flag.
            BancoDeTeste.Executar(conexao, conexao.CompanyDb,
                "CREATE TABLE OCRD (\"CardCode\" VARCHAR(15) PRIMARY KEY, \"Balance\" DECIMAL(19,6))",
                "CREATE TABLE JDT1 (\"ShortName\" VARCHAR(15), \"BPLId\" INT, \"BalDueCred\" DECIMAL(19,6), \"BalDueDeb\" DECIMAL(19,6))",
                "INSERT INTO OCRD VALUES ('C-CREDITO', -50), ('C-DEVEDOR', 80)",
                // C-DEVEDOR owes 80 overall, yet in branch 2 the company owes it 30 more than it owes.
                "INSERT INTO JDT1 VALUES ('C-DEVEDOR', 1, 0, 110), ('C-DEVEDOR', 2, 50, 20), ('C-CREDITO', 2, 0, 10)");
            var credito = kernel.Get<ITodosOsParceiroTemCredito>();
            // Builds the local company for a given branch code, always on the same company
            // database. Code 0 is used where the branch flag is off.
            var filial = new Func<int, IEmpresaLocal>(codigo => new EmpresaLocal { BancoDeDados = conexao.CompanyDb, CodigoDaFilial = codigo });

            // Without the branch flag, the account balance decides: C-CREDITO's -50 counts as
            // credit, while C-DEVEDOR's 80 does not.
            Assert.True(credito.ValidaSeOParceiroTemCredito(filial(0), "C-CREDITO", false));
            Assert.False(credito.ValidaSeOParceiroTemCredito(filial(0), "C-DEVEDOR", false));
            // With the branch flag, the open lines decide. In branch 1, C-DEVEDOR has 0 credit
            // against 110 debit. In branch 2 it has 50 against 20, so 30 in its favour.
            // C-CREDITO's branch 2 line, 0 against 10, gives no credit even though its account
            // balance is negative.
            Assert.False(credito.ValidaSeOParceiroTemCredito(filial(1), "C-DEVEDOR", true));
            Assert.True(credito.ValidaSeOParceiroTemCredito(filial(2), "C-DEVEDOR", true));
            Assert.False(credito.ValidaSeOParceiroTemCredito(filial(2), "C-CREDITO", true));
        }

        [Fact]
        public void So_o_adiantamento_pago_ainda_nao_aplicado_e_nao_cancelado_esta_em_aberto()
        {
            var (kernel, conexao) = Kernel("SBOADIANTAMENTO");
            // Five supplier down payments, each excluded for one reason except the first: 2 is
            // cancelled, 3 is fully applied, 4 belongs to another supplier and 5 is unpaid.
            // DocStatus C on the first shows that a closed document can still be open by balance.
            BancoDeTeste.Executar(conexao, conexao.CompanyDb,
                "CREATE TABLE ODPO (\"ObjType\" INT, \"DocEntry\" INT PRIMARY KEY, \"DocNum\" INT, \"CardCode\" VARCHAR(15), \"CardName\" VARCHAR(100), \"DocStatus\" CHAR(1), \"CANCELED\" CHAR(1), \"DocDate\" DATETIME, \"DocDueDate\" DATETIME, \"DocTotal\" DECIMAL(19,6), \"PaidSumSc\" DECIMAL(19,6), \"DpmApplSc\" DECIMAL(19,6))",
                "CREATE TABLE DPO15 (\"ObjType\" INT, \"DocEntry\" INT, \"LineNum\" INT, \"BaseNetSc\" DECIMAL(19,6), \"PaidNetSc\" DECIMAL(19,6), \"DpApplNetS\" DECIMAL(19,6), PRIMARY KEY (\"DocEntry\", \"LineNum\"))",
                "INSERT INTO ODPO VALUES (204, 1, 101, 'F1', 'Fornecedor 1', 'C', 'N', '2026-01-05', '2026-01-05', 100, 100, 40)",
                "INSERT INTO ODPO VALUES (204, 2, 102, 'F1', 'Fornecedor 1', 'C', 'Y', '2026-01-05', '2026-01-05', 100, 100, 0)",
                "INSERT INTO ODPO VALUES (204, 3, 103, 'F1', 'Fornecedor 1', 'C', 'N', '2026-01-05', '2026-01-05', 100, 100, 100)",
                "INSERT INTO ODPO VALUES (204, 4, 104, 'F2', 'Fornecedor 2', 'C', 'N', '2026-01-05', '2026-01-05', 100, 100, 0)",
                "INSERT INTO ODPO VALUES (204, 5, 105, 'F1', 'Fornecedor 1', 'O', 'N', '2026-01-05', '2026-01-05', 100, 0, 0)",
                "INSERT INTO DPO15 VALUES (204, 1, 0, 100, 100, 40), (204, 4, 0, 100, 100, 0)");

            // Only F1 is asked for, so supplier F2's payment is left out even though it is paid
            // and unapplied.
            var abertos = kernel.Get<ITodosOsAdiantamentoFornecedor>().ObterAbertoPor(new List<string> { "F1" });

            var aberto = Assert.Single(abertos);
            Assert.Equal(101, aberto.Numero);
            // The balance is paid minus applied: 100 paid with 40 applied leaves 60. This holds at
            // the header and on its one DPO15 line.
            Assert.Equal(60m, aberto.Saldo);
            Assert.Equal(60m, Assert.Single(aberto.Linhas).Saldo);
        }

        /// <summary>
        /// Each case names its own company, so its CINF row sits in a fresh database. The flags say
        /// which of the three fixed thresholds the number reaches.
        /// </summary>
        [Theory]
        [InlineData(920040, false, true, false)]
        [InlineData(930240, true, true, false)]
        [InlineData(1000190, true, true, true)]
        [InlineData(910030, false, false, false)]
        public void A_versao_do_SAP_vem_de_CINF(int versao, bool sap93, bool sap91Pl04, bool sap10)
        {
            var (kernel, conexao) = Kernel("SBOVERSAO" + versao);
            BancoDeTeste.Executar(conexao, conexao.CompanyDb, "CREATE TABLE CINF (\"Version\" INT)", $"INSERT INTO CINF VALUES ({versao})");
            var sboVersion = kernel.Get<ITodosSboVersion>();

            Assert.Equal(sap93, sboVersion.EhSap93OuSuperior());
            Assert.Equal(sap91Pl04, sboVersion.EqualOrMoreThenSap91Pl04());
            Assert.Equal(sap10, sboVersion.EhSap10OuSuperior());
            // The prefix check takes the first two digits, such as 92 for 920040. The plain
            // comparison accepts the version itself and rejects one ten higher, such as 920050.
            Assert.True(sboVersion.EhVersaoIniciadaCom(versao.ToString().Substring(0, 2)));
            Assert.True(sboVersion.EhVersaoIgualOuSuperior(versao.ToString()));
            Assert.False(sboVersion.EhVersaoIgualOuSuperior((versao + 10).ToString()));
        }

        [Fact]
        public void As_remessas_de_dados_cadastrais_por_convenio_status_e_dia()
        {
            var (kernel, conexao) = Kernel("SBOREMESSADADOS");
            // Only the table is made by SQL. Rows go in through Incluir, so the database assigns
            // the auto-increment Codigo.
            BancoDeTeste.Executar(conexao, conexao.BancoDoAddon,
                "CREATE TABLE IV_IB_AdminCreditoRemessaDadosParceiros (\"Codigo\" INT AUTO_INCREMENT PRIMARY KEY, \"Descricao\" VARCHAR(100), \"DataRemessa\" DATETIME, \"ConvenioId\" INT, \"Status\" INT, \"Usuario\" VARCHAR(50), \"SequenciaRemessa\" INT, \"LayoutRemessa\" VARCHAR(50), \"TipoMovimentoId\" INT)");
            var remessas = kernel.Get<ITodasAsRemessaDadosParceiros>();
            var dia = new DateTime(2026, 3, 10);
            // Agreement 1 gets four remittances: three processed, at 09:00, at 23:59 and at the
            // next midnight, and one open. Agreement 2 gets one processed file.
            foreach (var (convenio, status, data, nome) in new[]
            {
                (1, RemessaCobrancaStatusEnum.Processada, dia.AddHours(9), "a.txt"),
                (1, RemessaCobrancaStatusEnum.Processada, dia.AddHours(23).AddMinutes(59), "b.txt"),
                (1, RemessaCobrancaStatusEnum.Processada, dia.AddDays(1), "c.txt"),
                (1, RemessaCobrancaStatusEnum.EmAberto, dia.AddHours(10), "d.txt"),
                (2, RemessaCobrancaStatusEnum.Processada, dia.AddHours(9), "e.txt"),
            })
                remessas.Incluir(new AdminCreditoRemessaDadosParceiros { ConvenioId = convenio, StatusEnum = status, DataRemessa = data, Descricao = nome });

            // NaoInformado applies no status filter, so all four of agreement 1's remittances come
            // back and agreement 2's is left out.
            Assert.Equal(4, remessas.ObterPor(1, RemessaCobrancaStatusEnum.NaoInformado).Count);
            Assert.Equal(new[] { "d.txt" }, remessas.ObterPor(1, RemessaCobrancaStatusEnum.EmAberto).Select(r => r.Descricao));
            // The day filter covers the whole calendar day: 09:00 and 23:59 match, but c.txt at
            // the next midnight does not.
            Assert.Equal(new[] { "a.txt", "b.txt" }, remessas.ObterPor(1, RemessaCobrancaStatusEnum.Processada, dia).Select(r => r.Descricao).OrderBy(d => d));
            Assert.True(remessas.ExisteArquivoProcessado("a.txt", 1));
            // A file only counts if it is processed and under that agreement: d.txt is open, and
            // e.txt belongs to agreement 2.
            Assert.False(remessas.ExisteArquivoProcessado("d.txt", 1));
            Assert.False(remessas.ExisteArquivoProcessado("e.txt", 1));
        }

        /// <summary>The instalment rows store no status: the query gives each its slip's, and the status filter reads it.</summary>
        [Fact]
        public void As_parcelas_do_boleto_levam_o_status_do_boleto()
        {
            var (kernel, conexao) = Kernel("SBOPARCELASBOLETO");
            // The add-on tables come from the shared script. Only the two slips' statuses are
            // seeded; the instalments go in through Incluir.
            BancoDeTeste.Executar(conexao, conexao.BancoDoAddon, File.ReadAllText(Path.Combine(BancoDeTeste.Dados, "TabelasDoAddon.sql")),
                "INSERT INTO IV_IB_BillOfExchange (\"ID\", \"Status\") VALUES (1, 4), (2, 12)");
            var parcelas = kernel.Get<ITodosOsBoletoDeCobrancaParcela>();
            parcelas.Incluir(new List<BoletoDeCobrancaParcela>
            {
                new BoletoDeCobrancaParcela { BoletoId = 1, DocumentoId = 100, TipoDocumento = 13, Parcela = 1, EmpresaId = 7 },
                new BoletoDeCobrancaParcela { BoletoId = 1, DocumentoId = 100, TipoDocumento = 13, Parcela = 2, EmpresaId = 7 },
                new BoletoDeCobrancaParcela { BoletoId = 2, DocumentoId = 100, TipoDocumento = 13, Parcela = 1, EmpresaId = 7 },
            });
            var documento = new List<IdDoDocumento> { new IdDoDocumento { DocumentoId = 100, TipoDoDocumento = 13 } };

            // Both of slip 1's instalments carry slip 1's status, 4.
            Assert.Equal(new[] { 4, 4 }, parcelas.ObterPor(1).Select(p => p.Status));
            // Filtering by company 7, document 100 of type 13 and status 12 matches only slip 2's
            // instalment. The empty fourth list puts no further limit on the result.
            Assert.Equal(new[] { 2 }, parcelas.ObterTodosPor(new List<int> { 7 }, documento, new List<int> { 12 }, new List<int>()).Select(p => p.BoletoId));
            // With status 4, slip 1 has two instalments, and the fourth list holding 2 narrows
            // them to one row.
            Assert.Equal(new[] { 1 }, parcelas.ObterTodosPor(new List<int> { 7 }, documento, new List<int> { 4 }, new List<int> { 2 }).Select(p => p.BoletoId));
            // Company 8 owns none of the rows, so nothing comes back.
            Assert.Empty(parcelas.ObterTodosPor(new List<int> { 8 }, documento, new List<int>(), new List<int>()));
            // For company 7's document 100, a slip is found with 2 and none with 3; only
            // instalments 1 and 2 were stored.
            Assert.True(parcelas.ExiesteBoletoParaDocumentoEEmpresa(7, documento[0], 2));
            Assert.False(parcelas.ExiesteBoletoParaDocumentoEEmpresa(7, documento[0], 3));
        }
    }
}
