/*
 * Runs the repositories against a MariaDB company database and checks their results with direct
 * SQL. Kernel builds the shared setup: it takes the kernel and connection from
 * KernelDosRepositorios.Novo, loads the SAP table script into the company database, and binds a
 * fixed user, a DI API session and the repositories the tests ask for. Tests that need only their
 * own tables call Novo directly and create those tables with BancoDeTeste. Each test uses its own
 * company name, so its database and rows stay apart from the other tests'. Most tests write their
 * rows first, then check what the repository returns, or count what it wrote.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.FormaDePagamentoBancoComMeioDePagamento;
using MeldeVel.Dominio.Pagamentos.FormaDePagamentoBancoComMeioDePagamento.Filtros;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.FormaDePagamentoBancoComMeioDePagamento;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.FormaDePagamentoBancoComMeioDePagamento.Filtros;
using MeldeVel.Dominio.Sbo.Projetos;
using MeldeVel.Dominio.Sbo.CamposDeUsuario;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.CamposDeUsuario;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Projetos;
using MeldeVel.Dominio.Sbo.SaldosContaContabil;
using MeldeVel.Dominio.CobrancaBancaria.BancoCamposDaOcorrencia;
using MeldeVel.Dominio.CobrancaBancaria.TipoDeAmbiente;
using MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.BancoCamposDaOcorrencia;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Dominio.Templates;
using Moq;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.SaldosContaContabil;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.SaldosContaContabil.Filtros;
using Ninject;
using SAPbobsCOM;
using Xunit;

namespace MeldeVel.Tests.BancoDeDados
{
    /// <summary>
    /// The repositories as the programs' kernels bind them (linq2db through the connection factory, the DI API through
    /// the company factory, one transaction control), on MariaDB in the HANA mode, over SAP's company tables made by
    /// the tests' data.
    /// </summary>
    public class RepositoriosNoBancoTests
    {
        /// <summary>
        /// The connected user. Its UserId 1 and name "manager" match the OUSR row that
        /// ProvedorMariaDbTests inserts, so the data-ownership query finds that user.
        /// </summary>
        class Usuario : IUsuarioConectado
        {
            public int UserId { get; set; } = 1;
            public string UserName { get; set; } = "manager";
            public string Password { get; set; } = "";
        }

        /// <summary>The company session the screens hold, on the company database.</summary>
        class EmpresaDasTelas : ISboCompany<ICompany>
        {
            /// <summary>
            /// Holds the connection the session logs in with: server, company database, database
            /// user and password.
            /// </summary>
            readonly DbConnectionString _conexao;
            /// <summary>
            /// The cached session. It stays null until the first read of EmpresaSboLogada, and
            /// again after Invalidate.
            /// </summary>
            ICompany _company;
            public EmpresaDasTelas(DbConnectionString conexao) { _conexao = conexao; }
            public ICompany EmpresaSboLogada
            {
                get
                {
                    // Later reads return the same Company, so all DI API calls in a test share one
                    // login.
                    if (_company != null) return _company;
                    var company = new Company { Server = _conexao.Server, CompanyDB = _conexao.CompanyDb, DbUserName = _conexao.DbUser, DbPassword = _conexao.DbPassword, DbServerType = BoDataServerTypes.dst_HANADB };
                    // Connect returns 0 on success. Any other code fails the test here, before a
                    // repository can use a session that is not connected.
                    Assert.Equal(0, company.Connect());
                    // The session is cached only after a successful Connect.
                    return _company = company;
                }
            }
            /// <summary>
            /// The next read of EmpresaSboLogada builds and connects a new Company.
            /// </summary>
            public void Invalidate() => _company = null;
        }

        /// <summary>
        /// Rebind replaces the user and company session that Novo may already have bound. The
        /// repositories are added with Bind. Callers add more bindings on the returned kernel, as
        /// ProvedorMariaDbTests does for its own repositories.
        /// </summary>
        internal static IKernel Kernel(string companhia)
        {
            var (kernel, conexao) = KernelDosRepositorios.Novo(companhia);
            // The SAP tables are created before any repository runs, so reads and DI API writes
            // find the tables and columns they expect.
            BancoDeTeste.Executar(conexao, conexao.CompanyDb, File.ReadAllText(Path.Combine(BancoDeTeste.Dados, "TabelasDoSap.sql")));
            kernel.Rebind<IUsuarioConectado>().ToConstant(new Usuario());
            kernel.Rebind<ISboCompany<ICompany>>().ToConstant(new EmpresaDasTelas(conexao));
            kernel.Bind<IUserFieldRepository>().To<UserFieldRepository>();
            kernel.Bind<ITodosOsSboProjeto>().To<TodosOsSboProjeto>();
            kernel.Bind<MeldeVel.Dominio.Comum.IDataDoServidor>().To<DataDoServidor>();
            // What the tax-type and interest-type field migrations read (the payment-form links and the enums).
            kernel.Bind<ITodosOsVinculosDeFormaDePagamentoBancoComMeioDePagamento>().To<TodosOsVinculosDeFormaDePagamentoBancoComMeioDePagamento>();
            kernel.Bind<ITodosOsTiposDeFormasDePagamentoBanco>().To<TodosOsTiposDeFormasDePagamentoBanco>();
            kernel.Bind<IFiltroFormaDePagamentoBancoComMeioDePagamentoPorMeioDePagamento>().To<FiltroFormaDePagamentoBancoComMeioDePagamentoPorMeioDePagamento>();
            kernel.Bind<IFiltroFormaDePagamentoBancoComMeioDePagamentoPorSegmentoDoBoleto>().To<FiltroFormaDePagamentoBancoComMeioDePagamentoPorSegmentoDoBoleto>();
            kernel.Bind<ITodosOsEnumeradores>().To<TodosOsEnumeradores>();
            return kernel;
        }

        /// <summary>
        /// Reads projects from the rows the SAP table script puts in the company database.
        /// </summary>
        [Fact]
        public void A_lista_de_selecao_le_os_projetos_do_SAP_com_a_busca_e_as_condicoes()
        {
            // Casts to the concrete class to reach the ObterPor overloads used below.
            var projetos = (TodosOsSboProjeto)Kernel("SBOPROJETOS").Get<ITodosOsSboProjeto>();

            Assert.Equal("Obra Centro", projetos.ObterPor(null, "OBRA-01").PrjName);
            // Active comes back as the text "Não", not as the stored flag, so the list's
            // conditions compare against "Sim"/"Não".
            Assert.Equal("Não", projetos.ObterPor(null, "OBRA-02").Active);
            // Searching PrjName for "Obra" returns both projects. The null is cast so that the
            // overload with a condition list is chosen.
            Assert.Equal(new[] { "OBRA-01", "OBRA-02" }, projetos.ObterPor("PrjName", "Obra", (List<CondicaoListaDeSelecao>)null).Select(p => p.PrjCode).OrderBy(c => c));
            var soAtivos = new List<CondicaoListaDeSelecao> { new CondicaoListaDeSelecao { Propriedade = "Active", ValorDaPropriedade = "Sim", Operacao = CondicaoOperacaoEnum.IgualA, Filtros = new List<object>() } };
            // The IgualA condition on Active = "Sim" leaves only OBRA-01 of the two matches.
            Assert.Equal(new[] { "OBRA-01" }, projetos.ObterPor("PrjName", "Obra", soAtivos).Select(p => p.PrjCode));
        }

        /// <summary>The jobs' "today" is the database server's date, read with the HANA mode's own query.</summary>
        [Fact]
        public void A_data_do_servidor_vem_do_banco_no_modo_HANA()
        {
            // DataAgora reads the date from the database server, not from the test machine's
            // clock.
            var hoje = Kernel("SBODATA").Get<MeldeVel.Dominio.Comum.IDataDoServidor>().DataAgora();

            // Only the date is returned; the time of day is zero.
            Assert.Equal(TimeSpan.Zero, hoje.TimeOfDay);
            // A one-day window either side of the local date tolerates a difference between the
            // server's date and the test machine's around midnight.
            Assert.InRange(hoje, DateTime.Today.AddDays(-1), DateTime.Today.AddDays(1));
        }

        [Fact]
        public void O_campo_de_usuario_entra_na_tabela_do_SAP_pela_DI_API_uma_vez_so()
        {
            // This kernel binds IUserFieldRepository to the DI API repository, so the field is
            // created through the connected EmpresaDasTelas session.
            var kernel = Kernel("SBOCAMPOS");
            var campos = kernel.Get<IUserFieldRepository>();
            var campo = new UserField { SboTableName = "OINV", FieldName = "WB_RouteNumber", FieldDescription = "Número da Rota", EditSize = 50, Type = BoFieldTypes.db_Alpha, SubType = BoFldSubTypes.st_None, Mandatory = BoYesNoEnum.tNO };

            campos.Add(campo);
            // The second Add of the same field must not create it again. The CUFD count below
            // checks this.
            campos.Add(campo);

            Assert.True(campos.ColumnExists("OINV", "WB_RouteNumber"));
            var conexao = (DbConnectionString)kernel.Get<IDbConnectionString>();
            // Exactly one CUFD row for the table and alias shows the field was registered once.
            Assert.Equal(1L, Convert.ToInt64(BancoDeTeste.Escalar(conexao, conexao.CompanyDb, "SELECT COUNT(*) FROM CUFD WHERE \"TableID\" = 'OINV' AND \"AliasID\" = 'WB_RouteNumber'")));
            // The insert fails if the column U_WB_RouteNumber is missing, so it checks that the
            // field exists as a real column with the U_ prefix.
            BancoDeTeste.Executar(conexao, conexao.CompanyDb, "INSERT INTO OINV (\"DocEntry\", \"U_WB_RouteNumber\") VALUES (1, 'R-15')");
        }

        /// <summary>A DDA file whose one title is already stored counts as imported, so the import refuses it.</summary>
        [Fact]
        public void O_arquivo_de_dda_com_um_titulo_gravado_ja_conta_como_importado()
        {
            // Uses Novo alone, because the DDA table is created here and the SAP tables are not
            // needed.
            var (kernel, conexao) = KernelDosRepositorios.Novo("SBODDAARQ");
            BancoDeTeste.Executar(conexao, conexao.CompanyDb,
                "CREATE TABLE \"IV_IB_DDA\" (\"Codigo\" INT, \"StatusId\" INT, \"CodigoDoContrato\" INT, \"NomeDoArquivo\" VARCHAR(100), \"DataDoArquivo\" DATETIME, \"HashDoArquivo\" VARCHAR(100))",
                "INSERT INTO \"IV_IB_DDA\" VALUES (1, 0, 2, 'dda-341.ret', '2024-05-02', 'A1B2')");
            var ddas = kernel.Get<MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.DDAs.TodosDda>();

            // Contract, file name and file date all match the stored row.
            Assert.True(ddas.ExisteDdasParaOArquivoEBanco(2, "dda-341.ret", new DateTime(2024, 5, 2)));
            // Adding the stored hash still matches.
            Assert.True(ddas.ExisteDdasParaOArquivoEBanco(2, "dda-341.ret", new DateTime(2024, 5, 2), "A1B2"));
            // Contract 3 has no row with this file, so the same file under another contract does
            // not count as imported.
            Assert.False(ddas.ExisteDdasParaOArquivoEBanco(3, "dda-341.ret", new DateTime(2024, 5, 2)));
        }

        /// <summary>
        /// A field asked for another company of the group is made in that company's database, even when the
        /// connected company already has it.
        /// </summary>
        [Fact]
        public void O_campo_de_usuario_de_outra_empresa_entra_no_banco_dela_mesmo_que_a_conectada_ja_o_tenha()
        {
            var kernel = Kernel("SBOCAMPOSGRUPO");
            var conexao = (DbConnectionString)kernel.Get<IDbConnectionString>();
            const string outra = "SBOCAMPOSGRUPOFILHA";
            // Creates a second company database from scratch, so the "other" company starts with
            // no fields.
            BancoDeTeste.Executar(conexao, "", $"DROP DATABASE IF EXISTS \"{outra}\"", $"CREATE DATABASE \"{outra}\"");
            // The other company gets the same SAP tables as the connected one.
            BancoDeTeste.Executar(conexao, outra, File.ReadAllText(Path.Combine(BancoDeTeste.Dados, "TabelasDoSap.sql")));
            kernel.Bind<ITodosOsCamposDeUsuariosDoSap>().To<TodosOsCamposDeUsuariosDoSap>();
            var campos = kernel.Get<ITodosOsCamposDeUsuariosDoSap>();
            var campo = new CampoDeUsuarioDoSap { TableID = "OINV", AliasID = "IB_Info01", Descr = "Informação 1", Type = TiposDeCamposDoSap.db_Alpha, SubType = SubTiposDeCamposDoSap.st_None, EditSize = 200 };

            // A null company creates the field in the connected company first.
            campos.Incluir(null, campo);
            // The same field for the other company must still be created, even though the
            // connected company already has it.
            campos.Incluir(new EmpresaLocal { BancoDeDados = outra, NomeDaEmpresa = "Filha" }, campo);

            // The count runs in the other database: one CUFD row there.
            Assert.Equal(1L, Convert.ToInt64(BancoDeTeste.Escalar(conexao, outra, "SELECT COUNT(*) FROM CUFD WHERE \"TableID\" = 'OINV' AND \"AliasID\" = 'IB_Info01'")));
            // This insert into the other database's OINV needs the U_IB_Info01 column to exist
            // there.
            BancoDeTeste.Executar(conexao, outra, "INSERT INTO OINV (\"DocEntry\", \"U_IB_Info01\") VALUES (1, 'Pedido 15')");
        }

        /// <summary>
        /// The cash account's balance at a base date (the cash flow's opening balance) sums only the lines posted
        /// before that date.
        /// </summary>
        [Fact]
        public void O_saldo_da_conta_caixa_na_data_base_soma_so_as_linhas_lancadas_antes_dela()
        {
            var kernel = Kernel("SBOSALDOCONTA");
            var conexao = (DbConnectionString)kernel.Get<IDbConnectionString>();
            // Three lines on the cash-relevant account: a debit of 100 and a credit of 30 before
            // the base date, and a debit of 500 on the base date itself.
            BancoDeTeste.Executar(conexao, conexao.CompanyDb,
                "INSERT INTO OACT (\"AcctCode\", \"AcctName\", \"CfwRlvnt\") VALUES ('1.01.01', 'Caixa', 'Y')",
                "INSERT INTO JDT1 (\"TransId\", \"Line_ID\", \"Account\", \"RefDate\", \"Debit\", \"Credit\") VALUES " +
                "(1, 0, '1.01.01', '2024-05-02', 100, 0), (2, 0, '1.01.01', '2024-05-20', 0, 30), (3, 0, '1.01.01', '2024-06-01', 500, 0)");
            kernel.Bind<ITodoOsSaldoContaContabil>().To<TodoOsSaldoContaContabil>();

            // Both filters are combined: accounts marked as cash, and lines posted before the base
            // date.
            var saldos = kernel.Get<ITodoOsSaldoContaContabil>().ObterPor(
                new FiltroSaldoContaContabilPorContaCaixa { ContaCaixa = true },
                new FiltroSaldoContaContabilPorDataBase { DataBase = new DateTime(2024, 6, 1) });

            // 100 − 30 = 70. The 500 posted on the base date is left out, so "before" means
            // strictly earlier.
            Assert.Equal(70m, Assert.Single(saldos).Saldo);
        }

        /// <summary>
        /// The bank's return-file fields stored under the older occurrence column names come back under the
        /// occurrence's property names: collection type, wallet, posting value and discount interest each to its
        /// own.
        /// </summary>
        [Fact]
        public void Os_campos_do_retorno_gravados_com_os_nomes_antigos_vem_com_os_nomes_da_ocorrencia()
        {
            // Uses Novo alone; the table of bank fields is created in the add-on database, not in
            // the company database.
            var (kernel, conexao) = KernelDosRepositorios.Novo("SBOCAMPOSRETORNO");
            BancoDeTeste.Executar(conexao, conexao.BancoDoAddon,
                "CREATE TABLE \"IV_IB_BankFieldOccr\" (\"ID\" INT, \"BankCode\" VARCHAR(10), \"BankField\" VARCHAR(100), \"OccrField\" VARCHAR(100))",
                "INSERT INTO \"IV_IB_BankFieldOccr\" VALUES (1, '341', 'TIPO COBRANCA', 'TypeCollect'), (2, '341', 'CARTEIRA', 'BankPurse'), (3, '341', 'VALOR LANCAMENTO', 'ValueRelease'), (4, '341', 'JUROS DESCONTO', 'ValueTax')");
            kernel.Bind<ITipoDeAmbiente>().ToConstant(new TipoDeAmbiente());
            kernel.Bind<ITodosOsBancoCampoDaOcorrencia>().To<TodosOsBancoCampoDaOcorrencia>();

            // ToDictionary throws if a bank field appears twice, so each of the four stored bank
            // fields must come back once.
            var campos = kernel.Get<ITodosOsBancoCampoDaOcorrencia>().ObterAgrupadoComNovosCampos("341").ToDictionary(c => c.CampoDoBanco, c => c.CampoDaOcorrencia);

            // "TypeCollect" is the stored column name; it comes back as the occurrence property
            // TipoDeCobranca. The next three lines check the other columns the same way.
            Assert.Equal("TipoDeCobranca", campos["TIPO COBRANCA"]);
            Assert.Equal("Carteira", campos["CARTEIRA"]);
            Assert.Equal("ValorDeLancamento", campos["VALOR LANCAMENTO"]);
            Assert.Equal("JurosDoDesconto", campos["JUROS DESCONTO"]);
        }

        /// <summary>
        /// The user fields of loaded instalments are read by their keys; a row of the table that only pairs one
        /// instalment's document with another's number belongs to none of them and is left out.
        /// </summary>
        [Fact]
        public void Os_campos_de_usuario_vem_para_as_parcelas_carregadas_e_a_linha_de_outra_combinacao_fica_de_fora()
        {
            var (kernel, conexao) = KernelDosRepositorios.Novo("SBOCAMPOSPARCELAS");
            // Three rows: (10,1) and (11,2) match the loaded instalments. (10,2) pairs document 10
            // with instalment number 2, a key that neither instalment has.
            BancoDeTeste.Executar(conexao, conexao.CompanyDb,
                "CREATE TABLE INV6 (\"DocEntry\" INT, \"InstlmntID\" INT, \"U_Rota\" VARCHAR(20))",
                "INSERT INTO INV6 VALUES (10, 1, 'R-1'), (10, 2, 'R-2'), (11, 2, 'R-3')");
            var parcelas = new List<ParcelaDoDocumentoDoSap>
            {
                new ParcelaDoDocumentoDoSap { DocEntry = 10, InstlmntID = 1 },
                new ParcelaDoDocumentoDoSap { DocEntry = 11, InstlmntID = 2 },
            };
            // The connection is opened on the company database and disposed at the end of the
            // test.
            using var db = kernel.Get<IDataConnectionFactory>().Crie(conexao.CompanyDb);

            // The rows are joined to the instalments on DocEntry and InstlmntID together, and only
            // U_Rota is read from INV6.
            var comCampos = parcelas.ComCamposDeUsuarios(db, new[] { "DocEntry", "InstlmntID" }, new[] { "U_Rota" }, new Mock<ITodasAsTemplateDeString>().Object, "INV6");

            // Ordered by DocEntry: instalment (10,1) gets R-1 and (11,2) gets R-3. R-2 from row
            // (10,2) does not appear.
            Assert.Equal(new object[] { "R-1", "R-3" }, comCampos.OrderBy(p => p.DocEntry).Select(p => p.CamposDeUsuario["U_Rota"]));
        }
    }
}
