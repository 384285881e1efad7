/*
 * Loads, saves, copies and removes bank collection contracts together with their child rows, and
 * answers bank-number and layout-code questions used elsewhere. Reads go through a list of filter
 * objects built from FiltroContratoBancario, then optional fill steps attach children and display
 * names, and their order matters because later steps read values that earlier ones set. Saving
 * first loads the stored copy in full. It then either inserts everything or diffs each child
 * collection against that copy, removing, inserting and updating in that order, and writes one
 * batch of change logs, all under transactions. The filter objects and the online registration
 * object are injected instances that each call writes to.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FluentValidation;
using MeldeVel.Dominio.Bancos;
using MeldeVel.Dominio.CobrancaBancaria.Arquivos;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.Empresa.Filtro;
using MeldeVel.Dominio.Comum.Validacoes;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.FormasDePagamento;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.LogsCadastro;
using MeldeVel.Dominio.ParametroGerais.Certificados;
using MeldeVel.Dominio.Sbo.ContasContabils;
using MeldeVel.Dominio.Sbo.Itens;
using MeldeVel.Dominio.Sbo.Projetos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab444FRTS;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Infra.Tipos.LogsCadastro;

namespace MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario
{
    /// <summary>
    /// Every collaborator arrives through the constructor, and the service keeps no data of its own
    /// between calls. The exception is the settings it writes onto the injected filter objects and
    /// onto _registroOnlineCobranca, which stay set after a call returns.
    /// </summary>
    public class ServicoDeContratoBancario : IServicoDeContratoBancario
    {
        private readonly ITodosOsContratoBancario _todosOsContratoBancario;
        private readonly ITodosOsContratoBancarioLicenca _todosOsContratoBancarioLicenca;
        private readonly ITodosOsContratoBancarioAcoesDaRemessa _todosOsContratoBancarioAcoesDaRemessa;
        private readonly ITodosOsContratoBancarioCampoCustomizado _todosOsContratoBancarioCampoCustomizado;
        private readonly IValidator<ContratoBancario> _validadorDeContratoBancario;
        private readonly ITodosOsContratoBancarioEmpresa _todosOsContratoBancarioEmpresa;
        private readonly IControleDeTransacao _controleDeTransacao;
        private readonly ITodosOsContratoBancarioIdentificacaoClienteNoBanco _todosOsContratoBancarioIdentificacaoClienteNoBanco;
        private readonly IServicoDeEmpresaLocal _servicoDeEmpresaLocal;
        private readonly ITodosOsSboProjeto _todosOsSboProjeto;
        private readonly ITodasAsContaContabilDoSap _todosOsSboContaContabil;
        private readonly ITodosOsBancos _todosOsBancos;
        private readonly ITodosOsContratoBancarioCriacaoDeCampoDeUsuario _todosOsContratoBancarioCriacaoDeCampoDeUsuario;
        private readonly ITodosOsDeArquivosCobranca _todosOsDeArquivosCobranca;
        private readonly ITodasAsFormasDePagamento _todasAsFormasDePagamento;
        private readonly ITodosOsContratoBancarioLayout _todosOsContratoBancarioLayout;
        private readonly IFiltroContratoBancarioPorCodigos _filtroContratoBancarioPorCodigos;
        private readonly IFiltroContratoBancarioPorEmpresaIds _filtroContratoBancarioPorEmpresaIds;
        private readonly IFiltroContratoBancarioPorFormaDePagamento _filtroContratoBancarioPorFormaDePagamento;
        private readonly IFiltroContratoBancarioPorRemessaAutomatica _filtroContratoBancarioPorRemessaAutomatica;
        private readonly IFiltroContratoBancarioPorRetornoAutomatico _filtroContratoBancarioPorRetornoAutomatico;
        private readonly IFiltroContratoBancarioPorBancosIds _filtroContratoBancarioPorBancosIds;
        private readonly IFiltroContratoBancarioPorDescricao _filtroContratoBancarioPorDescricao;
        /// <summary>
        /// Configured field by field in TestarComunicacaoCyroNorApi just before the test call:
        /// token, keys, URLs, parameters and possibly a certificate. Those values remain on this
        /// instance for anything else that uses it later.
        /// </summary>
        private readonly IRegistroOnlineCobranca _registroOnlineCobranca;
        private readonly IFiltroContratoBancarioPorRegistraBoletoPelaApi _filtroContratoBancarioPorRegistraBoletoPelaApi;
        private readonly ITodosOsContratoBancarioQuery _todosOsContratoBancarioQuery;
        private readonly ITodosOsContratoBancarioLayoutBoleto _todosOsContratoBancarioLayoutBoleto;
        private readonly IFiltroContratoBancarioPorStatus _filtroContratoBancarioPorStatus;
        private readonly IServicoLogCadastro _servicoLogCadastro;
        private readonly IBancoDeDadosAddon _bancoDeDadosAddon;
        private readonly ITodosOsCertificado _todosOsCertificado;
        private readonly ITodosOsContratoBancarioParametrosAPI _todosOsContratoBancarioParametrosApi;
        private readonly ITodosOsContratoBancarioParametroCustodiaDeCheque _todosOsContratoBancarioCustodiaDeCheque;
        private readonly ITodosOsSboItem _todosOsSboItem;
        /// <summary>
        /// EhLayout240 searches the trimmed, upper-cased return layout name for these three
        /// substrings, and containing any one of them is enough. For example, "Cob240_Retorno"
        /// becomes "COB240_RETORNO" and matches.
        /// </summary>
        private const string LayoutFebraban240 = "FEBRABAN240";
        private const string LayoutCnab240 = "CNAB240";
        private const string LayoutCob240 = "COB240";
        /// <summary>
        /// A return layout whose trimmed, upper-cased name contains this text is kept out of the
        /// EhBancoItau branch of ChecarSomaDeTaxaAoValorDoCredito.
        /// </summary>
        private const string SufixoLayoutDebito = "DEBITO";

        /// <summary>
        /// Arguments are stored without null checks, so a null collaborator only surfaces when a
        /// method first uses it; no query runs at construction.
        /// </summary>
        public ServicoDeContratoBancario(
            ITodosOsContratoBancario todosOsContratoBancario,
            ITodosOsContratoBancarioLicenca todosOsContratoBancarioLicenca,
            ITodosOsContratoBancarioAcoesDaRemessa todosOsContratoBancarioAcoesDaRemessa,
            ITodosOsContratoBancarioCampoCustomizado todosOsContratoBancarioCampoCustomizado,
            IValidator<ContratoBancario> validadorDeContratoBancario,
            ITodosOsContratoBancarioEmpresa todosOsContratoBancarioEmpresa,
            IControleDeTransacao controleDeTransacao,
            ITodosOsContratoBancarioIdentificacaoClienteNoBanco todosOsContratoBancarioIdentificacaoClienteNoBanco,
            IServicoDeEmpresaLocal servicoDeEmpresaLocal,
            ITodosOsSboProjeto todosOsSboProjeto,
            ITodasAsContaContabilDoSap todosOsSboContaContabil,
            ITodosOsBancos todosOsBancos,
            ITodosOsContratoBancarioCriacaoDeCampoDeUsuario todosOsContratoBancarioCriacaoDeCampoDeUsuario,
            ITodosOsDeArquivosCobranca todosOsDeArquivosCobranca,
            ITodasAsFormasDePagamento todasAsFormasDePagamento,
            ITodosOsContratoBancarioLayout todosOsContratoBancarioLayout,
            IFiltroContratoBancarioPorCodigos filtroContratoBancarioPorCodigos,
            IFiltroContratoBancarioPorEmpresaIds filtroContratoBancarioPorEmpresaIds,
            IFiltroContratoBancarioPorFormaDePagamento filtroContratoBancarioPorFormaDePagamento,
            IFiltroContratoBancarioPorRemessaAutomatica filtroContratoBancarioPorRemessaAutomatica,
            IFiltroContratoBancarioPorRetornoAutomatico filtroContratoBancarioPorRetornoAutomatico,
            IFiltroContratoBancarioPorBancosIds filtroContratoBancarioPorBancosIds,
            IRegistroOnlineCobranca registroOnlineCobranca,
            IFiltroContratoBancarioPorRegistraBoletoPelaApi filtroContratoBancarioPorRegistraBoletoPelaApi,
            ITodosOsContratoBancarioQuery todosOsContratoBancarioQuery,
            ITodosOsContratoBancarioLayoutBoleto todosOsContratoBancarioLayoutBoleto,
            IFiltroContratoBancarioPorStatus filtroContratoBancarioPorStatus,
            IServicoLogCadastro servicoLogCadastro,
            IBancoDeDadosAddon bancoDeDadosAddon,
            ITodosOsCertificado todosOsCertificado,
            ITodosOsContratoBancarioParametrosAPI todosOsContratoBancarioParametrosAPI,
            IServicoDeFilial servicoDeFilial,
            IContaCorrenteCobranca contaCorrenteCobranca,
            IFiltroContratoBancarioPorDescricao filtroContratoBancarioPorDescricao,
            ITodosOsContratoBancarioParametrosAPI todosOsContratoBancarioParametrosApi,
            ITodosOsContratoBancarioParametroCustodiaDeCheque todosOsContratoBancarioCustodiaDeCheque, ITodosOsSboItem todosOsSboItem)
        {
            _todosOsContratoBancario = todosOsContratoBancario;
            _todosOsContratoBancarioLicenca = todosOsContratoBancarioLicenca;
            _todosOsContratoBancarioAcoesDaRemessa = todosOsContratoBancarioAcoesDaRemessa;
            _todosOsContratoBancarioCampoCustomizado = todosOsContratoBancarioCampoCustomizado;
            _validadorDeContratoBancario = validadorDeContratoBancario;
            _todosOsContratoBancarioEmpresa = todosOsContratoBancarioEmpresa;
            _controleDeTransacao = controleDeTransacao;
            _todosOsContratoBancarioIdentificacaoClienteNoBanco = todosOsContratoBancarioIdentificacaoClienteNoBanco;
            _servicoDeEmpresaLocal = servicoDeEmpresaLocal;
            _todosOsSboProjeto = todosOsSboProjeto;
            _todosOsSboContaContabil = todosOsSboContaContabil;
            _todosOsBancos = todosOsBancos;
            _todosOsContratoBancarioCriacaoDeCampoDeUsuario = todosOsContratoBancarioCriacaoDeCampoDeUsuario;
            _todosOsDeArquivosCobranca = todosOsDeArquivosCobranca;
            _todasAsFormasDePagamento = todasAsFormasDePagamento;
            _todosOsContratoBancarioLayout = todosOsContratoBancarioLayout;
            _filtroContratoBancarioPorCodigos = filtroContratoBancarioPorCodigos;
            _filtroContratoBancarioPorEmpresaIds = filtroContratoBancarioPorEmpresaIds;
            _filtroContratoBancarioPorFormaDePagamento = filtroContratoBancarioPorFormaDePagamento;
            _filtroContratoBancarioPorRemessaAutomatica = filtroContratoBancarioPorRemessaAutomatica;
            _filtroContratoBancarioPorRetornoAutomatico = filtroContratoBancarioPorRetornoAutomatico;
            _filtroContratoBancarioPorBancosIds = filtroContratoBancarioPorBancosIds;
            _registroOnlineCobranca = registroOnlineCobranca;
            _filtroContratoBancarioPorRegistraBoletoPelaApi = filtroContratoBancarioPorRegistraBoletoPelaApi;
            _todosOsContratoBancarioQuery = todosOsContratoBancarioQuery;
            _todosOsContratoBancarioLayoutBoleto = todosOsContratoBancarioLayoutBoleto;
            _filtroContratoBancarioPorStatus = filtroContratoBancarioPorStatus;
            _servicoLogCadastro = servicoLogCadastro;
            _bancoDeDadosAddon = bancoDeDadosAddon;
            _todosOsCertificado = todosOsCertificado;
            _todosOsContratoBancarioParametrosApi = todosOsContratoBancarioParametrosApi;
            _todosOsContratoBancarioCustodiaDeCheque = todosOsContratoBancarioCustodiaDeCheque;
            _filtroContratoBancarioPorDescricao = filtroContratoBancarioPorDescricao;
            _todosOsSboItem = todosOsSboItem;
        }

        /// <summary>
        /// Single-contract read with optional parts: comLinhas loads every child collection and
        /// name, preencherCombos adds list descriptions, and somenteAtivo hides inactive contracts.
        /// Combos are filled before lines, so PreencherCombos reads BancoId as the repository
        /// stored it, not as PreencherBanco later sets it.
        /// </summary>
        public ContratoBancario ObterPor(int codigo, bool comLinhas = true, bool preencherCombos = false, bool somenteAtivo = false)
        {
            var contrato = _todosOsContratoBancario.ObterPor(codigo);
            // && binds tighter than ||, so this reads contrato == null || (somenteAtivo &&
            // contrato.Inativo). An inactive contract is still returned when somenteAtivo is
            // false.
            if (contrato == null || somenteAtivo && contrato.Inativo) return null;
            PreencherCombos(preencherCombos,new List<ContratoBancario>{contrato});
            // Without lines the contract comes back with header data and any combo descriptions
            // only; its child collections hold whatever the repository put there.
            if (comLinhas == false) return contrato;
            PreencherLinhas(contrato);
            return contrato;
        }

        /// <summary>
        /// Lighter load for callers that need licences, the resolved bank, linked companies and
        /// custom fields, but not layouts, accounts or API data. Licences come first because
        /// PreencherBanco can fall back to a licence bank code.
        /// </summary>
        public ContratoBancario ObterPorComBanco(int codigo)
        {
            var contrato = _todosOsContratoBancario.ObterPor(codigo);
            if (contrato == null) return null;
            PreencherLicencas(contrato);
            // Runs before PreencherEmpresasDoContrato, so the bank lookup uses whatever
            // EmpresaLocal the repository returned. In this service EmpresaLocal is assigned only
            // by that later step.
            PreencherBanco(contrato);
            PreencherEmpresasDoContrato(contrato);
            PreencherCampos(contrato);
            return contrato;
        }

        /// <summary>
        /// Full load of one contract, where the order carries dependencies. Licences precede the
        /// bank for its fallback. Companies precede project, accounts, payment methods and bank,
        /// because those read EmpresaLocal or Empresas. Cheque custody precedes accounts, because
        /// its two accounts join the same lookup.
        /// </summary>
        private void PreencherLinhas(ContratoBancario contrato)
        {
            PreencherLicencas(contrato);
            PreecherLayout(contrato);
            PreencherAcoesDaRemessa(contrato);
            PreencherCampos(contrato);
            PreencherEmpresasDoContrato(contrato);
            PreencherIdentificacaoDeClienteNoBanco(contrato);
            PreencherProjeto(contrato);
            PreencheConfiguracoesCheques(contrato);
            PreencherContasContabeis(contrato);
            PreencherFormasDePagamento(contrato);
            PreencherBanco(contrato);
            PreencherQuerys(contrato);
            PreencherLayoutsBoleto(contrato);
            PreencherParametrosApi(contrato);
        }

        private void PreencheConfiguracoesCheques(ContratoBancario contrato)
        {
            // May leave a null custody parameter; PreencherContasContabeis and the save paths
            // check for null before using it.
            contrato.ParametroCustodiaDeCheque = _todosOsContratoBancarioCustodiaDeCheque.ObterPor(contrato.Codigo);
        }

        private void PreencherLayoutsBoleto(ContratoBancario contrato)
        {
            var layoutsBoletos = _todosOsContratoBancarioLayoutBoleto.ObterPorContrato(contrato.Codigo);
            contrato.LayoutsBoleto = layoutsBoletos;
        }

        private void PreencherQuerys(ContratoBancario contrato)
        {
            var querys = _todosOsContratoBancarioQuery.ObterPorContrato(contrato.Codigo);
            contrato.Querys = querys;
        }

        private void PreencherProjeto(ContratoBancario contrato)
        {
            // The project is looked up in the main company's database, and with no EmpresaLocal
            // null is passed as the database argument. A project that is not found leaves
            // ProjetoNome null rather than empty.
            var projeto = _todosOsSboProjeto.ObterPor(contrato.EmpresaLocal?.BancoDeDados,contrato.Projeto);
            contrato.ProjetoNome = projeto?.PrjName;
        }

        private void PreencherIdentificacaoDeClienteNoBanco(ContratoBancario contrato)
        {
            contrato.IdentificacoesClienteNoBanco = _todosOsContratoBancarioIdentificacaoClienteNoBanco.ObterTodosPor(contrato.Codigo);
        }

        private void PreecherLayout(ContratoBancario contrato)
        {
            // A stored contract without a layout gets an empty one, so callers never see a null
            // layout after a full load.
            contrato.ContratoLayout = _todosOsContratoBancarioLayout.ObterPor(contrato.Codigo) ?? new ContratoBancarioLayout();
        }

        private void PreencherAcoesDaRemessa(ContratoBancario contrato)
        {
            contrato.AcoesDaRemessa = _todosOsContratoBancarioAcoesDaRemessa.ObterPorContratoCodigo(contrato.Codigo);
        }

        private void PreencherCampos(ContratoBancario contrato)
        {
            contrato.CampoCustomizados = _todosOsContratoBancarioCampoCustomizado.ObterTodosPor(contrato.Codigo);
        }

        private void PreencherParametrosApi(ContratoBancario contrato)
        {
            contrato.ParametrosApi = _todosOsContratoBancarioParametrosApi.ObterTodosPor(contrato.Codigo);
        }

        private void PreencherLicencas(ContratoBancario contrato)
        {
            // Licencas must come back as a list because it is projected straight away. An empty
            // list stops at the next check, before the file query.
            contrato.Licencas = _todosOsContratoBancarioLicenca.ObterPor(contrato.Codigo);
            // With no licences the file lookup is skipped; a licence whose file is missing keeps a
            // null file and name.
            var arquivosIds = contrato.Licencas.Select(l => l.ArquivoId).ToList();
            if (!arquivosIds.Any()) return;
            // All licence files are fetched in one query and matched in memory by code, instead of
            // one query per licence.
            var arquivos = _todosOsDeArquivosCobranca.ObterTodosPor(arquivosIds);
            
            contrato.Licencas.ForEach(l =>
            {
            	// Two licences that point at the same ArquivoId receive the same ArquivoCobranca
            	// object.
            	var arquivo = arquivos.FirstOrDefault(x=>x.Codigo.Equals(l.ArquivoId));
            	l.ArquivoCobranca = arquivo;
            	l.NomeDoArquivo = arquivo?.Nome;
            });
        }

        /// <summary>
        /// Only Codigos is set, so every other criterion keeps the filter's defaults. An empty code
        /// list adds no code filter at all, so the query is then not narrowed by code.
        /// </summary>
        public List<ContratoBancario> ObterPor(List<int> codigos, bool comBanco = false)
        {
            var filtro = new FiltroContratoBancario { Codigos = codigos };
            var contratoBancarios = ObterPor(filtro);
            if (comBanco)
            {
                // PreencherBanco runs here without PreencherLicencas or
                // PreencherEmpresasDoContrato. Its licence fallback and database argument
                // therefore use only what the repository returned.
                contratoBancarios.ForEach(c => PreencherBanco(c));
            }

            return contratoBancarios;
        }

        /// <summary>
        /// Central list query: turn the filter into filter objects, query once, then fill optional
        /// parts per contract. ComLinhas costs a full set of child queries per contract, while
        /// ComLicencas alone costs only the licence and file queries.
        /// </summary>
        public List<ContratoBancario> ObterPor(FiltroContratoBancario filtro)
        {
            var filtrosContratoBancario = ObterListaDeFiltros(filtro);
            // When no criterion is set the array is empty and the repository receives no
            // restriction.
            var contratoBancarios = _todosOsContratoBancario.ObterPor(filtrosContratoBancario.ToArray());
            if (filtro.ComLinhas)
            {
                PreencherLinhas(contratoBancarios);
            }
            // Runs after lines, so when ComLinhas is on the bank description uses the BancoId that
            // PreencherBanco resolved.
            PreencherCombos(filtro.PreencherCombo,contratoBancarios);
            // Licences are loaded separately only when lines were not requested, since
            // PreencherLinhas already fills them.
            if (filtro.ComLicencas && filtro.ComLinhas == false)
            {
                foreach (var contrato in contratoBancarios)
                {
                    PreencherLicencas(contrato);
                }
            }

            return contratoBancarios;
        }

        /// <summary>
        /// Gathers every local company registered on the given database and queries contracts for
        /// them. If the database has no companies the list is empty, no company filter is added,
        /// and the query runs without a company restriction.
        /// </summary>
        public List<ContratoBancario> ObterPor(string bancoDeDados, bool comLinhas = false)
        {
            var empresas = _servicoDeEmpresaLocal.ObterPor(bancoDeDados);
            var empresasIds = empresas.Select(x => x.Codigo).ToList();
            var filtroPorEmpresas = new FiltroContratoBancario
            {
                EmpresasIds = empresasIds,
                ComLinhas = comLinhas
            };
            return ObterPor(filtroPorEmpresas);
        }

        /// <summary>
        /// Each contract runs its own complete set of fill queries, so the cost grows with the
        /// number of contracts.
        /// </summary>
        private void PreencherLinhas(List<ContratoBancario> contratos)
        {
            foreach (var contrato in contratos)
            {
                PreencherLinhas(contrato);
            }
        }

        /// <summary>
        /// Every criterion that carries a value adds one filter object, and unset criteria are left
        /// out rather than passed empty. Codigos, EmpresasIds and BancosIds are read with Any(), so
        /// they are expected to be non-null lists.
        /// </summary>
        private List<IFiltroContratoBancario> ObterListaDeFiltros(FiltroContratoBancario filtro)
        {
            var filtrosContratoBancario = new List<IFiltroContratoBancario>();
            // The filter objects are shared injected instances whose properties are set here, so
            // two lookups running at once on this service would overwrite each other's criteria.
            if (filtro.Codigos.Any())
            {
                _filtroContratoBancarioPorCodigos.Codigos = filtro.Codigos;
                filtrosContratoBancario.Add(_filtroContratoBancarioPorCodigos);
            }

            if (filtro.EmpresasIds.Any())
            {
                _filtroContratoBancarioPorEmpresaIds.EmpresaIds = filtro.EmpresasIds;
                filtrosContratoBancario.Add(_filtroContratoBancarioPorEmpresaIds);
            }

            // Boolean criteria filter only when true: false means no restriction, not that the
            // flag must be false. The same holds for RetornoAutomatico and RegistraBoletoPelaApi
            // below.
            if (filtro.RemessaAutomatica)
            {
                _filtroContratoBancarioPorRemessaAutomatica.RemessaAutomatica = filtro.RemessaAutomatica;
                filtrosContratoBancario.Add(_filtroContratoBancarioPorRemessaAutomatica);
            }

            if (filtro.RetornoAutomatico)
            {
                _filtroContratoBancarioPorRetornoAutomatico.RetornoAutomatico = filtro.RetornoAutomatico;
                filtrosContratoBancario.Add(_filtroContratoBancarioPorRetornoAutomatico);
            }

            if (filtro.RegistraBoletoPelaApi)
            {
                _filtroContratoBancarioPorRegistraBoletoPelaApi.RegistraBoletoPelaApi = filtro.RegistraBoletoPelaApi;
                filtrosContratoBancario.Add(_filtroContratoBancarioPorRegistraBoletoPelaApi);
            } 
            // The status filter is applied only when at least one of Ativo or Inativo is set; both
            // unset means no status restriction.
            if (filtro.Ativo || filtro.Inativo)
            {
                // Both flags are passed on as they are, so Ativo and Inativo both true reach the
                // status filter together.
                _filtroContratoBancarioPorStatus.Ativo = filtro.Ativo;
                _filtroContratoBancarioPorStatus.Inativo = filtro.Inativo;
                filtrosContratoBancario.Add(_filtroContratoBancarioPorStatus);
            }

            if (filtro.BancosIds.Any())
            {
                _filtroContratoBancarioPorBancosIds.BancosIds = filtro.BancosIds;
                filtrosContratoBancario.Add(_filtroContratoBancarioPorBancosIds);
            }
            
            // A description made only of spaces is not empty, so it still adds the description
            // filter.
            if (!string.IsNullOrEmpty(filtro.Descricao))
            {
                _filtroContratoBancarioPorDescricao.Descricao = filtro.Descricao;
                filtrosContratoBancario.Add(_filtroContratoBancarioPorDescricao);
            }
            
            if (!string.IsNullOrEmpty(filtro.FormaDePagamento))
            {
                _filtroContratoBancarioPorFormaDePagamento.FormaDePagamento = filtro.FormaDePagamento;
                filtrosContratoBancario.Add(_filtroContratoBancarioPorFormaDePagamento);
            }
            return filtrosContratoBancario;
        }

        /// <summary>
        /// Public so that callers can resolve the bank on demand. It reads Licencas, so the list
        /// must not be null even when licences were not loaded.
        /// </summary>
        public void PreencherBanco(ContratoBancario contrato)
        {
            // Looks up by the contract's bank number first; if absent, the first licence carrying
            // a bank code is used instead.
            var banco = _todosOsBancos.ObterPor(contrato.BancoNumero, contrato.EmpresaLocal?.BancoDeDados);
            if (banco == null && contrato.Licencas.Any())
            {
                var licenca = contrato.Licencas.FirstOrDefault(x => !string.IsNullOrEmpty(x.BancoCodigo));
                if(licenca != null)
                {
                    banco = _todosOsBancos.ObterPor(licenca.BancoCodigo,contrato.EmpresaLocal?.BancoDeDados);
                }
            }
            // When neither lookup finds a bank, the contract keeps its previous BancoId,
            // BancoNumero and BancoNome.
            if (banco == null) return;
            contrato.BancoId = banco.Id;
            // The bank number is overwritten with the bank's code, so a contract resolved via a
            // licence takes that licence's bank.
            contrato.BancoNumero = banco.Codigo;
            // The display text joins code and name, so code 123 with name Foo gives "123 - Foo".
            contrato.BancoNome = $"{banco.Codigo} - {banco.Nome}";
        }

        /// <summary>
        /// As a side effect it may change BancoId, BancoNumero and BancoNome on the contract passed
        /// in. A number holding only spaces counts as blank because it is trimmed first.
        /// </summary>
        public bool HabilitaUsoRateioDeCredito(ContratoBancario contratoBancario)
        {
            if(string.IsNullOrEmpty(contratoBancario.BancoNumero?.Trim()))
            {
                PreencherBanco(contratoBancario);
            }
            // If PreencherBanco found nothing, the number is still blank or null when EhBancoItau
            // reads it.
            return EhBancoItau(contratoBancario.BancoNumero);
        }
        
        /// <summary>
        /// Just the negation of NaoConsiderarConfiguracaoMoedas; Salvar uses the same flag when it
        /// forces NaoContabilizarRetorno.
        /// </summary>
        public bool HabilitaParametrosContasAReceberEContabilizacaoRetorno(ContratoBancario contrato)
        {
            return !contrato.NaoConsiderarConfiguracaoMoedas;
        }

        /// <summary>
        /// The main company code is always added, so EmpresaLocal resolves even with no linked
        /// companies. With linked codes 5 and 7 and EmpresaId 3, one query asks for [5, 7, 3].
        /// EmpresaLocal becomes the result with code 3, and codes 5 and 7 supply the linked names.
        /// </summary>
        private void PreencherEmpresasDoContrato(ContratoBancario contrato)
        {
            contrato.Empresas = _todosOsContratoBancarioEmpresa.ObterTodosPor(contrato.Codigo);
            var empresasIds = new List<int>();
            if (contrato.Empresas.Any())
            {
                empresasIds.AddRange(contrato.Empresas?.Select(x => x.EmpresaCodigo) ?? new List<int>());
            }
            empresasIds.Add(contrato.EmpresaId);
            var filtroEmpresaLocal = new FiltroEmpresaLocal { Codigos = empresasIds };
            var empresas = _servicoDeEmpresaLocal.ObterPor(filtroEmpresaLocal);
            // The main company is fetched together with the linked companies in one query and then
            // picked out by EmpresaId.
            var empresaLocal = empresas.FirstOrDefault(e => e.Codigo == contrato.EmpresaId);
            contrato.EmpresaLocal = empresaLocal;
            // Names that are not found become empty strings, while EmpresaLocal itself stays null.
            contrato.EmpresaNome = empresaLocal?.NomeDaEmpresa ?? "";
            contrato.Empresas?.ForEach(em =>
            {
                var empresa = empresas.FirstOrDefault(e => e.Codigo == em.EmpresaCodigo);
                em.EmpresaNome = empresa?.NomeDaEmpresa ?? "";
            });
        }

        /// <summary>
        /// The payment method codes of the linked companies and of the contract go into one query,
        /// and descriptions are matched back in memory. Unmatched codes get an empty name.
        /// </summary>
        private void PreencherFormasDePagamento(ContratoBancario contrato)
        {
            var formasDePagamentoCodigos = new List<string>();
            if (contrato.Empresas.Any())
            {
                formasDePagamentoCodigos.AddRange(contrato.Empresas?.Select(x => x.FormaDePagamentoCodigo) ?? new List<string>());
            }
            if(!string.IsNullOrEmpty(contrato.FormaDePagamento)) formasDePagamentoCodigos.Add(contrato.FormaDePagamento);
            var formasDePagamento = _todasAsFormasDePagamento.ObterPor(formasDePagamentoCodigos);
            // A null or empty contract method is compared against "", so it matches only a stored
            // method whose code is the empty string; otherwise FormaDePagamentoNome ends up "".
            var formaDePagamento = formasDePagamento.FirstOrDefault(f => f.Codigo == (string.IsNullOrEmpty(contrato.FormaDePagamento) ? "" : contrato.FormaDePagamento));
            contrato.FormaDePagamentoNome = formaDePagamento?.Descricao ?? "";
            contrato.Empresas?.ForEach(f =>
            {
                var forma = formasDePagamento.FirstOrDefault(f1 => f1.Codigo == f.FormaDePagamentoCodigo);
                f.FormaDePagamentoNome = forma?.Descricao ?? "";
            });
        }

        /// <summary>
        /// Needs Empresas and ParametroCustodiaDeCheque loaded first, as PreencherLinhas arranges.
        /// Empresas must be non-null because it is iterated directly.
        /// </summary>
        private void PreencherContasContabeis(ContratoBancario contrato)
        {
            // Missing header accounts become a space and blank entries are dropped below, so only
            // real account codes are queried.
            var listaDeContas = new List<string>
            {
                contrato.ContaContabil ?? " ",
                contrato.ContaContabilBaixa ?? " ",
                contrato.ContaContabilBaixaCartorio ?? " ",
                contrato.ContaContabilDesconto ?? " ",
                contrato.ContaContabilDespesa ?? " ",
                contrato.ContaContabilIof ?? " ",
                contrato.ContaContabilJuros ?? " ",
                contrato.ContaContabilMultaJuros ?? " ",
                contrato.ContaContabilDescontoPadrao ?? " ",
				contrato.ParametroCustodiaDeCheque?.ContaContabilCustodia ?? "",
				contrato.ParametroCustodiaDeCheque?.ContaContabilDespesaBancaria ?? ""
            };
            contrato.Empresas.ForEach(e =>
                {
                    listaDeContas.Add(e.ContaContabilParaBaixa ?? " ");
                    listaDeContas.Add(e.ContaContabilParaDesconto ?? "");
                    listaDeContas.Add(e.ContaContabilBanco ?? "");
                }
            );
            // Blanks are removed but duplicates are not: if ContaContabil and ContaContabilBaixa
            // are both "1.1", the lookup receives "1.1" twice.
            listaDeContas = listaDeContas.Where(x => !string.IsNullOrWhiteSpace(x)).ToList();
            // One query resolves every account, run against the main company's database.
            var contasContabilContrato = _todosOsSboContaContabil.ObterPor(listaDeContas, contrato.EmpresaLocal?.BancoDeDados);
            contrato.Empresas.ForEach(e =>
            {
                var contaParaBaixa = contasContabilContrato.FirstOrDefault(x => x.Codigo == e.ContaContabilParaBaixa);
                // Company account names fall back to a single space when the account is not found,
                // whereas the contract's own account names below are left null.
                e.ContaContabilParaBaixaNome = contaParaBaixa?.Nome ?? " ";
                var contaContabilParaDesconto = contasContabilContrato.FirstOrDefault(x => x.Codigo == e.ContaContabilParaDesconto);
                e.ContaContabilParaDescontoNome = contaContabilParaDesconto?.Nome ?? " ";
                var contaContabilBanco = contasContabilContrato.FirstOrDefault(x => x.Codigo == e.ContaContabilBanco);
                e.ContaContabilBancoNome = contaContabilBanco?.Nome ?? " ";
                // This adds to the list after the query ran, so it has no effect on the names
                // looked up.
                listaDeContas.Add(e.ContaContabilParaDesconto ?? "");
            } );
            // Each header name is written only when its code is set; an empty code leaves the name
            // property as it was.
            if (!string.IsNullOrEmpty(contrato.ContaContabil))
            {
                contrato.ContaContabilNome = contasContabilContrato?.FirstOrDefault(x => x.Codigo == contrato.ContaContabil)?.Nome;
            }
            if (!string.IsNullOrEmpty(contrato.ContaContabilBaixa))
            {
                contrato.ContaContabilBaixaNome = contasContabilContrato?.FirstOrDefault(x => x.Codigo == contrato.ContaContabilBaixa)?.Nome;
            }
            if (!string.IsNullOrEmpty(contrato.ContaContabilBaixaCartorio))
            {
                contrato.ContaContabilBaixaCartorioNome = contasContabilContrato?.FirstOrDefault(x => x.Codigo == contrato.ContaContabilBaixaCartorio)?.Nome;
            }
            if (!string.IsNullOrEmpty(contrato.ContaContabilDesconto))
            {
                contrato.ContaContabilDescontoNome = contasContabilContrato?.FirstOrDefault(x => x.Codigo == contrato.ContaContabilDesconto)?.Nome;
            }
            if (!string.IsNullOrEmpty(contrato.ContaContabilDespesa))
            {
                contrato.ContaContabilDespesaNome = contasContabilContrato?.FirstOrDefault(x => x.Codigo == contrato.ContaContabilDespesa)?.Nome;
            }
            if (!string.IsNullOrEmpty(contrato.ContaContabilJuros))
            {
                contrato.ContaContabilJurosNome = contasContabilContrato?.FirstOrDefault(x => x.Codigo == contrato.ContaContabilJuros)?.Nome;
            }
            if (!string.IsNullOrEmpty(contrato.ContaContabilIof))
            {
                contrato.ContaContabilIofNome = contasContabilContrato?.FirstOrDefault(x => x.Codigo == contrato.ContaContabilIof)?.Nome;
            }
            if (!string.IsNullOrEmpty(contrato.ContaContabilMultaJuros))
            {
                contrato.ContaContabilMultaJurosNome = contasContabilContrato?.FirstOrDefault(x => x.Codigo == contrato.ContaContabilMultaJuros)?.Nome;
            }
            if (!string.IsNullOrEmpty(contrato.ContaContabilDescontoPadrao))
            {
                contrato.ContaContabilDescontoPadraoNome = contasContabilContrato?.FirstOrDefault(x => x.Codigo == contrato.ContaContabilDescontoPadrao)?.Nome;
            }
            // Custody account names are written into the custody parameter object, not onto the
            // contract.
            if(contrato.ParametroCustodiaDeCheque != null)
            {
	            if(!string.IsNullOrEmpty(contrato.ParametroCustodiaDeCheque?.ContaContabilCustodia))
	            {
		            contrato.ParametroCustodiaDeCheque.ContaContabilCustodiaNome = contasContabilContrato?.FirstOrDefault(x => x.Codigo == contrato.ParametroCustodiaDeCheque?.ContaContabilCustodia)?.Nome;
	            }
	            if(!string.IsNullOrEmpty(contrato.ParametroCustodiaDeCheque?.ContaContabilDespesaBancaria))
	            {
		            contrato.ParametroCustodiaDeCheque.ContaContabilDespesaBancariaNome = contasContabilContrato?.FirstOrDefault(x => x.Codigo == contrato.ParametroCustodiaDeCheque?.ContaContabilDespesaBancaria)?.Nome;
	            }
            }
        }

        /// <summary>
        /// With empresaLocal given, the filter covers every local company that shares that
        /// company's database, not only the company itself; without it, no company filter is added.
        /// Licences are then filled by ObterPor.
        /// </summary>
        public List<ContratoBancario> ObterTodosComLicenca(EmpresaLocal empresaLocal = null)
        {
            var filtro = new FiltroContratoBancario
            {
                ComLicencas = true,
            };
            if (empresaLocal != null)
            {
                // An empty company list here adds no company filter, so the result is the same as
                // passing no company.
                var empresasLocais = _servicoDeEmpresaLocal.ObterPor(empresaLocal.BancoDeDados);
                var empresasId = empresasLocais.Select(x=>x.Codigo).ToList();
                filtro.EmpresasIds = empresasId;
            }
            return ObterPor(filtro);
        }

        /// <summary>
        /// Reads all contracts without child collections; only combo descriptions can be added.
        /// </summary>
        public List<ContratoBancario> ObterTodos(bool preencherCombo = false)
        {
            var contratos = _todosOsContratoBancario.ObterTodos();
            PreencherCombos(preencherCombo, contratos);
            return contratos;
        }

        /// <summary>
        /// Builds list descriptions from EmpresaId, BancoId, ModalidadeEnum and
        /// CodigoItemAdiantamentoParaCliente, matching each contract against single lists loaded
        /// once.
        /// </summary>
        private void PreencherCombos(bool preencherCombos, List<ContratoBancario> contratoBancarios)
        {
            // Reference data is loaded once for the whole list and matched in memory; an empty or
            // null list skips those queries.
            if (preencherCombos == false) return;
            if (contratoBancarios == null || !contratoBancarios.Any()) return;
            var empresas = _servicoDeEmpresaLocal.ObterTodas();
            var bancos = _todosOsBancos.ObterTodos();
            var itensAdiantamentoCliente = _todosOsSboItem.ObterTodosPor(null);
            contratoBancarios.ForEach(contrato =>
            {
                var empresa = empresas.FirstOrDefault(x => x.Codigo == contrato.EmpresaId);
                var banco = bancos.FirstOrDefault(x => x.Id == contrato.BancoId);
                var itemAdiantamentoParaCliente = itensAdiantamentoCliente.FirstOrDefault(x => x.Codigo == contrato.CodigoItemAdiantamentoParaCliente);
                // A company that is not found gives " - ", since both interpolated values are
                // null. The bank and item descriptions below behave the same way.
                contrato.EmpresaDescricao = $"{empresa?.Codigo} - {empresa?.NomeDaEmpresa}";
                contrato.ModalidadeDescricao = contrato.ModalidadeEnum.GetDescription();
                contrato.BancoDescricao = $"{banco?.Id} - {banco?.Nome}";
                contrato.ItemAdiantamentoParaClienteDescricao = itemAdiantamentoParaCliente?.Codigo + " - " + itemAdiantamentoParaCliente?.Nome;
            } );
        }

        /// <summary>
        /// Single entry point for both insert and update. The stored copy is loaded with all lines
        /// because SalvarAtualizar diffs every child collection against it.
        /// </summary>
        public void Salvar(ContratoBancario contratoBancario)
        {
            // The stored copy is read before the transaction; its presence decides which of
            // SalvarIncluir or SalvarAtualizar runs, and each returns at once in the other case,
            // so exactly one of them acts.
            var contratoBancarioDoBanco = ObterPor(contratoBancario.Codigo);
            // SalvarIncluir and SalvarAtualizar each open their own transaction inside this one,
            // through the same IControleDeTransacao.
            using(var transacao = _controleDeTransacao.Crie())
            {
                if (!contratoBancario.BancoEmiteBoleto)
                {
                    // The chained assignment turns off both boleto message options together when
                    // the bank does not issue the boleto.
                    contratoBancario.GerarMensagem7FrenteBoleto = contratoBancario.GerarRemessaMensagemCustomizadaItauNfse = false;
                }
                if (contratoBancario.TipoProtestoNegativacaoEnum == TipoProtestoNegativacaoEnum.NaoProtestar)
                {
                    // With no protest, the protest day count is stored as zero.
                    contratoBancario.ProtestarEmDias = decimal.Zero.To<int>();
                }
                // An unset token validity becomes yesterday, so the token counts as expired and is
                // renewed on first use.
                if (contratoBancario.ValidadeTokenApi == DateTime.MinValue) contratoBancario.ValidadeTokenApi = DateTime.Now.AddDays(-1);
                // NaoContabilizarRetorno can only stay true when NaoConsiderarConfiguracaoMoedas
                // is true; otherwise it is forced false.
                contratoBancario.NaoContabilizarRetorno = !contratoBancario.NaoConsiderarConfiguracaoMoedas && contratoBancario.NaoContabilizarRetorno;
                // Settling receivables in the return file's account overrides the line above:
                // posting is switched off and posting by the return bank account is cleared.
                if (contratoBancario.BaixarCrNaContaDoRetorno)
                {
                    contratoBancario.NaoContabilizarRetorno = true;
                    contratoBancario.ContabilizarPelaContaBancariaDoRetorno = false;
                }

                // All the normalisation above has already run, so both paths see the final flags.
                // On update, any value it changed counts as a header change in the property
                // comparison.
                SalvarIncluir(contratoBancario,contratoBancarioDoBanco);
                SalvarAtualizar(contratoBancario, contratoBancarioDoBanco);
                // User fields are created inside the same transaction after the contract is saved,
                // so a failure here rolls the contract save back too.
                if(contratoBancario.GerarMensagem7FrenteBoleto)
                _todosOsContratoBancarioCriacaoDeCampoDeUsuario.CriarCamposDeUsuario(contratoBancario.EmpresaLocal);
                
                if(contratoBancario.GravarQueryNfseNoBoleto)
                    _todosOsContratoBancarioCriacaoDeCampoDeUsuario.CriarCamposDeUsuarioQueryNfse(contratoBancario.EmpresaLocal);
                
                if(contratoBancario.BuscarIdentificacaoClienteNoBancoNoDocumento)
                    _todosOsContratoBancarioCriacaoDeCampoDeUsuario.CriarCamposDeUsuarioIdentificaaoClienteNoDocumento(contratoBancario.EmpresaLocal);
                
                if(contratoBancario.ConsiderarMultaJurosDoDocumento)
                    _todosOsContratoBancarioCriacaoDeCampoDeUsuario.CriarCamposDeUsuarioMultaJurosNoDocumento(contratoBancario.EmpresaLocal);

                transacao.Complete();
            }
        }

        /// <summary>
        /// Header-only write: no validation, no child rows, no change log and no transaction of its
        /// own. Of Salvar's defaults, only the token validity one is applied.
        /// </summary>
        public void AtualizarSemLinhas(ContratoBancario contratoBancario)
        {
	        if (contratoBancario.ValidadeTokenApi == DateTime.MinValue) contratoBancario.ValidadeTokenApi = DateTime.Now.AddDays(-1);
            _todosOsContratoBancario.Atualizar(contratoBancario);
        }

        private void SalvarAtualizar(ContratoBancario contratoBancario, ContratoBancario contratoBancarioDoBanco)
        {
            // Returns at once for a new contract, which SalvarIncluir handles instead.
            if (contratoBancarioDoBanco == null || contratoBancario == null) return;
            // Credit split between branches is only kept for Itaú contracts;
            // HabilitaUsoRateioDeCredito may fill the bank in place if the number is blank.
            if (!HabilitaUsoRateioDeCredito(contratoBancario))
            {
                 contratoBancario.UtilizarRateioCreditoEntreFilial = false;    
            }
            var listaParaLog = new List<LogCadastro>();
            using(var transacao = _controleDeTransacao.Crie())
            {
                // Runs before the comparison below, so a replaced image changes
                // ArquivoImagemCustomizadaBanco and by itself counts as a header change.
                IncluirOuAtualizarArquivoImagemCustomizadaBancoSeNecessario(contratoBancario);
                // Compares all public properties with the stored copy; only when something differs
                // is the header validated, updated and logged, so saving an unchanged contract
                // leaves the header row and log untouched.
                var houveAlteracoes =  !contratoBancario.PublicInstancePropertiesEqual(contratoBancarioDoBanco);
                if (houveAlteracoes)
                {
                    // Reactivating clears the inactivation date before the inactive check below,
                    // so the two branches never both apply.
                    if (!contratoBancario.Inativo)
                    {
                        contratoBancario.DataInativacao = string.Empty;
                    }
                    // An inactive contract keeps an existing inactivation date; a blank one gets
                    // the current time in the general "G" format, so the stored value depends on
                    // the culture.
                    if (contratoBancario.Inativo && string.IsNullOrEmpty(contratoBancario.DataInativacao))
                    {
                        contratoBancario.DataInativacao = DateTime.Now.ToString("G");
                    }
                    // Validation runs after the inactivation date is settled, so it sees the value
                    // that will be stored.
                    _validadorDeContratoBancario.ValideParaAtualizar(contratoBancario);
                    
                    _todosOsContratoBancario.Atualizar(contratoBancario);
                    
                    // The diff entries come from the same two objects just compared. Each gets the
                    // contract code as Objeto and a Campo prefixed with its class, so Classe A and
                    // Campo Descricao give "A => Descricao". Unlike the child logs, Classe is not
                    // overwritten here.
                    var logs = contratoBancario.PropriedadePublicaDiferente(contratoBancarioDoBanco);
                    logs.ForEach(f =>
                    {
                        f.Objeto = contratoBancario.Codigo.ToString();
                        f.Campo = f.Classe + " => " + f.Campo;
                    });
                    listaParaLog.AddRange(logs);
                }

                // A layout is only written when front or back content is present; an empty layout
                // is neither inserted nor updated.
                if (contratoBancario.ContratoLayout != null && (contratoBancario.ContratoLayout.Layout?.Length > 0 || contratoBancario.ContratoLayout.LayoutVerso?.Length > 0))
                {
                    // Whether the layout row exists is read from Id > 0, then Id is overwritten
                    // with the contract code either way; the layout row is keyed by the contract
                    // code.
                    if (contratoBancario.ContratoLayout.Id > 0)
                    {
                        contratoBancario.ContratoLayout.Id = contratoBancario.Codigo;
                        _todosOsContratoBancarioLayout.Atualizar(contratoBancario.ContratoLayout);
                    }
                    else
                    {
                        contratoBancario.ContratoLayout.Id = contratoBancario.Codigo;
                        _todosOsContratoBancarioLayout.Incluir(contratoBancario.ContratoLayout);
                    }
                }
                // The custody parameter is written on every update, changed or not. An existing
                // code is updated, otherwise the parameter is inserted, and ContratoId is set to
                // the contract code either way.
                if(contratoBancario.ParametroCustodiaDeCheque != null)
	            {
		            if (contratoBancario.ParametroCustodiaDeCheque.Codigo > 0)
		            {
			            contratoBancario.ParametroCustodiaDeCheque.ContratoId = contratoBancario.Codigo;
			            _todosOsContratoBancarioCustodiaDeCheque.Atualizar(contratoBancario.ParametroCustodiaDeCheque);
		            }
		            else
		            {
			            contratoBancario.ParametroCustodiaDeCheque.ContratoId = contratoBancario.Codigo;
			            _todosOsContratoBancarioCustodiaDeCheque.Incluir(contratoBancario.ParametroCustodiaDeCheque);
		            }
	            }
                // Order matters: removals first, then inserts, then updates, and the log is
                // written last so it sits in the same transaction as every change it describes.
                SalvarRemoverItens(contratoBancario, contratoBancarioDoBanco, listaParaLog);
                SalvarIncluirItens(contratoBancario, contratoBancarioDoBanco, listaParaLog);
                SalvarAtualizarItens(contratoBancario, contratoBancarioDoBanco, listaParaLog);
                SalvarLogSeNecessario(listaParaLog);

                transacao.Complete();
            }
        }

        /// <summary>
        /// Every entry is stamped with the add-on database name as Ambiente, then all are written
        /// in one call. With no entries nothing is written.
        /// </summary>
        private void SalvarLogSeNecessario(List<LogCadastro> listaParaLog)
        {
            if(!listaParaLog.Any()) return;
            listaParaLog.ForEach(f => f.Ambiente = _bancoDeDadosAddon.BancoDeDados);
            _servicoLogCadastro.Incluir(listaParaLog);
        }

        /// <summary>
        /// Needs both a new file name and the custom-image flag; if either is missing, the stored
        /// image is left untouched.
        /// </summary>
        private void IncluirOuAtualizarArquivoImagemCustomizadaBancoSeNecessario(ContratoBancario contratoBancario)
        {
            // A new custom image replaces the old file: the previous file id is removed, the new
            // file is read from disk and its new id is stored on the contract.
            if (string.IsNullOrEmpty(contratoBancario.NomeDoArquivoParaNovaImagemCustomizada) || contratoBancario.UsarImagemBancoCustomizada == false) return;
            // The previous file is removed before the new one is read and inserted, all inside the
            // caller's transaction.
            _todosOsDeArquivosCobranca.Remover(new List<int>{contratoBancario.ArquivoImagemCustomizadaBanco});
            var arquivoCobranca = _todosOsDeArquivosCobranca.LerArquivo(contratoBancario.NomeDoArquivoParaNovaImagemCustomizada);
            var arquivoId = _todosOsDeArquivosCobranca.Incluir(arquivoCobranca);
            contratoBancario.ArquivoImagemCustomizadaBanco = arquivoId;
        }

        /// <summary>
        /// Anything stored but absent from the edited contract is removed. Companies match by
        /// EmpresaCodigo, client identifications by Id, and the other children by Codigo.
        /// Companies, remittance actions and licences produce log entries; custom fields, API
        /// parameters, client identifications, boleto layouts and queries are removed without
        /// logging.
        /// </summary>
        private void SalvarRemoverItens(ContratoBancario contratoBancario, ContratoBancario contratoBancarioDoBanco, List<LogCadastro> listaParaLog)
        {
            var empresasIds = contratoBancario.Empresas.Select(x => x.EmpresaCodigo).ToList();
            var empresasRemover = contratoBancarioDoBanco.Empresas.Where(a => !empresasIds.Contains(a.EmpresaCodigo)).ToList();
            if (empresasRemover.Any())
            {
                // Rows are removed first, and their log entries are then built from the stored
                // copies still held in memory.
                _todosOsContratoBancarioEmpresa.Remover(empresasRemover);
                empresasRemover.ForEach(x =>
                {
                    // Removed rows are logged by diffing against a blank instance and then
                    // swapping values, so each field appears with its old value and an empty new
                    // value.
                    var logs = x.PropriedadePublicaDiferente(new ContratoBancarioEmpresa());
                    logs.ForEach(f => {
                            f.Objeto = contratoBancario.Codigo.ToString();
                            f.Campo = f.Classe + " => "+f.Campo;
                            f.Classe = "ContratoBancario";
                            f.ValorAntigo = f.ValorNovo;
                            f.ValorNovo = "";
                        }
                    );
                    listaParaLog.AddRange(logs);
                });
            }

            // Worked case across the three save steps: stored action codes {1, 2, 3} and edited
            // codes {1, 3, 0}. This step removes 2, SalvarIncluirItens inserts the 0 as new, and
            // SalvarAtualizarItens compares 1 and 3.
            var acoesRemessasIds = contratoBancario.AcoesDaRemessa.Select(x => x.Codigo).ToList();
            var acoesRemessaRemover = contratoBancarioDoBanco.AcoesDaRemessa.Where(a => !acoesRemessasIds.Contains(a.Codigo)).ToList();
            if (acoesRemessaRemover.Any())
            {
                // The in-memory collection is trimmed to match the database, so SalvarIncluirItens
                // and SalvarAtualizarItens that follow never see removed rows.
                contratoBancario.AcoesDaRemessa.RemoveAll(acaoRemessa => acoesRemessaRemover.Select(r => r.Codigo).Contains(acaoRemessa.Codigo));
                _todosOsContratoBancarioAcoesDaRemessa.Remover(acoesRemessaRemover);
                acoesRemessaRemover.ForEach(x =>
                {
                    var logs = x.PropriedadePublicaDiferente(new ContratoBancarioAcoesDaRemessa());
                    logs.ForEach(f => {
                            f.Objeto = contratoBancario.Codigo.ToString();
                            f.Campo = f.Classe + " => " + f.Campo;
                            f.Classe = "ContratoBancario";
                            f.ValorAntigo = f.ValorNovo;
                            f.ValorNovo = "";
                        }
                    );listaParaLog.AddRange(logs);
                });
            }

            var licencasIds = contratoBancario.Licencas.Select(x => x.Codigo).ToList();
            var licencasRemover = contratoBancarioDoBanco.Licencas.Where(s => !licencasIds.Contains(s.Codigo)).ToList();
            if (licencasRemover.Any())
            {
                contratoBancario.Licencas.RemoveAll(x => licencasRemover.Select(r => r.Codigo).Contains(x.Codigo));
                // Licences own their files, so removing a licence also removes its stored file.
                var arquivosIdsRemover = licencasRemover.Select(l => l.ArquivoId).ToList();
                _todosOsDeArquivosCobranca.Remover(arquivosIdsRemover);
                _todosOsContratoBancarioLicenca.Remover(licencasRemover);
                licencasRemover.ForEach(x =>
                {
                    var logs = x.PropriedadePublicaDiferente(new ContratoBancarioLicenca());
                    logs.ForEach(f => {
                            f.Objeto = contratoBancario.Codigo.ToString();
                            f.Campo = f.Classe + " => " + f.Campo;
                            f.Classe = "ContratoBancario";
                            f.ValorAntigo = f.ValorNovo;
                            f.ValorNovo = "";
                        }
                    );
                    listaParaLog.AddRange(logs);
                });
            }

            var camposCustomizadosIds = contratoBancario.CampoCustomizados.Select(c => c.Codigo).ToList();
            var camposCustomizadosRemover = contratoBancarioDoBanco.CampoCustomizados.Where(c => !camposCustomizadosIds.Contains(c.Codigo)).ToList();
            if (camposCustomizadosRemover.Any())
            {
                contratoBancario.CampoCustomizados.RemoveAll(x => camposCustomizadosRemover.Select(r => r.Codigo).Contains(x.Codigo));
                _todosOsContratoBancarioCampoCustomizado.Remover(camposCustomizadosRemover);
            }
            var parametrosApiIds = contratoBancario.ParametrosApi.Select(p => p.Codigo).ToList();
            var parametrosApiRemover = contratoBancarioDoBanco.ParametrosApi.Where(p => !parametrosApiIds.Contains(p.Codigo)).ToList();
            if (parametrosApiRemover.Any())
            {
                contratoBancario.ParametrosApi.RemoveAll(x => parametrosApiRemover.Select(r => r.Codigo).Contains(x.Codigo));
                _todosOsContratoBancarioParametrosApi.Remover(parametrosApiRemover.ToList());
            }
            var identificadorClienteNoBancoIds = contratoBancario.IdentificacoesClienteNoBanco.Select(i => i.Id).ToList();
            var identificadorClienteNoBancoRemover = contratoBancarioDoBanco.IdentificacoesClienteNoBanco.Where(x => !identificadorClienteNoBancoIds.Contains(x.Id)).ToList();
            if (identificadorClienteNoBancoRemover.Any())
            {
                contratoBancario.IdentificacoesClienteNoBanco.RemoveAll(x => identificadorClienteNoBancoRemover.Select(r => r.Id).Contains(x.Id));
                _todosOsContratoBancarioIdentificacaoClienteNoBanco.Remover(identificadorClienteNoBancoRemover.ToArray());
            }
            var layoutBoletoIds = contratoBancario.LayoutsBoleto.Select(x => x.Codigo).ToList();
            var layoutsDeBoletosParaRemover = contratoBancarioDoBanco.LayoutsBoleto.Where( x=> !layoutBoletoIds.Contains(x.Codigo)).ToList();
            if (layoutsDeBoletosParaRemover.Any())
            {
                _todosOsContratoBancarioLayoutBoleto.Remover(layoutsDeBoletosParaRemover);
                contratoBancario.LayoutsBoleto.RemoveAll(x=>layoutsDeBoletosParaRemover.Select(r => r.Codigo).Contains(x.Codigo) );
            }
            var querysIds = contratoBancario.Querys.Select(x => x.Codigo).ToList();
            var querysParaRemover = contratoBancarioDoBanco.Querys.Where(x => !querysIds.Contains(x.Codigo)).ToList();
            // This is the last step of the method, so the early return skips nothing else.
            if (!querysParaRemover.Any()) return;
            _todosOsContratoBancarioQuery.Remover(querysParaRemover);
            contratoBancario.Querys.RemoveAll(x=>querysParaRemover.Select(r => r.Codigo).Contains(x.Codigo) );
        }

        /// <summary>
        /// Handles children present on both sides. Most collections are diffed, and only changed
        /// rows are written and logged. API parameters are written in full, and boleto layouts and
        /// queries are written in full without logs.
        /// </summary>
        private void SalvarAtualizarItens(ContratoBancario contratoBancario, ContratoBancario contratoBancarioDoBanco, List<LogCadastro> listaParaLog)
        {
            // Runs when both sides have the same custody code, including when both are null; in
            // that case PropriedadePublicaDiferente is called on a null receiver through the
            // extension method, so its null handling decides whether this throws.
            var parametroCustodiaIds = contratoBancarioDoBanco.ParametroCustodiaDeCheque?.Codigo;
            // A new parameter with Codigo 0 against a stored null does not match, because 0 is not
            // null, so nothing is logged here; SalvarIncluirItens logs it instead.
            if(contratoBancario.ParametroCustodiaDeCheque?.Codigo == parametroCustodiaIds)
            {
	            var logsParametroCustodiaCheque = contratoBancario.ParametroCustodiaDeCheque.PropriedadePublicaDiferente(contratoBancarioDoBanco.ParametroCustodiaDeCheque);
	            logsParametroCustodiaCheque.ForEach(f =>
	            	{
		            	f.Objeto = contratoBancario.Codigo.ToString();
		            	f.Campo = f.Classe + " => " + f.Campo;
		            	f.Classe = "ContratoBancario";
	            	}
	            );
	            listaParaLog.AddRange(logsParametroCustodiaCheque);
            }

            var empresasIds = contratoBancarioDoBanco.Empresas.Select(x => x.EmpresaCodigo).ToList();
            var empresasAtualizar = contratoBancario.Empresas.Where(a => empresasIds.Contains(a.EmpresaCodigo)).ToList();
            // Companies are compared by EmpresaCodigo, and only those whose values differ from the
            // stored row are written.
            var empresasModificadas = empresasAtualizar.ObterDiferentesPor(contratoBancarioDoBanco.Empresas, 
                                                                           (x, c) => x.EmpresaCodigo == c.EmpresaCodigo);
            if (empresasModificadas.Any())
            {
                // Validation covers only the changed companies, so an unchanged company is not
                // rechecked even if header accounts changed.
                ValidaEmpresasDoContrato(contratoBancario, empresasModificadas);
                _todosOsContratoBancarioEmpresa.Atualizar(empresasModificadas);
                // The log diff pairs the changed companies with the stored ones by the same key,
                // so only differing fields are recorded.
                var logs = empresasModificadas.ObterDiferentesParaLog(contratoBancarioDoBanco.Empresas, (x, c) => x.EmpresaCodigo == c.EmpresaCodigo);
                logs.ForEach(f =>
                {
                    f.Objeto = contratoBancario.Codigo.ToString();
                    f.Campo = f.Classe + " => " + f.Campo;
                    f.Classe = "ContratoBancario";
                });
                listaParaLog.AddRange(logs);
            }

            var acoesRemessasIds = contratoBancarioDoBanco.AcoesDaRemessa.Select(x => x.Codigo).ToList();
            var acoesRemessaAtualizar = contratoBancario.AcoesDaRemessa.Where(a => acoesRemessasIds.Contains(a.Codigo)).ToList();
            var acoesRemessaModificadas = acoesRemessaAtualizar.ObterDiferentesPor(contratoBancarioDoBanco.AcoesDaRemessa,
                                                                           (x, c) => x.Codigo == c.Codigo, "OcorrrenciaNome");
            if (acoesRemessaModificadas.Any())
            {
                VerificaAcaoDaRemessaDescontoAbatimento(acoesRemessaModificadas);
                // Validates the whole contract, not just the changed actions, after the
                // discount/rebate check.
                _validadorDeContratoBancario.ValideParaIncluir(contratoBancario);
                // Only the changed actions are written, and only after the whole contract passes
                // inclusion validation.
                _todosOsContratoBancarioAcoesDaRemessa.Atualizar(acoesRemessaModificadas);
                acoesRemessaModificadas.ForEach(acaoRemessa => {

                    var contratoBanco = contratoBancarioDoBanco.AcoesDaRemessa.FirstOrDefault(x => x.Codigo == acaoRemessa.Codigo);
                    var logs = acaoRemessa.PropriedadePublicaDiferente(contratoBanco, "OcorrrenciaNome");
                    logs.ForEach(f =>
                    {
                        f.Objeto = contratoBancario.Codigo.ToString();
                        // The field also names the action: Classe A, Campo X, occurrence 01 and
                        // status 2 give "A => X [Ocorrencia:01 Status:2]".
                        f.Campo = $"{f.Classe} => {f.Campo} [Ocorrencia:{acaoRemessa.OcorrenciaCodigo} Status:{acaoRemessa.Status}]";
                        f.Classe = "ContratoBancario";
                    });
                    listaParaLog.AddRange(logs);
                } );
            }

            var licencasIds = contratoBancarioDoBanco.Licencas.Select(x => x.Codigo).ToList();
            var licencasAtualizar = contratoBancario.Licencas.Where(s => licencasIds.Contains(s.Codigo)).ToList();
            var licencasModificadas = licencasAtualizar.ObterDiferentesPor(contratoBancarioDoBanco.Licencas,
                                                                           (x, c) => x.Codigo == c.Codigo);
            if (licencasModificadas.Any())
            {
                licencasModificadas.ForEach(l =>
                {
                    l.ContratoId = contratoBancario.Codigo;
                    // Licences coming from the bank carry no local file, so file handling is
                    // skipped but ContratoId is still set above.
                    if (l.OrigemBanco) return;
                    // ArquivoId is above zero only when the file already exists; otherwise the
                    // file is inserted and its new id recorded before the licence row is saved.
                    if (l.ArquivoId > decimal.Zero)
                    {
                        _todosOsDeArquivosCobranca.Atualizar(l.ArquivoCobranca);
                    }
                    else
                    {
                        l.ArquivoId = _todosOsDeArquivosCobranca.Incluir(l.ArquivoCobranca);
                    }
                });
                // Licence rows are written after their files, so each row carries the final
                // ArquivoId.
                _todosOsContratoBancarioLicenca.Atualizar(licencasModificadas);
                // The log diffs every kept licence, while only the modified ones were written
                // above.
                var logs = licencasAtualizar.ObterDiferentesParaLog(contratoBancarioDoBanco.Licencas,
                                                                      (x, c) => x.Codigo == c.Codigo);
                logs.ForEach(f => {
                        f.Objeto = contratoBancario.Codigo.ToString();
                        f.Campo = f.Classe + " => " + f.Campo;
                        f.Classe = "ContratoBancario";
                    }
                );
                listaParaLog.AddRange(logs);
            }

            var camposCustomizadosIds = contratoBancarioDoBanco.CampoCustomizados.Select(c => c.Codigo).ToList();
            var camposCustomizadosAtualizar = contratoBancario.CampoCustomizados.Where(c => camposCustomizadosIds.Contains(c.Codigo)).ToList();
            var camposCustomizadosModificadas = camposCustomizadosAtualizar.ObterDiferentesPor(contratoBancarioDoBanco.CampoCustomizados, (x, c) => x.Codigo == c.Codigo);
            if (camposCustomizadosModificadas.Any())
            {
                // Only custom fields that differ are written and logged.
                _todosOsContratoBancarioCampoCustomizado.Atualizar(camposCustomizadosModificadas);
                var logs = camposCustomizadosModificadas.ObterDiferentesParaLog(contratoBancarioDoBanco.CampoCustomizados,
                                                                                (x, c) => x.Codigo == c.Codigo);
                logs.ForEach(f =>
                {
                    f.Objeto = contratoBancario.Codigo.ToString();
                    f.Campo = f.Classe + " => " + f.Campo;
                    f.Classe = "ContratoBancario";
                });
                listaParaLog.AddRange(logs);
            }

            var parametrosApiIds = contratoBancarioDoBanco.ParametrosApi.Select(c => c.Codigo).ToList();
            var parametrosApiAtualizar = contratoBancario.ParametrosApi.Where(c => parametrosApiIds.Contains(c.Codigo)).ToList();
            var parametrosApiModificadas = parametrosApiAtualizar.ObterDiferentesPor(contratoBancarioDoBanco.ParametrosApi, (x, c) => x.Codigo == c.Codigo);
            // The update runs for every API parameter that still exists, not only changed ones,
            // while the log lists only the modified subset.
            if (parametrosApiAtualizar.Any())
            {
                _todosOsContratoBancarioParametrosApi.Atualizar(parametrosApiAtualizar);
                var logs = parametrosApiModificadas.ObterDiferentesParaLog(contratoBancarioDoBanco.ParametrosApi,(x, c) => x.Codigo == c.Codigo);
                logs.ForEach(f =>
                {
                    f.Objeto = contratoBancario.Codigo.ToString();
                    f.Campo = f.Classe + " => " + f.Campo;
                    f.Classe = "ContratoBancario";
                });
                listaParaLog.AddRange(logs);
            }

            var identificadorClienteNoBancoIds = contratoBancarioDoBanco.IdentificacoesClienteNoBanco.Select(i => i.Id).ToList();
            var identificadorClienteNoBancoAtualizar = contratoBancario.IdentificacoesClienteNoBanco.Where( i=> identificadorClienteNoBancoIds.Contains(i.Id) ).ToList();
            var identificadorClienteNoBancoModificadas = identificadorClienteNoBancoAtualizar.ObterDiferentesPor(contratoBancarioDoBanco.IdentificacoesClienteNoBanco,
                                                                                                                  (x, c) => x.Id == c.Id);
            if (identificadorClienteNoBancoModificadas.Any())
            {
                // Changed client identifications, matched by Id, are passed to the repository as
                // an array.
                _todosOsContratoBancarioIdentificacaoClienteNoBanco.Atualizar(identificadorClienteNoBancoModificadas.ToArray());
                var logs = identificadorClienteNoBancoModificadas.ObterDiferentesParaLog(contratoBancarioDoBanco.IdentificacoesClienteNoBanco,
                                                                                          (x, c) => x.Id == c.Id);
                logs.ForEach(f => {
                        f.Objeto = contratoBancario.Codigo.ToString();
                        f.Campo = f.Classe + " => " + f.Campo;
                        f.Classe = "ContratoBancario";
                    }
                );
                listaParaLog.AddRange(logs);
            }

            // Boleto layouts and queries that still exist are all written back, changed or not,
            // and produce no log entries.
            var layoutDeBoletosIds = contratoBancarioDoBanco.LayoutsBoleto.Select(i => i.Codigo).ToList();
            var layoutDeBoletosAtualizar = contratoBancario.LayoutsBoleto.Where( x => layoutDeBoletosIds.Contains(x.Codigo)).ToList();
            if (layoutDeBoletosAtualizar.Any())
            {
                _todosOsContratoBancarioLayoutBoleto.Atualizar(layoutDeBoletosAtualizar);
            }

            var querysIds = contratoBancarioDoBanco.Querys.Select(i => i.Codigo).ToList();
            var querysAtualizar = contratoBancario.Querys.Where( x => querysIds.Contains(x.Codigo)).ToList();
            if (querysAtualizar.Any())
            {
                _todosOsContratoBancarioQuery.Atualizar(querysAtualizar);
            }
        }

        /// <summary>
        /// Inserts children that exist only on the edited contract, giving each the contract code
        /// as its foreign key. Companies, remittance actions and licences are logged field by field
        /// against a blank instance, with ValorAntigo cleared.
        /// </summary>
        private void SalvarIncluirItens(ContratoBancario contratoBancario, ContratoBancario contratoBancarioDoBanco, List<LogCadastro> listaParaLog)
        {
	        // The custody row itself is written earlier by SalvarAtualizar. This block only adds
	        // log entries, and only while Codigo still reads zero.
	        var parametroCustodiaIds = contratoBancario.ParametroCustodiaDeCheque?.Codigo;
			// A null custody parameter makes the comparison false, so only an unsaved parameter
			// (Codigo 0) is logged as newly created; every field is logged against a blank
			// instance with ValorAntigo cleared.
			if(parametroCustodiaIds == decimal.Zero)
			{
				var logParametroCusotidaCheque = contratoBancario.ParametroCustodiaDeCheque.PropriedadePublicaDiferente(new ContratoBancarioParametroCustodiaDeCheque());
				logParametroCusotidaCheque.ForEach(f =>
					{
						f.Objeto = contratoBancario.Codigo.ToString();
						f.Campo = f.Classe + " => " + f.Campo;
						f.Classe = "ContratoBancario";
						f.ValorAntigo = "";
					}
				);
				listaParaLog.AddRange(logParametroCusotidaCheque);
			}

            var empresasIds = contratoBancarioDoBanco.Empresas.Select(x => x.EmpresaCodigo).ToList();
            // Keyed by EmpresaCodigo: replacing linked company 5 with 7 becomes a removal of 5 in
            // SalvarRemoverItens and an insert of 7 here.
            var empresasCriar = contratoBancario.Empresas.Where(a=> !empresasIds.Contains(a.EmpresaCodigo)).ToList();
            if (empresasCriar.Any())
            {
                // Same check as for changed companies: the bank account may not equal a settlement
                // account unless return posting is off, and the main company cannot also be
                // linked.
                ValidaEmpresasDoContrato(contratoBancario, empresasCriar);
                empresasCriar.ForEach(f => f.ContratoCodigo = contratoBancario.Codigo);
                _todosOsContratoBancarioEmpresa.Incluir(empresasCriar);
                empresasCriar.ForEach(x =>
                {
                    var logs = x.PropriedadePublicaDiferente(new ContratoBancarioEmpresa());
                    logs.ForEach(f => {
                            f.Objeto = contratoBancario.Codigo.ToString();
                            f.Campo = f.Classe + " => " + f.Campo;
                            f.Classe = "ContratoBancario";
                            f.ValorAntigo = "";
                        }
                    );
                    listaParaLog.AddRange(logs);
                });
            }

            var acoesRemessasIds = contratoBancarioDoBanco.AcoesDaRemessa.Select(x => x.Codigo).ToList();
            var acoesRemessaCriar = contratoBancario.AcoesDaRemessa.Where(a => !acoesRemessasIds.Contains(a.Codigo)).ToList();
            if (acoesRemessaCriar.Any())
            {
                // The discount/rebate check covers only the new actions; then the whole contract
                // is validated for inclusion before the insert.
                VerificaAcaoDaRemessaDescontoAbatimento(acoesRemessaCriar);
                _validadorDeContratoBancario.ValideParaIncluir(contratoBancario);
                _todosOsContratoBancarioAcoesDaRemessa.Incluir(acoesRemessaCriar);
                acoesRemessaCriar.ForEach(x =>
                {
                    var logs = x.PropriedadePublicaDiferente(new ContratoBancarioAcoesDaRemessa());
                    logs.ForEach(f =>
                    {
                        f.Objeto = contratoBancario.Codigo.ToString();
                        f.Campo = f.Classe + " => " + f.Campo;
                        f.Classe = "ContratoBancario";
                        f.ValorAntigo = "";
                    });
                    listaParaLog.AddRange(logs);
                });
            }

            var licencasIds = contratoBancarioDoBanco.Licencas.Select(x => x.Codigo).ToList();
            var licencasCriar = contratoBancario.Licencas.Where(s => !licencasIds.Contains(s.Codigo)).ToList();
            if (licencasCriar.Any()) 
            {
                licencasCriar.ForEach(l =>
                {
                	l.ContratoId = contratoBancario.Codigo;
                	// A new licence from the bank skips the file. Every other new licence has its
                	// file inserted, even if it carried an ArquivoId.
                	if (l.OrigemBanco) return;
                    l.ArquivoId = _todosOsDeArquivosCobranca.Incluir(l.ArquivoCobranca);
                });
                // Rows go in after the file inserts, so each new licence stores its new ArquivoId.
                _todosOsContratoBancarioLicenca.Incluir(licencasCriar);
                licencasCriar.ForEach(x =>
                {
                    var logs = x.PropriedadePublicaDiferente(new ContratoBancarioLicenca());
                    logs.ForEach(f => {
                            f.Objeto = contratoBancario.Codigo.ToString();
                            f.Campo = f.Classe + " => " + f.Campo;
                            f.Classe = "ContratoBancario";
                            f.ValorAntigo = "";
                        }
                    );
                    listaParaLog.AddRange(logs);
                });
            }

            var camposCustomizadosIds = contratoBancarioDoBanco.CampoCustomizados.Select(c => c.Codigo).ToList();
            var camposCustomizadosCriar = contratoBancario.CampoCustomizados.Where(c => !camposCustomizadosIds.Contains(c.Codigo)).ToList();
            // Custom fields, API parameters, client identifications, boleto layouts and queries
            // are inserted without log entries.
            if (camposCustomizadosCriar.Any()) 
            {
                camposCustomizadosCriar.ForEach(c => c.ContratoCodigo = contratoBancario.Codigo);
                _todosOsContratoBancarioCampoCustomizado.Incluir(camposCustomizadosCriar);
            }

            var parametrosApiIds = contratoBancarioDoBanco.ParametrosApi.Select(c => c.Codigo).ToList();
            var parametrosApiCriar = contratoBancario.ParametrosApi.Where(c => !parametrosApiIds.Contains(c.Codigo)).ToList();
            if (parametrosApiCriar.Any()) 
            {
                parametrosApiCriar.ForEach(c => c.ContratoCodigo = contratoBancario.Codigo);
                _todosOsContratoBancarioParametrosApi.Incluir(parametrosApiCriar);
            }
            
            var identificadorClienteNoBancoIds = contratoBancarioDoBanco.IdentificacoesClienteNoBanco.Select(i => i.Id).ToList();
            var identificadorClienteNoBancoCriar = contratoBancario.IdentificacoesClienteNoBanco.Where( x=> !identificadorClienteNoBancoIds.Contains(x.Id)).ToList();
            if(identificadorClienteNoBancoCriar.Any())
            {
                identificadorClienteNoBancoCriar.ForEach(c => c.ContratoId = contratoBancario.Codigo);
                _todosOsContratoBancarioIdentificacaoClienteNoBanco.Incluir(identificadorClienteNoBancoCriar.ToArray());
            }
            var layoutsDeBoletosIds = contratoBancarioDoBanco.LayoutsBoleto.Select(i => i.Codigo).ToList();
            var layoutDeBoletoCriar = contratoBancario.LayoutsBoleto.Where(x => !layoutsDeBoletosIds.Contains(x.Codigo)).ToList();
            if(layoutDeBoletoCriar.Any())
            {
                layoutDeBoletoCriar.ForEach(c=>c.ContratoCodigo = contratoBancario.Codigo);
                _todosOsContratoBancarioLayoutBoleto.Incluir(layoutDeBoletoCriar);
            }

            var querysIds = contratoBancarioDoBanco.Querys.Select(i => i.Codigo).ToList();
            var querysCriar = contratoBancario.Querys.Where(x => !querysIds.Contains(x.Codigo)).ToList();
            if (!querysCriar.Any()) return;
            querysCriar.ForEach(c=>c.ContratoCodigo = contratoBancario.Codigo);
            _todosOsContratoBancarioQuery.Incluir(querysCriar);
        }

        private void VerificaAcaoDaRemessaDescontoAbatimento(List<ContratoBancarioAcoesDaRemessa> acoesDaRemessa)
        {
            // An empty list passes; any single action that changes both discount and rebate
            // throws.
            if(!acoesDaRemessa.Any()) return;
            if (acoesDaRemessa.Any(x => x.AlteraAbatimento && x.AlteraDesconto))
            {
                throw new Exception("Não pode existir ação de Remessa que altera desconto e abatimento ao mesmo tempo!");
            }
        }

        private void SalvarIncluir(ContratoBancario contratoBancario, ContratoBancario contratoBancarioDoBanco)
        {
            // Only acts for a contract not yet stored; the validator runs before the transaction
            // so invalid input opens none.
            if (contratoBancarioDoBanco != null || contratoBancario == null) return;
            // Same rule as on update: credit split between branches is switched off unless
            // EhBancoItau accepts the bank number, which may first be filled in place.
            if (!HabilitaUsoRateioDeCredito(contratoBancario))
            {
                contratoBancario.UtilizarRateioCreditoEntreFilial = false;
            }
            _validadorDeContratoBancario.ValideParaIncluir(contratoBancario);
            using(var transacao = _controleDeTransacao.Crie())
            {
                // A new inactive contract without a date gets the current time in the "G" format;
                // a new active one keeps whatever DataInativacao it carries.
                if (contratoBancario.Inativo && string.IsNullOrEmpty(contratoBancario.DataInativacao))
                {
                    contratoBancario.DataInativacao = DateTime.Now.ToString("G");
                }
                // Runs before the header insert, so the new file id is part of the inserted row.
                IncluirOuAtualizarArquivoImagemCustomizadaBancoSeNecessario(contratoBancario);
                // Children are inserted after the header because they need the generated contract
                // code as their foreign key.
                var contratoId = _todosOsContratoBancario.Incluir(contratoBancario);
                contratoBancario.Codigo = contratoId;
                if (contratoBancario.Empresas.Any())
                {
	                // Every child collection below takes the generated code as its key before its
	                // insert. They are read with Any(), so each must be a non-null list.
	                contratoBancario.Empresas.ForEach(c => c.ContratoCodigo = contratoId);
	                _todosOsContratoBancarioEmpresa.Incluir(contratoBancario.Empresas);
                }
                if(contratoBancario.CampoCustomizados.Any())
                {
                    var camposCustomizados = contratoBancario.CampoCustomizados;
                    camposCustomizados.ForEach(c => c.ContratoCodigo = contratoId);
                    _todosOsContratoBancarioCampoCustomizado.Incluir(camposCustomizados);
                }
                if(contratoBancario.ParametrosApi.Any())
                {
                    contratoBancario.ParametrosApi.ForEach(c => c.ContratoCodigo = contratoId);
                    _todosOsContratoBancarioParametrosApi.Incluir(contratoBancario.ParametrosApi);
                }
                if (contratoBancario.AcoesDaRemessa.Any())
                {
                    // Runs inside the transaction after the header and earlier children are
                    // written, so a conflicting action throws after those inserts.
                    VerificaAcaoDaRemessaDescontoAbatimento(contratoBancario.AcoesDaRemessa);
                    contratoBancario.AcoesDaRemessa.ForEach(a => a.ContratoCodigo = contratoId);
                    _todosOsContratoBancarioAcoesDaRemessa.Incluir(contratoBancario.AcoesDaRemessa);
                }
                if (contratoBancario.ContratoLayout != null && (contratoBancario.ContratoLayout.Layout?.Length > 0 || contratoBancario.ContratoLayout.LayoutVerso?.Length > 0))
                {
                    // The layout row is keyed by the contract code, matching the update path in
                    // SalvarAtualizar.
                    contratoBancario.ContratoLayout.Id = contratoId;
                    _todosOsContratoBancarioLayout.Incluir(contratoBancario.ContratoLayout);
                }
                if(contratoBancario.Licencas.Any())
                {
                    contratoBancario.Licencas.ForEach(l =>
                    {
	                    l.ContratoId = contratoId;
	                    if (l.OrigemBanco) return;
                        // A copy from Duplicar arrives with ArquivoId 0, so its licence files take
                        // the insert branch and get new ids.
                        if(l.ArquivoId > decimal.Zero) 
                        {
                            _todosOsDeArquivosCobranca.Atualizar(l.ArquivoCobranca);
                        }
                        else
                        {
                            l.ArquivoId = _todosOsDeArquivosCobranca.Incluir(l.ArquivoCobranca);
                        }
                    });
                    _todosOsContratoBancarioLicenca.Incluir(contratoBancario.Licencas);
                }
                if (contratoBancario.IdentificacoesClienteNoBanco.Any())
                {
                    contratoBancario.IdentificacoesClienteNoBanco.ForEach(c => c.ContratoId = contratoId);
                    _todosOsContratoBancarioIdentificacaoClienteNoBanco.Incluir(contratoBancario.IdentificacoesClienteNoBanco.ToArray());
                }
                if (contratoBancario.LayoutsBoleto.Any())
                {
                    contratoBancario.LayoutsBoleto.ForEach(c => c.ContratoCodigo = contratoId);
                    _todosOsContratoBancarioLayoutBoleto.Incluir(contratoBancario.LayoutsBoleto);
                }
                if (contratoBancario.Querys.Any())
                {
                    contratoBancario.Querys.ForEach(c => c.ContratoCodigo = contratoId);
                    _todosOsContratoBancarioQuery.Incluir(contratoBancario.Querys);
                }
	            // Unlike the layout, a custody parameter that is present is always inserted, with
	            // no content check.
	            if(contratoBancario.ParametroCustodiaDeCheque != null)
	            {
		            contratoBancario.ParametroCustodiaDeCheque.ContratoId = contratoBancario.Codigo;
		            _todosOsContratoBancarioCustodiaDeCheque.Incluir(contratoBancario.ParametroCustodiaDeCheque);
	            }
				
                transacao.Complete();
            }
        }

        /// <summary>
        /// Deletes by contract code rather than by loaded children, so the child collections on the
        /// object passed in are not read. The validator runs before the transaction opens.
        /// </summary>
        public void Remover(ContratoBancario contratoBancario)
        {
            // Children are deleted before the contract row; layout and cheque custody rows follow
            // it, all in one transaction.
            _validadorDeContratoBancario.ValidParaRemover(contratoBancario);
            using(var transacao = _controleDeTransacao.Crie())
            {
                _todosOsContratoBancarioEmpresa.Remover(contratoBancario.Codigo);
                _todosOsContratoBancarioCampoCustomizado.Remover(contratoBancario.Codigo);
                _todosOsContratoBancarioAcoesDaRemessa.Remover(contratoBancario.Codigo);
                _todosOsContratoBancarioLicenca.Remover(contratoBancario.Codigo);
                _todosOsContratoBancarioIdentificacaoClienteNoBanco.Remover(new []{contratoBancario.Codigo});
                _todosOsContratoBancario.Remover(contratoBancario);
                _todosOsContratoBancarioLayout.Remover(contratoBancario.Codigo);
                _todosOsContratoBancarioCustodiaDeCheque.RemoverPor(contratoBancario.Codigo);
                transacao.Complete();
            }
        }

        public ContratoBancario Duplicar(ContratoBancario contrato, bool preencherCombos = false)
        {
            // Loads the full stored contract with its lines, then resets every key so saving the
            // copy inserts new rows instead of updating the source.
            var contratoBancario = ObterPor(contrato.Codigo,true,preencherCombos);
            var novoContrato = contratoBancario.Copy2();
            novoContrato.Codigo = 0;
            // Linked companies keep EmpresaCodigo, their key in the save diff, and drop only the
            // contract link.
            novoContrato.Empresas?.ForEach(e => e.ContratoCodigo = 0);
            novoContrato.AcoesDaRemessa?.ForEach(a => a.Codigo = 0);
            novoContrato.CampoCustomizados?.ForEach(c => c.Codigo = 0);
            novoContrato.ParametrosApi?.ForEach(c=>c.Codigo=0);
            novoContrato.IdentificacoesClienteNoBanco?.ForEach(i=> i.Id=0);
            // Safe because ObterPor with lines always fills ContratoLayout, using an empty layout
            // when none is stored.
            novoContrato.ContratoLayout.Id = 0;
            // The copy is dated today rather than with the source's date.
            novoContrato.Data = DateTime.Today;
            // The document number origin is taken from the caller's contract, not the stored one.
            novoContrato.OrigemNrDocumentoEnum = contrato.OrigemNrDocumentoEnum;
            novoContrato.Licencas?.ForEach(l =>
            {
                // Each licence gets its own file copy with id 0, so saving the duplicate inserts
                // new files instead of sharing the originals.
                l.ArquivoCobranca = l.ArquivoCobranca?.Copy2() ?? new ArquivoCobranca();
                l.ArquivoCobranca.Codigo = 0;
                l.ArquivoId = 0;
                l.ContratoId = 0;
            });

            return novoContrato;
        }

        /// <summary>
        /// Returns false when the contract's bank cannot be found or when no return layout is
        /// given.
        /// </summary>
        public bool ChecarSomaDeTaxaAoValorDoCredito(ContratoBancario contratoBancario, IEmpresaLocal empresaLocal, string layoutDeRetorno)
        {
            // The bank is resolved by BancoId in the given company's database, not by BancoNumero.
            var banco = ObterBancoDoSap(contratoBancario, empresaLocal);
            if (banco == null) return false;
            // An empty layout argument returns false before any bank test. Worked case: a bank
            // code starting 341 with layout "Cnab240 Debito" upper-cases to text containing
            // DEBITO, so the first rule fails and the result falls to the EhBancoDoBrasil test.
            if (string.IsNullOrEmpty(layoutDeRetorno)) return false;
            // Itaú adds the fee to the credit value for any return layout whose name lacks
            // "DEBITO"; Banco do Brasil only for 240-position layouts.
            if (EhBancoItau(banco.Codigo) && !layoutDeRetorno.Trim().ToUpper().Contains(SufixoLayoutDebito))
                return true;
            // Uses the contract's own return layout, not the layoutDeRetorno argument checked
            // above.
            return EhBancoDoBrasil(banco.Codigo) && EhLayout240(contratoBancario.LayoutDeRetorno);
        }

        /// <summary>
        /// Returns false for null or empty. Otherwise it is true when the trimmed, upper-cased name
        /// contains any of the three 240 codes, so "febraban240_x" matches FEBRABAN240.
        /// </summary>
        private bool EhLayout240(string layoutRetorno)
        {
            return !string.IsNullOrEmpty(layoutRetorno) && (layoutRetorno.Trim().ToUpper().Contains(LayoutFebraban240)
                                                            || layoutRetorno.Trim().ToUpper().Contains(LayoutCnab240) || layoutRetorno.Trim().ToUpper().Contains(LayoutCob240));
        }

        /// <summary>
        /// A null empresaLocal passes null as the database.
        /// </summary>
        private Banco ObterBancoDoSap(ContratoBancario contratoBancario, IEmpresaLocal empresaLocal)
        {
            return _todosOsBancos.ObterPor(contratoBancario.BancoId, empresaLocal?.BancoDeDados);
        }

        public bool EhBancoItau(string numeroDoBanco)
        {
            // Bank checks compare the leading digits of the bank number; this one and some others
            // do not check for null first, so a null number throws.
            return numeroDoBanco.StartsWith("341");
        }

        /// <summary>
        /// Prefix test on the raw string, so a number with a leading space, such as " 001", does
        /// not match.
        /// </summary>
        public bool EhBancoDoBrasil(string numeroDoBanco)
        {
            return numeroDoBanco.StartsWith("001");
        }

        public bool EhBancoAlfa(string numeroDoBanco)
        {
            return numeroDoBanco.StartsWith("025");
        }

        public bool EhBancoTornevio(string numeroDoBanco)
        {
            return numeroDoBanco.StartsWith("756");
        }

        /// <summary>
        /// With a null number the first test returns false and evaluation moves on to
        /// EhBancoTornevio, which calls StartsWith on it.
        /// </summary>
        public bool PrecisaPreencherSacadorAvalista(string numeroDoBanco, ContratoBancario contratoBancario)
        {
            return EhBancoDycovalCorrespondenteBradesco(numeroDoBanco, contratoBancario) || EhBancoTornevio(numeroDoBanco) || EhBancoItau(numeroDoBanco);
        }

        /// <summary>
        /// Both conditions must hold: the number starts as EhBradesco expects, and the contract
        /// names Dycoval as its correspondent. A blank number returns false before EhBradesco runs.
        /// </summary>
        public bool EhBancoDycovalCorrespondenteBradesco(string numeroDoBanco, ContratoBancario contratoBancario)
        {
            return !string.IsNullOrWhiteSpace(numeroDoBanco) && EhBradesco(numeroDoBanco) &&
				contratoBancario.BancoCorrespondenteEnum == CorrespondenteBancarioEnum.Dycoval;
        }

        /// <summary>
        /// Null or whitespace returns false; otherwise only the leading three characters matter.
        /// </summary>
        public bool EhBancoDaycoval(string numeroDoBanco)
        {
            return !string.IsNullOrWhiteSpace(numeroDoBanco) && numeroDoBanco.StartsWith("707");
        }

        /// <summary>
        /// EhBradesco has no blank check of its own; the correspondent predicates that call it
        /// check for blank first.
        /// </summary>
        public bool EhBradesco(string numeroDoBanco)
        {
            return numeroDoBanco.StartsWith("237");
        }

        public bool EhUnicred(string numeroDoBanco)
        {
            return numeroDoBanco.StartsWith("136");
        }

        /// <summary>
        /// Null-safe through ?.: a null number yields null, and null == true is false.
        /// </summary>
        public bool EhSantander(string numeroDoBanco)
        {
            return numeroDoBanco?.StartsWith("033") == true;
        }

        public bool EhCitibank(string numeroDoBanco)
        {
            return !string.IsNullOrWhiteSpace(numeroDoBanco) && numeroDoBanco.StartsWith("745");
        }

        public ContratoBancarioLicenca ObterLicenca(string arquivoNome)
        {
            return _todosOsContratoBancarioLicenca.ObterLicenca(arquivoNome);
        }

        /// <summary>
        /// Same result shape as ObterPor(string): companies are gathered by the given company's
        /// database through FiltroEmpresaLocal, and lines are not requested. An empty company list
        /// leaves the query without a company restriction.
        /// </summary>
        public List<ContratoBancario> ObterTodosPor(EmpresaLocal empresaLocal)
        {
            var filtroEmpresaLocal = new FiltroEmpresaLocal { BancoDeDados = empresaLocal.BancoDeDados };
            var empresas = _servicoDeEmpresaLocal.ObterPor(filtroEmpresaLocal);
            var empresasIds = empresas.Select(e => e.Codigo).ToList();
            var filtro = new FiltroContratoBancario { EmpresasIds = empresasIds };
            return ObterPor(filtro);
        }

        /// <summary>
        /// Resolves the single contract for a company and payment method. Contracts found by the
        /// query get custom fields, bank and companies filled, while contracts from the caller's
        /// list come back as they were.
        /// </summary>
        public ContratoBancario ObterPorFormaDePagamentoOuExcessao(EmpresaLocal empresaLocal, string formaDePagamento, bool validaSeOContratoEhNulo = true, List<ContratoBancario> contratos = null)
        {
            // A non-empty list supplied by the caller is filtered in memory by payment method and
            // by company, either the main one or one of the linked companies; no extra data is
            // loaded for it.
            var contratoEhDaMemoria = contratos != null && contratos.Any();
            if (!contratoEhDaMemoria)
            {
                // The query narrows by this company's code, the payment method and the active
                // flag, and asks for licences.
                var filtro = new FiltroContratoBancario
                {
                    EmpresasIds = new List<int> { empresaLocal.Codigo },
                    FormaDePagamento = formaDePagamento,
                    ComLicencas = true,
                    Ativo = true
                };
                contratos = ObterPor(filtro);
            }
            else
            {
                // No status check is applied to the caller's list. A contract matches when its
                // main company or any linked company has this code.
                contratos = contratos.Where(x=> x.FormaDePagamento == formaDePagamento && (x.EmpresaId == empresaLocal.Codigo || x.Empresas.Any(e=>e.EmpresaCodigo == empresaLocal.Codigo))).ToList();
            }
            // More than one match throws, so SingleOrDefault below never sees two rows.
            ComMaisDeUmContrato(formaDePagamento, contratos, empresaLocal);
            // Zero matches give null here, which ContratoNulo then handles when validation is on.
            var contrato = contratos.SingleOrDefault();
            // With validation on, a missing contract is looked up through the company link table
            // and, if still missing, an exception is thrown.
            if (validaSeOContratoEhNulo) contrato = ContratoNulo(empresaLocal, formaDePagamento, contrato);
            // With validation off, a missing contract returns null instead of throwing.
            if (contrato == null) return null;
            if (contratoEhDaMemoria) return contrato;
            
            PreencherCampos(contrato);
            PreencherBanco(contrato);
            PreencherEmpresasDoContrato(contrato);
            return contrato;
        }

        /// <summary>
        /// Matches literal text prefixes of the wallet name and the bank name, so it depends on
        /// those exact spellings. StartsWith(string) compares using the current culture.
        /// </summary>
        public bool EhSafraCorrespondenteBradesco(IContaCorrenteCobranca conta)
        {
            var carteira = conta.Carteira;
            return !string.IsNullOrEmpty(carteira.Nome) && carteira.Nome.StartsWith("Correspondente Bradesco - Carteira 09") && conta.BancoNome.StartsWith("BANCO SAFRA S/A");
        }

        public bool EhBanrisul(string numeroDoBanco)
        {
            return !string.IsNullOrEmpty(numeroDoBanco) && numeroDoBanco.StartsWith("041");
        }

        public bool EhLayoutCnab641(string layoutDeRemessa)
        {
            // Matches only the exact remittance layout code "CBR641", ignoring case and
            // surrounding spaces.
            return layoutDeRemessa != null && layoutDeRemessa.Trim() != null && layoutDeRemessa.Trim().ToUpper().Equals("CBR641");
        }

        public bool EhBancoDoNordeste(string numeroDoBanco)
        {
            return !string.IsNullOrWhiteSpace(numeroDoBanco) && numeroDoBanco.StartsWith("004");
        }

        /// <summary>
        /// Same result as EhBancoCaixa: a whitespace-only number passes the emptiness check here
        /// but then fails the prefix test, so both return false.
        /// </summary>
        public bool EhCaixa(string numeroDoBanco)
        {
            return !string.IsNullOrEmpty(numeroDoBanco) && numeroDoBanco.StartsWith("104");
        }

        public bool EhSafra(string numeroDoBanco)
        {
            return !string.IsNullOrEmpty(numeroDoBanco) && numeroDoBanco.StartsWith("422"); 
        }

        public bool EhCnab400(string layoutDeRemessa)
        {
            // Matches the exact "CNAB400" code ignoring case, or any name containing "_Cnab400"
            // with that exact casing; a null layout throws.
            return layoutDeRemessa.ToUpper().Equals("CNAB400") || layoutDeRemessa.Contains("_Cnab400");
        }

        public bool EhFibraCorrespondenteItau(IContaCorrenteCobranca contaCorrente)
        {
            return contaCorrente.Carteira.Nome.StartsWith("Emissão Cedente Corresp. Itaú") && contaCorrente.BancoNome.StartsWith("BANCO FIBRA SA");
        }

        /// <summary>
        /// The correspondent predicates share one shape: a non-blank number that starts as
        /// EhBradesco expects, plus one specific BancoCorrespondenteEnum value. A matching number
        /// with any other correspondent value returns false.
        /// </summary>
        public bool EhSifraCorrespondenteBradesco(string numeroDoBanco, ContratoBancario contrato)
        {
            return !string.IsNullOrWhiteSpace(numeroDoBanco) && EhBradesco(numeroDoBanco) &&
                   contrato.BancoCorrespondenteEnum == CorrespondenteBancarioEnum.Sifra;
        }

        public bool EhFdicCorrespondenteBradesco(string numeroDoBanco, ContratoBancario contrato)
        {
            return !string.IsNullOrWhiteSpace(numeroDoBanco) && EhBradesco(numeroDoBanco) &&
                   contrato.BancoCorrespondenteEnum == CorrespondenteBancarioEnum.Fdic;
        }

        public bool EhLsInterBankCorrespondenteBradesco(string numeroDoBanco, ContratoBancario contrato)
        {
            return !string.IsNullOrWhiteSpace(numeroDoBanco) && EhBradesco(numeroDoBanco) &&
                   contrato.BancoCorrespondenteEnum == CorrespondenteBancarioEnum.LsInterBank;
        }

        public bool EhObmelorBancoCorrespondenteBradesco(string numeroDoBanco, ContratoBancario contrato)
        {
            return !string.IsNullOrWhiteSpace(numeroDoBanco) && EhBradesco(numeroDoBanco) &&
                   contrato.BancoCorrespondenteEnum == CorrespondenteBancarioEnum.ObmelorBanco;
        }

        public bool EhBancoParaSaBancoCorrespondenteBradesco(string numeroDoBanco, ContratoBancario contrato)
        {
            return !string.IsNullOrWhiteSpace(numeroDoBanco) && EhBradesco(numeroDoBanco) &&
                   contrato.BancoCorrespondenteEnum == CorrespondenteBancarioEnum.BancoParaSa;
        }

        public bool EhBancoAbc(string numeroDoBanco)
        {
            return !string.IsNullOrEmpty(numeroDoBanco) && numeroDoBanco.StartsWith("246");
        }

        /// <summary>
        /// Same shape as the EhBradesco-based predicates, but anchored on EhBancoItau with
        /// DycovalItau as the correspondent.
        /// </summary>
        public bool EhBancoDaycovalCorrespondenteItau(string numeroDoBanco, ContratoBancario contrato)
        {
            return !string.IsNullOrWhiteSpace(numeroDoBanco) && EhBancoItau(numeroDoBanco) &&
                   contrato.BancoCorrespondenteEnum == CorrespondenteBancarioEnum.DycovalItau;
        }

        public bool EhBancoPineBancoCorrespondenteBradesco(string numeroDoBanco, ContratoBancario contrato)
        {
            return !string.IsNullOrWhiteSpace(numeroDoBanco) && EhBradesco(numeroDoBanco) &&
                   contrato.BancoCorrespondenteEnum == CorrespondenteBancarioEnum.Pine;
        }

        public bool EhBancoRnxFdicCorrespondenteBradesco(string numeroDoBanco, ContratoBancario contrato)
        {
            return !string.IsNullOrWhiteSpace(numeroDoBanco) && EhBradesco(numeroDoBanco) &&
                   contrato.BancoCorrespondenteEnum == CorrespondenteBancarioEnum.RnxFdic;
        }

        public bool EhBancoSicredi(string numeroDoBanco)
        {
            return !string.IsNullOrEmpty(numeroDoBanco) && numeroDoBanco.StartsWith("748");
        }

        public bool EhBancoIndustrial(string numeroDoBanco)
        {
            return !string.IsNullOrEmpty(numeroDoBanco) && numeroDoBanco.StartsWith("604");
        }

        public bool EhBancoQuataInvestimentosCorrespondenteBradesco(string numeroDoBanco, ContratoBancario contrato)
        {
            return !string.IsNullOrWhiteSpace(numeroDoBanco) && EhBradesco(numeroDoBanco) &&
                   contrato.BancoCorrespondenteEnum == CorrespondenteBancarioEnum.QuataInvestimentos;
        }

        /// <summary>
        /// Returns the given contract when present. Otherwise it takes the first link-table entry
        /// for the company and payment method and loads that contract in full; this fallback load
        /// applies no status filter, unlike the direct query.
        /// </summary>
        private ContratoBancario ContratoNulo(EmpresaLocal empresaLocal, string formaDePagamento, ContratoBancario contrato)
        {
            if (contrato == null)
            {
                // Fallback: a contract linked to the company through its company list is used when
                // none matched directly.
                var empresa = _todosOsContratoBancarioEmpresa.ObterTodosPor(empresaLocal.Codigo, formaDePagamento).FirstOrDefault();
                if (empresa != null)
                    contrato = ObterPor(empresa.ContratoCodigo, true);
            }
            // Fmt fills the placeholders by position, so company 3 named Foo with method BOL reads
            // "... [3]:[Foo] e o meio de pagamento [BOL] ".
            if (contrato == null)
                throw new Exception("Não encontrado contrato para a empresa [{0}]:[{1}] e o meio de pagamento [{2}] ".Fmt(empresaLocal.Codigo,
                    empresaLocal.NomeDaEmpresa,
                    formaDePagamento));
            return contrato;
        }

        /// <summary>
        /// A null list throws ArgumentNullException, and two or more contracts throw with the
        /// company's database name, not its code, in the message. Zero or one contract passes.
        /// </summary>
        private static void ComMaisDeUmContrato(string formaDePagamento, List<ContratoBancario> contratos, EmpresaLocal empresaLocal)
        {
            if (contratos == null) throw new ArgumentNullException(nameof(contratos));
        	if (contratos.Count > 1) 
            {
                throw new Exception(
                	$"A procura pelo contrato para a empresa [{empresaLocal.BancoDeDados}] para o meio de pagamento [{formaDePagamento}] resultou em mais de um registro, verifique a configuração de contratos.");
            }
        }

        /// <summary>
        /// Delegates the next sequence number write to the repository, with no validation, log or
        /// transaction here.
        /// </summary>
        public void AtualizarProximoNossoNumero(ContratoBancario contratoBancario)
        {
            _todosOsContratoBancario.AtualizarProximoNossoNumero(contratoBancario);
        }

        public bool EhBancoAmazonia(string numeroDoBanco)
        {
            return !string.IsNullOrEmpty(numeroDoBanco) && numeroDoBanco.StartsWith("003"); 
        }

        public bool EhBancoBbmComoCorrespondenteBradesco(string numeroDoBanco, ContratoBancario contrato)
        {
            return !string.IsNullOrWhiteSpace(numeroDoBanco) && EhBradesco(numeroDoBanco) &&
                   contrato.BancoCorrespondenteEnum == CorrespondenteBancarioEnum.Bbm;
        }

        public bool EhBancoFibra(string numeroDoBanco)
        {
            return !string.IsNullOrWhiteSpace(numeroDoBanco) && numeroDoBanco.StartsWith("224");
        }

        public bool EhBancoCaixa(string numeroDoBanco)
        {
            return !string.IsNullOrWhiteSpace(numeroDoBanco) && numeroDoBanco.StartsWith("104");
        }

        /// <summary>
        /// Writes the API data through the repository alone, with no transaction opened here.
        /// </summary>
        public void AtualizarDadosApi(ContratoBancario contrato)
        {
            _todosOsContratoBancario.AtualizarDadosApi(contrato);
        }

        /// <summary>
        /// Builds the call settings from the contract and runs the communication test on the shared
        /// registration object, returning its result text.
        /// </summary>
        public string TestarComunicacaoCyroNorApi(ContratoBancario contrato)
        {
            var listaDeParametrosApi = new List<IParametroApi>();
            // Each contract API parameter becomes one ParametroApi with the same name and value,
            // in the same order.
            contrato.ParametrosApi.ForEach(p =>
            {
                var listaDeParametros = new List<IParametroApi>
                {
                    new ParametroApi { Nome = p.Nome, Valor = p.Valor }
                };
                listaDeParametrosApi.AddRange(listaDeParametros);
            });
            // Every setting is written onto the injected instance, so anything using it afterwards
            // sees this contract's token, keys and URLs.
            _registroOnlineCobranca.Token = contrato.TokenApi;
            _registroOnlineCobranca.BancoCodigo = contrato.BancoNumero;
            _registroOnlineCobranca.ChaveAutenticacao1 = contrato.ChaveAutenticacao1Api;
            _registroOnlineCobranca.ChaveAutenticacao2 = contrato.ChaveAutenticacao2Api;
            _registroOnlineCobranca.ChaveAutenticacao3 = contrato.ChaveAutenticacao3Api;
            _registroOnlineCobranca.CodigoApi = contrato.VersaoApi;
            // The token validity is set ten minutes in the past so the test always requests a
            // fresh token.
            _registroOnlineCobranca.ValidadeToken = DateTime.Now.AddMinutes(-10);
            _registroOnlineCobranca.WsUriRegistro = contrato.UrlRegistroBoletoApi;
            _registroOnlineCobranca.WsUriToken = contrato.UrlTokenApi;
            _registroOnlineCobranca.TipoDeAmbiente = contrato.TipoAmbienteApiEnum;
            _registroOnlineCobranca.ParametrosApi = listaDeParametrosApi;

            // Without a certificate code the test runs with no client certificate; otherwise the
            // certificate must exist, be unexpired and load, or an exception is thrown.
            if (contrato.CertificadoApi <= decimal.Zero) return _registroOnlineCobranca.TestarComunicacaoComWebService();
            var certificado = _todosOsCertificado.ObterPor(contrato.CertificadoApi);
            if (certificado == null)
            {
                throw new Exception($"O Certifciado de Código [{contrato.CertificadoApi}], Vinculado no contratro [{contrato.Codigo} - {contrato.Descricao}] não foi encontrato!");
            }
            // Expiry is compared with the local current time; a certificate whose expiry equals
            // now still passes.
            if (certificado.DataDeExpiracao < DateTime.Now)
            {
                throw new Exception($"O Certifciado de Código [{contrato.CertificadoApi}], Vinculado no contratro [{contrato.Codigo} - {contrato.Descricao}] não foi encontrato, está vencido!");
            }

            // The X509 certificate is loaded only after the record exists and is unexpired. A null
            // load result throws instead of testing without a certificate.
            _registroOnlineCobranca.Certificado = _todosOsCertificado.CarregarX509Certificado(certificado);
            if (_registroOnlineCobranca.Certificado == null)
            {
                throw new Exception($"Erro: Não foi possivel carregar o Certifciado de Código [{contrato.CertificadoApi}], Vinculado no contratro [{contrato.Codigo} - {contrato.Descricao}] não foi encontrato!");
            }
            return _registroOnlineCobranca.TestarComunicacaoComWebService();
        }

        /// <summary>
        /// Returns an unsaved contract with defaults. Codigo keeps its default value, and nothing
        /// is written until Salvar is called.
        /// </summary>
        public ContratoBancario NovoContrato()
        {
            return new ContratoBancario
            {
                Data = DateTime.Today,
                MultaEmPercentual = true,
                OrigemNrDocumentoEnum = OrigemNrDocumentoEnum.UsarSerial,
                AcoesDaRemessa = new List<ContratoBancarioAcoesDaRemessa>
                {
                    new ContratoBancarioAcoesDaRemessa
                    {
                        // A new contract starts with one remittance action, code "01" named
                        // "Remessa", in the open boleto status.
                        OcorrenciaCodigo = "01",
                        OcorrrenciaNome = "Remessa",
                        Status = StatusDeBoletoEnum.Open.To<int>()
                    }
                }
            };
        }

        /// <summary>
        /// Public check that the save paths call with only the new or changed linked companies.
        /// Example: ContaContabil "1.1.01", a company with ContaContabilParaBaixa "1.1.01" and
        /// NaoContabilizarRetorno false throws; with NaoContabilizarRetorno true it passes. A null
        /// ContaContabil also matches a company whose settlement account is null.
        /// </summary>
        public void ValidaEmpresasDoContrato(ContratoBancario contratoBancario, List<ContratoBancarioEmpresa> empresasDoContrato)
        {
            var contasParaBaixa = empresasDoContrato.Select(c => c.ContaContabilParaBaixa);
            // The bank account may match a company's settlement account only when return posting
            // is off.
            if (contasParaBaixa.Contains(contratoBancario.ContaContabil) && !contratoBancario.NaoContabilizarRetorno)
                throw new Exception("A conta contábil do banco não pode ser a mesma da conta de baixa para as empresas do contrato.");

            var empresasCodigos = empresasDoContrato.Select(c => c.EmpresaCodigo);
            // A linked company cannot be the contract's own main company.
            if (empresasCodigos.Contains(contratoBancario.EmpresaId))
                throw new Exception("A Empresa não pode ser a mesma do contrato");
        }

        /// <summary>
        /// The layout code comes from a new BancoItauCob444FrtsLayout on each call.
        /// </summary>
        public bool EhBancoFromtisComoCorrespondenteItau(string numeroDoBanco, string layoutCobranca)
        {
            var layoutCnab444Frts = new BancoItauCob444FrtsLayout().CodigoDoLayout;
            // True only for Itaú with the remittance layout equal to the CNAB 444 FRTS layout
            // code, ignoring case.
            return EhBancoItau(numeroDoBanco) && layoutCobranca.ToUpper().Equals(layoutCnab444Frts?.ToUpper());
        }

        /// <summary>
        /// Any name containing PIX after trimming and upper-casing matches, so "boleto_pix" is
        /// true; null or empty returns false.
        /// </summary>
        public bool EhLayoutPix(string layoutDeRemessa)
        {
            return !string.IsNullOrEmpty(layoutDeRemessa) && layoutDeRemessa.Trim().ToUpper().Contains("PIX");
        }
    }
}
