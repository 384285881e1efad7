/*
 * Reads and saves bank statement configurations together with their categories, each category's
 * linked accounts and ledger-account histories, the configuration's own linked accounts and its
 * API parameters. The read methods load each level from its store using the parent Ids, then
 * attach children in memory by matching CategoriaId, IdDaConfiguracao or IdDaCategoria. Salvar
 * first takes a snapshot of the stored state through ObterTodos. It inserts edited configurations
 * not found in that snapshot; for the rest it compares each child list by Id (by Codigo for API
 * parameters) to remove, insert and update rows, and it logs field changes. Writes in Salvar and
 * Remover run inside one transaction control that is completed only as their last step.
 */
using FluentValidation;
using MeldeVel.Dominio.ConciliacaoBancaria.Enums;
using MeldeVel.Dominio.ConciliacaoBancaria.ExtratosOnline;
using MeldeVel.Dominio.Comum.Validacoes;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.LogsCadastro;
using MeldeVel.Infra.Arquivos.ConciliacaoBancaria.OnlinePorApis;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.LogsCadastro;
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Dominio.ConciliacaoBancaria.Configuracoes
{
    /// <summary>
    /// Holds no state besides its readonly dependencies, so every public method reads the stores
    /// again and reflects stored data at call time rather than any earlier result.
    /// </summary>
    public class ServicoDeExtratoConfiguracao : IServicoDeExtratoConfiguracao
    {
        private readonly IControleDeTransacao _controleDeTransacao;
        private readonly IValidator<ExtratoConfiguracao> _validadorDeExtratoConfiguracao;
        private readonly ITodosOsExtratoConfiguracao _todosOsExtratoConfiguracao;
        private readonly IValidator<ExtratoConfiguracaoCategoria> _validadorDeExtratoConfiguracaoCategoria;
        private readonly IValidator<ExtratoConfiguracaoCategoriaConta> _validadorDeExtratoConfiguracaoCategoriaConta;
        private readonly ITodosOsExtratoConfiguracaoCategoria _todosOsExtratoConfiguracaoCategoria;
        private readonly IServicoDeExtratoBancario _servicoDeExtratoBancario;
        private readonly ITodosOsExtratoConfiguracaoCategoriaConta _todosOsExtratoConfiguracaoCategoriaConta;
        private readonly IEmpresaLogada _empresaLogada;
        private readonly IServicoLogCadastro _servicoLogCadastro;
        private readonly IServicoApiDeExtratoBancarioOnline _servicoApiDeExtratoBancarioOnline;
        private readonly ITodosOsExtratoConfiguracaoHistoricoContaContabil _todosOsExtratoConfiguracaoHistoricoContaContabil;
        private readonly ITodosOsExtratoConfiguracaoContas _todosOsExtratoConfiguracaoContas;
        private readonly ITodosOsExtratoConfiguracaoParametroApi _todosOsExtratoConfiguracaoParametroApi;

        /// <summary>
        /// Only keeps the injected dependencies; nothing is loaded until a method runs.
        /// </summary>
        public ServicoDeExtratoConfiguracao(IControleDeTransacao controleDeTransacao,
                                            IValidator<ExtratoConfiguracao> validadorDeExtratoConfiguracao,
                                            ITodosOsExtratoConfiguracao todosOsExtratoConfiguracao,
                                            IValidator<ExtratoConfiguracaoCategoria> validadorDeExtratoConfiguracaoCategoria,
                                            IValidator<ExtratoConfiguracaoCategoriaConta> validadorDeExtratoConfiguracaoCategoriaConta,
                                            ITodosOsExtratoConfiguracaoCategoria todosOsExtratoConfiguracaoCategoria,
                                            IServicoDeExtratoBancario servicoDeExtratoBancario,
                                            ITodosOsExtratoConfiguracaoCategoriaConta todosOsExtratoConfiguracaoCategoriaConta,
                                            IEmpresaLogada empresaLogada,
                                            IServicoLogCadastro servicoLogCadastro,
                                            IServicoApiDeExtratoBancarioOnline servicoApiDeExtratoBancarioOnline,
                                            ITodosOsExtratoConfiguracaoHistoricoContaContabil todosOsExtratoConfiguracaoHistoricoContaContabil,
                                            ITodosOsExtratoConfiguracaoContas todosOsExtratoConfiguracaoContas,
                                            ITodosOsExtratoConfiguracaoParametroApi todosOsExtratoConfiguracaoParametroApi)
        {
            _controleDeTransacao = controleDeTransacao;
            _validadorDeExtratoConfiguracao = validadorDeExtratoConfiguracao;
            _todosOsExtratoConfiguracao = todosOsExtratoConfiguracao;
            _validadorDeExtratoConfiguracaoCategoria = validadorDeExtratoConfiguracaoCategoria;
            _validadorDeExtratoConfiguracaoCategoriaConta = validadorDeExtratoConfiguracaoCategoriaConta;
            _todosOsExtratoConfiguracaoCategoria = todosOsExtratoConfiguracaoCategoria;
            _servicoDeExtratoBancario = servicoDeExtratoBancario;
            _todosOsExtratoConfiguracaoCategoriaConta = todosOsExtratoConfiguracaoCategoriaConta;
            _empresaLogada = empresaLogada;
            _servicoLogCadastro = servicoLogCadastro;
            _servicoApiDeExtratoBancarioOnline = servicoApiDeExtratoBancarioOnline;
            _todosOsExtratoConfiguracaoHistoricoContaContabil = todosOsExtratoConfiguracaoHistoricoContaContabil;
            _todosOsExtratoConfiguracaoContas = todosOsExtratoConfiguracaoContas;
            _todosOsExtratoConfiguracaoParametroApi = todosOsExtratoConfiguracaoParametroApi;
        }

        /// <summary>
        /// Returns null when no configuration has this Id. Otherwise it returns the configuration
        /// with categories, per-category accounts and histories, configuration-level accounts and
        /// API parameters, each filled by a separate store call.
        /// </summary>
        public ExtratoConfiguracao ObterPor(int id)
        {
            var extratoConfiguracao = _todosOsExtratoConfiguracao.ObterPor(id);

            if (extratoConfiguracao == null)
                return null;

            // The single-element array lets the same multi-configuration loaders used by
            // ObterTodos serve one configuration.
            extratoConfiguracao.Categorias = this.ObterCategoriasPor(new int[] { extratoConfiguracao.Id });
            // Select is lazy and is materialised separately for each of the two queries below. If
            // the category store gives null, both queries receive a null array.
            var categoriasIdDasConfiguracoes = extratoConfiguracao.Categorias?.Select(c => c.Id);
            var contasDasCategorias = this.ObterContasDaCategoriasPor(categoriasIdDasConfiguracoes?.ToArray());
            var historicoContas = this.ObterHistoricoContasContabeisPor(categoriasIdDasConfiguracoes?.ToArray());

            // Unlike the overload by bank code, this overload always replaces Contas with what the
            // configuration-accounts store returns.
            extratoConfiguracao.Contas = ObterContasPor(new int[] { extratoConfiguracao.Id });

            // Each category gets only the rows whose CategoriaId equals its Id.
            // contasDasCategorias has no null check here, so the account store must return a list
            // whenever categories exist.
            extratoConfiguracao.Categorias?.ForEach(x =>
            {
                x.Contas = contasDasCategorias.Where(c => c.CategoriaId == x.Id).ToList();
                x.HistoricoContaContabil = historicoContas?.Where(hc => hc.CategoriaId == x.Id).ToList();
            });

            // Parameters come from the single-configuration ObterPor of the parameter store, not
            // the list filter used in ObterTodos.
            extratoConfiguracao.ParametrosApi = _todosOsExtratoConfiguracaoParametroApi.ObterPor(extratoConfiguracao.Id);

            return extratoConfiguracao;
        }

        /// <summary>
        /// Same loading as the Id overload, looked up by bank code. preencherCombos adds the
        /// display text BancoDescricao.
        /// </summary>
        public ExtratoConfiguracao ObterPor(string banco, bool preencherCombos = false)
        {
            var extratoConfiguracao = _todosOsExtratoConfiguracao.ObterPor(banco);

            if (extratoConfiguracao == null)
                return null;

            extratoConfiguracao.Categorias = this.ObterCategoriasPor(new int[] { extratoConfiguracao.Id }).ToList();
            var categoriasIdDasConfiguracoes = extratoConfiguracao.Categorias.Select(c => c.Id);
            var contasDasCategorias = this.ObterContasDaCategoriasPor(categoriasIdDasConfiguracoes.ToArray());
            var historicoContas = this.ObterHistoricoContasContabeisPor(categoriasIdDasConfiguracoes?.ToArray());

            // Configuration-level accounts are queried only for VAN API integration. They replace
            // Contas only when at least one exists; otherwise Contas keeps whatever the
            // configuration store returned.
            if (extratoConfiguracao.IntegracaoVanApi)
            {
                var contas = this.ObterContasPor(new int[] { extratoConfiguracao.Id });

                if (contas.Any())
                    extratoConfiguracao.Contas = contas;
            }

            extratoConfiguracao.Categorias?.ForEach(x =>
            {
                x.Contas = contasDasCategorias.Where(c => c.CategoriaId == x.Id).ToList();
                x.HistoricoContaContabil = historicoContas?.Where(hc => hc.CategoriaId == x.Id).ToList();
            });

            // Wrapped in a one-item list so the shared PreencherCombos helper can be reused.
            PreencherCombos(preencherCombos, new List<ExtratoConfiguracao>() { extratoConfiguracao });

            extratoConfiguracao.ParametrosApi = _todosOsExtratoConfiguracaoParametroApi.ObterPor(extratoConfiguracao.Id);

            return extratoConfiguracao;
        }

        /// <summary>
        /// configurados returns only stored configurations. semCategorias skips categories and
        /// parameters. With both false, the result also holds an unsaved entry for each bank that
        /// has layouts but no configuration. The result is sorted by BancoCodigo except on the
        /// semCategorias path.
        /// </summary>
        public List<ExtratoConfiguracao> ObterTodos(bool configurados = false, bool semCategorias = false, bool preencherCombos = false)
        {
            var extratoConfiguracao = _todosOsExtratoConfiguracao.ObterTodas();
            // Banks are read even when the method returns early and never uses them.
            var bancos = _servicoDeExtratoBancario.ObterBancosComLayouties();

            var contas = ObterContasPor(extratoConfiguracao.Select(x => x.Id).ToArray());

            // Accounts for all configurations come from one query and are split by
            // IdDaConfiguracao. When the query returns nothing, Contas keeps what the
            // configuration store set. Example: accounts with IdDaConfiguracao 5, 5 and 7 give
            // configuration 5 two accounts and configuration 7 one.
            if (contas.Any())
                extratoConfiguracao.ForEach(configuracao => configuracao!.Contas = contas.Where(x => x.IdDaConfiguracao == configuracao.Id)?.ToList());

            // This path returns stored configurations in store order, without categories,
            // parameters or the placeholder entries for unconfigured banks.
            if (semCategorias)
            {
                this.PreencherCombos(preencherCombos, extratoConfiguracao);

                return extratoConfiguracao;
            }

            // One query per level for all configurations, so the number of store calls does not
            // grow with the number of configurations.
            var idsDasConfiguracoes = extratoConfiguracao.Select(x => x.Id).ToArray();
            var categorias = this.ObterCategoriasPor(idsDasConfiguracoes);
            var categoriasIdDasConfiguracoes = categorias?.Select(c => c.Id).ToArray();
            var contasDasCategorias = this.ObterContasDaCategoriasPor(categoriasIdDasConfiguracoes);
            var historicoContas = this.ObterHistoricoContasContabeisPor(categoriasIdDasConfiguracoes);
            var parametros = ObterParametrosApiPor(idsDasConfiguracoes);

            foreach (var configuracao in extratoConfiguracao)
            {
                // A configuration with no matching categories gets an empty list, or null if the
                // category store returned null.
                configuracao.Categorias = categorias?.Where(c => c.ConfiguracaoId == configuracao.Id).ToList();

                configuracao.Categorias?.ForEach(x =>
                {
                    x.Contas = contasDasCategorias?.Where(cc => cc.CategoriaId == x.Id).ToList();
                    x.HistoricoContaContabil = historicoContas?.Where(hc => hc.CategoriaId == x.Id).ToList();
                });

                // Parameters are linked through IdDaCategoria, which holds the configuration Id.
                // SalvarIncluir and SalvarParametroApiDoExtrato write them the same way. When no
                // parameters exist at all, ParametrosApi is left as the store set it.
                if (parametros.Any())
                    configuracao.ParametrosApi = parametros.Where(x => x.IdDaCategoria == configuracao.Id)?.ToList();
            }

            // The stored configurations are returned sorted, and the placeholder step below is
            // never reached.
            if (configurados)
            {
                List<ExtratoConfiguracao> result = extratoConfiguracao.OrderBy(x => x.BancoCodigo).ToList();
                this.PreencherCombos(preencherCombos, result);

                return result;
            }

            // Adds an entry only for banks with no stored configuration. Example: stored codes
            // {001} and banks {001, 237} add one entry for 237, whose Layout is the first layout
            // code of 237, or null if it has none.
            foreach (var banco in bancos)
            {
                var valorBancoDuplicado = extratoConfiguracao.Count(x => x.BancoCodigo == banco.Codigo);
                if (valorBancoDuplicado > decimal.Zero) 
                    continue;

                var layouties = _servicoDeExtratoBancario.ObterLayoutsDoBanco(banco.Codigo);

                // The placeholder's Id is not set in this initializer. Salvar's Id > 0 filter
                // therefore treats it as new, and SalvarIncluir inserts it if it comes back marked
                // as edited.
                extratoConfiguracao.Add(new ExtratoConfiguracao
                {
                    BancoCodigo = banco.Codigo,
                    BancoNome = banco.Nome,
                    Layout = layouties.FirstOrDefault()?.CodigoDoLayout
                });
            }

            // The sorted copy holds the same objects as extratoConfiguracao, so the descriptions
            // written through it show up in the list returned below.
            this.PreencherCombos(preencherCombos, extratoConfiguracao.OrderBy(x => x.BancoCodigo).ToList());

            return extratoConfiguracao.OrderBy(x => x.BancoCodigo).ToList();
        }

        /// <summary>
        /// Does nothing unless preencherCombos is true and the list is non-empty. Otherwise it sets
        /// BancoDescricao on each item in place.
        /// </summary>
        private void PreencherCombos(bool preencherCombos, List<ExtratoConfiguracao> configuracoes)
        {
            if (!preencherCombos)
                return;

            if (configuracoes == null || !configuracoes.Any())
                return;

            configuracoes.ForEach(configuracao =>
            {
                // Example: BancoCodigo "001" and BancoNome "Alpha" give "001 - Alpha".
                configuracao.BancoDescricao = configuracao.BancoCodigo + " - " + configuracao.BancoNome;
            });
        }

        /// <summary>
        /// Returns categories of every given configuration in one list; callers split them by
        /// ConfiguracaoId.
        /// </summary>
        public List<ExtratoConfiguracaoCategoria> ObterCategoriasPor(int[] configuracoesId)
        {
            return _todosOsExtratoConfiguracaoCategoria.ObterTodosPor(configuracoesId);
        }

        /// <summary>
        /// Returns the accounts of every given category in one list; callers split them by
        /// CategoriaId.
        /// </summary>
        private List<ExtratoConfiguracaoCategoriaConta> ObterContasDaCategoriasPor(int[] categoriasId)
        {
            return  _todosOsExtratoConfiguracaoCategoriaConta.ObterTodosPor(categoriasId);
        }

        /// <summary>
        /// Returns the histories of every given category in one list; callers split them by
        /// CategoriaId.
        /// </summary>
        public List<ExtratoConfiguracaoHistoricoContaContabil> ObterHistoricoContasContabeisPor(int[] categoriasId)
        {
            return _todosOsExtratoConfiguracaoHistoricoContaContabil.ObterTodosPor(categoriasId);
        }

        /// <summary>
        /// Returns configuration-level accounts for all given Ids; callers split them by
        /// IdDaConfiguracao.
        /// </summary>
        public List<ExtratoConfiguracaoContas> ObterContasPor(int[] configuracaoId)
        {
            return _todosOsExtratoConfiguracaoContas.ObterTodosPor(configuracaoId);
        }
        
        /// <summary>
        /// ToList on a null array throws ArgumentNullException here, so callers must pass an array.
        /// </summary>
        public List<ExtratoConfiguracaoParametroApi> ObterParametrosApiPor(int[] configuracaoId)
        {
            return _todosOsExtratoConfiguracaoParametroApi.ObterTodosPor(configuracaoId.ToList());
        }

        /// <summary>
        /// Saves only the items marked FoiEditado. New ones are inserted and stored ones are
        /// changed by comparing them with a fresh read of the stores. Fails before any write if
        /// more than one item is marked as default.
        /// </summary>
        public void Salvar(List<ExtratoConfiguracao> extratoConfiguracoes)
        {
            // The snapshot is taken before any insert. Configurations inserted by SalvarIncluir
            // are therefore absent from it, and SalvarAtualizar does not process them again.
            var extratoConfiguracoesDoBanco = this.ObterTodos();
            // Items not marked FoiEditado are neither inserted nor updated, even if their data
            // differs from the stores.
            var extratoConfiguracoesEditadas = extratoConfiguracoes.Where(x => x.FoiEditado).ToList();
            var configuracoesParaSalvarPadrao = extratoConfiguracoes.Where(x => x.DefinirComoPadrao).ToList();

            // The default check covers every item passed in, edited or not. Example: two items
            // with codes 001 and 341 marked DefinirComoPadrao throw with "[001,341]" in the
            // message.
            if (configuracoesParaSalvarPadrao.Count() > decimal.One)
            {
                string bancos = string.Join(",", configuracoesParaSalvarPadrao.Select(x => x.BancoCodigo));
                throw new Exception($"Existem mais de um banco [{bancos}] definido como padrao. Defina apenas um como padrão");
            }

            // Complete runs only after both steps return without throwing.
            using (var controle = _controleDeTransacao.Crie())
            {
                // Inserts run before updates. Both steps split the same edited list by whether its
                // Id is among the stored positive Ids, so each item goes to exactly one of them.
                SalvarIncluir(extratoConfiguracoesEditadas, extratoConfiguracoesDoBanco);
                SalvarAtualizar(extratoConfiguracoesEditadas, extratoConfiguracoesDoBanco);
                
                controle.Complete();
            }
        }

        /// <summary>
        /// Loads the category children of the given configurations, then deletes them under one
        /// transaction control.
        /// </summary>
        public void Remover(List<ExtratoConfiguracao> extratoConfiguracoes)
        {
            var idsDaConfiguracoes = extratoConfiguracoes.Select(c => c.Id)?.ToArray();
            var categoriasDasConfiguracoes = ObterCategoriasPor(idsDaConfiguracoes);
            var categoriasIdDasConfiguracoes = categoriasDasConfiguracoes?.Select(c => c.Id)?.ToArray();
            var contasDasCategorias = this.ObterContasDaCategoriasPor(categoriasIdDasConfiguracoes);
            var historicoContas = this.ObterHistoricoContasContabeisPor(categoriasIdDasConfiguracoes);

            using (var controle = _controleDeTransacao.Crie())
            {
                // Category accounts and histories are deleted before their categories, and
                // categories before their configurations, so no row is removed before the rows
                // that point to it.
                _todosOsExtratoConfiguracaoCategoriaConta.Remover(contasDasCategorias.ToArray());
                _todosOsExtratoConfiguracaoHistoricoContaContabil.Remover(historicoContas.ToArray());
                _todosOsExtratoConfiguracaoCategoria.Remover(categoriasDasConfiguracoes.ToArray());
                _todosOsExtratoConfiguracao.Remover(extratoConfiguracoes.ToArray());

                controle.Complete();
            }
        }

        /// <summary>
        /// Appends to the configuration's Categorias any layout or API categories whose code it
        /// does not yet have; nothing is saved here. Categorias must not be null, since it is read
        /// without a check.
        /// </summary>
        public void PreencherCategoriasComAsCategoriasDoLayout(ExtratoConfiguracao configuracaoDeExtratoCorrente)
        {
            List<ExtratoConfiguracaoCategoria>? categoriasNaoExistentes = new();
            
            // Layout categories are fetched only when Layout is non-blank after trimming; a null
            // or blank layout yields none.
            if (!string.IsNullOrEmpty(configuracaoDeExtratoCorrente.Layout?.Trim()))
            {
                List<ExtratoConfiguracaoCategoria> categoriasDoLayout = _servicoDeExtratoBancario.ObterCategoriasDoLayout(configuracaoDeExtratoCorrente.BancoCodigo, configuracaoDeExtratoCorrente.Layout);

                // Matching is by CategoriaCodigo. Example: existing codes {10, 20} and layout
                // codes {20, 30} add only category 30.
                categoriasNaoExistentes = categoriasDoLayout.Where(x => !configuracaoDeExtratoCorrente.Categorias.Select(c => c.CategoriaCodigo)
                                          .Contains(x.CategoriaCodigo)).ToList();
            }

            // For online API configurations, the API implementation chosen by VersaoApi supplies
            // more categories.
            if (configuracaoDeExtratoCorrente.ExtratoOnlineApi) 
            {
                IExtratoBancarioOnlineApi extratoBancarioOnlineApi = _servicoApiDeExtratoBancarioOnline.ObterPor(configuracaoDeExtratoCorrente.VersaoApi);

                var categoriasDaApi = extratoBancarioOnlineApi.ObterCategorias();
                var categoriasDaApiQueNaoExistem = categoriasDaApi.Where(x => !configuracaoDeExtratoCorrente.Categorias.Select(c => c.CategoriaCodigo)
                                               .Contains(x.Codigo)).ToList();

                // API categories already being added from the layout are skipped, so a code
                // present in both sources is added only once, with the layout's data.
                categoriasDaApiQueNaoExistem = categoriasDaApiQueNaoExistem.Where(x => !categoriasNaoExistentes.Select(c => c.CategoriaCodigo)
                                                .Contains(x.Codigo)).ToList();
                
                categoriasDaApiQueNaoExistem.ForEach(c =>
                {
                    // API categories carry only code, description and operation type. The other
                    // settings start as no ledger-account origin, date-and-value reconciliation
                    // and no entry type.
                    var categoriaParaAdicionar = new ExtratoConfiguracaoCategoria
                    {
                        CategoriaCodigo = c.Codigo,
                        CategoriaDescricao = c.Descricao,
                        TipoOperacao = c.Situacao,
                        
                        OrigemContaContabil = (int)ExtratoOrigemDaContaContabilEnum.Nenhuma,
                        CriterioConciliacaoEnum = ExtratoCriterioConciliacaoEnum.DataEValor,
                        TipoLancamentoEnum = ExtratoTipoLancamentoEnum.Nenhum
                    };

                    categoriasNaoExistentes.Add(categoriaParaAdicionar);
                });
            }

            // Empty additions leave Categorias untouched.
            if (categoriasNaoExistentes.Any())
                configuracaoDeExtratoCorrente.Categorias.AddRange(categoriasNaoExistentes);
        }

        /// <summary>
        /// Handles edited configurations whose Id is stored. It writes child changes for each one,
        /// saves the gathered logs, then validates and updates the configurations if any top-level
        /// property differs.
        /// </summary>
        private void SalvarAtualizar(List<ExtratoConfiguracao> extratoConfiguracoes, List<ExtratoConfiguracao> extratoConfiguracoesDoBanco)
        {
            var listaParaLog = new List<LogCadastro>();

            // Placeholder entries from ObterTodos have no positive Id, so they never count as
            // stored.
            var idsDasConfiguracaoDoBanco = extratoConfiguracoesDoBanco.Where(x => x.Id > decimal.Zero)
                                                                       .Select(x => x.Id)
                                                                       .ToList();

            var extratoConfiguracoesParaAtualizar = extratoConfiguracoes.Where(x => idsDasConfiguracaoDoBanco.Contains(x.Id))
                                                                        .ToList();

            if (!extratoConfiguracoesParaAtualizar.Any())
                return;

            // Online API configurations have their file-directory, file-filter and VAN settings
            // cleared before comparison and save. SalvarIncluir applies the same rule.
            extratoConfiguracoesParaAtualizar.ForEach(f =>
            {
                if (f.ExtratoOnlineApi) 
                {
                    f.DiretorioRetorno = string.Empty;
                    f.FiltroParaArquivo = string.Empty;
                    f.IntegracaoVanApi = false;
                    f.VanApiCodigo = 0;
                }

                // An unset token validity (DateTime.MinValue) becomes yesterday's date, so the
                // saved value is always a real date already in the past.
                if (f.ValidadeTokenApi == DateTime.MinValue)
                {
                    f.ValidadeTokenApi = DateTime.Today.AddDays(-1);
                }
            });

            List<ExtratoConfiguracao> extratoConfiguracoesDiferentesParaAtualizar = new();
            foreach (var extratoConfiguracao in extratoConfiguracoesParaAtualizar)
            {
                var extratoConfiguracaoDoBanco = extratoConfiguracoesDoBanco.FirstOrDefault(x => x.Id == extratoConfiguracao.Id);

                // The foreign keys on incoming children are stamped before the child steps below
                // use and compare them. This assumes Categorias and Contas are non-null lists.
                extratoConfiguracao.Categorias.ForEach(x => x.ConfiguracaoId = extratoConfiguracao.Id);
                extratoConfiguracao.Contas.ForEach(x => 
                { 
                    x.BancoCodigo = extratoConfiguracao.BancoCodigo; 
                    x.IdDaConfiguracao = extratoConfiguracao.Id; 
                });

                // The log is built before the child writes, which can change the incoming objects.
                // Removals run before inclusions, and inclusions before updates of existing
                // children.
                PrepararLogExtratoConfiguracao(extratoConfiguracao, extratoConfiguracaoDoBanco, listaParaLog);
                SalvarAtualizarRemoverItens(extratoConfiguracao, extratoConfiguracaoDoBanco);
                SalvarAtualizarIncluirItens(extratoConfiguracao, extratoConfiguracaoDoBanco);
                SalvarAtualizarAtualizarItens(extratoConfiguracao, extratoConfiguracaoDoBanco, listaParaLog);
                SalvarParametroApiDoExtrato(extratoConfiguracao, extratoConfiguracaoDoBanco);
            
                // The comparison covers the configuration's public properties after the child
                // steps have run.
                bool existeDifencasEmAlgumaPropriedade = !extratoConfiguracao.PublicInstancePropertiesEqual(extratoConfiguracaoDoBanco);
                if (existeDifencasEmAlgumaPropriedade)
                    extratoConfiguracoesDiferentesParaAtualizar.Add(extratoConfiguracao);
            }

            // Logs for child changes are saved even when the configuration itself has no differing
            // property.
            SalvarLogSeNecessario(listaParaLog);

            if (!extratoConfiguracoesDiferentesParaAtualizar.Any())
                return;

            // When at least one configuration differs, the whole processed list is validated and
            // sent to the store in one call.
            _validadorDeExtratoConfiguracao.ValideParaAtualizar(extratoConfiguracoesParaAtualizar);
            
            _todosOsExtratoConfiguracao.Atualizar(extratoConfiguracoesParaAtualizar);

        }

        /// <summary>
        /// Syncs the configuration's API parameters with the stored ones by Codigo. When the
        /// incoming list is empty it returns at once, so stored parameters are not removed.
        /// </summary>
        private void SalvarParametroApiDoExtrato(ExtratoConfiguracao extratoConfiguracao, ExtratoConfiguracao extratoConfiguracaoDoBanco)
        {
            var parametroApiBanco = _todosOsExtratoConfiguracaoParametroApi.ObterPor(extratoConfiguracaoDoBanco.Id);
            var parametroApiContrato = extratoConfiguracao.ParametrosApi;

            // ParametrosApi must not be null, since Any is called on it directly.
            if (!parametroApiContrato.Any())
                return;

            parametroApiContrato.ForEach(c => c.IdDaCategoria = extratoConfiguracao.Id);

            // Example: stored codes {A, B} and incoming {B, C} add C, update B and remove A. The
            // stored list is read before the add, so a newly added parameter is not updated again.
            this.AdicionarParametroApi(parametroApiContrato, parametroApiBanco);

            this.AtualizarParametroApi(parametroApiContrato, parametroApiBanco);

            this.RemoverParametroApi(parametroApiContrato, parametroApiBanco);
        }

        /// <summary>
        /// Stored parameters whose Codigo is absent from the incoming list are deleted in one call.
        /// </summary>
        private void RemoverParametroApi(List<ExtratoConfiguracaoParametroApi> parametroApiContrato, List<ExtratoConfiguracaoParametroApi> parametroApiBanco)
        {
            var idsParametroContrato = parametroApiContrato.Select(c => c.Codigo);
            var parametroApiParaRemover = parametroApiBanco.Where(c => !idsParametroContrato.Contains(c.Codigo)).ToList();

            if (!parametroApiParaRemover.Any())
                return;

            _todosOsExtratoConfiguracaoParametroApi.RemoverPor(parametroApiParaRemover);
        }

        /// <summary>
        /// Incoming parameters whose Codigo is already stored are updated in one call.
        /// </summary>
        private void AtualizarParametroApi(List<ExtratoConfiguracaoParametroApi> parametroApiContrato, List<ExtratoConfiguracaoParametroApi> parametroApiBanco)
        {
            var idsParametroContratoBanco = parametroApiBanco.Select(c => c.Codigo);
            var parametroApiParaAtualizar = parametroApiContrato.Where(c => idsParametroContratoBanco.Contains(c.Codigo)).ToList();

            if (!parametroApiParaAtualizar.Any())
                return;

            _todosOsExtratoConfiguracaoParametroApi.Atualizar(parametroApiParaAtualizar);
        }

        /// <summary>
        /// Incoming parameters whose Codigo is not stored are added in one call.
        /// </summary>
        private void AdicionarParametroApi(List<ExtratoConfiguracaoParametroApi> parametroApiContrato, List<ExtratoConfiguracaoParametroApi> parametroApiBanco)
        {
            var idsParametroContratoBanco = parametroApiBanco.Select(c => c.Codigo);
            var parametroApiParaAdicionar = parametroApiContrato.Where(c => !idsParametroContratoBanco.Contains(c.Codigo)).ToList();

            if (!parametroApiParaAdicionar.Any())
                return;

            _todosOsExtratoConfiguracaoParametroApi.Adicionar(parametroApiParaAdicionar);
        }

        /// <summary>
        /// Collects one log entry per differing public property, ignoring FoiEditado. Each entry
        /// gets the configuration Id as Objeto. Example: Classe X and Campo Layout give Campo "X
        /// =&gt; Layout".
        /// </summary>
        private static void PrepararLogExtratoConfiguracao(ExtratoConfiguracao extratoConfiguracao, ExtratoConfiguracao importerDoBanco, List<LogCadastro> listaParaLog)
        {
            List<LogCadastro> logsParaSalvar = extratoConfiguracao.PropriedadePublicaDiferente(importerDoBanco, nameof(ExtratoConfiguracao.FoiEditado));
            logsParaSalvar.ForEach(f =>
            {
                f.Objeto = extratoConfiguracao.Id.ToString();
                f.Campo = f.Classe + " => " + f.Campo;
            });

            listaParaLog.AddRange(logsParaSalvar);
        }

        /// <summary>
        /// The connected company's CompanyDb becomes each entry's Ambiente, and all entries are
        /// written in one call; an empty list writes nothing.
        /// </summary>
        private void SalvarLogSeNecessario(List<LogCadastro> listaParaLog)
        {
            if (!listaParaLog.Any())
                return;

            listaParaLog.ForEach(f => f.Ambiente = _empresaLogada.CompanyDb);
            _servicoLogCadastro.Incluir(listaParaLog);
        }

        /// <summary>
        /// Updates existing children: configuration accounts, then the category accounts and
        /// histories, then the categories themselves. A missing stored counterpart skips
        /// everything.
        /// </summary>
        private void SalvarAtualizarAtualizarItens(ExtratoConfiguracao extratoConfiguracao, ExtratoConfiguracao extratoConfiguracaoDoBanco, List<LogCadastro> listaParaLog)
        {
            if (extratoConfiguracaoDoBanco == null)
                return;


            // Only accounts whose Id exists in the stored configuration are compared and logged;
            // new ones were already inserted by SalvarAtualizarIncluirItens.
            if (extratoConfiguracao.Contas.Any()) 
            {
                var contasIdsDoBanco = extratoConfiguracaoDoBanco.Contas!.Select(x => x.Id).ToList();
                var contasParaAtualizar = extratoConfiguracao.Contas.Where(x => contasIdsDoBanco.Contains(x.Id)).ToList();
                var contasDoBanco = extratoConfiguracaoDoBanco.Contas.Where(x => contasIdsDoBanco.Contains(x.Id)).ToList();

                PrepararLogContas(extratoConfiguracao, listaParaLog, contasParaAtualizar, contasDoBanco);

                // diferentes holds what ObterDiferentesPor returns when each account is paired
                // with the stored one of the same Id; only these are written.
                var diferentes = contasParaAtualizar.ObterDiferentesPor(extratoConfiguracaoDoBanco.Contas, (x, c) => x.Id == c.Id);

                if (diferentes.Any())
                    _todosOsExtratoConfiguracaoContas.Atualizar(diferentes);
            }


            // With no incoming categories, category-level updates are skipped; stored categories
            // were already handled by SalvarAtualizarRemoverItens.
            if (!extratoConfiguracao.Categorias.Any())
                return;

            var categoriasIdsDoBanco = extratoConfiguracaoDoBanco.Categorias.Select(x => x.Id).ToList();
            var categoriasParaAtualizar = extratoConfiguracao.Categorias.Where(x => categoriasIdsDoBanco.Contains(x.Id)).ToList();
            var categoriasDobancoDeDados = extratoConfiguracaoDoBanco.Categorias.Where(x => categoriasIdsDoBanco.Contains(x.Id)).ToList();

            PrepararLogCategoria(extratoConfiguracao, listaParaLog, categoriasParaAtualizar, categoriasDobancoDeDados);

            // Histories and accounts absent from the incoming category are removed, new ones are
            // inserted, and existing ones are updated. Running removal first keeps inserted rows
            // from being deleted in the same pass.
            if (categoriasParaAtualizar.Any())
            {
                SalvarAtualizarAtualizarItensRemoverHistoricoContas(categoriasParaAtualizar, categoriasDobancoDeDados);
                SalvarAtualizarAtualizarItensRemoverContas(categoriasParaAtualizar, categoriasDobancoDeDados);
                SalvarAtualizarAtualizarItensIncluirHistoricoContas(categoriasParaAtualizar, categoriasDobancoDeDados);
                SalvarAtualizarAtualizarItensIncluirContas(categoriasParaAtualizar, categoriasDobancoDeDados);

                SalvarAtualizarAtualizarItensAtualizarHistoricoContas(categoriasParaAtualizar, categoriasDobancoDeDados, listaParaLog);
                SalvarAtualizarAtualizarItensAtualizarContas(categoriasParaAtualizar, categoriasDobancoDeDados, listaParaLog);
            }

            // The categories are compared with their stored versions by Id. Only those that differ
            // are validated and written.
            var diferentesGeral = categoriasParaAtualizar.ObterDiferentesPor(extratoConfiguracaoDoBanco.Categorias, (x, c) => x.Id == c.Id);

            if (!diferentesGeral.Any())
                return;

            _validadorDeExtratoConfiguracaoCategoria.ValideParaAtualizar(diferentesGeral);
            _todosOsExtratoConfiguracaoCategoria.Atualizar(diferentesGeral.ToArray());
        }

        /// <summary>
        /// Each log entry is labelled with Classe "ExtratoConfiguracao" and the configuration Id.
        /// Example: Classe C, Campo Descricao and category code 10 give Campo "C =&gt; Descricao
        /// [Categoria: 10]".
        /// </summary>
        private static void PrepararLogCategoria(ExtratoConfiguracao extratoConfiguracao, List<LogCadastro> listaParaLog, List<ExtratoConfiguracaoCategoria> categoriasParaAtualizar, List<ExtratoConfiguracaoCategoria> categoriasDobancoDeDados)
        {
            categoriasParaAtualizar.ForEach(categoria =>
            {
                var categoriasNoBanco = categoriasDobancoDeDados.FirstOrDefault(c => c.Id == categoria.Id);
                List<LogCadastro> logsParaSalvar = categoria.PropriedadePublicaDiferente(categoriasNoBanco);
                logsParaSalvar.ForEach(f =>
                {
                    f.Objeto = extratoConfiguracao.Id.ToString();
                    f.Campo = f.Classe + " => " + f.Campo + " [Categoria: " + categoria.CategoriaCodigo + "]";
                    f.Classe = "ExtratoConfiguracao";
                });
                listaParaLog.AddRange(logsParaSalvar);
            });
        }

        /// <summary>
        /// Same labelling as PrepararLogCategoria, without the category suffix. Every account
        /// passed in has a stored match, so the lookup always finds one.
        /// </summary>
        private static void PrepararLogContas(ExtratoConfiguracao extratoConfiguracao, List<LogCadastro> listaParaLog, List<ExtratoConfiguracaoContas> contasParaAtualizar, List<ExtratoConfiguracaoContas> contasDobancoDeDados)
        {
            contasParaAtualizar.ForEach(conta =>
            {
                var categoriasNoBanco = contasDobancoDeDados.FirstOrDefault(c => c.Id == conta.Id);
                List<LogCadastro> logsParaSalvar = conta.PropriedadePublicaDiferente(categoriasNoBanco);
                logsParaSalvar.ForEach(f =>
                {
                    f.Objeto = extratoConfiguracao.Id.ToString();
                    f.Campo = f.Classe + " => " + f.Campo;
                    f.Classe = "ExtratoConfiguracao";
                });
                listaParaLog.AddRange(logsParaSalvar);
            });
        }

        /// <summary>
        /// Updates each category's accounts that already exist in its stored version. The log
        /// entries are built before the empty check, then the changed accounts are validated and
        /// written.
        /// </summary>
        private void SalvarAtualizarAtualizarItensAtualizarContas(List<ExtratoConfiguracaoCategoria> categoriasParaAtualizar, List<ExtratoConfiguracaoCategoria> categoriasDobancoDeDados, List<LogCadastro> listaParaLog)
        {
            if (!categoriasParaAtualizar.Any() || !categoriasParaAtualizar.Any())
                return;

            categoriasParaAtualizar.ForEach(categoria =>
            {
                var categoriasNoBanco = categoriasDobancoDeDados.FirstOrDefault(c => c.Id == categoria.Id);

                if (categoriasNoBanco == null)
                    return;

                var idsDasContas = categoriasNoBanco.Contas.Select(x => x.Id).ToList();
                var contasParaAtualizar = categoria.Contas.Where(x => idsDasContas.Contains(x.Id)).ToList();
                var diferentes = contasParaAtualizar.ObterDiferentesPor(categoriasNoBanco.Contas, (x, c) => x.Id == c.Id);

                // Only the accounts already found to differ are passed, so unchanged accounts
                // produce no log entries.
                PrepararLogCategoriaContas(categoria, diferentes, categoriasNoBanco.Contas, listaParaLog);

                if (!diferentes.Any())
                    return;

                _validadorDeExtratoConfiguracaoCategoriaConta.ValideParaAtualizar(diferentes);
                _todosOsExtratoConfiguracaoCategoriaConta.Atualizar(diferentes.ToArray());
            });
        }

        /// <summary>
        /// Log entries carry the category's ConfiguracaoId as Objeto, which SalvarAtualizar stamped
        /// with the configuration Id.
        /// </summary>
        private void PrepararLogCategoriaContas(ExtratoConfiguracaoCategoria categoria, List<ExtratoConfiguracaoCategoriaConta> contasParaAtualizar, List<ExtratoConfiguracaoCategoriaConta> contasDoBanco, List<LogCadastro> listaParaLog)
        {
            var logs = contasParaAtualizar.ObterDiferentesParaLog(contasDoBanco, (o, s) => o.Id == s.Id);
            logs.ForEach(f =>
            {
                f.Objeto = categoria.ConfiguracaoId.ToString();
                f.Campo = f.Classe + " => " + f.Campo + " [Categoria: " + categoria.CategoriaCodigo + "]";
                f.Classe = "ExtratoConfiguracao";
            });
            listaParaLog.AddRange(logs);
        }

        /// <summary>
        /// Inserts category accounts whose Id is not stored for that category, stamping CategoriaId
        /// and validating them first.
        /// </summary>
        private void SalvarAtualizarAtualizarItensIncluirContas(List<ExtratoConfiguracaoCategoria> categoriasParaAtualizar, List<ExtratoConfiguracaoCategoria> categoriasDobancoDeDados)
        {
            if (!categoriasParaAtualizar.Any())
                return;

            categoriasParaAtualizar.ForEach(cat =>
            {
                var categoriasNoBanco = categoriasDobancoDeDados.FirstOrDefault(x => x.Id == cat.Id);

                // When the stored category has no accounts, every incoming account counts as new.
                if (categoriasNoBanco == null || !categoriasNoBanco.Contas.Any())
                {
                    cat.Contas.ForEach(cc => cc.CategoriaId = cat.Id);
                    _validadorDeExtratoConfiguracaoCategoriaConta.ValideParaIncluirLista(cat.Contas);
                    _todosOsExtratoConfiguracaoCategoriaConta.Incluir(cat.Contas.ToArray());
                }
                else
                {
                    var idsDasContasDoBanco = categoriasNoBanco.Contas.Select(x => x.Id);
                    var novasContas = cat.Contas.Where(c => !idsDasContasDoBanco.Contains(c.Id)).ToList();

                    if (!novasContas.Any())
                        return;

                    novasContas.ForEach(cc => cc.CategoriaId = cat.Id);
                    _validadorDeExtratoConfiguracaoCategoriaConta.ValideParaIncluirLista(novasContas);
                    _todosOsExtratoConfiguracaoCategoriaConta.Incluir(novasContas.ToArray());
                }
            });
        }

        /// <summary>
        /// Goes through stored categories and deletes stored accounts that the incoming category no
        /// longer lists.
        /// </summary>
        private void SalvarAtualizarAtualizarItensRemoverContas(List<ExtratoConfiguracaoCategoria> categoriasParaAtualizar, List<ExtratoConfiguracaoCategoria> categoriasDoBancoDeDados)
        {
            if (!categoriasDoBancoDeDados.Any())
                return;

            categoriasDoBancoDeDados.ForEach(catBanco =>
            {
                var categoriasAtualizar = categoriasParaAtualizar.FirstOrDefault(x => x.Id == catBanco.Id);
                // A stored category with no incoming counterpart, or whose counterpart lists no
                // accounts, loses all its stored accounts.
                if (categoriasAtualizar == null || !categoriasAtualizar.Contas.Any())
                {
                    if (catBanco.Contas.Any())
                        _todosOsExtratoConfiguracaoCategoriaConta.Remover(catBanco.Contas.ToArray());

                    return;
                }

                var idsDasContas = categoriasAtualizar.Contas.Select(x => x.Id);
                // Here novasContas holds the stored accounts absent from the incoming category,
                // and these are the ones deleted.
                var novasContas = catBanco.Contas.Where(c => !idsDasContas.Contains(c.Id)).ToList();

                if (novasContas.Any())
                    _todosOsExtratoConfiguracaoCategoriaConta.Remover(novasContas.ToArray());
            });
        }

        /// <summary>
        /// Same rule as SalvarAtualizarAtualizarItensRemoverContas, applied to the ledger-account
        /// histories of each stored category.
        /// </summary>
        private void SalvarAtualizarAtualizarItensRemoverHistoricoContas(List<ExtratoConfiguracaoCategoria> categoriasParaAtualizar, List<ExtratoConfiguracaoCategoria> categoriasDobancoDeDados)
        {
            if (!categoriasDobancoDeDados.Any())
                return;

            categoriasDobancoDeDados.ForEach(histBanco =>
            {
                var categoriasAtualizar = categoriasParaAtualizar.FirstOrDefault(x => x.Id == histBanco.Id);
                if (categoriasAtualizar == null || !categoriasAtualizar.HistoricoContaContabil.Any())
                {
                    if (histBanco.HistoricoContaContabil.Any())
                        _todosOsExtratoConfiguracaoHistoricoContaContabil.Remover(histBanco.HistoricoContaContabil.ToArray());

                    return;
                }

                var idsDasContas = categoriasAtualizar.HistoricoContaContabil.Select(x => x.Id);
                // novasContas holds the stored histories absent from the incoming category, and
                // these are the ones deleted.
                var novasContas = histBanco.HistoricoContaContabil.Where(c => !idsDasContas.Contains(c.Id)).ToList();

                if (novasContas.Any())
                    _todosOsExtratoConfiguracaoHistoricoContaContabil.Remover(novasContas.ToArray());
            });
        }

        /// <summary>
        /// Inserts histories whose Id is not stored for the category, stamping CategoriaId first.
        /// When the stored category has none, all incoming histories are inserted.
        /// </summary>
        private void SalvarAtualizarAtualizarItensIncluirHistoricoContas(List<ExtratoConfiguracaoCategoria> categoriasParaAtualizar, List<ExtratoConfiguracaoCategoria> categoriasDobancoDeDados)
        {
            if (!categoriasParaAtualizar.Any())
                return;

            categoriasParaAtualizar.ForEach(cat =>
            {
                var categoriasNoBanco = categoriasDobancoDeDados.FirstOrDefault(x => x.Id == cat.Id);

                if (categoriasNoBanco == null || !categoriasNoBanco.HistoricoContaContabil.Any())
                {
                    cat.HistoricoContaContabil.ForEach(cc => cc.CategoriaId = cat.Id);
                    _todosOsExtratoConfiguracaoHistoricoContaContabil.Incluir(cat.HistoricoContaContabil.ToArray());
                }
                else
                {
                    var idsDasContasDoBanco = categoriasNoBanco.HistoricoContaContabil.Select(x => x.Id);
                    var novasContas = cat.HistoricoContaContabil.Where(c => !idsDasContasDoBanco.Contains(c.Id)).ToList();

                    if (!novasContas.Any())
                        return;

                    novasContas.ForEach(cc => cc.CategoriaId = cat.Id);
                    _todosOsExtratoConfiguracaoHistoricoContaContabil.Incluir(novasContas.ToArray());
                }
            });
        }

        /// <summary>
        /// Updates each category's histories that already exist in its stored version. Only the
        /// ones that differ are logged and written.
        /// </summary>
        private void SalvarAtualizarAtualizarItensAtualizarHistoricoContas(List<ExtratoConfiguracaoCategoria> categoriasParaAtualizar, List<ExtratoConfiguracaoCategoria> categoriasDobancoDeDados, List<LogCadastro> listaParaLog)
        {
            if (!categoriasParaAtualizar.Any() || !categoriasParaAtualizar.Any())
                return;

            categoriasParaAtualizar.ForEach(categoria =>
            {
                var categoriasNoBanco = categoriasDobancoDeDados.FirstOrDefault(c => c.Id == categoria.Id);
                
                if (categoriasNoBanco == null) 
                    return;

                var idsDasContas = categoriasNoBanco.HistoricoContaContabil.Select(x => x.Id).ToList();
                var contasParaAtualizar = categoria.HistoricoContaContabil.Where(x => idsDasContas.Contains(x.Id)).ToList();
                var diferentes = contasParaAtualizar.ObterDiferentesPor(categoriasNoBanco.HistoricoContaContabil, (x, c) => x.Id == c.Id);

                PrepararLogCategoriaHistoricoContas(categoria, diferentes, categoriasNoBanco.HistoricoContaContabil, listaParaLog);

                if (!diferentes.Any())
                    return;

                _todosOsExtratoConfiguracaoHistoricoContaContabil.Atualizar(diferentes.ToArray());
            });
        }

        /// <summary>
        /// Same labelling as PrepararLogCategoriaContas, applied to history changes.
        /// </summary>
        private void PrepararLogCategoriaHistoricoContas(ExtratoConfiguracaoCategoria categoria, List<ExtratoConfiguracaoHistoricoContaContabil> contasParaAtualizar, List<ExtratoConfiguracaoHistoricoContaContabil> contasDoBanco, List<LogCadastro> listaParaLog)
        {
            var logs = contasParaAtualizar.ObterDiferentesParaLog(contasDoBanco, (o, s) => o.Id == s.Id);
            logs.ForEach(f =>
            {
                f.Objeto = categoria.ConfiguracaoId.ToString();
                f.Campo = f.Classe + " => " + f.Campo + " [Categoria: " + categoria.CategoriaCodigo + "]";
                f.Classe = "ExtratoConfiguracao";
            });
            listaParaLog.AddRange(logs);
        }

        /// <summary>
        /// Inserts configuration accounts and categories of a stored configuration that have no
        /// stored Id, together with the children of each new category.
        /// </summary>
        private void SalvarAtualizarIncluirItens(ExtratoConfiguracao extratoConfiguracao, ExtratoConfiguracao extratoConfiguracaoDoBanco)
        {
            // With no incoming categories, the method returns before the account step as well, so
            // new configuration accounts are not inserted here in that case.
            if (extratoConfiguracaoDoBanco == null || !extratoConfiguracao.Categorias.Any())
                return;

            if (extratoConfiguracao.Contas.Any())
            {
                var idsDasContas = extratoConfiguracaoDoBanco.Contas!.Select(x => x.Id).ToList();
                var contasParaAdicionar = extratoConfiguracao.Contas.Where(x => !idsDasContas.Contains(x.Id))!.ToList();

                if (contasParaAdicionar.Any())
                {
                    _todosOsExtratoConfiguracaoContas.Incluir(contasParaAdicionar);
                }
            }

            var categoriasIdsDoBanco = extratoConfiguracaoDoBanco.Categorias.Select(x => x.Id).ToList();
            var categoriasParaAdicionar = extratoConfiguracao.Categorias.Where(x => !categoriasIdsDoBanco.Contains(x.Id)).ToList();

            if (!categoriasParaAdicionar.Any())
                return;

            _validadorDeExtratoConfiguracaoCategoria.ValideParaIncluirLista(categoriasParaAdicionar);

            categoriasParaAdicionar.ForEach(cat =>
            {
                // The store returns the new category's Id. The category's accounts and histories
                // take it as CategoriaId before they are inserted.
                var categoriaId = _todosOsExtratoConfiguracaoCategoria.Incluir(cat);

                cat.Contas.ForEach(c => c.CategoriaId = categoriaId);
                cat.HistoricoContaContabil.ForEach(h => h.CategoriaId = categoriaId);

                _validadorDeExtratoConfiguracaoCategoriaConta.ValideParaIncluirLista(cat.Contas);
                _todosOsExtratoConfiguracaoCategoriaConta.Incluir(cat.Contas.ToArray());
                _todosOsExtratoConfiguracaoHistoricoContaContabil.Incluir(cat.HistoricoContaContabil.ToArray());
            });
        }

        /// <summary>
        /// Deletes configuration accounts and categories that are stored but missing from the
        /// incoming configuration, along with the children of those categories.
        /// </summary>
        private void SalvarAtualizarRemoverItens(ExtratoConfiguracao extratoConfiguracao, ExtratoConfiguracao extratoConfiguracaoDoBanco)
        {
            if (extratoConfiguracaoDoBanco == null)
                return;

            // Configuration accounts are removed only when the incoming list is non-empty; an
            // empty incoming Contas leaves stored accounts in place.
            if (extratoConfiguracao.Contas.Any()) 
            {
                var idsDasContas = extratoConfiguracao!.Contas.Select(x => x.Id).ToList();
                var contasParaRemover = extratoConfiguracaoDoBanco.Contas!.Where(x => !idsDasContas.Contains(x.Id))?.ToList();

                if (contasParaRemover.Any())
                {
                    _todosOsExtratoConfiguracaoContas.Remover(contasParaRemover);
                }
            }


            var idsDasCategorias = extratoConfiguracao.Categorias.Select(x => x.Id).ToList();
            var categoriasParaRemover = extratoConfiguracaoDoBanco.Categorias.Where(x => !idsDasCategorias.Contains(x.Id)).ToList();

            if (!categoriasParaRemover.Any())
                return;

            extratoConfiguracao.Categorias.RemoveAll(x => categoriasParaRemover.Select(r => r.Id).Contains(x.Id));

            // The children of each removed category are deleted before the categories themselves.
            categoriasParaRemover.ForEach(rm =>
            {
                _todosOsExtratoConfiguracaoCategoriaConta.Remover(rm.Contas.ToArray());
                _todosOsExtratoConfiguracaoHistoricoContaContabil.Remover(rm.HistoricoContaContabil.ToArray());
            });

            _todosOsExtratoConfiguracaoCategoria.Remover(categoriasParaRemover.ToArray());
        }

        /// <summary>
        /// Inserts edited configurations whose Id is not a stored positive Id, including ObterTodos
        /// placeholders. Each configuration is inserted first, so its new Id can be written into
        /// the children before they are inserted.
        /// </summary>
        private void SalvarIncluir(List<ExtratoConfiguracao> extratoConfiguracoes, List<ExtratoConfiguracao> extratoConfiguracoesDoBanco)
        {
            var idsDasConfiguracaoDoBanco = extratoConfiguracoesDoBanco.Where(x => x.Id > decimal.Zero)
                                                                       .Select(x => x.Id).ToList();

            var extratoConfiguracoesParaAdicionar = extratoConfiguracoes.Where(x => !idsDasConfiguracaoDoBanco.Contains(x.Id))
                                                                        .ToList();

            if (!extratoConfiguracoesParaAdicionar.Any())
                return;

            // Same online-API clearing and token-date default as SalvarAtualizar, so new and
            // updated configurations are saved under one rule.
            extratoConfiguracoesParaAdicionar.ForEach(f => 
            {   
                if (f.ExtratoOnlineApi) 
                {
                    f.DiretorioRetorno = string.Empty;
                    f.FiltroParaArquivo = string.Empty;
                    f.IntegracaoVanApi = false;
                    f.VanApiCodigo = 0;
                }

                if(f.ValidadeTokenApi == DateTime.MinValue)
                {
                    f.ValidadeTokenApi = DateTime.Today.AddDays(-1);
                }          
            });

            // The whole batch is validated before the first insert, so a validation failure leaves
            // nothing inserted.
            _validadorDeExtratoConfiguracao.ValideParaIncluirLista(extratoConfiguracoesParaAdicionar);

            extratoConfiguracoesParaAdicionar.ForEach(configuracao =>
            {
                // The new Id is given to the categories, linked accounts and API parameters.
                var configuracaoId = _todosOsExtratoConfiguracao.Incluir(configuracao);
                // Contas must be a non-null list; each account is stamped before the bulk insert
                // below.
                configuracao.Contas.ForEach(x => x.IdDaConfiguracao = configuracaoId);

                if (configuracao.Contas.Any()) 
                    _todosOsExtratoConfiguracaoContas.Incluir(configuracao.Contas);

                // Returning here also skips the parameter step below, so a new configuration
                // without categories stores no ParametrosApi.
                if (!configuracao.Categorias.Any())
                    return;

                configuracao.Categorias.ForEach(categoria =>
                {
                    categoria.ConfiguracaoId = configuracaoId;

                    // Each category is validated separately after ConfiguracaoId is set, just
                    // before its own insert.
                    _validadorDeExtratoConfiguracaoCategoria.ValideParaIncluir(categoria);

                    var categoriaId = _todosOsExtratoConfiguracaoCategoria.Incluir(categoria);

                    categoria.Contas.ForEach(ct => ct.CategoriaId = categoriaId);
                    categoria.HistoricoContaContabil.ForEach(h => h.CategoriaId = categoriaId);

                    _todosOsExtratoConfiguracaoCategoriaConta.Incluir(categoria.Contas.ToArray());
                    _todosOsExtratoConfiguracaoHistoricoContaContabil.Incluir(categoria.HistoricoContaContabil.ToArray());
                });

                // The parameters take the new configuration Id in IdDaCategoria, the link that
                // ObterTodos later filters on.
                if (configuracao.ParametrosApi.Any()) 
                {
                    configuracao.ParametrosApi.ForEach(c => c.IdDaCategoria = configuracaoId);
                    _todosOsExtratoConfiguracaoParametroApi.Adicionar(configuracao.ParametrosApi);
                }
            });
        }

        /// <summary>
        /// Passes the configuration to the store's own API-data update, with no validation, logging
        /// or transaction control here.
        /// </summary>
        public void AtualizarDadosApi(ExtratoConfiguracao extrato)
        {
            _todosOsExtratoConfiguracao.AtualizarDadosApi(extrato);
        }
    }
}
