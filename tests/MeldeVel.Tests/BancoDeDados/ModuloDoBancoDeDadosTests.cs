using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Dominio.Sbo.TaxOne.NfeTerceiro.NfesB1Plus;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Integridade;
using Moq;
using Ninject;
using SAPbobsCOM;
using Xunit;

namespace MeldeVel.Tests.BancoDeDados
{
    /// <summary>
    /// The repositories as the service's and the add-on's kernels get them: a kernel with the 004
    /// modules loaded (repositories and filters) and the session the programs bind (connection,
    /// company, add-on database), on MariaDB in the HANA mode.
    /// </summary>
    public class ModuloDoBancoDeDadosTests
    {
        static (IKernel kernel, DbConnectionString conexao) Kernel(string companhia)
        {
            var conexao = BancoDeTeste.NovaConexao(companhia, companhia + "ADDON");
            var empresa = new KernelDosRepositorios.EmpresaLogada { CompanyDb = conexao.CompanyDb };
            var kernel = new StandardKernel(new ModuloDoBancoDeDadosUsandoLinqToDb(), new ModuloPadraoParaFiltrosLinqToDb());
            kernel.Bind<IDbConnectionString>().ToConstant(conexao);
            // As the service's and the add-on's startups do once they know the server.
            kernel.Rebind<ITiposDeConexaoComBancoDeDados>().ToMethod(c => new TiposDeConexaoComBancoDeDados { EhHana = true });
            kernel.Bind<IEmpresaDoSapConectada>().ToConstant(empresa);
            kernel.Bind<IEmpresaLogada>().ToConstant(empresa);
            kernel.Bind<IUsuarioConectado>().ToConstant(new Mock<IUsuarioConectado>().Object);
            kernel.Bind<ISboCompany<ICompany>>().ToConstant(new Mock<ISboCompany<ICompany>>().Object);
            kernel.Bind<IBancoDeDadosAddon>().ToConstant(new BancoDeDadosAddon { BancoDeDados = conexao.BancoDoAddon });
            kernel.Bind<IEmpresaLocalLogada>().ToConstant(new EmpresaLocalLogada { Codigo = 1, BancoDeDados = conexao.CompanyDb });
            kernel.Bind<IControleDeTransacao>().To<ControleDeTransacoes>();
            return (kernel, conexao);
        }

        /// <summary>
        /// The document screen's instalments: each with the logged company's slip that is not
        /// cancelled, billed alone or grouped with other instalments.
        /// </summary>
        [Fact]
        public void As_parcelas_do_documento_vem_com_o_boleto_nao_cancelado_da_empresa_logada()
        {
            var (kernel, conexao) = Kernel("SBOMODULO");
            BancoDeTeste.Executar(conexao, conexao.CompanyDb,
                "CREATE TABLE INV6 (\"DocEntry\" INT, \"InstlmntID\" INT, \"ObjType\" INT, \"DueDate\" DATETIME, \"InsTotal\" DECIMAL(19,6), \"U_IB_GerarBoleto\" CHAR(1), \"U_IB_FormaPgto\" VARCHAR(15))",
                "INSERT INTO INV6 VALUES (7, 1, 13, '2026-02-10', 100, '1', 'BOLETO'), (7, 2, 13, '2026-03-10', 100, '0', 'BOLETO'), (7, 3, 13, '2026-04-10', 50, NULL, 'BOLETO'), (8, 1, 13, '2026-02-10', 10, '1', 'BOLETO')");
            BancoDeTeste.Executar(conexao, conexao.BancoDoAddon, File.ReadAllText(Path.Combine(BancoDeTeste.Dados, "TabelasDoAddon.sql")));
            const string boleto = "INSERT INTO \"IV_IB_BillOfExchange\" (\"ID\", \"OurNumber\", \"Status\", \"Situation\", \"ModeId\", \"DocType\", \"DocEntry\", \"InstallmentID\", \"CompanyID\", \"ContractBank\", \"DueDate\", \"DateCreate\", \"Comments\", \"ControlKey\", \"IsInstGrouped\") ";
            BancoDeTeste.Executar(conexao, conexao.BancoDoAddon,
                // Instalment 1: its own slip. Instalment 2: a cancelled slip and another company's slip.
                // Instalment 3: a grouped slip (its row keeps company 0: the slip's company counts).
                boleto + "VALUES (11, '111', 1, 2, 1, 13, 7, 1, 1, 5, '2026-02-10', '2026-01-05', NULL, 'C11', 0)",
                boleto + "VALUES (12, '222', 5, 2, 1, 13, 7, 2, 1, 5, '2026-03-10', '2026-01-05', NULL, 'C12', 0)",
                boleto + "VALUES (13, '999', 1, 2, 1, 13, 7, 2, 2, 5, '2026-03-10', '2026-01-05', NULL, 'C13', 0)",
                boleto + "VALUES (14, '333', 16, 2, 1, 13, 0, 0, 1, 5, '2026-04-10', '2026-01-06', NULL, 'C14', 1)",
                "INSERT INTO \"IV_IB_BillOfExchangeInstallment\" (\"Id\", \"BoeId\", \"DocEntry\", \"DocType\", \"InstallmentId\", \"CompanyID\") VALUES (1, 14, 7, 13, 3, 0), (2, 14, 8, 13, 1, 0)");

            var parcelas = kernel.Get<ITodasAsParcelaDocumentoComBoleto>().ObterPor(7, 13).OrderBy(p => p.ParcelaId).ToList();

            Assert.Equal(new[] { 1, 2, 3 }, parcelas.Select(p => p.ParcelaId));
            Assert.Equal(new[] { "111", null, "333" }, parcelas.Select(p => p.NossoNumero));
            Assert.Equal(new[] { "11", null, "14" }, parcelas.Select(p => p.BoletoId));
            Assert.Equal(new[] { "Não", null, "Sim" }, parcelas.Select(p => p.ParcelaAgrupada));
            Assert.Equal(new[] { "Sim", "Não", "Sim" }, parcelas.Select(p => p.GerarBoleto));
            Assert.Equal("16", parcelas[2].StatusId);
        }

        /// <summary>
        /// The companies whose own invoices the DANFE/XML settings list: those on TaxOne NF-e or NFS-e, and those on
        /// third-party NF-e with one of the programs the DANFE job reads (T1, B1Plus NF-e/NFS-e, B1Plus NF-e).
        /// </summary>
        [Fact]
        public void As_empresas_de_nota_propria_sao_as_do_TaxOne_ou_de_um_programa_de_NFe_terceiro_conhecido()
        {
            var (kernel, conexao) = Kernel("SBOEMPRESAS");
            BancoDeTeste.Executar(conexao, conexao.BancoDoAddon, File.ReadAllText(Path.Combine(BancoDeTeste.Dados, "TabelasDoAddon.sql")));
            BancoDeTeste.Executar(conexao, conexao.BancoDoAddon,
                "INSERT INTO \"IV_IB_CompanyLocal\" (\"Id\", \"UseTaxNfe\", \"UseTaxNfse\", \"UsarNfeTerceiro\", \"SoftwareTerceiroNfe\") VALUES " +
                "(1, 1, 0, 0, 0), (2, 0, 1, 0, 0), (3, 0, 0, 1, 1), (4, 0, 0, 1, 2), (5, 0, 0, 1, 3), (6, 0, 0, 1, 0), (7, 0, 0, 0, 1)");

            var empresas = kernel.Get<ITodasAsEmpresaLocal>().ObterTodasPorTaxNfeOuTaxNfse();

            Assert.Equal(new[] { 1, 2, 3, 4, 5 }, empresas.Select(e => e.Codigo).OrderBy(c => c));
        }

        /// <summary>
        /// After the service generates a slip it marks the slip's documents, per document type, in the add-on's field of
        /// the document; the document's SAP columns and the other documents stay as they are.
        /// </summary>
        [Fact]
        public void O_servico_marca_como_boleto_gerado_so_o_campo_do_addon_dos_documentos_do_boleto()
        {
            var (kernel, conexao) = Kernel("SBODOCUMENTOS");
            // OINV and ORIN with the columns DocumentoDoSap maps.
            foreach (var tabela in new[] { "OINV", "ORIN" })
                BancoDeTeste.Executar(conexao, conexao.CompanyDb, BancoDeTeste.Ddl(typeof(DocumentoDoSap), tabela),
                    $"INSERT INTO {tabela} (\"DocEntry\", \"DocTotal\", \"U_BoletoGeradoServ\") VALUES (1, 100, 0), (2, 200, 0)");

            kernel.Get<ITodosOsDocumentosDoSap>().AtualizarComoBoletoGeradoPeloServico(new EmpresaLocal { BancoDeDados = conexao.CompanyDb },
                new List<IdDoDocumento> { new IdDoDocumento { TipoDoDocumento = 13, DocumentoId = 2 }, new IdDoDocumento { TipoDoDocumento = 14, DocumentoId = 1 } });

            string Marcas(string tabela) => string.Join(",", Enumerable.Range(1, 2).Select(d => BancoDeTeste.Escalar(conexao, conexao.CompanyDb, $"SELECT CONCAT(\"U_BoletoGeradoServ\", '/', CAST(\"DocTotal\" AS INT)) FROM {tabela} WHERE \"DocEntry\" = {d}")));
            Assert.Equal("0/100,1/200", Marcas("OINV"));
            Assert.Equal("1/100,0/200", Marcas("ORIN"));
        }

        /// <summary>
        /// The B1Plus NF-e of a document, whose key the slip carries, is the one its program recorded under that
        /// document's own type: a down payment with the invoice's number lends the invoice none of its NF-e.
        /// </summary>
        [Fact]
        public void A_NFe_B1Plus_do_documento_e_a_do_seu_proprio_tipo()
        {
            var (kernel, conexao) = Kernel("SBONFEB1PLUS");
            foreach (var (tabela, serial) in new[] { ("OINV", 1005), ("ODPI", 2005) })
                BancoDeTeste.Executar(conexao, conexao.CompanyDb, BancoDeTeste.Ddl(typeof(DocumentoDoSap), tabela),
                    $"INSERT INTO {tabela} (\"DocEntry\", \"Serial\", \"DocTotal\", \"BPLId\") VALUES (5, {serial}, 100, 1)");
            BancoDeTeste.Executar(conexao, conexao.CompanyDb,
                BancoDeTeste.Ddl(typeof(NfeB1Plus), "\"@LGNFEREF\""), BancoDeTeste.Ddl(typeof(NfeXmlB1Plus), "\"@LGNFEXML\""), BancoDeTeste.Ddl(typeof(NfeConfigB1Plus), "\"@LGNFECONF\""),
                // The invoice's NF-e is still pending; the down payment's is authorised.
                "INSERT INTO \"@LGNFEREF\" (\"Code\", \"U_DocEntry\", \"U_ObjType\", \"U_CodStat\", \"U_Chave\") VALUES ('1', 5, '203', 2, 'CHAVE-ADIANTAMENTO'), ('2', 5, '13', 1, 'CHAVE-NOTA')",
                "INSERT INTO \"@LGNFEXML\" (\"Code\", \"U_DocEntry\", \"U_ObjType\", \"U_XMLNFe\") VALUES ('1', 5, '203', '<nfe/>')");
            var empresa = new EmpresaLocal { BancoDeDados = conexao.CompanyDb };
            var nfes = kernel.Get<ITodasAsNfeB1Plus>();

            Assert.Null(nfes.ObterPor(empresa, new IdDoDocumento { TipoDoDocumento = 13, DocumentoId = 5 }));
            Assert.Equal("CHAVE-ADIANTAMENTO", nfes.ObterPor(empresa, new IdDoDocumento { TipoDoDocumento = 203, DocumentoId = 5 })?.Chave);
        }
    }
}
