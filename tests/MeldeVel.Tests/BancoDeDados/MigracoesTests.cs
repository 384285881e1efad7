using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Collections.Generic;
using MeldeVel.Dominio.AnalisesFinanceiras.VisaosFluxo;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.TipoDeAmbiente;
using MeldeVel.Dominio.ConciliacaoDeCartao.ComprovantesDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.TipoDeAjuste;
using MeldeVel.Dominio.ConciliacaoDeCartao.TipoDeTransacao;
using MeldeVel.Dominio.Pagamentos.RetornoDePagamento;
using MeldeVel.Dominio.Pagamentos.VinculosDeFormaDePgotEMeioDePgto;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Sbo.CamposDeUsuario;
using MeldeVel.Dominio.Sbo.CentrosDeCusto;
using MeldeVel.Dominio.Sbo.ConsultasFormatada;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.CamposDeUsuario;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.CentosDeCusto;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.ConsultasFormatada;
using MeldeVel.Infra.BancoDeDados.Linq2Db;
using MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoDeCartao.ComprovantesDeCartao;
using MeldeVel.Infra.BancoDeDados.Linq2Db.AnalisesFinanceiras.VisaosFluxo;
using MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoDeCartao.TiposDeAjuste;
using MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoDeCartao.TiposDeTransacao;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.RetornoDePagamento;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.VinculosDeFormaDePgotEMeioDePgto;
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes;
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco._00PreMigrations;
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco._00PreMigrations.PreMigrations;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes;
using FluentMigrator;
using FluentMigrator.Expressions;
using FluentMigrator.Infrastructure;
using Moq;
using Ninject;
using Xunit;

namespace MeldeVel.Tests.BancoDeDados
{
    [Collection("ObberelDI")]
    public class MigracoesTests
    {
        class Ambiente : ITipoDeAmbiente
        {
            public bool AmbienteCloud { get; set; }
            public string ObterPrefixoDeTabelaCobranca(string nomeDaTabela) => "IV_IB_" + nomeDaTabela;
            public string ObterPrefixoDaMigrationCobranca(string objectName) => AmbienteCloud ? "IV_IB_" + objectName : objectName;
        }

        static long Contar(MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.DbConnectionString conexao, string tabela) =>
            Convert.ToInt64(BancoDeTeste.Escalar(conexao, "", $"SELECT COUNT(*) FROM information_schema.TABLES WHERE TABLE_SCHEMA = '{conexao.BancoDoAddon}' AND TABLE_NAME = '{tabela}'"));

        /// <summary>
        /// The collection module's pre-migrations, on MariaDB in the HANA mode, take an older add-on database to their
        /// newest version: its tables under the old names get the add-on's prefix, the others stay as they are.
        /// </summary>
        [Fact]
        public void As_pre_migracoes_poem_o_prefixo_nas_tabelas_antigas_e_chegam_a_versao_mais_nova()
        {
            var conexao = BancoDeTeste.NovaConexao("SBOPREMIGRACAO", "PREMIGRACAOADDON");
            BancoDeTeste.Executar(conexao, conexao.BancoDoAddon,
                "CREATE TABLE \"BillOfExchange\" (\"ID\" INT PRIMARY KEY, \"OurNumber\" VARCHAR(20))",
                "INSERT INTO \"BillOfExchange\" VALUES (1, '000123')",
                "CREATE TABLE \"IV_IB_LogCadastro\" (\"Id\" INT PRIMARY KEY)");

            new BankPlusCobrancaPreMigrationRunner(conexao, new Ambiente()).MigrateUpAll();

            Assert.Equal(0, Contar(conexao, "billofexchange"));
            Assert.Equal(1, Contar(conexao, "iv_ib_billofexchange"));
            Assert.Equal("000123", BancoDeTeste.Escalar(conexao, conexao.BancoDoAddon, "SELECT \"OurNumber\" FROM \"IV_IB_BillOfExchange\" WHERE \"ID\" = 1"));
            Assert.Equal(1, Contar(conexao, "iv_ib_logcadastro"));
            Assert.Equal(20210930093001L, Convert.ToInt64(BancoDeTeste.Escalar(conexao, conexao.BancoDoAddon, $"SELECT MAX(\"Version\") FROM \"{new VersionTableCobrancaPreMigrations().TableName}\"")));
        }

        /// <summary>
        /// A company as the add-on's start migrates it, through the kernel the migrations resolve from, with the collection
        /// pre-migrations run: its company migrations are still to run.
        /// </summary>
        static (IKernel kernel, MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.DbConnectionString conexao, MeldeVelMigrationRunner migracoes) EmpresaParaMigrar(string companhia)
        {
            var kernel = RepositoriosNoBancoTests.Kernel(companhia);
            var conexao = (MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.DbConnectionString)kernel.Get<IDbConnectionString>();
            BancoDeTeste.Executar(conexao, "", "CREATE DATABASE IF NOT EXISTS \"IntegrationBank\"");
            BancoDeTeste.Executar(conexao, "IntegrationBank", File.ReadAllText(Path.Combine(BancoDeTeste.Dados, "TabelasDoAddonAntigo.sql")));
            var ambiente = new TipoDeAmbiente();
            kernel.Bind<ITipoDeAmbiente>().ToConstant(ambiente);
            kernel.Bind<IEmpresaLocalLogada>().ToConstant(new EmpresaLocalLogada { BancoDeDados = conexao.CompanyDb });
            kernel.Bind<ICriarCampoCentrosDeCustoSbo>().To<CriarCampoCentrosDeCustoSbo>();
            kernel.Bind<ITodosOsCamposDeUsuariosDoSap>().To<TodosOsCamposDeUsuariosDoSap>();
            kernel.Bind<ITodasAsConsultaFormatadaDoSap>().To<TodasAsConsultaFormatadaDoSap>();
            DefaultKernelBaseForDb.Instance = kernel;

            new BankPlusCobrancaPreMigrationRunner(conexao, ambiente).MigrateUpAll();
            return (kernel, conexao, new MeldeVelMigrationRunner(kernel.Get<ITiposDeConexaoComBancoDeDados>(), conexao));
        }

        /// <summary>The FluentMigrator runner the company migrations run through, to go up or down to a version.</summary>
        static FluentMigrator.Runner.MigrationRunner Executor(MeldeVelMigrationRunner migracoes) =>
            (FluentMigrator.Runner.MigrationRunner)typeof(MeldeVelMigrationRunner).GetMethod("GetMigrationRunner", BindingFlags.NonPublic | BindingFlags.Instance)!.Invoke(migracoes, null);

        /// <summary>
        /// As the add-on starts: the collection pre-migrations, then the company migrations, on MariaDB in the HANA mode,
        /// through the kernel the migrations resolve from. They create the SAP views the jobs read with the columns the code
        /// reads: card receipts (read by their receivable's number through the repository the module binds) and the
        /// instalments paid through SAP's outgoing boletos. They reach the newest version, the cost-centre fields'
        /// formatted searches included (the kernel binds what 004's module binds for them).
        /// </summary>
        [Fact]
        public void As_migracoes_da_empresa_rodam_e_criam_as_views_do_SAP_com_as_colunas_que_o_codigo_le()
        {
            var (kernel, conexao, migracoes) = EmpresaParaMigrar("SBOMIGRACOES");
            migracoes.MigrateUpAll();

            var maisNova = typeof(VersionTable).Assembly.GetTypes()
                .Where(t => t.Namespace == typeof(VersionTable).Namespace || t.Namespace?.StartsWith(typeof(VersionTable).Namespace + ".") == true)
                .Select(t => t.GetCustomAttributes(typeof(FluentMigrator.MigrationAttribute), false).Cast<FluentMigrator.MigrationAttribute>().FirstOrDefault())
                .Where(m => m != null).Max(m => m.Version);
            Assert.Equal(maisNova, Convert.ToInt64(BancoDeTeste.Escalar(conexao, conexao.CompanyDb, $"SELECT MAX(\"Version\") FROM \"{new VersionTable().TableName}\"")));
            Assert.Equal(1L, Convert.ToInt64(BancoDeTeste.Escalar(conexao, conexao.CompanyDb, "SELECT COUNT(*) FROM CSHS WHERE \"FormID\" = '141' AND \"ItemID\" = 'U_IV_IB_CentroDeCusto5'")));
            // The journal lines' tax type (read by the payments and the collection return) lists the forms linked to
            // governmental slips, form 12 (other taxes with bar code) among them: a filter naming no link leaves only "0".
            Assert.Equal(1L, Convert.ToInt64(BancoDeTeste.Escalar(conexao, conexao.CompanyDb, "SELECT COUNT(*) FROM UFD1 U JOIN CUFD C ON C.\"TableID\" = U.\"TableID\" AND C.\"FieldID\" = U.\"FieldID\" WHERE C.\"TableID\" = 'JDT1' AND C.\"AliasID\" = 'IB_TipoImposto' AND U.\"FldValue\" = '12'")));
            BancoDeTeste.Executar(conexao, conexao.CompanyDb,
                "INSERT INTO OCRC (\"CreditCard\", \"CardName\") VALUES (1, 'Visa')",
                "INSERT INTO ORCT (\"DocEntry\", \"DocNum\", \"CardCode\", \"CardName\", \"DocDate\", \"Canceled\", \"BPLId\") VALUES (10, 110, 'C001', 'Cliente Um', '2024-03-01', 'N', 1)",
                "INSERT INTO RCT3 (\"DocNum\", \"LineID\", \"CreditCard\", \"CreditAcct\", \"VoucherNum\", \"NumOfPmnts\") VALUES (10, 0, 1, '1.1.3.01', '123456', 2)",
                "INSERT INTO OCRH (\"AbsId\", \"RctAbs\", \"RctLine\", \"InstNum\", \"InstSum\", \"DueDate\", \"Deposited\") VALUES (5, 10, 0, 2, 50.25, '2024-05-01', 'N')",
                "INSERT INTO OVPM (\"DocEntry\", \"DocNum\", \"CardCode\", \"CardName\", \"DocDate\", \"TaxDate\", \"BPLId\") VALUES (20, 220, 'F001', 'Fornecedor Um', '2024-03-05', '2024-03-04', 1)",
                "INSERT INTO VPM2 (\"DocNum\", \"InvoiceId\", \"InvType\", \"DocEntry\", \"InstId\", \"SumApplied\", \"DcntSum\") VALUES (20, 0, 18, 300, 1, 90, 10)",
                "INSERT INTO OBOE (\"BoeKey\", \"BoeNum\", \"BoeType\", \"PmntNum\", \"DueDate\") VALUES (30, 777, 'O', 20, '2024-03-10')");

            kernel.Bind<ITodosComprovanteDeCartaoDoSap>().To<TodosOsComprovanteCartaoSemDi>();
            var comprovante = Assert.Single(kernel.Get<ITodosComprovanteDeCartaoDoSap>().ObterPorContasAReceber(110));
            Assert.Equal((5, "123456", "2", 50.25m, 1, 2, 0), (comprovante.Id, comprovante.Comprovante, comprovante.Parcela, comprovante.ValorDaParcela, comprovante.Parcelado, comprovante.NumeroDeParcelas, comprovante.Baixado));
            Assert.Equal(new DateTime(2024, 5, 1), comprovante.DataDeVencimentoSap);
            Assert.Equal(100m, Convert.ToDecimal(BancoDeTeste.Escalar(conexao, conexao.CompanyDb, "SELECT \"ValorParcela\" FROM \"IV_IB_View_ParcelaBaixadaDoSap\" WHERE \"CodigoDoPagamento\" = 777 AND \"NumeroInterno\" = 300")));

            // The columns and tables that entities map and the first commit's migrations didn't make: the repositories
            // read every mapped column of them; the payment-form link and the card transaction type are written too.
            kernel.Bind<ITodosOsVinculosDeFormaDePgtoETipoDeMeioDePgto>().To<TodosOsVinculosDeFormaDePgtoETipoDeMeioDePgto>();
            kernel.Bind<ITodasAsVisaoFluxo>().To<TodasAsVisaoFluxo>();
            kernel.Bind<ITodasAsOcorrenciasDeRetornoDePagamento>().To<TodasAsOcorrenciasDeRetornoDePagamento>();
            kernel.Bind<ITodosTiposDeTransacao>().To<TodosTiposDeTransacao>();
            kernel.Bind<ITodosTiposDeAjuste>().To<TodosTiposDeAjuste>();
            kernel.Get<ITodosOsVinculosDeFormaDePgtoETipoDeMeioDePgto>().Incluir(new VinculoDeFormaDePgtoEMeioDePgto { FormaDePagamento = "BOLETO_TESTE", CodigoDoTipoDePagamento = 1 });
            Assert.True(kernel.Get<ITodosOsVinculosDeFormaDePgtoETipoDeMeioDePgto>().ObterPor("BOLETO_TESTE").Codigo > 0);
            Assert.Empty(kernel.Get<ITodasAsVisaoFluxo>().ObterTodosPor("manager"));
            Assert.Empty(kernel.Get<ITodasAsOcorrenciasDeRetornoDePagamento>().ObterTodas());
            kernel.Get<ITodosTiposDeTransacao>().Incluir(new List<TipoDeTransacaoDaOperadora> { new TipoDeTransacaoDaOperadora { ConsolidadorCodigo = "1", OperadoraCodigo = "2", Codigo = "V", Descricao = "Venda" } });
            Assert.Equal("Venda", kernel.Get<ITodosTiposDeTransacao>().ObterPor("1", "2", "V").Descricao);
            Assert.Empty(kernel.Get<ITodosTiposDeAjuste>().ObterTodos());
        }

        /// <summary>
        /// The payment occurrences' migration that trades the control number for the bank's own number is taken back
        /// and applied again: its rollback gives the table back its control number, which the migration drops again.
        /// </summary>
        [Fact]
        public void A_migracao_do_nosso_numero_das_ocorrencias_desfeita_roda_de_novo()
        {
            var (_, conexao, migracoes) = EmpresaParaMigrar("SBOMIGRACAONOSSONUMERO");
            var executor = Executor(migracoes);
            executor.MigrateUp(20160712164930);

            executor.MigrateDown(20160712164929);
            Assert.Equal(1L, Convert.ToInt64(BancoDeTeste.Escalar(conexao, "", $"SELECT COUNT(*) FROM information_schema.COLUMNS WHERE TABLE_SCHEMA = '{conexao.CompanyDb}' AND TABLE_NAME = 'IV_IB_OcorrenciaDoRetornoDeOrdemDePagamento' AND COLUMN_NAME = 'NumeroDoControle'")));
            executor.MigrateUp(20160712164930);

            Assert.Equal(20160712164930L, Convert.ToInt64(BancoDeTeste.Escalar(conexao, conexao.CompanyDb, $"SELECT MAX(\"Version\") FROM \"{new VersionTable().TableName}\"")));
        }

        /// <summary>
        /// An outgoing boleto entered before the payment data moved from OBOE's user fields to the boleto complement (the
        /// later Pagamento table) keeps its "boleto with fine/interest" flag there once OBOE's fields are removed.
        /// </summary>
        [Fact]
        public void O_boleto_com_multa_e_juros_do_OBOE_passa_ao_complemento_do_boleto()
        {
            var (_, conexao, migracoes) = EmpresaParaMigrar("SBOMIGRACAOMULTAJUROS");
            Executor(migracoes).MigrateUp(20210217134301);
            BancoDeTeste.Executar(conexao, conexao.CompanyDb,
                "INSERT INTO OBOE (\"BoeKey\", \"BoeNum\", \"BoeType\", \"U_TipoMeioPagamento\", \"U_BoletoMultaJuros\") VALUES (40, 888, 'O', 2, '1')",
                "INSERT INTO \"IV_IB_BoletoComplemento\" (\"BoletoId\") VALUES (40)");

            migracoes.MigrateUpAll();

            Assert.Equal(2, Convert.ToInt32(BancoDeTeste.Escalar(conexao, conexao.CompanyDb, "SELECT \"TipoMeioPagamento\" FROM \"IV_IB_Pagamento\" WHERE \"BoletoId\" = 40")));
            Assert.Equal(true, BancoDeTeste.Escalar(conexao, conexao.CompanyDb, "SELECT \"BoletoMultaJuros\" FROM \"IV_IB_Pagamento\" WHERE \"BoletoId\" = 40"));
        }

        /// <summary>
        /// The bank contract's slip-layout table takes its layout column at 5000 bytes on HANA and at the largest binary
        /// size on the other databases (SQL Server), as the company's file table takes its content column.
        /// </summary>
        [Fact]
        public void O_formato_do_layout_do_boleto_tem_5000_bytes_na_HANA_e_o_maior_tamanho_nos_outros_bancos()
        {
            var tipoDeConexao = new TiposDeConexaoComBancoDeDados();
            var kernel = new StandardKernel();
            kernel.Bind<ITiposDeConexaoComBancoDeDados>().ToConstant(tipoDeConexao);
            var anterior = DefaultKernelBaseForDb.Instance;
            DefaultKernelBaseForDb.Instance = kernel;
            int? TamanhoDoFormato(string banco)
            {
                var expressoes = new List<IMigrationExpression>();
                var esquema = Mock.Of<IQuerySchema>(q => q.DatabaseType == banco && q.DatabaseTypeAliases == new List<string>());
                new _20191211150301_Criacao_da_Tabela_ContratoBancarioLayoutBoleto().GetUpExpressions(Mock.Of<IMigrationContext>(c => c.Expressions == expressoes && c.QuerySchema == esquema));
                return expressoes.OfType<CreateTableExpression>().Single().Columns.Single(c => c.Name == "Formato").Size;
            }

            try
            {
                Assert.Equal(int.MaxValue, TamanhoDoFormato(ConstantesDoBancoDados.SqlServerForMigration));
                tipoDeConexao.EhHana = true;
                Assert.Equal(5000, TamanhoDoFormato(ConstantesDoBancoDados.HanaForMigration));
            }
            finally
            {
                DefaultKernelBaseForDb.Instance = anterior;
            }
        }

        /// <summary>
        /// The collection migrations, run as the add-on's start runs them, give the BankSync slip-migration process its
        /// origin (BankSync, 1), by which the process screen offers its steps.
        /// </summary>
        [Fact]
        public void As_migracoes_da_cobranca_gravam_a_origem_do_processo_de_migracao_BankSync()
        {
            var conexao = MeldeVel.Tests.Servico.EmpresaDosServicos.Nova("SBOPROCESSOMIGRACAO");

            Assert.Equal(1, Convert.ToInt32(BancoDeTeste.Escalar(conexao, conexao.CompanyDb,
                "SELECT IFNULL(\"Origem\", 0) FROM \"IV_IB_ProcessoDeMigracao\" WHERE \"Processo\" = 'Migração de Boletos de Cobrança'")));
        }
    }
}
