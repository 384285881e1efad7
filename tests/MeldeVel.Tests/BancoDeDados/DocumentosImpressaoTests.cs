/*
 * Checks the printable-document repository against a company database holding a handful of SAP
 * invoice, instalment, partner, payment method and fiscal model rows. The add-on database holds
 * the company link and two slips. OINV, INV6 and the add-on tables are created from the entities'
 * mapping with BancoDeTeste.Ddl, and the other SAP tables are written by hand with only the
 * columns the queries read. The same data is queried three ways: per instalment, per invoice, and
 * for one instalment by key. The checks cover slip counts, balances, whether a slip may still be
 * generated, and the joined partner, payment and model values.
 */
using System.Linq;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao;
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.DocumentosImpressao;
using MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.DocumentosImpressao.Filtros;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Integridade;
using Moq;
using Ninject;
using SAPbobsCOM;
using Xunit;

namespace MeldeVel.Tests.BancoDeDados
{
    /// <summary>
    /// The printable documents the slip screens and the service list (TodosOsDocumentoImpressao), as the kernels bind
    /// the repository, on MariaDB in the HANA mode: SAP's invoice tables made from the entities' columns.
    /// </summary>
    public class DocumentosImpressaoTests
    {
        [Fact]
        public void As_notas_e_parcelas_trazem_os_boletos_nao_cancelados_e_a_nota_cancelada_fica_de_fora()
        {
            var (kernel, conexao) = KernelDosRepositorios.Novo("SBODOCIMP");
            // A loose Moq mock: every member returns its default, so the repository gets no
            // logged-in company data.
            kernel.Bind<IEmpresaLocalLogada>().ToConstant(new Mock<IEmpresaLocalLogada>().Object);

            // Column types follow Ddl's mapping, strings as VARCHAR(100), so the inserts below
            // must fit those types.
            BancoDeTeste.Executar(conexao, conexao.CompanyDb, BancoDeTeste.Ddl(typeof(DocumentoDoSap), "OINV"), BancoDeTeste.Ddl(typeof(ParcelaDoDocumentoDoSap), "INV6"));
            BancoDeTeste.Executar(conexao, conexao.BancoDoAddon, BancoDeTeste.Ddl(typeof(BoletoDeCobranca), "IV_IB_BillOfExchange"), BancoDeTeste.Ddl(typeof(BoletoDeCobrancaParcela), "IV_IB_BillOfExchangeInstallment"), BancoDeTeste.Ddl(typeof(EmpresaLocal), "IV_IB_CompanyLocal"));
            // Invoice 1 is open with two instalments: 100 fully paid, and 200 with nothing paid.
            // Invoice 2 is cancelled, with DocStatus 'C' and CANCELED 'Y'.
            BancoDeTeste.Executar(conexao, conexao.CompanyDb,
                "CREATE TABLE OCRD (\"CardCode\" VARCHAR(15), \"CardFName\" VARCHAR(100), \"CardName\" VARCHAR(100), \"CardType\" CHAR(1), \"GroupCode\" VARCHAR(10), \"State1\" VARCHAR(3))",
                "CREATE TABLE CRD7 (\"CardCode\" VARCHAR(15), \"Address\" VARCHAR(50), \"AddrType\" CHAR(1), \"TaxId0\" VARCHAR(20), \"TaxId1\" VARCHAR(20), \"TaxId3\" VARCHAR(20), \"TaxId4\" VARCHAR(20), \"TaxId5\" VARCHAR(20))",
                "CREATE TABLE OPYM (\"PayMethCod\" VARCHAR(15), \"Descript\" VARCHAR(50), \"Type\" CHAR(1), \"BankTransf\" CHAR(1), \"CllctAutor\" CHAR(1), \"Active\" CHAR(1))",
                "CREATE TABLE ONFM (\"AbsEntry\" INT, \"NfmCode\" VARCHAR(10), \"NfmName\" VARCHAR(50), \"NfmDescrip\" VARCHAR(50))",
                "CREATE TABLE INV12 (\"DocEntry\" INT, \"ObjectType\" INT, \"TaxId0\" VARCHAR(20), \"TaxId4\" VARCHAR(20), \"AddrTypeS\" VARCHAR(20), \"StreetS\" VARCHAR(50), \"StreetNoS\" VARCHAR(10), \"BlockS\" VARCHAR(50), \"BuildingS\" VARCHAR(50), \"County\" VARCHAR(20), \"CityS\" VARCHAR(50), \"ZipCodeS\" VARCHAR(10), \"StateS\" VARCHAR(3), \"CountryS\" VARCHAR(3), \"StateB\" VARCHAR(3), \"CountyB\" VARCHAR(20))",
                "INSERT INTO OCRD VALUES ('C1', 'Fantasia', 'Cliente Um', 'C', '100', 'SP')",
                "INSERT INTO CRD7 VALUES ('C1', '', 'S', '12.345.678/0001-90', NULL, NULL, NULL, NULL)",
                "INSERT INTO OPYM VALUES ('BOL', 'Boleto', 'I', 'B', 'N', 'Y')",
                "INSERT INTO ONFM VALUES (39, '55', 'NF-e', 'NF-e')",
                "INSERT INTO OINV (\"DocEntry\", \"ObjType\", \"DocStatus\", \"DocNum\", \"Serial\", \"Model\", \"Installmnt\", \"TaxDate\", \"DocDate\", \"DocDueDate\", \"CardCode\", \"CardName\", \"PeyMethod\", \"DocTotal\", \"PaidToDate\", \"BPLId\", \"CANCELED\") VALUES " +
                "(1, 13, 'O', 1001, 501, 39, 2, '2024-01-10', '2024-01-10', '2024-02-10', 'C1', 'Cliente Um', 'BOL', 300, 100, 1, 'N'), (2, 13, 'C', 1002, 502, 39, 1, '2024-01-10', '2024-01-10', '2024-02-10', 'C1', 'Cliente Um', 'BOL', 50, 0, 1, 'Y')",
                "INSERT INTO INV6 (\"DocEntry\", \"ObjType\", \"InstlmntID\", \"Status\", \"InsTotal\", \"PaidToDate\", \"DueDate\") VALUES (1, 13, 1, 'C', 100, 100, '2024-02-10'), (1, 13, 2, 'O', 200, 0, '2024-03-10'), (2, 13, 1, 'O', 50, 0, '2024-02-10')");
            // Company 1 is linked to this test's company database, matching the EmpresaLocal below
            // and the slips' CompanyID. Slip 1, on instalment 1, was printed twice.
            BancoDeTeste.Executar(conexao, conexao.BancoDoAddon,
                $"INSERT INTO IV_IB_CompanyLocal (\"Id\", \"CompanyDb\") VALUES (1, '{conexao.CompanyDb}')",
                "INSERT INTO IV_IB_BillOfExchange (\"ID\", \"Status\", \"CompanyID\", \"DocEntry\", \"DocType\", \"InstallmentID\", \"NumberOfPrints\", \"DateCreate\") VALUES (1, 1, 1, 1, 13, 1, 2, '2024-01-11'), (2, 5, 1, 1, 13, 2, 0, '2024-01-11')");

            // Resolved as the concrete class, as bound by the kernel.
            var repositorio = kernel.Get<TodosOsDocumentoImpressao>();
            var empresaLocal = new EmpresaLocal { Codigo = 1, BancoDeDados = conexao.CompanyDb };
            // Filters: invoices only (type 13), and one row per instalment.
            var porParcela = repositorio.ObterPor(empresaLocal, new IFiltraDocumentoImpressao[] { new FiltraDocumentoImpressaoPorTipo { Tipos = new() { 13 } }, new FiltraDocumentoImpressaoPorExibirParcela { ExibirParcela = true } });
            var porDoc = repositorio.ObterPor(empresaLocal, new IFiltraDocumentoImpressao[] { new FiltraDocumentoImpressaoPorTipo { Tipos = new() { 13 } } });
            var um = repositorio.ObterPor(empresaLocal, 1, 13, 2);
            // Invoice 1: instalment 1 has a printed slip, instalment 2 only a cancelled one; invoice 2 is cancelled.
            Assert.Equal(new[] { (1, 1, 1, 2, 0m, false), (1, 2, 0, 0, 200m, true) },
                porParcela.OrderBy(d => d.ParcelaId).Select(d => (d.DocumentoId, d.ParcelaId, d.QuantidadeDeBoleto.Value, d.QuantidadeDeBoletoImpresso, d.SaldoDaParcela, d.GerarBoleto)));
            // porParcela[0] is unsorted, but both rows share partner, payment method and model.
            // The tax id comes from CRD7 for the partner's 'S' address, "B" from the BankTransf of
            // payment method BOL, and "55" from the ONFM row whose AbsEntry matches the invoice
            // Model 39.
            Assert.Equal(("12.345.678/0001-90", "B", "55"), (porParcela[0].ParceiroCnpj, porParcela[0].CodigoDoMeioDePagamento, porParcela[0].ModeloCodigo));
            // Grouped per invoice, only invoice 1 remains.
            var nota = Assert.Single(porDoc);
            Assert.Equal((1, 200m, true, 2), (nota.QuantidadeDeBoleto.Value, nota.SaldoDaParcela, nota.GerarBoleto, nota.QuantidadeGerarBoleto));
            // The single lookup by invoice, type and instalment returns instalment 2, whose total
            // is its InsTotal of 200.
            Assert.Equal((2, 200m), (um.ParcelaId, um.TotalDaParcela));
        }
    }
}
