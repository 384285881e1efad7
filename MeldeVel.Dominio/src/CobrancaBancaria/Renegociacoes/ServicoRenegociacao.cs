/*
 * Loads, searches, labels and saves renegotiations for billing. The constructor stores its
 * collaborators and loads some lists once: local companies, payment conditions, the branches of
 * the logged company's database, the general parameters and the general configuration. Every later
 * call uses that snapshot. The id lookup loads the header, optionally fills its display labels,
 * then loads proposals and instalments and copies the header's control account onto each
 * instalment. The filter search builds its criteria by setting properties on filter objects
 * injected as fields, so each search overwrites the values left by the previous one. Salvar
 * derives the control account from the instalments, validates, then chooses insert or update by
 * Codigo.
 */
using System.Collections.Generic;
using System.Linq;
using FluentValidation;
using MeldeVel.Dominio.CobrancaBancaria.AdministracoesDeAprovacao;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.ConfiguracoesGeral;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao;
using MeldeVel.Dominio.CobrancaBancaria.Emails;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.ParametrosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.Renegociacoes.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.Renegociacoes.Ocorrencias;
using MeldeVel.Dominio.CobrancaBancaria.Renegociacoes.Parametros;
using MeldeVel.Dominio.Comum;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.FormasDePagamento;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.LogsCadastro;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.ParametroGerais;
using MeldeVel.Dominio.Sbo;
using MeldeVel.Dominio.Sbo.ContasContabils;
using MeldeVel.Dominio.Sbo.ContasRecebers;
using MeldeVel.Dominio.Sbo.CondicoesDePagamento;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Dominio.Sbo.LancamentosContabil;
using MeldeVel.Dominio.Sbo.NotasFiscal;
using MeldeVel.Dominio.Sbo.ReconciliacoesInterna;
using MeldeVel.Dominio.Sbo.Vendedores;
using MeldeVel.Dominio.Templates;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.RelatorioRenegociacoes;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Dominio.CobrancaBancaria.Renegociacoes
{
    public partial class ServicoRenegociacao : IServicoRenegociacao
    {
        private readonly IControleDeTransacao _controleDeTransacao;
        private readonly ITodasAsRenegociacao _todasAsRenegociacao;
        private readonly ITodasAsRenegociacaoParcela _todasAsParcelaRenegociada;
        private readonly ITodasAsRenegociacaoProposta _todasAsRenegociacaoProposta;
        private readonly IFiltraRenegociacaoPorParceiroId _filtraRenegociacaoPorParceiroId;
        private readonly IFiltraRenegociacaoPorData _filtraRenegociacaoPorData;
        private readonly IFiltraRenegociacaoPorStatus _filtraRenegociacaoPorStatus;
        private readonly ITodosOsParametroCobrancaBoleto _todosOsParametroCobrancaBoleto;
        private readonly IUsuarioConectado _usuarioConectado;
        private readonly ITodosOsParametroCobrancaObjeto _todosOsParametroCobrancaObjeto;
        private readonly ITodosOsParametroCobranca _todosOsParametroCobranca;
        private readonly IServicoDeDocumentoImpressao _servicoDeDocumentoImpressao;
        private readonly IServicoDeBoletoDeCobranca _servicoDeBoletoDeCobranca;
        private readonly IValidator<Renegociacao> _validatorDeRenegociacao;
        private readonly IServicoDeEmpresaLocal _servicoDeEmpresaLocal;
        private readonly IServicoDeAdministracaoAprovacaoCobranca _servicoDeAdministracaoAprovacaoCobranca;
        private readonly IServicoDeRenegociacaoParametro _servicoDeRenegociacaoParametro;
        private readonly ITodasAsAssinaturasAprovacaoCobranca _todasAsAssinaturasAprovacaoCobranca;
        private readonly ITodosOsContasAReceberDoSap _todosOsContasAReceberDoSap;
        private readonly ITodasAsNotasFiscalXmlDoSap _todasAsNotasFiscalXmlDoSap;
        private readonly ITodosOsBoletosDeCobranca _todosOsBoletosDeCobranca;
        private readonly IFiltraBoletoCobrancaPorNossoNumero _filtraBoletoCobrancaPorNossoNumero;
        private readonly IFiltraBoletoCobrancaPorParcela _filtraBoletoCobrancaPorParcela;
        private readonly ITodasAsRenegociacaoHistorico _todasAsRenegociacaoHistorico;
        /// <summary>
        /// Filled once in the constructor from IServicoDeEmpresaLocal.ObterTodas; later changes to
        /// companies are not seen by this instance.
        /// </summary>
        private readonly List<EmpresaLocal> _empresasLocals;
        /// <summary>
        /// Payment conditions read once at construction and kept for the lifetime of the instance.
        /// </summary>
        private readonly List<SboCondicaoDePagamento> _condicoesDePagamentos;
        private readonly IFiltraRenegociacaoPorIds _filtraRenegociacaoPorIds;
        private readonly IFiltraBoletoCobrancaPorIdDocumento _filtraBoletoCobrancaPorIdDocumento;
        private readonly ITodasAsReconciliacaoInternaSap _todasAsReconciliacaoInternaSap;
        private readonly IFiltraRenegociacaoPorEmpresaId _filtraRenegociacaoPorEmpresaId;
        private readonly IFiltraRenegociacaoPorFilialId _filtraRenegociacaoPorFilialId;
        private readonly ITodosOsDocumentosDoSap _todosOsDocumentosDoSap;
        private readonly ITodosSboVersion _todosSboVersion;
        private readonly IImpressaoDeRelatorioRenegociacao _impressaoDeRelatorioRenegociacao;
        private readonly ITodosOsParceiros _todosOsParceiros;
        private readonly IServicoDeEnvioDeEmail _servicoDeEnvioDeEmail;
        private readonly ITodasAsTemplateDeString _todasAsTemplateDeString;
        private readonly ITodosOsEnumeradores _todosOsEnumeradores;
        /// <summary>
        /// Branches of the logged company's database, read at construction. PreencherCombos uses
        /// them for the branch label, and ObterFiltros checks their count before it adds a branch
        /// criterion.
        /// </summary>
        private readonly List<Filial> _listaDeFilial;
        /// <summary>
        /// Composite format string with a single {0} placeholder, to be filled through
        /// string.Format or similar.
        /// </summary>
        private const string MenagemModeloDeAprovao = "Nenhum modelo de aprovação configurado para {0} no período vigente!";
        /// <summary>
        /// Zero is the "not set" value in this class: a Codigo of zero means a new renegotiation,
        /// and a StatusId or SerialDocumento of zero means no criterion.
        /// </summary>
        private const int ValorZero = 0;
        private readonly IBancoDeDadosAddon _bancoDeDadosAddon;
        private readonly IServicoLogCadastro _servicoLogCadastro;
        private readonly ITodasAsFormasDePagamento _todasAsFormasDePagamento;
        private readonly ITodosOsContratoBancario _todosOsContratoBancario;
        private readonly ITodosOsVendedoresSap _todosOsVendedoresSap;
        private readonly ITodosOsLancamentoContabilLinhaDoSap _todosOsLancamentoContabilLinhaDoSap;
        /// <summary>
        /// Snapshot taken from IServicoDeParametrosGerais.Obter in the constructor; it is not
        /// refreshed afterwards.
        /// </summary>
        private readonly ParametroGeral _parametroGerais;
        private readonly ITodasAsContaContabilDoSap _todasContasContabilSap;
        private readonly ITodasConfiguracoesGerais _todasConfiguracoesGerais;
        private readonly ITodosOsLancamentoContabilDoSap _todosOsLancamentoContabilDoSap;
        private readonly IServicoDeContratoBancario _servicoDeContratoBancario;
        private readonly ITodasAsRenegociacaoParcelaRateio _todasAsRenegociacaoParcelaRateio;

        /// <summary>
        /// General configuration read once through ITodasConfiguracoesGerais.Obter when the service
        /// is built.
        /// </summary>
        private readonly ConfiguracaoGeral _configuracaoGeral;

        /// <summary>
        /// Besides storing dependencies, the constructor runs queries: companies, payment
        /// conditions, branches of the logged database, general parameters and general
        /// configuration. Building an instance therefore costs several reads, and the results stay
        /// fixed until a new instance is created.
        /// </summary>
        public ServicoRenegociacao(
            IControleDeTransacao controleDeTransacao,
            ITodasAsRenegociacao todasAsRenegociacao,
            ITodasAsRenegociacaoParcela todasAsParcelaRenegociada,
            ITodasAsRenegociacaoProposta todasAsRenegociacaoProposta,
            IFiltraRenegociacaoPorParceiroId filtraRenegociacaoPorParceiroId,
            IFiltraRenegociacaoPorData filtraRenegociacaoPorData,
            IFiltraRenegociacaoPorStatus filtraRenegociacaoPorStatus,
            ITodosOsParametroCobrancaBoleto todosOsParametroCobrancaBoleto,
            IUsuarioConectado usuarioConectado,
            ITodosOsParametroCobrancaObjeto todosOsParametroCobrancaObjeto,
            ITodosOsParametroCobranca todosOsParametroCobranca,
            IServicoDeDocumentoImpressao servicoDeDocumentoImpressao,
            IServicoDeBoletoDeCobranca servicoDeBoletoDeCobranca,
            IValidator<Renegociacao> validatorDeRenegociacao,
            IDataDoServidor dataDoServidor,
            IServicoDeAdministracaoAprovacaoCobranca servicoDeAdministracaoAprovacaoCobranca,
            IServicoDeRenegociacaoParametro servicoDeRenegociacaoParametro,
            ITodasAsAssinaturasAprovacaoCobranca todasAsAssinaturasAprovacaoCobranca,
            ITodosOsContasAReceberDoSap todosOsContasAReceberDoSap,
            IServicoDeEmpresaLocal servicoDeEmpresaLocal,
            ITodasAsNotasFiscalXmlDoSap todasAsNotasFiscalXmlDoSap,
            ITodasAsSboCondicaoDePagamento todasAsSboCondicaoDePagamento,
            ITodosOsBoletosDeCobranca todosOsBoletosDeCobranca,
            IFiltraBoletoCobrancaPorNossoNumero filtraBoletoCobrancaPorNossoNumero,
            IFiltraBoletoCobrancaPorParcela filtraBoletoCobrancaPorParcela,
            ITodasAsRenegociacaoHistorico todasAsRenegociacaoHistorico,
            IFiltraRenegociacaoPorIds filtraRenegociacaoPorIds,
            IFiltraBoletoCobrancaPorIdDocumento filtraBoletoCobrancaPorIdDocumento,
            ITodasAsReconciliacaoInternaSap todasAsReconciliacaoInternaSap,
            IEmpresaLocalLogada empresaLocalLogada, 
            ITodasAsFiliais todasAsFiliais,
            IFiltraRenegociacaoPorEmpresaId filtraRenegociacaoPorEmpresaId,
            IFiltraRenegociacaoPorFilialId filtraRenegociacaoPorFilialId,
            ITodosOsDocumentosDoSap todosOsDocumentosDoSap,
            ITodosSboVersion todosSboVersion,
            IImpressaoDeRelatorioRenegociacao impressaoDeRelatorioRenegociacao,
            ITodosOsParceiros todosOsParceiros,
            IServicoDeEnvioDeEmail servicoDeEnvioDeEmail,
            ITodasAsTemplateDeString todasAsTemplateDeString,
            ITodosOsEnumeradores todosOsEnumeradores, 
            IBancoDeDadosAddon bancoDeDadosAddon,
            IServicoLogCadastro servicoLogCadastro,
            ITodasAsFormasDePagamento todasAsFormasDePagamento,
            ITodosOsContratoBancario todosOsContratoBancario, 
            ITodosOsVendedoresSap todosOsVendedoresSap,
            ITodosOsLancamentoContabilLinhaDoSap todosOsLancamentoContabilLinhaDoSap,
            ITodasAsContaContabilDoSap todasAsContaContabilDoSap,
            IServicoDeParametrosGerais servicoDeParametrosGerais,
            ITodasConfiguracoesGerais todasConfiguracoesGerais,
            ITodosOsLancamentoContabilDoSap todosOsLancamentoContabilDoSap,
            IServicoDeContratoBancario servicoDeContratoBancario,
            ITodasAsRenegociacaoParcelaRateio todasAsRenegociacaoParcelaRateio)
        {
            _filtraBoletoCobrancaPorIdDocumento = filtraBoletoCobrancaPorIdDocumento;
            _todasAsReconciliacaoInternaSap = todasAsReconciliacaoInternaSap;
            _filtraRenegociacaoPorEmpresaId = filtraRenegociacaoPorEmpresaId;
            _filtraRenegociacaoPorFilialId = filtraRenegociacaoPorFilialId;
            _todosOsDocumentosDoSap = todosOsDocumentosDoSap;
            _todosSboVersion = todosSboVersion;
            _impressaoDeRelatorioRenegociacao = impressaoDeRelatorioRenegociacao;
            _todosOsParceiros = todosOsParceiros;
            _servicoDeEnvioDeEmail = servicoDeEnvioDeEmail;
            _todasAsTemplateDeString = todasAsTemplateDeString;
            _todosOsEnumeradores = todosOsEnumeradores;
            _filtraRenegociacaoPorIds = filtraRenegociacaoPorIds;
            _servicoDeAdministracaoAprovacaoCobranca = servicoDeAdministracaoAprovacaoCobranca;
            _servicoDeRenegociacaoParametro = servicoDeRenegociacaoParametro;
            _todasAsAssinaturasAprovacaoCobranca = todasAsAssinaturasAprovacaoCobranca;
            _todosOsContasAReceberDoSap = todosOsContasAReceberDoSap;
            _todasAsNotasFiscalXmlDoSap = todasAsNotasFiscalXmlDoSap;
            _todosOsBoletosDeCobranca = todosOsBoletosDeCobranca;
            _filtraBoletoCobrancaPorNossoNumero = filtraBoletoCobrancaPorNossoNumero;
            _filtraBoletoCobrancaPorParcela = filtraBoletoCobrancaPorParcela;
            _todasAsRenegociacaoHistorico = todasAsRenegociacaoHistorico;
            _controleDeTransacao = controleDeTransacao;
            _todasAsRenegociacao = todasAsRenegociacao;
            _todasAsParcelaRenegociada = todasAsParcelaRenegociada;
            _todasAsRenegociacaoProposta = todasAsRenegociacaoProposta;
            _filtraRenegociacaoPorParceiroId = filtraRenegociacaoPorParceiroId;
            _filtraRenegociacaoPorData = filtraRenegociacaoPorData;
            _filtraRenegociacaoPorStatus = filtraRenegociacaoPorStatus;
            _todosOsParametroCobrancaBoleto = todosOsParametroCobrancaBoleto;
            _usuarioConectado = usuarioConectado;
            _todosOsParametroCobrancaObjeto = todosOsParametroCobrancaObjeto;
            _todosOsParametroCobranca = todosOsParametroCobranca;
            _servicoDeDocumentoImpressao = servicoDeDocumentoImpressao;
            _servicoDeBoletoDeCobranca = servicoDeBoletoDeCobranca;
            _validatorDeRenegociacao = validatorDeRenegociacao;
            _servicoDeEmpresaLocal = servicoDeEmpresaLocal;
            _empresasLocals = servicoDeEmpresaLocal.ObterTodas();
            _condicoesDePagamentos = todasAsSboCondicaoDePagamento.ObterTodas();
            // Only branches of empresaLocalLogada.BancoDeDados are loaded, so a renegotiation
            // whose FilialId belongs to another database gets an empty branch label.
            _listaDeFilial = todasAsFiliais.ObterTodas(empresaLocalLogada.BancoDeDados);
            _bancoDeDadosAddon = bancoDeDadosAddon;
            _servicoLogCadastro = servicoLogCadastro;
            _todasAsFormasDePagamento = todasAsFormasDePagamento;
            _todosOsContratoBancario = todosOsContratoBancario;
            _todosOsVendedoresSap = todosOsVendedoresSap;
            _todosOsLancamentoContabilLinhaDoSap = todosOsLancamentoContabilLinhaDoSap;
            _servicoLogCadastro = servicoLogCadastro;
            _todasContasContabilSap = todasAsContaContabilDoSap;
            _parametroGerais = servicoDeParametrosGerais.Obter();
            _todasContasContabilSap = todasAsContaContabilDoSap;
            _todasConfiguracoesGerais = todasConfiguracoesGerais;
            _todosOsLancamentoContabilDoSap = todosOsLancamentoContabilDoSap;
            _servicoDeContratoBancario = servicoDeContratoBancario;
            _todasAsRenegociacaoParcelaRateio = todasAsRenegociacaoParcelaRateio;
            _configuracaoGeral = todasConfiguracoesGerais.Obter();
        }

        /// <summary>
        /// Loads one renegotiation with its proposals and instalments. When preencherCombos is
        /// true, the same flag also goes to the proposal and instalment loaders, which then fill
        /// their own labels.
        /// </summary>
        public Renegociacao ObterRenegociacaoPor(int renegociacaoId, bool preencherCombos = false)
        {
            var renegociacao = _todasAsRenegociacao.ObterPor(renegociacaoId);

            // An unknown id returns null at once; no proposals, instalments or labels are loaded.
            if (renegociacao == null) return null;

            // The single header is wrapped in a list so the batch label routine can be reused;
            // with preencherCombos false it returns without doing anything.
            PreencherCombos(new List<Renegociacao> { renegociacao }, preencherCombos);
            renegociacao.Propostas = ObterPropostasPor(renegociacaoId, preencherCombos);
            renegociacao.ParcelaRenegociadas = ObterParcelaRenegociadaPor(renegociacaoId, preencherCombos);
            // Each instalment gets the header's control account and name. Salvar takes the header
            // value from the first instalment that has one, so after a reload every instalment
            // shows that same account.
            foreach (var parcelaRenegociacao in renegociacao.ParcelaRenegociadas)
            {
                parcelaRenegociacao.ContaControle = renegociacao.ContaControle;
                parcelaRenegociacao.ContaControleNome = renegociacao.ContaControleNome;
            }


            return renegociacao;
        }

        /// <summary>
        /// Searches renegotiations by the optional criteria in the filter. A null filter yields an
        /// empty criteria list and no labels are filled. Proposals
        /// and instalments are not loaded here.
        /// </summary>
        public List<Renegociacao> ObterRenegociacaoPor(FiltroRenegociacao filtroRenegociacao)
        {
            var filtros = ObterFiltros(filtroRenegociacao);
            var renegociacao = _todasAsRenegociacao.ObterPor(filtros.ToArray());
            PreencherCombos(renegociacao, filtroRenegociacao?.PreencherCombos ?? false);
            return renegociacao;
        }

        /// <summary>
        /// Fills the display label fields of each renegotiation. It returns early when the list is
        /// empty or the flag is false, and it throws if the list is null. Otherwise it makes one
        /// company query for all EmpresaIds, one enumeration query and one payment-method query,
        /// then matches each renegotiation in memory.
        /// </summary>
        public void PreencherCombos(List<Renegociacao> renegociacoes, bool preencherCombos)
        {
            if (!renegociacoes.Any() || !preencherCombos)
                return;
            var empresasLocais = _servicoDeEmpresaLocal.ObterPor(renegociacoes.Select(c => c.EmpresaId).ToList());
            var listaStatusRenegociacao = _todosOsEnumeradores.ObterTodos<StatusRenegociacaoEnum>();
            // Only payment methods of type Recebimento with medium Boleto are loaded, so a
            // renegotiation using any other method gets an empty payment label.
            var formasDePagamento = _todasAsFormasDePagamento.ObterPorTipo(TiposDaFormaDePagamento.Recebimento, MeiosDaFormaDePagamento.Boleto, null);
            renegociacoes.ForEach(renegociacao =>
            {
                // Each label has the form "code - name" when a match is found and is an empty
                // string when none is found. For example, FilialId 2 matching a branch named
                // Centro gives "2 - Centro".
                var empresaLocal = empresasLocais.FirstOrDefault(c => c.Codigo == renegociacao.EmpresaId);
                var filial = _listaDeFilial.FirstOrDefault(f => f.Codigo == renegociacao.FilialId);
                // Enumeration IDs are converted with To<int>() before being compared with
                // StatusId, and the label is the enumeration's Description.
                var status = listaStatusRenegociacao.FirstOrDefault(s => s.ID.To<int>() == renegociacao.StatusId);
                var formaDePagamento = formasDePagamento.FirstOrDefault(c => c.Codigo == renegociacao.FormaDePagamento);

                renegociacao.EmpresaCombo = empresaLocal != null ? $"{empresaLocal.Codigo} - {empresaLocal.NomeDaEmpresa}" : string.Empty;
                renegociacao.FilialCombo = filial != null ? $"{filial.Codigo} - {filial.NomeDaEmpresa}" : string.Empty;
                renegociacao.StatusCombo = status?.Description ?? string.Empty;
                renegociacao.FormaDePagamentoCombo = formaDePagamento != null ? $"{formaDePagamento.Codigo} - {formaDePagamento.Descricao}" : string.Empty;
                // The partner label needs only a non-empty NomeParceiro; CodigoParceiro is written
                // as it stands, even when it is empty.
                renegociacao.ParceiroCombo = !string.IsNullOrEmpty(renegociacao.NomeParceiro) ? $"{renegociacao.CodigoParceiro} - {renegociacao.NomeParceiro}" : string.Empty;
            });
        }

        /// <summary>
        /// Turns the optional criteria of the filter into a list of filter objects. Each criterion
        /// that is present sets a property on the matching injected filter and adds that filter,
        /// and all criteria are combined by the repository. Because the filters are shared fields,
        /// two searches running at the same time on one instance would overwrite each other's
        /// values.
        /// </summary>
        private List<IFiltroRenegociacao> ObterFiltros(FiltroRenegociacao filtroRenegociacao)
        {
            var filtros = new List<IFiltroRenegociacao>();

            if (filtroRenegociacao == null)
                return filtros;

            // Both ends of the range are normalised with FirstHour before the data filter receives
            // them. A date not given clears that end on this shared instance.
            _filtraRenegociacaoPorData.DataDeTermino = filtroRenegociacao.DataFinal?.FirstHour();
            _filtraRenegociacaoPorData.DataDeInicio = filtroRenegociacao.DataInicio?.FirstHour();
            // The date filter is added when either end is given. The other end has already been
            // set to null on the lines above, so that side of the range stays open.
            if (filtroRenegociacao.DataFinal.HasValue || filtroRenegociacao.DataInicio.HasValue) filtros.Add(_filtraRenegociacaoPorData);
            if (!string.IsNullOrEmpty(filtroRenegociacao.ParceiroId))
            {
                _filtraRenegociacaoPorParceiroId.ParceiroId = filtroRenegociacao.ParceiroId;
                filtros.Add(_filtraRenegociacaoPorParceiroId);
            }

            // StatusId zero means no status restriction.
            if (filtroRenegociacao.StatusId != ValorZero)
            {
                _filtraRenegociacaoPorStatus.StatusId = filtroRenegociacao.StatusId;
                filtros.Add(_filtraRenegociacaoPorStatus);
            }

            // RenegociacaoIds and EmpresaIds must not be null here, because Any is called on them
            // directly; an empty list simply adds no criterion.
            if (filtroRenegociacao.RenegociacaoIds.Any())
            {
                _filtraRenegociacaoPorIds.RenegociacaoIds = filtroRenegociacao.RenegociacaoIds;
                filtros.Add(_filtraRenegociacaoPorIds);
            }

            if (filtroRenegociacao.EmpresaIds.Any())
            {
                _filtraRenegociacaoPorEmpresaId.EmpresaIds = filtroRenegociacao.EmpresaIds;
                filtros.Add(_filtraRenegociacaoPorEmpresaId);
            }

            // The branch criterion is added only when the logged database has more than one branch
            // and FilialId is positive. With a single branch, or FilialId zero or negative,
            // results are not narrowed by branch.
            if (_listaDeFilial.Count > 1 && filtroRenegociacao.FilialId > 0)
            {
                _filtraRenegociacaoPorFilialId.FilialId = filtroRenegociacao.FilialId;
                filtros.Add(_filtraRenegociacaoPorFilialId);
            }

            // A document serial is turned into the ids of the renegotiations that own instalments
            // carrying that serial. GroupBy then Key removes repeats: instalments of
            // renegotiations 7, 7 and 9 give [7, 9].
            if (filtroRenegociacao.SerialDocumento != ValorZero)
            {
                // This reuses the same id filter object that RenegociacaoIds may have set earlier,
                // so the serial result replaces those ids, and that filter object is added to the
                // list a second time.
                _filtraRenegociacaoPorIds.RenegociacaoIds = _todasAsParcelaRenegociada.Obter(filtroRenegociacao.SerialDocumento).GroupBy(c => c.RenegociacaoId).Select(c => c.Key).ToList();
                filtros.Add(_filtraRenegociacaoPorIds);
            }

            return filtros;
        }

        /// <summary>
        /// The order matters. The control account is derived first so that the validator sees the
        /// header value. ValidateAndThrow raises a FluentValidation ValidationException on failure,
        /// and then nothing is saved. A Codigo of zero goes to AdicionarRenegociacao, and any other
        /// value goes to AtualizarRenegociacao.
        /// </summary>
        public void Salvar(Renegociacao renegociacao)
        {
            PreencherContaControle(renegociacao);
            _validatorDeRenegociacao.ValidateAndThrow(renegociacao);

            if (renegociacao.Codigo == ValorZero)
                AdicionarRenegociacao(renegociacao);
            else
                AtualizarRenegociacao(renegociacao);
        }

        /// <summary>
        /// Copies the control account and its name from the first instalment whose ContaControle is
        /// not empty, taking both from that same instalment. For instalments with "", "1.1.01" and
        /// "1.1.02", the header gets "1.1.01". When none has an account, or the list is empty, both
        /// fields become empty strings. ParcelaRenegociadas must not be null.
        /// </summary>
        private void PreencherContaControle(Renegociacao renegociacao)
        {
            var renegociacaoParcela = renegociacao.ParcelaRenegociadas.FirstOrDefault(parcela => !string.IsNullOrEmpty(parcela.ContaControle));
            renegociacao.ContaControle = renegociacaoParcela?.ContaControle ?? string.Empty;
            renegociacao.ContaControleNome = renegociacaoParcela?.ContaControleNome ?? string.Empty;

        }
    }
}
