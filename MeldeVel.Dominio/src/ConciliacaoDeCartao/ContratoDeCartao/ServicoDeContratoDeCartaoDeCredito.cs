/*
 * Reads card contracts and, on request, attaches their products (with instalment fees), sale
 * points, statement types and branches. Each kind of line is loaded for all requested contracts at
 * once and split in memory. Incluir and Atualizar validate first, then write the header and pass
 * the contract to SalvarLinhas, which stamps the contract code on every line and diffs each kind
 * against the stored rows, all inside one transaction. ObterContaContabil resolves a posting's
 * ledger account from the file's bank account, the product or the sale point, falling back to the
 * contract's own. Duplicar and ReplicarConfiguracoes reread the source with its lines before
 * copying, and replication saves each destination through Atualizar.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FluentValidation;
using MeldeVel.Dominio.ConciliacaoDeCartao.Bandeiras;
using MeldeVel.Dominio.ConciliacaoDeCartao.ConsolidadorCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao.FiliaisDoContrato;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao.PontosDeVenda;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao.ProdutosDoContrato;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao.ProdutosDoContrato.TaxasParcelamento;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao.TiposDeExtrato;
using MeldeVel.Dominio.ConciliacaoDeCartao.Enums;
using MeldeVel.Dominio.ConciliacaoDeCartao.MotivoDeAjuste;
using MeldeVel.Dominio.ConciliacaoDeCartao.Operadoras;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao;

/// <summary>
/// Card contracts with their lines (products and their instalment fees, sale points, statement
/// types, branches), the ledger account of each posting and the copy of settings between
/// contracts.
/// </summary>
public class ServicoDeContratoDeCartaoDeCredito : IServicoDeContratoDeCartaoDeCredito
{
    private readonly ITodosOsContratosDeCartaoDeCredito _todosOsContratos;
    private readonly ITodosOsProdutosDoContrato _todosOsProdutos;
    private readonly ITodasAsTaxaParcelamento _todasAsTaxasParcelamento;
    private readonly ITodosPontosDeVendaDoContrato _todosPontosDeVenda;
    private readonly ITodosOsTiposDeExtratoDoContrato _todosOsTiposDeExtrato;
    private readonly ITodasAsFilialDoContrato _todasAsFiliais;
    private readonly ITodosConsolidadorDeCartao _todosConsolidadores;
    private readonly ITodosMotivosDeAjuste _todosMotivosDeAjuste;
    private readonly ITodasAsOperadoras _todasAsOperadoras;
    private readonly ITodasAsBandeiras _todasAsBandeiras;
    private readonly ITodasAsContasBancariasDaEmpresa _todasAsContasBancariasDaEmpresa;
    private readonly IServicoDeLayoutDeConciliacaoDeCartao _servicoDeLayout;
    private readonly IServicoProdutoDoContrato _servicoProdutoDoContrato;
    private readonly IValidator<ContratoDeCartaoDeCredito> _validador;
    private readonly IValidator<ProdutoDoContrato> _validadorDeProduto;
    private readonly IValidator<PontosDeVendaDoContrato> _validadorDePontoDeVenda;
    private readonly IValidator<FilialDoContrato> _validadorDeFilial;
    private readonly IControleDeTransacao _controleDeTransacao;
    // The company's bank accounts, read once: the ledger account of a bank posting is looked up per receipt.
    private List<ContaBancariaDaEmpresa> _contasBancariasDaEmpresa;

    /// <summary>
    /// Only stores the dependencies; no data is read here, and the bank account cache stays null
    /// until the first bank posting lookup.
    /// </summary>
    public ServicoDeContratoDeCartaoDeCredito(ITodosOsContratosDeCartaoDeCredito todosOsContratos, ITodosOsProdutosDoContrato todosOsProdutos,
        ITodasAsTaxaParcelamento todasAsTaxasParcelamento, ITodosPontosDeVendaDoContrato todosPontosDeVenda,
        ITodosOsTiposDeExtratoDoContrato todosOsTiposDeExtrato, ITodasAsFilialDoContrato todasAsFiliais,
        ITodosConsolidadorDeCartao todosConsolidadores, ITodosMotivosDeAjuste todosMotivosDeAjuste, ITodasAsOperadoras todasAsOperadoras,
        ITodasAsBandeiras todasAsBandeiras, ITodasAsContasBancariasDaEmpresa todasAsContasBancariasDaEmpresa,
        IServicoDeLayoutDeConciliacaoDeCartao servicoDeLayout, IServicoProdutoDoContrato servicoProdutoDoContrato,
        IValidator<ContratoDeCartaoDeCredito> validador, IValidator<ProdutoDoContrato> validadorDeProduto,
        IValidator<PontosDeVendaDoContrato> validadorDePontoDeVenda, IValidator<FilialDoContrato> validadorDeFilial,
        IControleDeTransacao controleDeTransacao)
    {
        _todosOsContratos = todosOsContratos;
        _todosOsProdutos = todosOsProdutos;
        _todasAsTaxasParcelamento = todasAsTaxasParcelamento;
        _todosPontosDeVenda = todosPontosDeVenda;
        _todosOsTiposDeExtrato = todosOsTiposDeExtrato;
        _todasAsFiliais = todasAsFiliais;
        _todosConsolidadores = todosConsolidadores;
        _todosMotivosDeAjuste = todosMotivosDeAjuste;
        _todasAsOperadoras = todasAsOperadoras;
        _todasAsBandeiras = todasAsBandeiras;
        _todasAsContasBancariasDaEmpresa = todasAsContasBancariasDaEmpresa;
        _servicoDeLayout = servicoDeLayout;
        _servicoProdutoDoContrato = servicoProdutoDoContrato;
        _validador = validador;
        _validadorDeProduto = validadorDeProduto;
        _validadorDePontoDeVenda = validadorDePontoDeVenda;
        _validadorDeFilial = validadorDeFilial;
        _controleDeTransacao = controleDeTransacao;
    }

    public List<ContratoDeCartaoDeCredito> ObterTodos() => _todosOsContratos.ObterTodos();

    public List<ContratoDeCartaoDeCredito> ObterPorConsoliador(string consolidadorCodigo) => _todosOsContratos.ObterPorConsoliador(consolidadorCodigo);

    public List<ContratoDeCartaoDeCredito> ObterPorOperadora(string consolidadorCodigo, string operadoraCodigo)
        => _todosOsContratos.ObterPorOperadora(consolidadorCodigo, operadoraCodigo);

    /// <summary>
    /// Returns the contract as the repository gives it; this method attaches no lines, while
    /// ObterPorComLinhas does.
    /// </summary>
    public ContratoDeCartaoDeCredito ObterPor(int codigoDoContrato) => _todosOsContratos.ObterPor(codigoDoContrato);

    public List<ContratoDeCartaoDeCredito> ObterPor(int[] codigosDosContratos, bool comLinhas = false)
    {
        var contratos = _todosOsContratos.ObterPor(codigosDosContratos);
        // Without comLinhas the contracts come back as the repository returns them; with it,
        // CarregarLinhas fills all of them using one query per kind of line.
        if (comLinhas) CarregarLinhas(contratos);
        return contratos;
    }

    public ContratoDeCartaoDeCredito ObterPorComLinhas(int codigoDoContrato)
    {
        var contrato = _todosOsContratos.ObterPor(codigoDoContrato);
        // A missing contract yields null, and no line queries run.
        if (contrato != null) CarregarLinhas(new List<ContratoDeCartaoDeCredito> { contrato });
        return contrato;
    }

    /// <summary>
    /// One query per kind of line for all the contracts; each product gets its own instalment fees.
    /// </summary>
    private void CarregarLinhas(List<ContratoDeCartaoDeCredito> contratos)
    {
        // An empty list returns before any query, so no repository is asked for an empty code
        // list.
        if (!contratos.Any()) return;
        var codigos = contratos.Select(c => c.Codigo).ToList();
        // Products go through ObterProdutosPor, so each one arrives with its instalment fees
        // already attached.
        var produtos = ObterProdutosPor(codigos);
        var pontosDeVenda = _todosPontosDeVenda.ObterTodosPorContrato(codigos);
        var tiposDeExtrato = _todosOsTiposDeExtrato.ObterTodosPorContrato(codigos);
        var filiais = _todasAsFiliais.ObterTodosPorContrato(codigos);

        foreach (var contrato in contratos)
        {
            // Each list is rebuilt by filtering the batch on the contract code, replacing whatever
            // the contract held. A contract with no stored lines ends up with empty lists, not
            // null.
            contrato.Produtos = produtos.Where(p => p.CodigoDoContrato == contrato.Codigo).ToList();
            contrato.PontosDeVenda = pontosDeVenda.Where(p => p.CodigoDoContrato == contrato.Codigo).ToList();
            contrato.TiposDeExtrato = tiposDeExtrato.Where(t => t.CodigoDoContrato == contrato.Codigo).ToList();
            // Branches carry the contract code in ContratoCodigo, not in CodigoDoContrato like the
            // other lines.
            contrato.Filiais = filiais.Where(f => f.ContratoCodigo == contrato.Codigo).ToList();
        }
    }

    public List<ProdutoDoContrato> ObterProdutosPor(List<int> contratosCodigos)
    {
        var produtos = _todosOsProdutos.ObterTodosPorContrato(contratosCodigos);
        var taxas = _todasAsTaxasParcelamento.ObterTodosPorContratos(contratosCodigos);
        // Fees are matched on both contract and product code because product codes repeat across
        // contracts. For example, if contracts 5 and 7 both have product 10, the fees of 7/10
        // attach only to product 10 of contract 7.
        produtos.ForEach(p => p.TaxasParcelamento = taxas.Where(t => t.CodigoDoContrato == p.CodigoDoContrato && t.CodigoProduto == p.Codigo).ToList());
        return produtos;
    }

    public List<ILayoutDeConciliacaoDeCartao> ObterLayoutsDaOperadora(string codigoDaOperadora) => _servicoDeLayout.ObterLayoutsPorOperadora(codigoDaOperadora);

    public List<ILayoutDeConciliacaoDeCartao> ObterTodosLayouts() => _servicoDeLayout.ObterTodosLayouts();

    /// <summary>
    /// Where the contract takes its accounts from the product (origin other than Contrato), the
    /// product's account is used, matched by the code before the first '-', falling back to the
    /// contract's when the product has none. Rent postings take the sale point's accounts; a bank
    /// posting with the bank and account of the file, on a contract that deposits in that
    /// account, takes that company bank account's ledger account.
    /// </summary>
    public string ObterContaContabil(ContratoDeCartaoDeCredito contratoDeCartao, TipoDeContaContabilEnum tipoDeContaContabil, string produto,
        string pontoDeVendaCodigo = null, string banco = null, string conta = null)
    {
        // Only the part before the first '-' is kept, so "10 - Crédito" becomes "10"; a null
        // product stays null.
        var codigoDoProduto = produto?.Split('-')[0].Trim();
        // A null product here sends every product-based account to the contract's value through
        // ContaOuPadrao. The product is looked up only in the contract's loaded list, so the
        // contract must have been read with its lines for product accounts to apply.
        var produtoDoContrato = contratoDeCartao.OrigemContaEnum == OrigemContaContabilCartaoEnum.Contrato || string.IsNullOrEmpty(codigoDoProduto)
            ? null
            : contratoDeCartao.Produtos?.FirstOrDefault(p => p.Codigo?.Trim() == codigoDoProduto);
        // The sale point is looked up in the loaded lines first. If it is absent there, or the
        // list is null, it is read from the repository by contract code and the trimmed number.
        var pontoDeVenda = string.IsNullOrEmpty(pontoDeVendaCodigo)
            ? null
            : contratoDeCartao.PontosDeVenda?.FirstOrDefault(p => p.NumeroDoPv?.Trim() == pontoDeVendaCodigo.Trim())
              ?? _todosPontosDeVenda.ObterPorCodigo(contratoDeCartao.Codigo, pontoDeVendaCodigo.Trim());

        switch (tipoDeContaContabil)
        {
            case TipoDeContaContabilEnum.ContaContabilProvisao:
                return ContaOuPadrao(produtoDoContrato?.ContaDeProvisao, contratoDeCartao.ContaContabilProvisao);
            case TipoDeContaContabilEnum.ContaContabilBanco:
                // The account from the file's bank comes first; only when ContaDoBancoDoArquivo
                // returns null do the product account and then the contract account apply.
                return ContaDoBancoDoArquivo(contratoDeCartao, banco, conta)
                       ?? ContaOuPadrao(produtoDoContrato?.ContaDoBanco, contratoDeCartao.ContaContabilBanco);
            case TipoDeContaContabilEnum.ContaContabilComissao:
                return ContaOuPadrao(produtoDoContrato?.ContaDeComissao, contratoDeCartao.ContaContabilComissao);
            case TipoDeContaContabilEnum.ContaContabilAntecipacao:
                return ContaOuPadrao(produtoDoContrato?.ContaDeAntecipacao, contratoDeCartao.ContaContabilAntecipacao);
            case TipoDeContaContabilEnum.ContaContabilCancelamento:
                return ContaOuPadrao(produtoDoContrato?.ContaDeCancelamento, contratoDeCartao.ContaContabilCancelamento);
            // Debit and credit adjustments take the contract's account directly, ignoring product
            // and sale point, and can return null or blank.
            case TipoDeContaContabilEnum.ContaContabilAjusteDebito:
                return contratoDeCartao.ContaContabilAjusteDebito;
            case TipoDeContaContabilEnum.ContaContabilAjusteCredito:
                return contratoDeCartao.ContaContabilAjusteCredito;
            case TipoDeContaContabilEnum.ContaContabilAjusteAluguel:
                return ContaOuPadrao(pontoDeVenda?.ContaDoAluguel, contratoDeCartao.ContaContabilAluguel);
            case TipoDeContaContabilEnum.ContaContabilAjusteAluguelCredito:
                // The credit side of rent falls back to the contract's credit adjustment account,
                // not to its rent account.
                return ContaOuPadrao(pontoDeVenda?.ContaCredito, contratoDeCartao.ContaContabilAjusteCredito);
            default:
                // Any enum value not listed above throws rather than returning an empty account.
                throw new ArgumentOutOfRangeException(nameof(tipoDeContaContabil), tipoDeContaContabil, "Tipo de conta contábil não tratado.");
        }
    }

    /// <summary>
    /// A null, empty or whitespace account counts as absent. A chosen account is trimmed, while the
    /// default is returned as stored. Example: ("  ", "1.1.2") gives "1.1.2", and (" 2.1 ",
    /// "1.1.2") gives "2.1".
    /// </summary>
    private static string ContaOuPadrao(string conta, string contaPadrao) => string.IsNullOrWhiteSpace(conta) ? contaPadrao : conta.Trim();

    private string ContaDoBancoDoArquivo(ContratoDeCartaoDeCredito contrato, string banco, string conta)
    {
        // Null here is the signal for the caller's ?? fallback. It is returned when the contract
        // does not use the file's account or when either code is blank.
        if (!contrato.DepositoNaContaInformadaNoArquivo || string.IsNullOrWhiteSpace(banco) || string.IsNullOrWhiteSpace(conta)) return null;

        // Bank and account compared as numbers without the check digit: "0341" is bank 341 and
        // "00123-4" is account 123.
        string SemZerosEDigito(string valor) => valor?.Trim().Split('-')[0].TrimStart('0');
        // Filled on first use and kept for the instance's lifetime. A null result from the
        // repository is cached as an empty list, so later calls neither query again nor match
        // anything.
        var contas = _contasBancariasDaEmpresa ??= _todasAsContasBancariasDaEmpresa.ObterTodas() ?? new List<ContaBancariaDaEmpresa>();
        // The first company account whose bank and account both match wins; e.g. a stored bank
        // "341" with account "123-4" matches file values "0341" and "00123".
        var contaDaEmpresa = contas.FirstOrDefault(c => SemZerosEDigito(c.CodigoDoBanco) == SemZerosEDigito(banco)
                                                        && SemZerosEDigito(c.NumeroDaConta) == SemZerosEDigito(conta));
        // A matching account without a ledger account also returns null, so the product or
        // contract account is used instead.
        return string.IsNullOrWhiteSpace(contaDaEmpresa?.ContaContabil) ? null : contaDaEmpresa.ContaContabil;
    }

    public int Incluir(ContratoDeCartaoDeCredito contratoDeCartao)
    {
        // Header, products and sale points are all validated before the transaction opens, so a
        // ValidationException leaves nothing written. Branches are validated later in
        // SalvarLinhas, after they get the contract code.
        _validador.ValidateAndThrow(contratoDeCartao);
        contratoDeCartao.Produtos.ForEach(p => _validadorDeProduto.ValidateAndThrow(p));
        contratoDeCartao.PontosDeVenda.ForEach(p => _validadorDePontoDeVenda.ValidateAndThrow(p));

        using (var transacao = _controleDeTransacao.Crie())
        {
            // The repository returns the new code, which SalvarLinhas stamps onto every line.
            contratoDeCartao.Codigo = _todosOsContratos.Incluir(contratoDeCartao);
            // Lines copied from another contract keep their old ids: all go in as new rows.
            contratoDeCartao.Produtos.ForEach(p => p.Id = 0);
            contratoDeCartao.PontosDeVenda.ForEach(p => p.Id = 0);
            contratoDeCartao.TiposDeExtrato.ForEach(t => t.Id = 0);
            contratoDeCartao.Filiais.ForEach(f => f.Id = 0);
            // The new contract has no stored lines and every id is 0, so SalvarLinhas removes
            // nothing and inserts all lines.
            SalvarLinhas(contratoDeCartao);
            // Complete is reached only when the header and every line were written; any exception
            // skips it.
            transacao.Complete();
        }

        return contratoDeCartao.Codigo;
    }

    public void Atualizar(ContratoDeCartaoDeCredito contratoDeCartao)
    {
        _validador.ValidateAndThrow(contratoDeCartao);
        contratoDeCartao.Produtos.ForEach(p => _validadorDeProduto.ValidateAndThrow(p));
        contratoDeCartao.PontosDeVenda.ForEach(p => _validadorDePontoDeVenda.ValidateAndThrow(p));

        using (var transacao = _controleDeTransacao.Crie())
        {
            // Unlike Incluir, line ids are kept here. Lines with an id are updated in place, and
            // stored lines missing from the contract are removed by SalvarLinhas.
            _todosOsContratos.Atualizar(contratoDeCartao);
            SalvarLinhas(contratoDeCartao);
            transacao.Complete();
        }
    }

    /// <summary>
    /// Lines with id 0 are inserted, the others updated, and stored lines no longer in the
    /// contract are removed. Each product's instalment fees are replaced as a whole.
    /// </summary>
    private void SalvarLinhas(ContratoDeCartaoDeCredito contrato)
    {
        // The code is stamped before validation and the diff, so lines built with a zero code,
        // such as those from Duplicar, are written under this contract.
        var codigo = contrato.Codigo;
        contrato.Produtos.ForEach(p => p.CodigoDoContrato = codigo);
        contrato.PontosDeVenda.ForEach(p => p.CodigoDoContrato = codigo);
        contrato.TiposDeExtrato.ForEach(t => t.CodigoDoContrato = codigo);
        contrato.Filiais.ForEach(f => f.ContratoCodigo = codigo);
        // Branch validation runs here, inside the caller's transaction, so a failing branch throws
        // after the header was written and Complete is never reached.
        contrato.Filiais.ForEach(f => _validadorDeFilial.ValidateAndThrow(f));

        // Stored products are read here so that the fees of removed products can be cleared, since
        // fees are keyed by contract and product code. For example, a stored product with id 8 and
        // code "10" that no line carries has the fees of this contract's product "10" removed.
        var produtosGravados = _todosOsProdutos.ObterTodosPorContrato(new List<int> { codigo });
        var produtosRemovidos = produtosGravados.Where(g => contrato.Produtos.All(p => p.Id != g.Id)).ToList();
        produtosRemovidos.ForEach(p => _todasAsTaxasParcelamento.RemoverPor(codigo, p.Codigo));
        SalvarLinhas(contrato.Produtos, produtosGravados, p => p.Id, _todosOsProdutos.Incluir, _todosOsProdutos.Atualizar, _todosOsProdutos.Remover);
        // Fees are saved for all remaining products at once through the product service; when no
        // products are left, the service is not called.
        if (contrato.Produtos.Any()) _servicoProdutoDoContrato.SalvarTaxaParcelamento(contrato.Produtos);

        SalvarLinhas(contrato.PontosDeVenda, _todosPontosDeVenda.ObterTodosPorContrato(codigo), p => p.Id,
            _todosPontosDeVenda.Incluir, _todosPontosDeVenda.Atualizar, _todosPontosDeVenda.Remover);
        SalvarLinhas(contrato.TiposDeExtrato, _todosOsTiposDeExtrato.ObterPorContrato(codigo), t => t.Id,
            _todosOsTiposDeExtrato.Incluir, _todosOsTiposDeExtrato.Atualizar, _todosOsTiposDeExtrato.Remover);
        SalvarLinhas(contrato.Filiais, _todasAsFiliais.ObterPor(codigo), f => f.Id,
            _todasAsFiliais.Incluir, _todasAsFiliais.Atualizar, _todasAsFiliais.Remover);
    }

    /// <summary>
    /// Diffs current lines against stored rows by id and calls each action once with a batch.
    /// Stored rows whose id no line has are removed, id 0 lines are inserted, and the rest are
    /// updated, in that order. Example: stored ids {3, 4} and line ids {0, 4} give remove [3],
    /// insert the 0 line, update [4]. A null stored list means nothing is removed, and empty
    /// batches skip their action.
    /// </summary>
    private static void SalvarLinhas<T>(List<T> linhas, List<T> gravadas, Func<T, int> id,
        Action<List<T>> incluir, Action<List<T>> atualizar, Action<List<T>> remover)
    {
        // Each stored row is checked against all lines, so the cost grows with stored times
        // current rows.
        var removidas = (gravadas ?? new List<T>()).Where(g => linhas.All(l => id(l) != id(g))).ToList();
        if (removidas.Any()) remover(removidas);
        var novas = linhas.Where(l => id(l) == 0).ToList();
        if (novas.Any()) incluir(novas);
        var existentes = linhas.Where(l => id(l) != 0).ToList();
        if (existentes.Any()) atualizar(existentes);
    }

    public void Remover(ContratoDeCartaoDeCredito contratoDeCartao)
    {
        // Children go before the header. Fees are removed first, then products, sale points and
        // statement types by contract code. Branches are loaded and removed as a list only when
        // any exist.
        using (var transacao = _controleDeTransacao.Crie())
        {
            var codigo = contratoDeCartao.Codigo;
            _todasAsTaxasParcelamento.RemoverPor(codigo);
            _todosOsProdutos.Remover(codigo);
            _todosPontosDeVenda.Remover(codigo);
            _todosOsTiposDeExtrato.Remover(codigo);
            var filiais = _todasAsFiliais.ObterPor(codigo);
            if (filiais.Any()) _todasAsFiliais.Remover(filiais);
            _todosOsContratos.Remover(contratoDeCartao);
            transacao.Complete();
        }
    }

    /// <summary>
    /// A copy of the contract with its lines, not yet saved (code 0), registered today.
    /// </summary>
    public ContratoDeCartaoDeCredito Duplicar(ContratoDeCartaoDeCredito contratoDeCartao)
    {
        // The source is reread with its lines, so the copy carries products, fees, sale points,
        // statement types and branches. A contract not found in storage is copied as passed.
        var copia = (ObterPorComLinhas(contratoDeCartao.Codigo) ?? contratoDeCartao).Copy();
        // Code 0 and zero ids on every line and fee mean that the copy, once given to Incluir, is
        // inserted entirely as new rows under its own new code.
        copia.Codigo = 0;
        copia.DataCadastro = DateTime.Today;
        copia.Produtos.ForEach(p => { p.Id = 0; p.CodigoDoContrato = 0; p.TaxasParcelamento.ForEach(t => { t.Codigo = 0; t.CodigoDoContrato = 0; }); });
        copia.PontosDeVenda.ForEach(p => { p.Id = 0; p.CodigoDoContrato = 0; });
        copia.TiposDeExtrato.ForEach(t => { t.Id = 0; t.CodigoDoContrato = 0; });
        copia.Filiais.ForEach(f => { f.Id = 0; f.ContratoCodigo = 0; });
        return copia;
    }

    public bool ValidaSeHabilitaGeracaoDeContasAReceber() => _todosOsContratos.ValidaSeHabilitaGeracaoDeContasAReceber();

    public bool ValidaSeHabilitaGeracaoLcms() => _todosOsContratos.ValidaSeHabilitaGeracaoLcms();

    /// <summary>
    /// Adds to the contract the products of its consolidator's layouts for its operator that it
    /// does not have yet (matched by code).
    /// </summary>
    public void CarregarProdutosDoLayoutParaOContrato(ContratoDeCartaoDeCredito contratoDeCartao)
    {
        // Layout products with no operator apply to any contract; the others apply only when their
        // operator equals the contract's. A layout returning null products contributes none.
        var produtosDoLayout = ObterLayoutsDaOperadora(contratoDeCartao.ConsolidadorCodigo)
            .SelectMany(l => l.ObterProdutos() ?? new List<ProdutoDoCartao>())
            .Where(p => string.IsNullOrEmpty(p.Operadora) || p.Operadora == contratoDeCartao.OperadoraCodigo);

        foreach (var produto in produtosDoLayout)
        {
            // Codes already on the contract are skipped. Each new product is added right away, so
            // a code offered by two layouts is added only once. Products are only added in memory;
            // nothing is saved here.
            if (contratoDeCartao.Produtos.Any(p => p.Codigo == produto.Codigo)) continue;
            contratoDeCartao.Produtos.Add(new ProdutoDoContrato
            {
                CodigoDoContrato = contratoDeCartao.Codigo,
                Codigo = produto.Codigo,
                Descricao = produto.Descricao
            });
        }
    }

    public void AtualizarConsolidador(ConsolidadorDeCartao consolidador) => _todosConsolidadores.Atualizar(consolidador);

    /// <summary>
    /// Copies the settings (account origin and accounts, receipt identification, reconciliation
    /// and posting switches, cost centres) of the origin contract, and the accounts and switches
    /// of its products to the destination products of the same code, then saves each destination.
    /// Identity, operator, branch, dates, status and web service access stay the destination's.
    /// </summary>
    public void ReplicarConfiguracoes(ConsolidadorDeCartao consolidador, ContratoDeCartaoDeCredito contratoOrigem,
        List<ContratoDeCartaoDeCredito> contratosDestino, Action<int, int, string> barraDeProgresso)
    {
        // The origin is reread with its lines so that product settings can be copied; if it is not
        // found, the passed object is used as is.
        var origem = ObterPorComLinhas(contratoOrigem.Codigo) ?? contratoOrigem;
        var posicao = 0;
        foreach (var contratoDestino in contratosDestino)
        {
            posicao++;
            // Position is 1-based and reported before the destination is loaded, so skipped
            // destinations still advance the bar. A null callback is allowed.
            barraDeProgresso?.Invoke(posicao, contratosDestino.Count,
                $"Aplicando as configurações do contrato [{origem.Codigo} - {origem.Descricao}] no contrato [{contratoDestino.Codigo} - {contratoDestino.Descricao}]");

            var destino = ObterPorComLinhas(contratoDestino.Codigo);
            // A destination missing from storage is skipped without notice.
            if (destino == null) continue;
            CopiarConfiguracoes(origem, destino);
            // Each destination is validated and saved in its own transaction through Atualizar. A
            // ValidationException stops the loop, leaving earlier destinations already saved.
            Atualizar(destino);
        }
    }

    /// <summary>
    /// Header settings are assigned field by field. Products are matched by exact code, so
    /// destination products without a counterpart keep their settings, and origin products missing
    /// from the destination are not added. Fees, sale points, statement types and branches are not
    /// copied.
    /// </summary>
    private static void CopiarConfiguracoes(ContratoDeCartaoDeCredito origem, ContratoDeCartaoDeCredito destino)
    {
        destino.OrigemConta = origem.OrigemConta;
        destino.ContaContabilProvisao = origem.ContaContabilProvisao;
        destino.ContaContabilBanco = origem.ContaContabilBanco;
        destino.ContaContabilComissao = origem.ContaContabilComissao;
        destino.ContaContabilCancelamento = origem.ContaContabilCancelamento;
        destino.ContaContabilAluguel = origem.ContaContabilAluguel;
        destino.ContaContabilAntecipacao = origem.ContaContabilAntecipacao;
        destino.ContaContabilAjusteDebito = origem.ContaContabilAjusteDebito;
        destino.ContaContabilAjusteCredito = origem.ContaContabilAjusteCredito;
        destino.ContaContabilCompensacao = origem.ContaContabilCompensacao;
        destino.IdentificarComprovantePor = origem.IdentificarComprovantePor;
        destino.UsarDataTransacaoCartao = origem.UsarDataTransacaoCartao;
        destino.ConciliacaoConsolidada = origem.ConciliacaoConsolidada;
        destino.VariacaoParaConciliacaoManual = origem.VariacaoParaConciliacaoManual;
        destino.RemoverZeroEsquerdaComprovante = origem.RemoverZeroEsquerdaComprovante;
        destino.ValidarValoresConciliacaoAutomatica = origem.ValidarValoresConciliacaoAutomatica;
        destino.GerarComprovanteCartao = origem.GerarComprovanteCartao;
        destino.UsarProjetoDoEquipamento = origem.UsarProjetoDoEquipamento;
        destino.CartaoCreditoId = origem.CartaoCreditoId;
        destino.MetodoDePagamentoCartaoId = origem.MetodoDePagamentoCartaoId;
        destino.ContasReceberAgrupado = origem.ContasReceberAgrupado;
        destino.GerarLcmAgrupadoComprovanteCartao = origem.GerarLcmAgrupadoComprovanteCartao;
        destino.DepositoNaContaInformadaNoArquivo = origem.DepositoNaContaInformadaNoArquivo;
        destino.GravarNrComprovanteLcmDeposito = origem.GravarNrComprovanteLcmDeposito;
        destino.HabilitarCentrosDeCustos = origem.HabilitarCentrosDeCustos;
        destino.CentroDeCustos = origem.CentroDeCustos;
        destino.CentroDeCustos2 = origem.CentroDeCustos2;
        destino.CentroDeCustos3 = origem.CentroDeCustos3;
        destino.CentroDeCustos4 = origem.CentroDeCustos4;
        destino.CentroDeCustos5 = origem.CentroDeCustos5;
        destino.OrigemNumeroDoComprovante = origem.OrigemNumeroDoComprovante;
        destino.TarifaEditado = origem.TarifaEditado;
        destino.TarifaFixa = origem.TarifaFixa;

        foreach (var produtoDestino in destino.Produtos)
        {
            var produtoOrigem = origem.Produtos.FirstOrDefault(p => p.Codigo == produtoDestino.Codigo);
            if (produtoOrigem == null) continue;
            produtoDestino.OrigemDaContaNoProduto = produtoOrigem.OrigemDaContaNoProduto;
            produtoDestino.ContaDeProvisao = produtoOrigem.ContaDeProvisao;
            produtoDestino.ContaDoBanco = produtoOrigem.ContaDoBanco;
            produtoDestino.ContaDeComissao = produtoOrigem.ContaDeComissao;
            produtoDestino.ContaDeAntecipacao = produtoOrigem.ContaDeAntecipacao;
            produtoDestino.ContaDeCancelamento = produtoOrigem.ContaDeCancelamento;
            produtoDestino.ContaDeCompensacao = produtoOrigem.ContaDeCompensacao;
            produtoDestino.CartaoCreditoId = produtoOrigem.CartaoCreditoId;
            produtoDestino.MetodoDePagamentoCartaoId = produtoOrigem.MetodoDePagamentoCartaoId;
            produtoDestino.GerarComprovante = produtoOrigem.GerarComprovante;
        }
    }

    /// <summary>
    /// The other contracts of the consolidator, of the given operator when one is chosen.
    /// </summary>
    public List<ContratoDeCartaoDeCredito> ObterContratosParaReplicarConfiguracao(ContratoDeCartaoDeCredito contratoOrigem,
        ConsolidadorDeCartao consolidador, OperadoraDeCartao operadora)
    {
        // Uses the given consolidator's code, or the origin's when none is given, and always
        // leaves out the origin itself. An operator with an empty code means all operators.
        return _todosOsContratos.ObterPorConsoliador(consolidador?.Codigo ?? contratoOrigem.ConsolidadorCodigo)
            .Where(c => c.Codigo != contratoOrigem.Codigo)
            .Where(c => string.IsNullOrEmpty(operadora?.Codigo) || c.OperadoraCodigo == operadora.Codigo)
            .ToList();
    }

    public List<ConsolidadorDeCartao> ObterConsolidadoresPor(List<string> consolidadoCodigos, bool comLinhas = false)
    {
        // Without comLinhas the repository's list is returned as is; with it, three queries run
        // per consolidator to attach adjustment reasons, operators and brands.
        var consolidadores = _todosConsolidadores.ObterTodosPor(consolidadoCodigos);
        if (!comLinhas) return consolidadores;

        foreach (var consolidador in consolidadores)
        {
            consolidador.MotivosAjustes = _todosMotivosDeAjuste.ObterPorConsolidador(consolidador.Codigo);
            consolidador.Operadoras = _todasAsOperadoras.ObterTodasPor(consolidador.Codigo);
            consolidador.Bandeiras = _todasAsBandeiras.ObterPorConsoliador(consolidador.Codigo);
        }

        return consolidadores;
    }
}
