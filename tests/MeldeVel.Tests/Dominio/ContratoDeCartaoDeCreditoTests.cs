/*
 * Exercises ServicoDeContratoDeCartaoDeCredito through DependenciasFalsas, and
 * ValidadorTaxaParcelamento directly. Contrato builds contract 8 with its own accounts, product
 * "001" with a bank account and a blank commission account, and sale point "555" with rent debit
 * and credit accounts. The theory checks which account ObterContaContabil returns for each origin
 * and kind. Other tests cover the company bank lookup when deposits go to the account named in the
 * file, and how saving splits products into include, update and remove. The last theory checks the
 * instalment-fee validation messages.
 */
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao.ProdutosDoContrato.TaxasParcelamento;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao.PontosDeVenda;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao.ProdutosDoContrato;
using MeldeVel.Dominio.ConciliacaoDeCartao.Enums;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using Moq;
using Xunit;

namespace MeldeVel.Tests.Dominio
{
    /// <summary>
    /// ServicoDeContratoDeCartaoDeCredito: the ledger account a card posting goes to
    /// (ObterContaContabil), as the card reconciliation asks for it, and saving a contract with its
    /// lines, and the validator of a product's instalment fees.
    /// </summary>
    public class ContratoDeCartaoDeCreditoTests
    {
        private readonly DependenciasFalsas<ServicoDeContratoDeCartaoDeCredito> _falsos = new DependenciasFalsas<ServicoDeContratoDeCartaoDeCredito>();

        private static ContratoDeCartaoDeCredito Contrato(OrigemContaContabilCartaoEnum origem)
        {
            var contrato = new ContratoDeCartaoDeCredito
            {
                Codigo = 8, OrigemContaEnum = origem,
                ContaContabilBanco = "C-BANCO", ContaContabilComissao = "C-COMISSAO", ContaContabilAluguel = "C-ALUGUEL",
                ContaContabilAjusteCredito = "C-AJUSTE-CRED"
            };
            // The commission account is a single space, and the Produto commission case expects
            // the contract's account, so a blank account counts as none.
            contrato.Produtos.Add(new ProdutoDoContrato { Codigo = "001", ContaDoBanco = "P-BANCO", ContaDeComissao = " " });
            contrato.PontosDeVenda.Add(new PontosDeVendaDoContrato { NumeroDoPv = "555", ContaDoAluguel = "PV-ALUGUEL", ContaCredito = "PV-CRED" });
            return contrato;
        }

        [Theory]
        // the contract's own accounts when it is their origin, whatever the product has
        [InlineData(OrigemContaContabilCartaoEnum.Contrato, TipoDeContaContabilEnum.ContaContabilBanco, "001 - Visa crédito", null, "C-BANCO")]
        // otherwise the product's (matched by the code before '-'), the contract's when it has none
        [InlineData(OrigemContaContabilCartaoEnum.Produto, TipoDeContaContabilEnum.ContaContabilBanco, "001 - Visa crédito", null, "P-BANCO")]
        [InlineData(OrigemContaContabilCartaoEnum.Produto, TipoDeContaContabilEnum.ContaContabilComissao, "001", null, "C-COMISSAO")]
        [InlineData(OrigemContaContabilCartaoEnum.Empresa, TipoDeContaContabilEnum.ContaContabilBanco, "002", null, "C-BANCO")]
        // terminal rent: the sale point's debit and credit accounts
        [InlineData(OrigemContaContabilCartaoEnum.Contrato, TipoDeContaContabilEnum.ContaContabilAjusteAluguel, null, "555", "PV-ALUGUEL")]
        [InlineData(OrigemContaContabilCartaoEnum.Contrato, TipoDeContaContabilEnum.ContaContabilAjusteAluguelCredito, null, "555", "PV-CRED")]
        [InlineData(OrigemContaContabilCartaoEnum.Contrato, TipoDeContaContabilEnum.ContaContabilAjusteAluguel, null, "777", "C-ALUGUEL")]
        public void Conta_da_baixa_conforme_a_origem_do_contrato(OrigemContaContabilCartaoEnum origem, TipoDeContaContabilEnum tipo,
            string produto, string pontoDeVenda, string esperada)
        {
            // With Empresa origin and product "002", which the contract lacks, the contract's
            // C-BANCO comes back. With unknown sale point "777", the contract's C-ALUGUEL comes
            // back.
            Assert.Equal(esperada, _falsos.Servico.ObterContaContabil(Contrato(origem), tipo, produto, pontoDeVenda));
        }

        [Fact]
        public void Deposito_na_conta_do_arquivo_usa_a_conta_contabil_do_banco_da_empresa()
        {
            // Both company accounts have the same number and differ only in bank, 341 or 237.
            _falsos.M<ITodasAsContasBancariasDaEmpresa>().Setup(t => t.ObterTodas()).Returns(new List<ContaBancariaDaEmpresa>
            {
                new ContaBancariaDaEmpresa { CodigoDoBanco = "341", NumeroDaConta = "12345-6", ContaContabil = "1.1.1.02" },
                new ContaBancariaDaEmpresa { CodigoDoBanco = "237", NumeroDaConta = "12345-6", ContaContabil = "1.1.1.03" }
            });
            var contrato = Contrato(OrigemContaContabilCartaoEnum.Contrato);

            // Without DepositoNaContaInformadaNoArquivo, the contract's account is used even
            // though a bank and an account are given.
            Assert.Equal("C-BANCO", _falsos.Servico.ObterContaContabil(contrato, TipoDeContaContabilEnum.ContaContabilBanco, "001", null, "0341", "012345"));
            contrato.DepositoNaContaInformadaNoArquivo = true;
            // "0341" and "012345" match bank 341, account "12345-6", despite the leading zeros and
            // the digit after the dash. The 237 account with the same number is not chosen.
            Assert.Equal("1.1.1.02", _falsos.Servico.ObterContaContabil(contrato, TipoDeContaContabilEnum.ContaContabilBanco, "001", null, "0341", "012345"));
            // Bank "0001" matches no company account, so the result falls back to the contract's
            // C-BANCO.
            Assert.Equal("C-BANCO", _falsos.Servico.ObterContaContabil(contrato, TipoDeContaContabilEnum.ContaContabilBanco, "001", null, "0001", "012345"));
        }

        [Fact]
        public void Atualizar_inclui_as_linhas_novas_atualiza_as_mantidas_e_remove_as_que_sairam()
        {
            var transacao = _falsos.M<MeldeVel.Dominio.Integridade.IControleDeTransacao>();
            transacao.Setup(t => t.Crie()).Returns(transacao.Object);
            // The validators return an empty ValidationResult, which FluentValidation treats as
            // valid, so saving is not stopped.
            _falsos.M<FluentValidation.IValidator<ContratoDeCartaoDeCredito>>()
                .Setup(v => v.Validate(It.IsAny<FluentValidation.IValidationContext>())).Returns(new FluentValidation.Results.ValidationResult());
            _falsos.M<FluentValidation.IValidator<ProdutoDoContrato>>()
                .Setup(v => v.Validate(It.IsAny<FluentValidation.IValidationContext>())).Returns(new FluentValidation.Results.ValidationResult());
            // Stored products are Id 1 ("001") and Id 2 ("002"). The contract sent holds Id 1 and
            // a new Id 0 ("003").
            _falsos.M<ITodosOsProdutosDoContrato>().Setup(t => t.ObterTodosPorContrato(It.IsAny<List<int>>()))
                .Returns(new List<ProdutoDoContrato> { new ProdutoDoContrato { Id = 1, CodigoDoContrato = 8, Codigo = "001" }, new ProdutoDoContrato { Id = 2, CodigoDoContrato = 8, Codigo = "002" } });
            List<ProdutoDoContrato> incluidos = null, atualizados = null, removidos = null;
            _falsos.M<ITodosOsProdutosDoContrato>().Setup(t => t.Incluir(It.IsAny<List<ProdutoDoContrato>>())).Callback<List<ProdutoDoContrato>>(p => incluidos = p);
            // ??= keeps the first list passed, so a later Atualizar call cannot replace it.
            _falsos.M<ITodosOsProdutosDoContrato>().Setup(t => t.Atualizar(It.IsAny<List<ProdutoDoContrato>>())).Callback<List<ProdutoDoContrato>>(p => atualizados ??= p);
            _falsos.M<ITodosOsProdutosDoContrato>().Setup(t => t.Remover(It.IsAny<List<ProdutoDoContrato>>())).Callback<List<ProdutoDoContrato>>(p => removidos = p);

            var contrato = new ContratoDeCartaoDeCredito { Codigo = 8 };
            contrato.Produtos.Add(new ProdutoDoContrato { Id = 1, Codigo = "001" });
            contrato.Produtos.Add(new ProdutoDoContrato { Id = 0, Codigo = "003" });
            _falsos.Servico.Atualizar(contrato);

            // Id 0 is included and stamped with the contract's code 8. Id 1 is updated. Stored
            // "002", missing from the contract, is removed along with its instalment fees by
            // contract and product code.
            Assert.Equal(new[] { "003" }, incluidos.Select(p => p.Codigo));
            Assert.Equal(8, incluidos.Single().CodigoDoContrato);
            Assert.Equal(new[] { "001" }, atualizados.Select(p => p.Codigo));
            Assert.Equal(new[] { "002" }, removidos.Select(p => p.Codigo));
            _falsos.M<ITodasAsTaxaParcelamento>().Verify(t => t.RemoverPor(8, "002"), Times.Once);
            _falsos.M<ITodosOsContratosDeCartaoDeCredito>().Verify(t => t.Atualizar(contrato), Times.Once);
            // All of this runs in one transaction, completed exactly once.
            transacao.Verify(t => t.Complete(), Times.Once);
        }

        [Theory]
        // every instalment needs its number, and no number may repeat
        [InlineData("2X,,3X", "Não pode haver parcela sem o numero!")]
        [InlineData("2X,2X,3X", "Existe parcela com numero repetido!")]
        public void Taxas_de_parcelamento_sem_numero_ou_com_numero_repetido_sao_recusadas(string numeros, string mensagem)
        {
            // Split keeps empty entries, so "2X,,3X" gives three fees with an empty middle number.
            var taxas = numeros.Split(',').Select(n => new TaxaParcelamento { NumeroParcela = n, Taxa = 1.5m }).ToList();

            var resultado = new ValidadorTaxaParcelamento().Validate(taxas);

            // Contains on the error list allows other errors to be reported alongside the expected
            // one.
            Assert.Contains(mensagem, resultado.Errors.Select(e => e.ErrorMessage));
        }
    }
}
