/*
 * Manages bank payment contracts: it saves, loads, validates and deletes them, keeps their child
 * rows (payment forms, branches, API parameters) in step with the contract, and lists the payment
 * layouts open to the company's country. Incluir and Atualizar follow one path: check the
 * default-contract rules, fill unset token dates, and empty the branch list when branches aren't
 * restricted. Then, inside one transaction, they validate and persist the contract and sync each
 * child collection. Atualizar then logs the field differences. The injected filter objects and the
 * online-payment client are single instances whose properties each call overwrites before use, so
 * they carry the values of the last call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FluentValidation;
using MeldeVel.Dominio.Bancos;
using MeldeVel.Dominio.Comum;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.LogsCadastro;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos.Filtros;
using MeldeVel.Dominio.Pagamentos.Administracoes.Filtros;
using MeldeVel.Dominio.Pagamentos.Contratos.Filtros;
using MeldeVel.Dominio.Pagamentos.Contratos.FiliaisDoContratoDePagamento;
using MeldeVel.Dominio.Pagamentos.OrdemDePagamento;
using MeldeVel.Dominio.Pagamentos.Parametros;
using MeldeVel.Dominio.Sbo.ContasContabils;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Arquivos.Pagamento;
using MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Infra.Tipos.LogsCadastro;

namespace MeldeVel.Dominio.Pagamentos.Contratos
{
    public class ServicoDoContrato : IServicoDoContrato
    {
        private readonly ITodosOsContratos _todosOsContratos;
        private readonly ITodosOsBancos _todosOsBancos;
        private readonly IValidator<ContratoBancarioDePagamento> _validatorDeContrato;
        private readonly IValidator<FormaDePagamentoDoContratoDePagamento> _validatorFormaDePagamentoDoContrato;
        private readonly ITodasAsFormasDePagamentoDoContratoDePagamento _todasAsFormasDePagamentoDoContratoDePagamento;
        private readonly ITodosOsBoletos _todosOsBoletos;
        private readonly IFiltroBoletoPorContrato _filtroBoletoPorContrato;
        private readonly ITodasAsOrdensDePagamento _todasAsOrdensDePagamento;
        private readonly IControleDeTransacao _controleDeTransacao;
        private readonly IPagamentoOnline _pagamentoOnline;
        private readonly IEmpresaLogada _empresaLogada;
        private readonly IServicoLogCadastro _servicoLogCadastro;
        private readonly ITodasAsFilialDoContratoDePagamento _todasAsFilialDoContratoDePagamento;
        private readonly IValidator<FilialDoContratoDePagamento> _validatorFilialDoContratoPagamento;

        /// <summary>
        /// Read once in the constructor and never refreshed. Its Pais limits which layouts
        /// ObterLayouties and ObterBancosComLayouties return, and its BaseEstrangeira flag decides
        /// whether ObterContaContratoSacado strips leading zeros.
        /// </summary>
        private readonly DetalheDaEmpresa _detalheEmpresa;
        private readonly ITodosOsContratoBancarioDePagamentoParametroApi _todosOsContratoBancarioDePagamentoParametroApi;
        /// <summary>
        /// These filter fields are single instances. ObterFiltros sets their properties on each
        /// query and passes them on, so a filter keeps whatever value it was given last.
        /// </summary>
        private readonly IFiltraContratoBancarioDePagamentoPorHabilitarWebHook _filtraContratoBancarioDePagamentoPorHabilitarWebHook;
        private readonly IFiltraContratoBancarioDePagamentoPorPagamentoOnlineApi _filtraContratoBancarioDePagamentoPorPagamentoOnlineApi;
        private readonly IFiltraContratoBancarioDePagamentoPorFilial _filtraContratoBancarioDePagamentoPorFilial;
        private readonly ITodosOsParametros _todosOsParametros;
        private readonly ITodosOsPagamento _todosOsPagamento;
        private readonly IFiltroPagamentoPorContrato _filtroPagamentoPorContrato;
        private readonly ITodasAsContaContabilDoSap _todosOsSboContaContabil;
        private readonly IFiltraContratoBancarioDePagamentoPorCodigosBancos _filtraContratoBancarioDePagamentoPorCodigosBancos;
        private readonly IFiltraContratoBancarioDePagamentoPorDescricao _filtraContratoBancarioDePagamentoPorDescricao;
        private readonly ITodasAsFiliais _todasAsFiliais;

        public ServicoDoContrato(
            ITodosOsContratos todosOsContratos,
            ITodosOsBancos todosOsBancos,
            IValidator<ContratoBancarioDePagamento> validatorDeContrato,
            IValidator<FormaDePagamentoDoContratoDePagamento> validatorFormaDePagamentoDoContrato,
            ITodasAsFormasDePagamentoDoContratoDePagamento todasAsFormasDePagamentoDoContratoDePagamento,
            ITodosOsBoletos todosOsBoletos,
            IFiltroBoletoPorContrato filtroBoletoPorContrato,
            ITodasAsOrdensDePagamento todasAsOrdensDePagamento,
            IControleDeTransacao controleDeTransacao,
            IPagamentoOnline pagamentoOnline,
            IEmpresaLogada empresaLogada,
            IServicoLogCadastro servicoLogCadastro,
            ITodasAsFilialDoContratoDePagamento todasAsFilialDoContratoDePagamento,
            IValidator<FilialDoContratoDePagamento> validatorFilialDoContratoPagamento,
            DetalhesDaEmpresas.IDetalhesDaEmpresa detalhesDaEmpresa,
            ITodosOsContratoBancarioDePagamentoParametroApi todosOsContratoBancarioDePagamentoParametroApi,
            IFiltraContratoBancarioDePagamentoPorHabilitarWebHook filtraContratoBancarioDePagamentoPorHabilitarWebHook,
            IFiltraContratoBancarioDePagamentoPorPagamentoOnlineApi filtraContratoBancarioDePagamentoPorPagamentoOnlineApi,
            IFiltraContratoBancarioDePagamentoPorFilial filtraContratoBancarioDePagamentoPorFilial,
            ITodosOsParametros todosOsParametros,
            ITodosOsPagamento todosOsPagamento,
            IFiltroPagamentoPorContrato filtroPagamentoPorContrato,
            ITodasAsContaContabilDoSap todosOsSboContaContabil,
            IFiltraContratoBancarioDePagamentoPorCodigosBancos filtraContratoBancarioDePagamentoPorCodigosBancos,
            IFiltraContratoBancarioDePagamentoPorDescricao filtraContratoBancarioDePagamentoPorDescricao,
            ITodasAsFiliais todasAsFiliais
        )
        {
            _todosOsContratos = todosOsContratos;
            _todosOsBancos = todosOsBancos;
            _validatorDeContrato = validatorDeContrato;
            _validatorFormaDePagamentoDoContrato = validatorFormaDePagamentoDoContrato;
            _todasAsFormasDePagamentoDoContratoDePagamento = todasAsFormasDePagamentoDoContratoDePagamento;
            _todosOsBoletos = todosOsBoletos;
            _filtroBoletoPorContrato = filtroBoletoPorContrato;
            _todasAsOrdensDePagamento = todasAsOrdensDePagamento;
            _controleDeTransacao = controleDeTransacao;
            _pagamentoOnline = pagamentoOnline;
            _empresaLogada = empresaLogada;
            _servicoLogCadastro = servicoLogCadastro;
            _todasAsFilialDoContratoDePagamento = todasAsFilialDoContratoDePagamento;
            _validatorFilialDoContratoPagamento = validatorFilialDoContratoPagamento;

            // The company detail is taken here with a null argument and reused for the whole life
            // of the service, so later changes to it are not seen by this instance.
            _detalheEmpresa = detalhesDaEmpresa.Obter(null);
            _todosOsContratoBancarioDePagamentoParametroApi = todosOsContratoBancarioDePagamentoParametroApi;
            _filtraContratoBancarioDePagamentoPorHabilitarWebHook = filtraContratoBancarioDePagamentoPorHabilitarWebHook;
            _filtraContratoBancarioDePagamentoPorPagamentoOnlineApi = filtraContratoBancarioDePagamentoPorPagamentoOnlineApi;
            _filtraContratoBancarioDePagamentoPorFilial = filtraContratoBancarioDePagamentoPorFilial;
            _todosOsParametros = todosOsParametros;
            _todosOsPagamento = todosOsPagamento;
            _filtroPagamentoPorContrato = filtroPagamentoPorContrato;
            _todosOsSboContaContabil = todosOsSboContaContabil;
            _filtraContratoBancarioDePagamentoPorCodigosBancos = filtraContratoBancarioDePagamentoPorCodigosBancos;
            _filtraContratoBancarioDePagamentoPorDescricao = filtraContratoBancarioDePagamentoPorDescricao;
            _todasAsFiliais = todasAsFiliais;
        }
        /// <summary>
        /// Gathers the bank codes of every layout whose Paises contains the company's country and
        /// asks the bank repository for those banks. A code shared by two layouts is added twice to
        /// the list, and the lookup receives it as is.
        /// </summary>
        public IEnumerable<Banco> ObterBancosComLayouties()
        {
            // The same country filter as ObterLayouties, so this list of banks matches the layouts
            // a user can choose from.
            var layouties = new LayoutsDePagamento().ObterTodosOsLayouts().Where(x => x.Paises.Contains(_detalheEmpresa.Pais));
            var codigoBancosParaFiltrar = new List<string>();

            foreach (var layoutDePagamento in layouties)
            {
                codigoBancosParaFiltrar.AddRange(layoutDePagamento.CodigosDeBanco);
            }
            return _todosOsBancos.ObterPor(codigoBancosParaFiltrar);
        }
        /// <summary>
        /// Keys are the layout codes boxed as object, with the descriptions as values. Two
        /// country-matching layouts with the same CodigoDoLayout would make ToDictionary throw
        /// ArgumentException.
        /// </summary>
        public Dictionary<object, string> ObterLayouties()
        {
            var getLayout = new LayoutsDePagamento();
            return getLayout.ObterTodosOsLayouts().Where(x => x.Paises.Contains(_detalheEmpresa.Pais)).ToDictionary(c => (object)c.CodigoDoLayout, d => d.DescricaoDoLayout);
        }

        /// <summary>
        /// Narrows the country-matched layouts to those whose TipoLayout is in the given list. For
        /// example, the list {LayoutRemessa} leaves out layouts that are only return-file layouts.
        /// </summary>
        public Dictionary<object, string> ObterLayouties(List<int> tipoLayout)
        {
            var getLayout = new LayoutsDePagamento();
            return getLayout.ObterTodosOsLayouts().Where(x => tipoLayout.Contains(x.TipoLayout) && x.Paises.Contains(_detalheEmpresa.Pais)).ToDictionary(c => (object)c.CodigoDoLayout, d => d.DescricaoDoLayout);
        }

        /// <summary>
        /// Adds a third condition: the bank code must be in the layout's CodigosDeBanco. The sort
        /// by layout code runs before the dictionary is built.
        /// </summary>
        public Dictionary<object, string> ObterLayouties(List<int> tipoLayout, string banco)
        {
            var getLayout = new LayoutsDePagamento();
            return getLayout.ObterTodosOsLayouts().Where(x => (tipoLayout.Contains(x.TipoLayout)) && (x.CodigosDeBanco.Contains(banco)) && (x.Paises.Contains(_detalheEmpresa.Pais))).OrderBy(x => x.CodigoDoLayout).ToDictionary(c => (object)c.CodigoDoLayout, d => d.DescricaoDoLayout);
        }
        /// <summary>
        /// Runs both default-contract checks before the transaction. Each check reads every stored
        /// contract, and a conflict throws before anything is written.
        /// </summary>
        public void Incluir(ContratoBancarioDePagamento contratoBancarioDePagamento)
        {
            ValidarContratoPadrao(contratoBancarioDePagamento);
            ValidarContratoPadraoDaFilial(contratoBancarioDePagamento);

            // DateTime.MinValue stands for an unset token validity. It is replaced by this moment
            // minus one day, so the stored validity is always already in the past.
            if (contratoBancarioDePagamento.ValidadeTokenApi == DateTime.MinValue)
                contratoBancarioDePagamento.ValidadeTokenApi = DateTime.Now.AddDays(-1);
            if (contratoBancarioDePagamento.DdaValidadeTokenApi == DateTime.MinValue)
                contratoBancarioDePagamento.DdaValidadeTokenApi = DateTime.Now.AddDays(-1);
            // A contract not restricted to branches keeps no branch rows. Clearing the list here
            // means SalvarFiliaisDoContrato adds nothing, and on an update it removes every stored
            // branch of the contract.
            if (!contratoBancarioDePagamento.RestringirFilial)
            {
                contratoBancarioDePagamento.Filiais.Clear();
            }

            // Every write below happens inside this scope. Complete is called only after the last
            // step succeeds, and any exception skips it.
            using (var t = _controleDeTransacao.Crie())
            {
                // DataCadastro is set only on insert; Atualizar does not touch it.
                contratoBancarioDePagamento.DataCadastro = DateTime.Now;
                // ParametroTransmissao goes through the MaxLength(25) extension before validation,
                // so the validator and the repository both see the adjusted value.
                contratoBancarioDePagamento.ParametroTransmissao = contratoBancarioDePagamento.ParametroTransmissao.MaxLength(25);
                _validatorDeContrato.ValidateAndThrow(contratoBancarioDePagamento);
                // The code the repository returns is written back to the contract. The
                // child-saving steps below copy it into each payment form, branch and API
                // parameter, so they must run after this line.
                contratoBancarioDePagamento.Codigo = _todosOsContratos.Incluir(contratoBancarioDePagamento);
                SalvarFormasDePagamentoDoContrato(contratoBancarioDePagamento);
                SalvarFiliaisDoContrato(contratoBancarioDePagamento);

                SalvarParametroApiContrato(contratoBancarioDePagamento);
                t.Complete();
            }
        }

        /// <summary>
        /// Brings the stored API parameters of the contract into line with the contract's
        /// ParametrosApi list, matching rows by Codigo. If the list is empty the method returns at
        /// once, so stored parameters stay as they are.
        /// </summary>
        private void SalvarParametroApiContrato(ContratoBancarioDePagamento contratoBancarioDePagamento)
        {
            var parametroBancoPeloContratoCodigo = _todosOsContratoBancarioDePagamentoParametroApi.ObterPor(contratoBancarioDePagamento.Codigo);
            var parametroContrato = contratoBancarioDePagamento.ParametrosApi;

            if (!parametroContrato.Any())
                return;

            // Every incoming parameter is tied to the contract code first, so that new rows and
            // updated rows both point at this contract.
            parametroContrato.ForEach(c => c.ContratoCodigo = contratoBancarioDePagamento.Codigo);

            // Example: stored codes {1, 2}, incoming codes {0, 2}. Add writes the item with code
            // 0, Atualizar writes 2, and Remover deletes 1. Incoming items with the same code are
            // all sent by each step.
            AdicionarParametroApi(parametroContrato, parametroBancoPeloContratoCodigo);
            AtualizarParametroApi(parametroContrato, parametroBancoPeloContratoCodigo);
            RemoverParametroApi(parametroContrato, parametroBancoPeloContratoCodigo);
        }

        /// <summary>
        /// Rows that are stored but no longer in the contract's list are deleted, matched by
        /// Codigo.
        /// </summary>
        private void RemoverParametroApi(List<ContratoBancarioDePagamentoParametroApi> parametroApiContrato, List<ContratoBancarioDePagamentoParametroApi> parametroApiBanco)
        {
            // The Select is deferred, so it is re-evaluated for each stored row that Where checks.
            var idsParametroContrato = parametroApiContrato.Select(c => c.Codigo);
            var lista = parametroApiBanco.Where(c => !idsParametroContrato.Contains(c.Codigo)).ToList();
            if (!lista.Any()) return;

            _todosOsContratoBancarioDePagamentoParametroApi.RemoverPor(lista);
        }

        /// <summary>
        /// Incoming parameters whose Codigo already exists in storage are sent for update. Returns
        /// without a call when no codes match.
        /// </summary>
        private void AtualizarParametroApi(List<ContratoBancarioDePagamentoParametroApi> parametroApiContrato, List<ContratoBancarioDePagamentoParametroApi> parametroApiBanco)
        {
            var idsParametroContratoBanco = parametroApiBanco.Select(c => c.Codigo);
            var lista = parametroApiContrato.Where(c => idsParametroContratoBanco.Contains(c.Codigo)).ToList();
            if (!lista.Any()) return;

            _todosOsContratoBancarioDePagamentoParametroApi.Atualizar(lista);
        }

        /// <summary>
        /// Incoming parameters whose Codigo is not found in storage are treated as new and added in
        /// one call.
        /// </summary>
        private void AdicionarParametroApi(List<ContratoBancarioDePagamentoParametroApi> parametroApiContrato, List<ContratoBancarioDePagamentoParametroApi> parametroApiBanco)
        {
            var idsParametroContratoBanco = parametroApiBanco.Select(c => c.Codigo);
            var lista = parametroApiContrato.Where(c => !idsParametroContratoBanco.Contains(c.Codigo)).ToList();
            if (!lista.Any()) return;

            _todosOsContratoBancarioDePagamentoParametroApi.Adicionar(lista);
        }

        /// <summary>
        /// Brings the stored branch rows in line with the contract's Filiais. Unlike the API
        /// parameters there is no early return, so an empty list deletes every stored branch of the
        /// contract.
        /// </summary>
        private void SalvarFiliaisDoContrato(ContratoBancarioDePagamento contratoBancarioDePagamento)
        {
            var filiaisDoBanco = _todasAsFilialDoContratoDePagamento.ObterPor(contratoBancarioDePagamento.Codigo);
            var filiaisDoContrato = contratoBancarioDePagamento.Filiais;
            // Every branch gets the contract id and is validated before any add, update or remove,
            // so one invalid branch throws before the branch table is touched.
            filiaisDoContrato.ForEach(f =>
            {
                f.ContratoId = contratoBancarioDePagamento.Codigo;
                _validatorFilialDoContratoPagamento.ValidateAndThrow(f);
            });
            // Same add, update, remove split as the API parameters, comparing Codigo between the
            // incoming list and the stored list.
            AdicionarFiliais(filiaisDoContrato, filiaisDoBanco);
            AtualizarFiliais(filiaisDoContrato, filiaisDoBanco);
            RemoverFiliais(filiaisDoContrato, filiaisDoBanco);
        }
        /// <summary>
        /// Stored branches whose Codigo is missing from the contract's list are removed.
        /// </summary>
        private void RemoverFiliais(List<FilialDoContratoDePagamento> filiaisContrato, List<FilialDoContratoDePagamento> filiaisBanco)
        {
            var idsParaRemover = filiaisContrato.Select(c => c.Codigo);
            var lista = filiaisBanco.Where(c => !idsParaRemover.Contains(c.Codigo)).ToList();
            if (!lista.Any()) return;
            _todasAsFilialDoContratoDePagamento.Remover(lista);
        }

        /// <summary>
        /// Branches whose Codigo is already stored are updated.
        /// </summary>
        private void AtualizarFiliais(List<FilialDoContratoDePagamento> filiaisContrato, List<FilialDoContratoDePagamento> filiaisBanco)
        {
            var idsParaAtualizar = filiaisBanco.Select(c => c.Codigo);
            var lista = filiaisContrato.Where(c => idsParaAtualizar.Contains(c.Codigo)).ToList();
            if (!lista.Any()) return;

            _todasAsFilialDoContratoDePagamento.Atualizar(lista);
        }

        /// <summary>
        /// Branches whose Codigo is not among the stored ones are added.
        /// </summary>
        private void AdicionarFiliais(List<FilialDoContratoDePagamento> filiaisContrato, List<FilialDoContratoDePagamento> filiaisBanco)
        {
            var idsParaAdicionar = filiaisBanco.Select(c => c.Codigo);
            var lista = filiaisContrato.Where(c => !idsParaAdicionar.Contains(c.Codigo)).ToList();
            if (!lista.Any()) return;

            _todasAsFilialDoContratoDePagamento.Adicionar(lista);
        }

        /// <summary>
        /// Unlike branches and API parameters, payment forms are not compared with storage. Each
        /// one is handled by the StateRecord flag the caller set: all removals first, then
        /// additions, then updates. Items with any other state are ignored. Each item is validated
        /// just before its own write, so a failure partway through throws after earlier writes in
        /// the open transaction.
        /// </summary>
        private void SalvarFormasDePagamentoDoContrato(ContratoBancarioDePagamento contratoBancarioDePagamento)
        {
            contratoBancarioDePagamento.FormasDePagamento.Where(x => x.StateRecord == EnumStateRecord.eRemove)
                                                         .ToList()
                                                         .ForEach(c => _todasAsFormasDePagamentoDoContratoDePagamento.Remover(c.Codigo));

            contratoBancarioDePagamento.FormasDePagamento
                .Where(x => x.StateRecord == EnumStateRecord.eAdd)
                .ToList()
                .ForEach(c =>
                {
                    // Only added forms get the contract code. Updated forms keep the
                    // CodigoDoContrato they already carry.
                    c.CodigoDoContrato = contratoBancarioDePagamento.Codigo;
                    _validatorFormaDePagamentoDoContrato.ValidateAndThrow(c);
                    _todasAsFormasDePagamentoDoContratoDePagamento.Incluir(c);
                });

            contratoBancarioDePagamento.FormasDePagamento.Where(x => x.StateRecord == EnumStateRecord.eUpdate)
                                                         .ToList()
                                                         .ForEach(c =>
                                                         {
                                                             _validatorFormaDePagamentoDoContrato.ValidateAndThrow(c);
                                                             _todasAsFormasDePagamentoDoContratoDePagamento.Atualizar(c);
                                                         });
        }

        /// <summary>
        /// Loads the stored contract and its payment forms before anything is saved. That snapshot
        /// is compared with the incoming contract in GerarLogModificacoes, so it must be read
        /// before the writes.
        /// </summary>
        public void Atualizar(ContratoBancarioDePagamento contratoBancarioDePagamento)
        {
            var contratoDoBanco = ObterPorCodigo(contratoBancarioDePagamento.Codigo);
            // ObterPorCodigo does not load payment forms, so they are fetched here for the
            // form-level change log.
            contratoDoBanco.FormasDePagamento = _todasAsFormasDePagamentoDoContratoDePagamento.ObterPorContrato(contratoDoBanco.Codigo).ToList();
            // Unset validity becomes midnight of the previous day (Today minus one day). The DDA
            // validity below uses the current time minus one day.
            if (contratoBancarioDePagamento.ValidadeTokenApi == DateTime.MinValue)
                contratoBancarioDePagamento.ValidadeTokenApi = DateTime.Today.AddDays(-1);
            if (contratoBancarioDePagamento.DdaValidadeTokenApi == DateTime.MinValue)
                contratoBancarioDePagamento.DdaValidadeTokenApi = DateTime.Now.AddDays(-1);
            if (!contratoBancarioDePagamento.RestringirFilial)
            {
                contratoBancarioDePagamento.Filiais.Clear();
            }
            // Here the default-contract checks run after the token dates and branch clearing,
            // still before the transaction opens.
            ValidarContratoPadrao(contratoBancarioDePagamento);
            ValidarContratoPadraoDaFilial(contratoBancarioDePagamento);

            using (var t = _controleDeTransacao.Crie())
            {
                contratoBancarioDePagamento.ParametroTransmissao = contratoBancarioDePagamento.ParametroTransmissao.MaxLength(25);
                _validatorDeContrato.ValidateAndThrow(contratoBancarioDePagamento);
                _todosOsContratos.Atualizar(contratoBancarioDePagamento);
                SalvarFormasDePagamentoDoContrato(contratoBancarioDePagamento);
                SalvarFiliaisDoContrato(contratoBancarioDePagamento);

                SalvarParametroApiContrato(contratoBancarioDePagamento);
                // Logging runs last inside the transaction, after every child has been saved, and
                // compares the incoming contract with the snapshot taken at the start.
                GerarLogModificacoes(contratoBancarioDePagamento, contratoDoBanco);
                t.Complete();
            }
        }

        /// <summary>
        /// Builds audit entries from the public properties that differ between the incoming
        /// contract and the stored one, plus the differences in payment forms flagged eUpdate.
        /// Example: a changed Descricao gives Objeto set to the contract code and Campo
        /// "ContratoBancarioDePagamento =&gt; Descricao", if Classe holds that name. Forms flagged
        /// for add or remove give no entries here.
        /// </summary>
        private void GerarLogModificacoes(ContratoBancarioDePagamento contratoBancarioDePagamento, ContratoBancarioDePagamento contratoDoBanco)
        {
            var listaParaLog = new List<LogCadastro>();
            var diferenca = contratoBancarioDePagamento.PropriedadePublicaDiferente(contratoDoBanco);
            diferenca.ForEach(f =>
            {
                f.Objeto = contratoBancarioDePagamento.Codigo.ToString();
                f.Campo = f.Classe + " => " + f.Campo;
            });
            listaParaLog.AddRange(diferenca);
            var formasPagamentoDoBPreenchido = contratoBancarioDePagamento.FormasDePagamento.Where(x => x.StateRecord == EnumStateRecord.eUpdate).ToList();
            if (formasPagamentoDoBPreenchido.Any())
            {
                // Forms are paired with stored forms by equal Codigo, with "StateRecord" passed to
                // the comparison as well.
                diferenca = formasPagamentoDoBPreenchido.ObterDiferentesParaLog(contratoDoBanco.FormasDePagamento, (o, s) => o.Codigo == s.Codigo, "StateRecord");
                diferenca.ForEach(f =>
                {
                    f.Objeto = contratoBancarioDePagamento.Codigo.ToString();
                    // Campo keeps the form's own class name as its prefix. Classe is then
                    // overwritten, so every entry is filed under the contract class.
                    f.Campo = f.Classe + " => " + f.Campo;
                    f.Classe = "ContratoBancarioDePagamento";
                });
                listaParaLog.AddRange(diferenca);
            }
            SalvarLogSeNecessario(listaParaLog);
        }

        /// <summary>
        /// Saves nothing when there are no differences. Otherwise each entry is stamped with the
        /// logged-in company's CompanyDb and all are sent in one call.
        /// </summary>
        private void SalvarLogSeNecessario(List<LogCadastro> listaParaLog)
        {
            if (!listaParaLog.Any())
                return;

            listaParaLog.ForEach(f => f.Ambiente = _empresaLogada.CompanyDb);

            _servicoLogCadastro.Incluir(listaParaLog);
        }

        /// <summary>
        /// Returns the repository result as is, including null, unless a layout is asked for. The
        /// layout is looked up only among remittance layout types, and LayoutDaRemessa is null when
        /// the code isn't among them.
        /// </summary>
        public ContratoBancarioDePagamento ObterPorCodigo(int codigo, bool comLayout = false)
        {
            var contrato = _todosOsContratos.ObterPor(codigo);
            if (!comLayout || contrato == null)
                return contrato;

            var layout = ObterLayout(contrato.CodigoDoLayoutDaRemessa);
            contrato.LayoutDaRemessa = layout;

            return contrato;
        }

        /// <summary>
        /// The usage check comes first and throws if the contract is still referenced. Payment
        /// forms and branches are deleted next, and the contract row last.
        /// </summary>
        public void Remover(int codigo)
        {
            ValidaRemocaoDeContratoDePagamento(codigo);
            RemoveFormaDePagamentoDoContrato(codigo);
            RemoverFiliaisDoContratoDePagamento(codigo);

            _todosOsContratos.Remover(codigo);
        }

        private void RemoverFiliaisDoContratoDePagamento(int codigoDoContrato)
        {
            _todasAsFilialDoContratoDePagamento.RemoverPor(codigoDoContrato);
        }

        /// <summary>
        /// Fills ContaRiscoSacadoDescricao from the accounting accounts of the logged-in company
        /// database. A contract whose ContaRiscoSacadoCodigo matches no account gets null.
        /// </summary>
        public List<ContratoBancarioDePagamento> ObterTodos()
        {
            var contratos = _todosOsContratos.ObterTodos();
            var contasContabeis = _todosOsSboContaContabil.ObterTodosPor(_empresaLogada.CompanyDb);
            contratos.ForEach(contrato =>
            {
                var cc = contasContabeis.FirstOrDefault(x => x.Codigo == contrato.ContaRiscoSacadoCodigo);
                contrato.ContaRiscoSacadoDescricao = cc?.Nome;
            });
            return contratos;
        }

        /// <summary>
        /// Blocks deletion while the contract is still in use. The
        /// NaoUtilizarFuncionalidadeBoletosSap parameter chooses what is counted: when false it
        /// counts bills linked to the contract, when true it counts payments. Payment orders are
        /// checked after that.
        /// </summary>
        private void ValidaRemocaoDeContratoDePagamento(int codigo)
        {
            var parametro = _todosOsParametros.Obter();

            int totalDePayments;
            if (!parametro.NaoUtilizarFuncionalidadeBoletosSap)
            {
                // The shared filter instance is given this contract code before the query and
                // keeps it afterwards.
                _filtroBoletoPorContrato.CodigoDoContrato = codigo;
                totalDePayments = _todosOsBoletos.ObterBoletosPor(_filtroBoletoPorContrato).Count;
            }
            else
            {
                _filtroPagamentoPorContrato.CodigoDoContrato = codigo;
                totalDePayments = _todosOsPagamento.ObterPor(_filtroPagamentoPorContrato).Count;
            }


            // One linked bill or payment is enough to refuse the deletion.
            if (totalDePayments > 0)
            {
                throw new Exception("Exclusão não permitida! Existem previsões de Pagamentos geradas para esse contrato!");
            }

            // Checked only when no bills or payments were found, so that message takes priority.
            var totalDeOrderDePagamento = _todasAsOrdensDePagamento.ObterTodasPorContrato(codigo);
            if (totalDeOrderDePagamento.Count > 0)
            {
                throw new Exception("Exclusão não permitida para contratos com Ordem de Pagamento!");
            }
        }

        /// <summary>
        /// Loads the contract's payment forms and deletes them one at a time by their own codes.
        /// </summary>
        private void RemoveFormaDePagamentoDoContrato(int codigo)
        {
            var formaDePagamentoDoContrato = _todasAsFormasDePagamentoDoContratoDePagamento.ObterPorContrato(codigo).ToList();
            formaDePagamentoDoContrato.ForEach(f => _todasAsFormasDePagamentoDoContratoDePagamento.Remover(f.Codigo));
        }

        /// <summary>
        /// Pairs each contract code with its description. Two contracts with the same Codigo would
        /// make ToDictionary throw.
        /// </summary>
        public List<KeyValuePair<int, string>> ObterDicionarioComTodosOsContratos()
        {
            var todos = _todosOsContratos.ObterTodos().ToDictionary(x => x.Codigo, d => d.Descricao);
            return todos.ToList();
        }

        public List<ContratoBancarioDePagamento> ObterPor(int[] codigos)
        {
            return _todosOsContratos.ObterPor(codigos);
        }

        /// <summary>
        /// Loads the branches of all returned contracts in one query and gives each contract only
        /// its own rows, matched by ContratoId. A contract with no rows gets an empty list rather
        /// than null.
        /// </summary>
        public List<ContratoBancarioDePagamento> ObterPor(IFiltraContratoBancarioDePagamento[] filtros, bool comLayout = false)
        {
            var contratos = _todosOsContratos.ObterPor(filtros);
            
            var codigos = contratos.Select(x => x.Codigo).ToList();
            var filiaisContrato = _todasAsFilialDoContratoDePagamento.ObterTodosPorContrato(codigos);

            contratos.ForEach(c => c.Filiais = filiaisContrato.Where(x => x.ContratoId == c.Codigo).ToList());

            if (comLayout)
            {
                PreencherLayouts(contratos);
            }
            return contratos;
        }

        /// <summary>
        /// The remittance layouts are built once and shared by all contracts. A contract whose
        /// layout code has no match gets null.
        /// </summary>
        private void PreencherLayouts(List<ContratoBancarioDePagamento> contratos)
        {
            var layoutsDePagamento = ObterLayoutsDePagamento();
            contratos.ForEach(c =>
            {
                c.LayoutDaRemessa = layoutsDePagamento.FirstOrDefault(x => x.CodigoDoLayout == c.CodigoDoLayoutDaRemessa);
            });
        }

        /// <summary>
        /// Same layout handling as ObterPorCodigo, applied to the contract the repository marks as
        /// the default.
        /// </summary>
        public ContratoBancarioDePagamento ObterPadrao(bool comLayout = false)
        {
            var contrato = _todosOsContratos.ObterPadrao();
            if (!comLayout || contrato == null)
                return contrato;

            var layout = ObterLayout(contrato.CodigoDoLayoutDaRemessa);
            contrato.LayoutDaRemessa = layout;

            return contrato;
        }

        public List<ContratoBancarioDePagamento> ObterPorFilial(int filialSelecionada)
        {
            return _todosOsContratos.ObterPorFilial(filialSelecionada);
        }

        /// <summary>
        /// Searches only layouts of type LayoutRemessa or LayoutRemessaERetorno, with no country
        /// filter, unlike ObterLayouties. Returns null when nothing matches.
        /// </summary>
        public ILayoutDePagamento ObterLayout(string codigoLayout)
        {
            var layoutsDoBanco = ObterLayoutsDePagamento();
            return layoutsDoBanco.FirstOrDefault(x => x.CodigoDoLayout == codigoLayout);
        }

        /// <summary>
        /// Builds a fresh LayoutsDePagamento on each call, so every lookup reads the full layout
        /// set again.
        /// </summary>
        private static List<ILayoutDePagamento> ObterLayoutsDePagamento()
        {
            var layoutsDePagamento = new LayoutsDePagamento();
            var tiposDelayout = new List<int> {(int)EnumTipoLayoutGenerico.LayoutRemessa, (int)EnumTipoLayoutGenerico.LayoutRemessaERetorno};
            return layoutsDePagamento.ObterTodosOsLayouts().Where(x => tiposDelayout.Contains(x.TipoLayout)).ToList();
        }

        /// <summary>
        /// Copies the contract's API settings into the shared online-payment client and runs its
        /// connection test, returning the client's message. The settings stay on that instance
        /// after the call.
        /// </summary>
        public string TestarComunicacaoCyroNorApi(ContratoBancarioDePagamento contrato)
        {
            _pagamentoOnline.Token = contrato.TokenApi;
            _pagamentoOnline.BancoCodigo = contrato.CodigoDoBanco;
            _pagamentoOnline.ChaveAutenticacao1 = contrato.ChaveAutenticacao1Api;
            _pagamentoOnline.ChaveAutenticacao2 = contrato.ChaveAutenticacao2Api;
            _pagamentoOnline.ChaveAutenticacao3 = contrato.ChaveAutenticacao3Api;
            _pagamentoOnline.CodigoApi = contrato.VersaoApi;
            // The client gets a validity ten minutes before now instead of the contract's stored
            // token validity.
            _pagamentoOnline.ValidadeToken = DateTime.Now.AddMinutes(-10);
            _pagamentoOnline.WsUriRegistro = contrato.UrlProcessoApi;
            _pagamentoOnline.WsUriToken = contrato.UrlTokenApi;
            // TipoAmbienteApi is cast straight to the enum, so its stored number must match an
            // EnumTipoAmbienteProcessoApi member.
            _pagamentoOnline.TipoDeAmbiente = (EnumTipoAmbienteProcessoApi)contrato.TipoAmbienteApi;

            return _pagamentoOnline.TestarComunicacaoComWebService();
        }
        /// <summary>
        /// For a domestic company (BaseEstrangeira false), leading zeros are stripped from account
        /// and agency: "000123" becomes "123", "0000" becomes "", and null stays null. For a
        /// foreign company the account is kept as is and a null agency becomes "".
        /// </summary>
        public IdentificacaoDaContaCorrente ObterContaContratoSacado(ContratoBancarioDePagamento contrato)
        {
            var contaCorrente = _detalheEmpresa.BaseEstrangeira ?
                contrato.ContaCorrente :
                contrato.ContaCorrente?.TrimStart('0');
            var agencia = !_detalheEmpresa.BaseEstrangeira ?
                contrato.Agencia?.TrimStart('0') :
                contrato.Agencia ?? "";
            return new IdentificacaoDaContaCorrente
            {
                CodigoDoBanco = contrato.CodigoDoBanco,
                NumeroDaAgencia = agencia,
                ContaOperacao = contrato.ContaOperacao,
                NumeroDaConta = contaCorrente,
                DigitoVerificadorDaAgencia = contrato.AgenciaDigito,
                DigitoVerificadorDaConta = contrato.ContaDigito
            };
        }
        public void AtualizarDadosApi(ContratoBancarioDePagamento contrato)
        {
            _todosOsContratos.AtualizarDadosApi(contrato);
        }
        /// <summary>
        /// Calls the same repository method as AtualizarDadosApi.
        /// </summary>
        public void AtualizarSquencialApi(ContratoBancarioDePagamento contrato)
        {
            _todosOsContratos.AtualizarDadosApi(contrato);
        }
        public void AtualizarSequencialPagamentoOnline(ContratoBancarioDePagamento contrato)
        {
            _todosOsContratos.AtualizarSequencialPagamentoOnline(contrato);
        }
        public void AtualizarSequenciaRemessa(ContratoBancarioDePagamento contrato)
        {
            _todosOsContratos.AtualizarSequenciaRemessa(contrato);
        }

        /// <summary>
        /// Applies only when the contract is flagged as default. Any other stored contract with the
        /// flag causes an exception naming the first one found. The contract itself is skipped by
        /// Codigo, so re-saving the current default passes.
        /// </summary>
        public void ValidarContratoPadrao(ContratoBancarioDePagamento contratoBancarioDePagamento)
        {
            if (!contratoBancarioDePagamento.ContratoPadrao)
                return;

            var contratos = _todosOsContratos.ObterTodos().Where(x => x.ContratoPadrao && x.Codigo != contratoBancarioDePagamento.Codigo).ToList();
            if (!contratos.Any())
                return;

            throw new Exception($"Existe outro contrato [{contratos.FirstOrDefault()?.Codigo} - {contratos.FirstOrDefault()?.DescricaoComContaEBanco}] definido como padrão!\n" +
                                "Somente um contrato poderá ser definido como padrão!\n" +
                                "Remova a definição de um contrato padrão antes de definir outro!");
        }

        /// <summary>
        /// Applies only when the contract is flagged as default for its branch. With branch 0, any
        /// other branch-default contract conflicts; otherwise only one with the same CodigoDaFilial
        /// does. Example: A is the default for branch 2; saving B for branch 3 passes, but saving B
        /// for branch 0 throws.
        /// </summary>
        public void ValidarContratoPadraoDaFilial(ContratoBancarioDePagamento contratoBancarioDePagamento)
        {
            if (!contratoBancarioDePagamento.ContratoPadraoDaFilial)
                return;

            var contratos = _todosOsContratos.ObterTodos().Where(x => x.ContratoPadraoDaFilial &&
                                                 x.Codigo != contratoBancarioDePagamento.Codigo &&
                                                 (x.CodigoDaFilial == contratoBancarioDePagamento.CodigoDaFilial ||
                                                  contratoBancarioDePagamento.CodigoDaFilial == 0)).ToList();
            if (!contratos.Any())
                return;

            var contrato = contratos.FirstOrDefault();
            // The message shows the other contract's branch in brackets, or a blank when the
            // contract being saved has branch 0.
            var filial = contratoBancarioDePagamento.CodigoDaFilial == 0 ? " " : $" [{contrato?.CodigoDaFilial}]";

            throw new Exception($"Existe outro contrato [{contrato?.Codigo} - {contrato?.DescricaoComContaEBanco}] definido como padrão para a Filial {filial}!\n" +
                                "Somente um contrato poderá ser definido como padrão da Filial!\n" +
                                "Remova a definição de um contrato padrão da filial antes de definir outro!");
        }

        /// <summary>
        /// Unlike ObterPorCodigo, this overload loads the child rows by default: API parameters,
        /// payment forms and branches. Passing false, or getting no contract, returns the
        /// repository result unchanged.
        /// </summary>
        public ContratoBancarioDePagamento ObterPor(int codigo, bool comLinha = true)
        {
            var contrato = _todosOsContratos.ObterPor(codigo);
            if (!comLinha || contrato == null)
                return contrato;

            contrato.ParametrosApi = _todosOsContratoBancarioDePagamentoParametroApi.ObterPor(contrato.Codigo);
            contrato.FormasDePagamento = _todasAsFormasDePagamentoDoContratoDePagamento.ObterPorContrato(contrato.Codigo).ToList();
            var filiaisContrato = _todasAsFilialDoContratoDePagamento.ObterPor(contrato.Codigo);
            contrato.Filiais = filiaisContrato;
            return contrato;
        }

        /// <summary>
        /// Turns the filled-in criteria into repository filters, runs the query, and, if asked,
        /// adds display texts for banks and branches.
        /// </summary>
        public List<ContratoBancarioDePagamento> ObterPor(FiltroContratoDePagamento filtros)
        {
            var listaDeFiltro = ObterFiltros(filtros);

            var contratos = _todosOsContratos.ObterPor(listaDeFiltro.ToArray());
            PreencherCombos(contratos, filtros.PreencheCombos);


            return contratos;
        }

        /// <summary>
        /// Does nothing when there are no contracts or no texts are wanted. Otherwise all banks and
        /// branches are loaded once and matched per contract. Display text is "code - name", for
        /// example "1 - Bank", or an empty string when no match is found.
        /// </summary>
        private void PreencherCombos(List<ContratoBancarioDePagamento> contratos, bool preencheCombos)
        {
            if (!contratos.Any() || !preencheCombos)
                return;

            var listaDeBancos = _todosOsBancos.ObterTodos();
            var listaDeFilial = _todasAsFiliais.ObterTodas(null);

            contratos.ForEach(contrato =>
            {
                var banco = listaDeBancos.FirstOrDefault(c => c.Codigo == contrato.CodigoDoBanco);
                var filial = listaDeFilial.FirstOrDefault(f => f.Codigo == contrato.CodigoDaFilial);
                contrato.BancoCombo = banco is not null
                    ? banco.Codigo + " - " + banco.Nome
                    : string.Empty;
                contrato.FilialCombo = filial is not null
                    ? $"{filial.Codigo} - {filial.NomeDaEmpresa}"
                    : string.Empty;
            });
        }

        /// <summary>
        /// Adds a filter only for criteria that are set. A false flag means no filter at all, not a
        /// filter for false values. Each chosen filter is a shared field given the new value before
        /// being added.
        /// </summary>
        private List<IFiltraContratoBancarioDePagamento> ObterFiltros(FiltroContratoDePagamento filtros)
        {
            var listaDeFiltro = new List<IFiltraContratoBancarioDePagamento>();

            if (filtros.HabilitarWebHook)
            {
                _filtraContratoBancarioDePagamentoPorHabilitarWebHook.HabilitarWebHook = filtros.HabilitarWebHook;
                listaDeFiltro.Add(_filtraContratoBancarioDePagamentoPorHabilitarWebHook);
            }

            if (filtros.PagamentoOnlineApi)
            {
                _filtraContratoBancarioDePagamentoPorPagamentoOnlineApi.PagamentoOnlineApi = filtros.PagamentoOnlineApi;
                listaDeFiltro.Add(_filtraContratoBancarioDePagamentoPorPagamentoOnlineApi);
            }

            if (filtros.CodigosFilial.Any())
            {
                _filtraContratoBancarioDePagamentoPorFilial.CodigoFilial = filtros.CodigosFilial;
                listaDeFiltro.Add(_filtraContratoBancarioDePagamentoPorFilial);
            }

            if (filtros.CodigosBancos.Any())
            {
                _filtraContratoBancarioDePagamentoPorCodigosBancos.CodigosBancos = filtros.CodigosBancos;
                listaDeFiltro.Add(_filtraContratoBancarioDePagamentoPorCodigosBancos);
            }

            if (!string.IsNullOrEmpty(filtros.Descricao))
            {
                _filtraContratoBancarioDePagamentoPorDescricao.Descricao = filtros.Descricao;
                listaDeFiltro.Add(_filtraContratoBancarioDePagamentoPorDescricao);
            }

            return listaDeFiltro;
        }

        /// <summary>
        /// Passes the DDA API data straight to the repository, with no validation or transaction
        /// here.
        /// </summary>
        public void AtualizarDadosDdaApi(ContratoBancarioDePagamento contrato)
        {
            _todosOsContratos.AtualizarDadosDdaApi(contrato);
        }
    }
}
