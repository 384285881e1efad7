/*
 * Runs a collection slip through the slip and slip-instalment repositories on a MariaDB database
 * prepared for each test. The kernel comes from RepositoriosNoBancoTests with its own database
 * name, the add-on tables are loaded from TabelasDoAddon.sql, and the repositories are bound on
 * that kernel before use. One test checks writing, reading by id and by instalment, the guard
 * against a second live slip, and cancelling. The other checks the per-invoice text of a slip that
 * groups instalments.
 */
using System;
using System.Collections.Generic;
using System.IO;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.BoletosDeCobranca;
using MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.EmpresasLocal;
using Ninject;
using Xunit;

namespace MeldeVel.Tests.BancoDeDados
{
    /// <summary>
    /// A boleto through the collection repositories, bound as 004's repository module binds them, on MariaDB in the
    /// HANA mode over the add-on database (its tables from the tests' data).
    /// </summary>
    public class BoletoNoBancoTests
    {
        /// <summary>
        /// The boleto written for a company's invoice instalment comes back with its values and its control number, bars
        /// a second boleto for the same instalment while it stands, and frees the instalment once cancelled.
        /// </summary>
        [Fact]
        public void O_boleto_gravado_volta_com_seus_valores_e_barra_outro_para_a_mesma_parcela_ate_ser_cancelado()
        {
            // A distinct name per test keeps the tests from sharing databases.
            var kernel = RepositoriosNoBancoTests.Kernel("SBOBOLETO");
            // The cast to the concrete type gives access to CompanyDb and BancoDoAddon, which the
            // interface is not used for here.
            var conexao = (MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.DbConnectionString)kernel.Get<IDbConnectionString>();
            // The whole script goes to the database as one command string.
            BancoDeTeste.Executar(conexao, conexao.BancoDoAddon, File.ReadAllText(Path.Combine(BancoDeTeste.Dados, "TabelasDoAddon.sql")));
            kernel.Bind<ITodasAsEmpresaLocal>().To<TodasAsEmpresaLocal>();
            kernel.Bind<ITodosOsBoletosDeCobranca>().To<TodosOsBoletosDeCobranca>();
            kernel.Bind<ITodosOsBoletoDeCobrancaParcela>().To<TodosOsBoletoDeCobrancaParcela>();
            // The company points at this test's company database. It is registered before any
            // slip, which refers to it by EmpresaId.
            var empresa = new EmpresaLocal { Codigo = 1, BancoDeDados = conexao.CompanyDb, NomeDaEmpresa = "Empresa Um" };
            kernel.Get<ITodasAsEmpresaLocal>().Incluir(new List<EmpresaLocal> { empresa });
            var boletos = kernel.Get<ITodosOsBoletosDeCobranca>();
            var nota = new IdDoDocumento { TipoDoDocumento = 13, DocumentoId = 300 };

            // Incluir returns the new slip's id, which every later lookup uses.
            var id = boletos.Incluir(new BoletoDeCobranca
            {
                NossoNumero = "000123", EmpresaId = empresa.Codigo, TipoDeDocumento = nota.TipoDoDocumento, DocumentoId = nota.DocumentoId,
                ParcelaId = 1, ParceiroCodigo = "C001", ValorDaParcela = 150.75m, DataVencimento = new DateTime(2024, 5, 10),
                DataLancamento = new DateTime(2024, 4, 10), Status = (int)StatusDeBoletoEnum.AguardandoRegistro
            });

            var lido = Assert.Single(boletos.ObterPor(new List<int> { id }));
            // The control number read back equals the id as text.
            Assert.Equal(("000123", 150.75m, new DateTime(2024, 5, 10), "C001", id.ToString()), (lido.NossoNumero, lido.ValorDaParcela, lido.DataVencimento, lido.ParceiroCodigo, lido.NumeroDeControle));
            // Lookup by document entry, document type and instalment finds the same slip.
            Assert.Equal(id, boletos.ObterPor(nota.DocumentoId, nota.TipoDoDocumento, 1).Codigo);
            Assert.True(boletos.ExisteBoletoNaoCanceladoParaNota(empresa, nota, 1));
            // The guard is per instalment: instalment 2 of the same invoice has no slip.
            Assert.False(boletos.ExisteBoletoNaoCanceladoParaNota(empresa, nota, 2));

            // Cancelling takes a list of ids and a reason text.
            boletos.Cancelar(new List<int> { id }, "teste");

            Assert.Equal((int)StatusDeBoletoEnum.Cancelado, Assert.Single(boletos.ObterPor(new List<int> { id })).Status);
            // Once the slip is cancelled, instalment 1 is free for a new slip.
            Assert.False(boletos.ExisteBoletoNaoCanceladoParaNota(empresa, nota, 1));
        }

        /// <summary>
        /// A slip that groups instalments of two invoices lists each invoice with its instalment number.
        /// </summary>
        [Fact]
        public void O_boleto_agrupado_informa_o_numero_de_cada_parcela()
        {
            var kernel = RepositoriosNoBancoTests.Kernel("SBOBOLAGRUP");
            var conexao = (MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.DbConnectionString)kernel.Get<IDbConnectionString>();
            BancoDeTeste.Executar(conexao, conexao.BancoDoAddon, File.ReadAllText(Path.Combine(BancoDeTeste.Dados, "TabelasDoAddon.sql")));
            kernel.Bind<ITodosOsBoletosDeCobranca>().To<TodosOsBoletosDeCobranca>();
            kernel.Bind<ITodosOsBoletoDeCobrancaParcela>().To<TodosOsBoletoDeCobrancaParcela>();
            var boletos = kernel.Get<ITodosOsBoletosDeCobranca>();
            // No company is registered here; EmpresaId 1 is set directly on the slip and its
            // instalments.
            var id = boletos.Incluir(new BoletoDeCobranca
            {
                NossoNumero = "000124", EmpresaId = 1, TipoDeDocumento = 13, DocumentoId = 300, ParcelaId = 2, ParceiroCodigo = "C001",
                ValorDaParcela = 150m, DataVencimento = new DateTime(2024, 5, 10), DataLancamento = new DateTime(2024, 4, 10),
                ParcelasAgrupadas = true, Status = (int)StatusDeBoletoEnum.AguardandoRegistro
            });
            // The two instalment rows, 100 + 50, add up to the slip's 150. They come from invoices
            // 300 and 301, with serials 501 and 502.
            kernel.Get<ITodosOsBoletoDeCobrancaParcela>().Incluir(new List<BoletoDeCobrancaParcela>
            {
                new BoletoDeCobrancaParcela { BoletoId = id, DocumentoId = 300, TipoDocumento = 13, SerialNota = "501", Parcela = 2, ValorDaParcela = 100m, EmpresaId = 1 },
                new BoletoDeCobrancaParcela { BoletoId = id, DocumentoId = 301, TipoDocumento = 13, SerialNota = "502", Parcela = 3, ValorDaParcela = 50m, EmpresaId = 1 },
            });

            // The second argument is passed as null. The result is indexed by field name.
            var campos = boletos.ObterCamposDoBoletoEValor(Assert.Single(boletos.ObterPor(new List<int> { id })), null);

            var informacoes = (string)campos["InformacoesParcelas"];
            // Each grouped instalment shows its invoice serial and instalment number. The amount's
            // format is not checked.
            Assert.Contains("NF 501 Parcela 2 Valor:", informacoes);
            Assert.Contains("NF 502 Parcela 3 Valor:", informacoes);
        }
    }
}
