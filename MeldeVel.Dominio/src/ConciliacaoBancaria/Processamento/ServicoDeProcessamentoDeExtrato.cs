/*
 * Reads stored bank statement processings and imports new ones. For queries, ObterPor(filtro)
 * turns the request into a list of filter objects and passes them to the repository. It can then
 * load all lines for the returned headers in one batch and attach them by ProcessamentoId.
 * PreencherCombo can finally rewrite raw codes into "code - name" display labels. The filter
 * objects are injected fields whose properties are overwritten on every ObterFiltros call, so they
 * hold the last request's values between calls. Import gets the new processings plus a list of
 * error messages, saves each processing in its own transaction, and only then raises the collected
 * errors as one exception.
 */
using MeldeVel.Dominio.ConciliacaoBancaria.Configuracoes;
using MeldeVel.Dominio.ConciliacaoBancaria.ExtratosOnline;
using MeldeVel.Dominio.ConciliacaoBancaria.Processamento.Filtros;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.Arquivos.ConciliacaoBancaria.OnlinePorApis;
using MeldeVel.Dominio;
using MeldeVel.Infra.Arquivos.ConciliacaoBancaria;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Sbo.ExtratosBancarios;
using System;
using MeldeVel.Dominio.Bancos;
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Comum;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.ParametroGerais.Certificados;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.Sbo;
using MeldeVel.Dominio.Sbo.ContasContabils;
using MeldeVel.Dominio.Sbo.ContasPagar;
using MeldeVel.Dominio.Sbo.ContasRecebers;
using MeldeVel.Dominio.Sbo.ItensDeFormulario;
using MeldeVel.Dominio.Sbo.LancamentosContabil;
using MeldeVel.Dominio.Sbo.PreLancamentoContabil;
using MeldeVel.Dominio.Sbo.ReconciliacoesExternas;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Dominio.Filiais;
using InfraTipos = MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Dominio.ConciliacaoBancaria.Processamento
{
    public partial class ServicoDeProcessamentoDeExtrato : IServicoDeProcessamentoDeExtrato
    {
        private readonly ITodosOsExtratoProcessamento _todosOsExtratoProcessamento;
        private readonly ITodosOsExtratoProcessamentoLinha _todosOsExtratoProcessamentoLinha;
        private readonly IControleDeTransacao _controleDeTransacao;
        private readonly IExtratoArquivo _extratoArquivo;
        private readonly IServicoDeExtratoConfiguracao _servicoDeExtratoConfiguracao;
        private readonly IDataDoServidor _dataDoServidor;
        private readonly IUsuarioConectado _usuarioConectado;
        private readonly IServicoDeExtratoBancario _servicoDeExtratoBancario;
        private readonly ITodasAsFiliais _todasAsFiliais;
        private readonly IServicoDeInfraArquivo _servicoDeInfraArquivo;


        private readonly ITodosOsSboExtratoBancario _todosOsSboExtratoBancario;
        /// <summary>
        /// The filter fields below are single instances reused for every query; ObterFiltros sets
        /// their properties before adding them, so a filter keeps the previous call's values until
        /// it is set again.
        /// </summary>
        private readonly IFiltraExtratoProcessamentoPorBanco _filtraExtratoProcessamentoPorBanco;

        private readonly IFiltraExtratoProcessamentoPorIds _filtraExtratoProcessamentoPorIds;

        private readonly IFiltraExtratoProcessamentoPorStatus _filtraExtratoProcessamentoPorStatus;

        private readonly IFiltraExtratoProcessamentoPorUsuario _filtraExtratoProcessamentoPorUsuario;
        private readonly IFiltraExtratoProcessamentoPorDataCriacao _filtraExtratoProcessamentoPorDataCriacao;
        private readonly IFiltraExtratoProcessamentoPorDataExtrato _filtraExtratoProcessamentoPorDataExtrato;
        private readonly IExtratoBancarioOnline _extratoBancarioOnline;
        private readonly IFabricaDeOrigemDeImportacaoDeExtratoApi _fabricaDeOrigemDeImportacaoDeExtratoApi;
        private readonly ITodosOsLancamentoContabilLinhaDoSap _todosOsLancamentoContabilLinhaDoSap;
        private readonly IDetalhesDaEmpresa _detalhesDaEmpresa;
        private readonly IInformacoesAmbiente _informacoesAmbiente;
        private readonly ITodosOsExtratoConfiguracao _todosOsExtratoConfiguracao;
        private readonly ITodosOsBancos _todosOsBancos;
        private readonly ITodasAsContasBancariasDaEmpresa _todasAsContasBancariasDaEmpresa;
        private readonly ITodosOsExtratoConfiguracaoCategoria _todosOsExtratoConfiguracaoCategoria;
        private readonly ITodosOsExtratoConfiguracaoCategoriaConta _todosOsExtratoConfiguracaoCategoriaConta;
        private readonly ITodosOsExtratoConfiguracaoHistoricoContaContabil _todosOsExtratoConfiguracaoHistoricoContaContabil;
        private readonly ITodasAsReconciliacaoExternaSap _todasAsReconciliacaoExternaSap;
        private readonly ITodosOsLancamentoContabilDoSap _todosOsLancamentoContabilDoSap;
        private readonly ITodasAsContaContabilDoSap _todasAsContaContabilDoSap;
        private readonly ITodasAsContasBancariasDoParceiro _todasAsContasBancariasDoParceiro;
        private readonly ITodosOsPreLancamentoContabilSap _todosOsPreLancamentoContabilSap;
        private readonly ITodosSboVersion _todosSboVersion;
        private readonly IServicoDeDocumentoImpressao _servicoDeDocumentoImpressao;
        private readonly IServicoDeEmpresaLocal _servicoDeEmpresaLocal;
        private readonly IEmpresaDoSapConectada _empresaDoSapConectada;
        private readonly ITodosOsContasAReceberDoSap _todosOsContasAReceberDoSap;
        private readonly ITodosOsContaPagarDoSap _todosOsContaPagarDoSap;
        private readonly ITodosOsCertificado _todosOsCertificado;
        private readonly ITodosOsSboItensDeFormulario _todosOsSboItensDeFormulario;
        private readonly IFiltraExtratoProcessamentoPorContaBancaria _filtraExtratoProcessamentoPorContaBancaria;
        private readonly IServicoCertificado _servicoCertificado;

        const string Ocorrencia206Cdb = "206";
        private ExtratoConfiguracao _extratoConfiguracao;
        private bool _ehSap10OuSuperior;
        private const int NumeroZero = 0;
        private readonly ITodosOsExtratoConfiguracaoContas _todosOsExtratoConfiguracaoContas;
        private readonly IServicoDeParceiro _servicoDeParceiro;

        public bool ChamdoPeloServico { get; set; }

        /// <summary>
        /// Only stores the injected collaborators in fields; all querying and importing happens in
        /// the methods below.
        /// </summary>
        public ServicoDeProcessamentoDeExtrato(
            ITodosOsExtratoProcessamento todosOsExtratoProcessamento,
            ITodosOsExtratoProcessamentoLinha todosOsExtratoProcessamentoLinha,
            IControleDeTransacao controleDeTransacao,
            IExtratoArquivo extratoArquivo,
            IServicoDeExtratoConfiguracao servicoDeExtratoConfiguracao,
            IDataDoServidor dataDoServidor,
            IUsuarioConectado usuarioConectado,
            IServicoDeExtratoBancario servicoDeExtratoBancario,
            ITodasAsFiliais todasAsFiliais,
            IServicoDeInfraArquivo servicoDeInfraArquivo,
            IDetalhesDaEmpresa detalhesDaEmpresa,
            ITodosOsSboExtratoBancario todosOsSboExtratoBancario,
            ITodosOsLancamentoContabilLinhaDoSap todosOsLancamentoContabilLinhaDoSap,
            IFiltraExtratoProcessamentoPorBanco filtraExtratoProcessamentoPorBanco, 
            IFiltraExtratoProcessamentoPorIds filtraExtratoProcessamentoPorIds,
            IFiltraExtratoProcessamentoPorStatus filtraExtratoProcessamentoPorStatus, 
            IFiltraExtratoProcessamentoPorUsuario filtraExtratoProcessamentoPorUsuario, 
            IFiltraExtratoProcessamentoPorDataCriacao filtraExtratoProcessamentoPorDataCriacao,
            IFiltraExtratoProcessamentoPorDataExtrato filtraExtratoProcessamentoPorDataExtrato,
            IExtratoBancarioOnline extratoBancarioOnline,
            IFabricaDeOrigemDeImportacaoDeExtratoApi fabricaDeOrigemDeImportacaoDeExtratoApi,
            IInformacoesAmbiente informacoesAmbiente,
            ITodosOsExtratoConfiguracao todosOsExtratoConfiguracao,
            ITodosOsBancos todosOsBancos, 
            ITodasAsContasBancariasDaEmpresa todasAsContasBancariasDaEmpresa,
            ITodosOsExtratoConfiguracaoCategoria todosOsExtratoConfiguracaoCategoria,
            ITodosOsExtratoConfiguracaoCategoriaConta todosOsExtratoConfiguracaoCategoriaConta,
            ITodosOsExtratoConfiguracaoHistoricoContaContabil todosOsExtratoConfiguracaoHistoricoContaContabil,
            ITodasAsReconciliacaoExternaSap todasAsReconciliacaoExternaSap,
            ITodosOsLancamentoContabilDoSap todosOsLancamentoContabilDoSap,
            ITodasAsContaContabilDoSap todasAsContaContabilDoSap,
            ITodasAsContasBancariasDoParceiro todasAsContasBancariasDoParceiro,
            ITodosOsPreLancamentoContabilSap todosOsPreLancamentoContabilSap,
            ITodosSboVersion todosSboVersion,
            IServicoDeDocumentoImpressao servicoDeDocumentoImpressao, IServicoDeEmpresaLocal servicoDeEmpresaLocal, IEmpresaDoSapConectada empresaDoSapConectada, ITodosOsContasAReceberDoSap todosOsContasAReceberDoSap, ITodosOsContaPagarDoSap todosOsContaPagarDoSap, ITodosOsCertificado todosOsCertificado, ITodosOsSboItensDeFormulario todosOsSboItensDeFormulario, IFiltraExtratoProcessamentoPorContaBancaria filtraExtratoProcessamentoPorContaBancaria, IServicoCertificado servicoCertificado, ITodosOsExtratoConfiguracaoContas todosOsExtratoConfiguracaoContas, IServicoDeParceiro servicoDeParceiro)
        {
            _todosOsExtratoProcessamento = todosOsExtratoProcessamento;
            _todosOsExtratoProcessamentoLinha = todosOsExtratoProcessamentoLinha;
            _controleDeTransacao = controleDeTransacao;
            _extratoArquivo = extratoArquivo;
            _servicoDeExtratoConfiguracao = servicoDeExtratoConfiguracao;
            _dataDoServidor = dataDoServidor;
            _usuarioConectado = usuarioConectado;
            _servicoDeExtratoBancario = servicoDeExtratoBancario;
            _todasAsFiliais = todasAsFiliais;
            _servicoDeInfraArquivo = servicoDeInfraArquivo;
            _detalhesDaEmpresa = detalhesDaEmpresa;
            _todosOsSboExtratoBancario = todosOsSboExtratoBancario;
            _todosOsLancamentoContabilLinhaDoSap = todosOsLancamentoContabilLinhaDoSap;
            _filtraExtratoProcessamentoPorBanco = filtraExtratoProcessamentoPorBanco;
            _filtraExtratoProcessamentoPorIds = filtraExtratoProcessamentoPorIds;
            _filtraExtratoProcessamentoPorStatus = filtraExtratoProcessamentoPorStatus;
            _filtraExtratoProcessamentoPorUsuario = filtraExtratoProcessamentoPorUsuario;
            _filtraExtratoProcessamentoPorDataCriacao = filtraExtratoProcessamentoPorDataCriacao;
            _filtraExtratoProcessamentoPorDataExtrato = filtraExtratoProcessamentoPorDataExtrato;
            _extratoBancarioOnline = extratoBancarioOnline;
            _fabricaDeOrigemDeImportacaoDeExtratoApi = fabricaDeOrigemDeImportacaoDeExtratoApi;
            _informacoesAmbiente = informacoesAmbiente;
            _todosOsExtratoConfiguracao = todosOsExtratoConfiguracao;
            _todosOsBancos = todosOsBancos;
            _todasAsContasBancariasDaEmpresa = todasAsContasBancariasDaEmpresa;
            _todosOsExtratoConfiguracaoCategoria = todosOsExtratoConfiguracaoCategoria;
            _todosOsExtratoConfiguracaoCategoriaConta = todosOsExtratoConfiguracaoCategoriaConta;
            _todosOsExtratoConfiguracaoHistoricoContaContabil = todosOsExtratoConfiguracaoHistoricoContaContabil;
            _todasAsReconciliacaoExternaSap = todasAsReconciliacaoExternaSap;
            _todosOsLancamentoContabilDoSap = todosOsLancamentoContabilDoSap;
            _todasAsContaContabilDoSap = todasAsContaContabilDoSap;
            _todasAsContasBancariasDoParceiro = todasAsContasBancariasDoParceiro;
            _todosOsPreLancamentoContabilSap = todosOsPreLancamentoContabilSap;
            _todosSboVersion = todosSboVersion;
            _servicoDeDocumentoImpressao = servicoDeDocumentoImpressao;
            _servicoDeEmpresaLocal = servicoDeEmpresaLocal;
            _empresaDoSapConectada = empresaDoSapConectada;
            _todosOsContasAReceberDoSap = todosOsContasAReceberDoSap;
            _todosOsContaPagarDoSap = todosOsContaPagarDoSap;
            _todosOsCertificado = todosOsCertificado;
            _todosOsSboItensDeFormulario = todosOsSboItensDeFormulario;
            _filtraExtratoProcessamentoPorContaBancaria = filtraExtratoProcessamentoPorContaBancaria;
            _servicoCertificado = servicoCertificado;
            _todosOsExtratoConfiguracaoContas = todosOsExtratoConfiguracaoContas;
            _servicoDeParceiro = servicoDeParceiro;
        }

        /// <summary>
        /// Straight delegation to the repository; what comes back for an id that does not exist is
        /// decided there.
        /// </summary>
        public ExtratoProcessamento ObterPor(int id)
        {
            return _todosOsExtratoProcessamento.ObterPor(id);
        }

        /// <summary>
        /// Filters first, then optional lines, then optional labels. Labels are applied last, so
        /// lines are attached while BancoCodigo still holds the raw code.
        /// </summary>
        public List<ExtratoProcessamento> ObterPor(FiltraExtratoProcessamento filtro)
        {

            // The filter list always holds at least the two date filters, so the repository never
            // gets an empty array from here.
            List<IFiltraExtratoProcessamento> filtros = ObterFiltros(filtro);
            List<ExtratoProcessamento> extratoProcessamento = ObterPor(filtros.ToArray());

            // Without lines, the headers still get their bank labels when PreencherCombos is set.
            if (!filtro.ComLinhas)
            {
                PreencherCombo(filtro.PreencherCombos, extratoProcessamento);

                return extratoProcessamento;
            }

            // Collects the header ids, for example 5 and 7, so all their lines can be fetched with
            // a single repository call instead of one call per header.
            var ids = extratoProcessamento.Select(x => x.Id).ToList();

            List<ExtratoProcessamentoLinha> linhas = ObterLinhasPor(ids.ToArray());

            extratoProcessamento.ForEach(e =>
            {
                // Each header gets only the lines whose ProcessamentoId equals its Id; with
                // headers 5 and 7, lines of 5 go to header 5, and a header with no lines gets an
                // empty list rather than null.
                e.Linhas = linhas.Where(l => l.ProcessamentoId == e.Id).ToList();
            });

            // The lines are not given labels here, only the headers, because PreencherCombo
            // receives just the header list.
            PreencherCombo(filtro.PreencherCombos, extratoProcessamento);

            return extratoProcessamento;
        }

        /// <summary>
        /// Replaces codes in place with readable labels, for example BancoCodigo "001" becomes "001
        /// - " followed by the configured bank name. After one call the field no longer holds the
        /// bare code, so a second call on the same objects finds no match and leaves it as is.
        /// </summary>
        private void PreencherCombo(bool preencherCombos, List<ExtratoProcessamento> extratosProcessamentos = null,
            List<ExtratoProcessamentoLinha> extratoProcessamentoLinhas = null)
        {
            // Returning early skips loading three full tables when no labels are wanted.
            if (preencherCombos == false) return;

            // All configurations, branches and form items are loaded once per call and then
            // searched in memory for every record.
            List<ExtratoConfiguracao> extratosConfiguracao = _todosOsExtratoConfiguracao.ObterTodas();
            List<Filial> filiais = _todasAsFiliais.ObterTodas();
            List<SboItensDeFormulario> itemsDeFormulario = _todosOsSboItensDeFormulario.ObterTodos();

            if (extratosProcessamentos != null)
            {
                extratosProcessamentos.ForEach(d =>
                {
                    // The first configuration with the same bank code wins; with no match the code
                    // is left unchanged.
                    ExtratoConfiguracao config = extratosConfiguracao.FirstOrDefault(f => f.BancoCodigo == d.BancoCodigo);

                    if (config != null) d.BancoCodigo = config.BancoCodigo + " - " + config.BancoNome;
                });
            }

            if (extratoProcessamentoLinhas != null)
            {
                extratoProcessamentoLinhas.ForEach(l =>
                {
                    // Every lookup uses the raw codes still on the line, so all lookups are done
                    // before any field below is overwritten with its label.
                    var filial = filiais.FirstOrDefault(f => f.Codigo == l.CodigoDaFilial);
                    var config = extratosConfiguracao.FirstOrDefault(b => b.BancoCodigo == l.BancoOrigem);
                    var itemDeFormulario = itemsDeFormulario.FirstOrDefault(i => i.Codigo == l.ItemFormularioPadrao);

                    var banco = extratosConfiguracao.FirstOrDefault(f => f.BancoCodigo == l.Banco);

                    if (filial != null) l.NomeEmpresa = string.Format("{0} - {1}", filial.Codigo, filial.NomeDaEmpresa);
                    if (banco != null) l.Banco = banco.BancoCodigo + " - " + banco.BancoNome;
                    // These two descriptions are set for every line, matched or not, as the
                    // numeric value followed by the enum's description text.
                    l.TipoOperacaoDescricao = string.Format("{0} - {1}", l.TipoDeOperacao, l.TipoDeOperacaoEnum.GetDescription());
                    l.TipoLancamentoDescricao = string.Format("{0} - {1}", l.TipoDeLancamento, l.TipoDeLancamentoEnum.GetDescription());

                    if (config != null) l.BancoOrigem = config.BancoCodigo + " - " + config.BancoNome;
                    if (itemDeFormulario != null) l.ItemDeFormularioDescricao = string.Format("{0} - {1}", itemDeFormulario.Codigo, itemDeFormulario.Descricao);

                });
            }
        }

        /// <summary>
        /// Optional filters are added only when the request carries a value for them; the two date
        /// filters are added on every call.
        /// </summary>
        private List<IFiltraExtratoProcessamento> ObterFiltros(FiltraExtratoProcessamento filtro)
        {
            var filtros = new List<IFiltraExtratoProcessamento>();

            if (!string.IsNullOrEmpty(filtro.BancoCodigo))
            {
                _filtraExtratoProcessamentoPorBanco.BancoCodigo = filtro.BancoCodigo;
                filtros.Add(_filtraExtratoProcessamentoPorBanco);
            }

            // StatusIds and ListaIds must not be null, because Any is called on them directly.
            if (filtro.StatusIds.Any())
            {
                _filtraExtratoProcessamentoPorStatus.StatusIds = filtro.StatusIds;

                filtros.Add(_filtraExtratoProcessamentoPorStatus);
            }

            if (filtro.ListaIds.Any())
            {
                _filtraExtratoProcessamentoPorIds.Ids = filtro.ListaIds;

                filtros.Add(_filtraExtratoProcessamentoPorIds);
            }

            if (!string.IsNullOrEmpty(filtro.UsuarioProcesso))
            {
                _filtraExtratoProcessamentoPorUsuario.UsuarioProcesso = filtro.UsuarioProcesso;
                filtros.Add(_filtraExtratoProcessamentoPorUsuario);
            }

            if (!string.IsNullOrEmpty(filtro.ContaBancaria))
            {
                // Keeps only the text before the first dash, so "12345-6" becomes "12345"; a value
                // with no dash is kept whole.
                _filtraExtratoProcessamentoPorContaBancaria.ContaBancaria = filtro.ContaBancaria.Split('-')[0];
                filtros.Add(_filtraExtratoProcessamentoPorContaBancaria);
            }

            // The date filters are added even when the request leaves the dates unset; how an
            // unset range narrows the result is decided inside those filter classes.
            _filtraExtratoProcessamentoPorDataCriacao.DataDeInicio = filtro.DataCriacaoIni;
            _filtraExtratoProcessamentoPorDataCriacao.DataDeTermino = filtro.DataCriacaoFim;
            filtros.Add(_filtraExtratoProcessamentoPorDataCriacao);

            _filtraExtratoProcessamentoPorDataExtrato.DataDeInicio = filtro.DataExtratoIni;
            _filtraExtratoProcessamentoPorDataExtrato.DataDeTermino = filtro.DataExtratoFim;
            filtros.Add(_filtraExtratoProcessamentoPorDataExtrato);

            return filtros;
        }

        /// <summary>
        /// Loads the lines of many processings in one call; labels are applied only on request, and
        /// no header list is passed to PreencherCombo.
        /// </summary>
        public List<ExtratoProcessamentoLinha> ObterLinhasPor(int[] processamentoIds, bool preencherCombo = false)
        {
            List<ExtratoProcessamentoLinha> linhas = _todosOsExtratoProcessamentoLinha.ObterTodosPor(processamentoIds);

            if (preencherCombo)
            {
                PreencherCombo(preencherCombo, null, linhas);
            }

            return linhas;
        }

        /// <summary>
        /// With no arguments, params passes an empty array to the repository.
        /// </summary>
        public List<ExtratoProcessamento> ObterPor(params IFiltraExtratoProcessamento[] filtros)
        {
            return _todosOsExtratoProcessamento.ObterPor(filtros);
        }

        /// <summary>
        /// Either a file is imported with a chosen bank configuration, or fileName is left empty
        /// and the other arguments drive the import. barraDeProgresso receives the current step,
        /// the total and a message.
        /// </summary>
        public void Importar(ExtratoConfiguracao extratoConfiguracao = null, string fileName = null, List<OrigemDeImportacaoDeExtratoApi> origemDeImportacaoDeExtratoApi = null, Action<int, int, string> barraDeProgresso = null)
        {
            // A file name needs a saved configuration: a null configuration, or one whose Id is 0,
            // stops the import before anything is read.
            if (!string.IsNullOrEmpty(fileName) && (extratoConfiguracao == null || extratoConfiguracao.Id == 0)) throw new Exception("Não existe Banco selecionado!");

            // Item1 holds the processings ready to save and Item2 the error messages collected
            // while building them; an error there does not stop the valid ones from being saved.
            var resultado = ObterNovoImportacaoDeMovimentoDeExtratoBancario(extratoConfiguracao, fileName, origemDeImportacaoDeExtratoApi, barraDeProgresso);
            var processamentos = resultado.Item1;
            var erros = resultado.Item2;
            int contador = 0;

            foreach (var processamento in processamentos)
            {
                contador++;
                // The counter starts at 1, so with three processings the bar reports 1/3, 2/3 and
                // 3/3.
                barraDeProgresso?.Invoke(contador, processamentos.Count, "Aguarde...Gravando os dados do arquivo [" + processamento.Descricao + "] no banco de dados...");

                // One transaction per processing: processings saved earlier stay saved if a later
                // one fails.
                using (IControleDeTransacao controleDeTransacao = _controleDeTransacao.Crie())
                {
                    // The header is inserted first because its generated id is the foreign key
                    // every line needs.
                    int processamentoId = _todosOsExtratoProcessamento.Incluir(processamento);

                    // Stamping the id on each line before the bulk insert ties the lines to the
                    // header just created.
                    processamento.Linhas.ForEach(l => l.ProcessamentoId = processamentoId);

                    _todosOsExtratoProcessamentoLinha.Incluir(processamento.Linhas.ToArray());

                    // Reached only when both inserts succeed; an exception skips it and leaves the
                    // block while the unit is still incomplete.
                    controleDeTransacao.Complete();
                }
            }

            // Errors are raised only after every buildable processing has been saved; two messages
            // become one exception whose text has two lines.
            if (!erros.Any()) return;

            throw new Exception(string.Join("\n", erros));
        }
    }
}
