/*
 * Imports a bank's collection return file into a RetornoCobranca record and answers queries over
 * stored returns, their occurrences and accounting entries. AdicionarRetorno validates the file
 * and has the contract's current-account object parse it. It turns each parsed record into an
 * occurrence, applies Itau-only modality rules, and hands the whole return to SalvarRetorno in one
 * call. Query methods load data by id or filter and, when asked, fill display descriptions in
 * place through PreencherCombo. Local companies, the SAP version flag and the non-cancelled status
 * list are read once in the constructor and shared by every later call on the instance, while
 * ChamadoPeloServico decides how AdicionarRetorno reports failures.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MeldeVel.Dominio.Bancos;
using MeldeVel.Dominio.CobrancaBancaria.BancoCamposDaOcorrencia;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.ConfiguracoesGeral;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.Excecoes;
using MeldeVel.Dominio.CobrancaBancaria.ModalidadesDoBanco;
using MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.ServicoDeLayouts;
using MeldeVel.Dominio.Sbo.TaxOne;
using MeldeVel.Dominio.Comum;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.Comum.VencimentosEmDiaUtils;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.ParametroGerais;
using MeldeVel.Dominio.Sbo;
using MeldeVel.Dominio.Sbo.Adiantamentos;
using MeldeVel.Dominio.Sbo.CentrosDeCusto;
using MeldeVel.Dominio.Sbo.ContasContabils;
using MeldeVel.Dominio.Sbo.ContasRecebers;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Dominio.Sbo.LancamentosContabil;
using MeldeVel.Dominio.Templates;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca
{
    public partial class ServicoDeRetornoDeCobranca : IServicoDeRetornoDeCobranca
    {
        #region Constructor

        /// <summary>
        /// Takes every repository and service by injection. Beyond storing them, it makes three
        /// calls whose results stay fixed for the instance's life: the list of local companies,
        /// whether SAP is version 10 or later, and the list of statuses other than Cancelado.
        /// </summary>
        public ServicoDeRetornoDeCobranca(
            ITodosOsRetornoCobranca todosOsRetornoCobranca,
            ITodosOsRetornoCobrancaOcorrenciaMotivo todosOsRetornoCobrancaOcorrenciaMotivo,
            ITodosOsRetornoCobrancaOcorrencia todosOsRetornoCobrancaOcorrencia,
            ITodosOsRetornoCobrancaLancamento todosOsRetornoCobrancaLancamento,
            IFiltraRetornoCobrancaPorContrato filtraRetornoCobrancaPorContrato,
            IFiltraRetornoCobrancaPorData filtraRetornoCobrancaPorData,
            IFiltraRetornoCobrancaPorStatus filtraRetornoCobrancaPorStatus,
            IControleDeTransacao controleDeTransacao,
            IServicoDeContratoBancario servicoDeContratoBancario,
            IServicoDeConfiguracoesGerais servicoDeConfiguracoesGerais,
            IServicoDeRetornoBancoConfiguracao servicoDeRetornoBancoConfiguracao,
            ITodosOsBancos todosOsBancos,
            IServicoDeBoletoDeCobranca servicoDeBoletoDeCobranca,
            ITodosOsEnumeradores todosOsEnumeradores,
            IServicoDeEmpresaLocal servicoDeEmpresaLocal,
            ITodosOsBoletoDeCobrancaParcela todosOsBoletoDeCobrancaParcela,
            ITodosOsDocumentosDoSap todosOsDocumentosDoSap,
            ITodasAsParcelasDosDocumentosDoSap todasAsParcelasDosDocumentosDoSap,
            IServicoDeContaCorrente servicoDeContaCorrente,
            ITodosOsBancoCampoDaOcorrencia todosOsBancoCampoDaOcorrencia,
            ITodasAsModalidadeDoBanco todasAsModalidadeDoBanco,
            IServicoDeSboCentroDeCusto servicoDeSboCentroDeCusto,
            ITodasAsBoletoDeCobrancaSituacao todasAsBoletoDeCobrancaSituacao,
            ITodasAsTaxOneEntidade todasAsTaxOneEntidade,
            ITodasAsTemplateDeString todasAsTemplateDeString,
            ITodosOsParceiros todosOsParceiros,
            ITodosOsContasAReceberDoSap todosOsContasAReceberDoSap,
            ITodasAsContasBancariasDaEmpresa todasAsContasBancariasDaEmpresa,
            ITodosOsLancamentoContabilDoSap todosOsLancamentoContabilDoSap,
            ITodosOsLancamentoContabilLinhaDoSap todosOsLancamentoContabilLinhaDoSap,
            ITodosOsAdiantamentoDeCliente todosOsAdiantamentoDeCliente,
            IServicoDeInfraArquivo servicoDeInfraArquivo,
            ITodasAsContaContabilDoSap todasAsContaContabilDoSap,
            ITodosOsParametrosGerais todosOsParametrosGerais,
            ITodosOsBoletoDeCobrancaHistorico todosOsBoletoDeCobrancaHistorico,
            ITodosOsBoletosDeCobranca todosOsBoletosDeCobranca,
            IUsuarioConectado usuarioConectado,
            IInformacoesAmbiente informacoesAmbiente,
            ITodosOsRetornoCobrancaOcorrenciaRateioCredito todosOsRetornoCobrancaOcorrenciaRateioCredito,
            ITodosSboVersion todosSboVersion,
            IDetalhesDaEmpresa detalhesDaEmpresa,
            IServicoVencimentoDiaUtil servicoVencimentoDiaUtil)
        {
            _todosOsRetornoCobranca = todosOsRetornoCobranca;
            _todosOsRetornoCobrancaOcorrenciaMotivo = todosOsRetornoCobrancaOcorrenciaMotivo;
            _todosOsRetornoCobrancaOcorrencia = todosOsRetornoCobrancaOcorrencia;
            _todosOsRetornoCobrancaLancamento = todosOsRetornoCobrancaLancamento;
            _filtraRetornoCobrancaPorContrato = filtraRetornoCobrancaPorContrato;
            _filtraRetornoCobrancaPorData = filtraRetornoCobrancaPorData;
            _filtraRetornoCobrancaPorStatus = filtraRetornoCobrancaPorStatus;
            _controleDeTransacao = controleDeTransacao;
            _servicoDeContratoBancario = servicoDeContratoBancario;
            _servicoDeConfiguracoesGerais = servicoDeConfiguracoesGerais;
            _servicoDeRetornoBancoConfiguracao = servicoDeRetornoBancoConfiguracao;
            _todosOsBancos = todosOsBancos;
            _servicoDeBoletoDeCobranca = servicoDeBoletoDeCobranca;
            _todosOsEnumeradores = todosOsEnumeradores;
            _todosOsBoletoDeCobrancaParcela = todosOsBoletoDeCobrancaParcela;
            _todosOsDocumentosDoSap = todosOsDocumentosDoSap;
            _todasAsParcelasDosDocumentosDoSap = todasAsParcelasDosDocumentosDoSap;
            _servicoDeContaCorrente = servicoDeContaCorrente;
            _todosOsBancoCampoDaOcorrencia = todosOsBancoCampoDaOcorrencia;
            _todasAsModalidadeDoBanco = todasAsModalidadeDoBanco;
            _servicoDeSboCentroDeCusto = servicoDeSboCentroDeCusto;
            _todasAsBoletoDeCobrancaSituacao = todasAsBoletoDeCobrancaSituacao;
            _todasAsTaxOneEntidade = todasAsTaxOneEntidade;
            _todasAsTemplateDeString = todasAsTemplateDeString;
            _todosOsParceiros = todosOsParceiros;
            _todosOsContasAReceberDoSap = todosOsContasAReceberDoSap;
            _todasAsContasBancariasDaEmpresa = todasAsContasBancariasDaEmpresa;
            _todosOsLancamentoContabilDoSap = todosOsLancamentoContabilDoSap;
            _todosOsLancamentoContabilLinhaDoSap = todosOsLancamentoContabilLinhaDoSap;
            _todosOsAdiantamentoDeCliente = todosOsAdiantamentoDeCliente;
            _servicoDeInfraArquivo = servicoDeInfraArquivo;
            _todasAsContaContabilDoSap = todasAsContaContabilDoSap;
            _todosOsParametrosGerais = todosOsParametrosGerais;
            _todosOsBoletoDeCobrancaHistorico = todosOsBoletoDeCobrancaHistorico;
            _todosOsBoletosDeCobranca = todosOsBoletosDeCobranca;
            _usuarioConectado = usuarioConectado;
            _informacoesAmbiente = informacoesAmbiente;
            _todosOsRetornoCobrancaOcorrenciaRateioCredito = todosOsRetornoCobrancaOcorrenciaRateioCredito;
            _detalhesDaEmpresa = detalhesDaEmpresa;
            _servicoVencimentoDiaUtil = servicoVencimentoDiaUtil;

            #region Empresas Locais

            _servicoDeEmpresaLocal = servicoDeEmpresaLocal;
            // Read eagerly here, so constructing the service already queries the local company
            // store.
            _empresasLocal = servicoDeEmpresaLocal.ObterTodas();

            #endregion

            _ehSap10OuSuperior = todosSboVersion.EhSap10OuSuperior();
            //Esse list de StatusDeBoleto é usado para buscar todos os Boleto que não seja de Status Cancelado
            _statusDoBoletoSemCancelado = ObterTodosOsStatusDeBoletoDeCobranca().Where(x => x != StatusDeBoletoEnum.Cancelado).Select(x => x.To<int>()).ToList();
        }

        #endregion

        #region Campos

        /// <summary>
        /// Dependencies assigned once by the constructor; being readonly, none can be swapped after
        /// construction.
        /// </summary>
        private readonly ITodosOsRetornoCobranca _todosOsRetornoCobranca;
        private readonly ITodosOsRetornoCobrancaOcorrenciaMotivo _todosOsRetornoCobrancaOcorrenciaMotivo;
        private readonly ITodosOsRetornoCobrancaOcorrencia _todosOsRetornoCobrancaOcorrencia;
        private readonly ITodosOsRetornoCobrancaLancamento _todosOsRetornoCobrancaLancamento;
        private readonly IFiltraRetornoCobrancaPorContrato _filtraRetornoCobrancaPorContrato;
        private readonly IFiltraRetornoCobrancaPorData _filtraRetornoCobrancaPorData;
        private readonly IFiltraRetornoCobrancaPorStatus _filtraRetornoCobrancaPorStatus;
        private readonly IControleDeTransacao _controleDeTransacao;
        private readonly IServicoDeContratoBancario _servicoDeContratoBancario;
        private readonly IServicoDeConfiguracoesGerais _servicoDeConfiguracoesGerais;
        private readonly IServicoDeRetornoBancoConfiguracao _servicoDeRetornoBancoConfiguracao;
        private readonly ITodosOsBancos _todosOsBancos;
        private readonly IServicoDeBoletoDeCobranca _servicoDeBoletoDeCobranca;
        private readonly ITodosOsEnumeradores _todosOsEnumeradores;
        private readonly ITodosOsBoletoDeCobrancaParcela _todosOsBoletoDeCobrancaParcela;
        private readonly ITodosOsDocumentosDoSap _todosOsDocumentosDoSap;
        private readonly ITodasAsParcelasDosDocumentosDoSap _todasAsParcelasDosDocumentosDoSap;
        private readonly IServicoDeContaCorrente _servicoDeContaCorrente;
        private readonly ITodosOsBancoCampoDaOcorrencia _todosOsBancoCampoDaOcorrencia;
        private readonly ITodasAsModalidadeDoBanco _todasAsModalidadeDoBanco;
        private readonly IServicoDeSboCentroDeCusto _servicoDeSboCentroDeCusto;
        private readonly ITodasAsBoletoDeCobrancaSituacao _todasAsBoletoDeCobrancaSituacao;
        private readonly ITodasAsTaxOneEntidade _todasAsTaxOneEntidade;
        private readonly ITodasAsTemplateDeString _todasAsTemplateDeString;
        private readonly ITodosOsParceiros _todosOsParceiros;
        private readonly ITodosOsContasAReceberDoSap _todosOsContasAReceberDoSap;
        private readonly ITodasAsContasBancariasDaEmpresa _todasAsContasBancariasDaEmpresa;
        private readonly ITodosOsLancamentoContabilDoSap _todosOsLancamentoContabilDoSap;
        private readonly ITodosOsLancamentoContabilLinhaDoSap _todosOsLancamentoContabilLinhaDoSap;
        private readonly ITodosOsAdiantamentoDeCliente _todosOsAdiantamentoDeCliente;
        private readonly IServicoDeInfraArquivo _servicoDeInfraArquivo;
        private readonly ITodasAsContaContabilDoSap _todasAsContaContabilDoSap;
        private readonly ITodosOsParametrosGerais _todosOsParametrosGerais;
        private readonly ITodosOsBoletoDeCobrancaHistorico _todosOsBoletoDeCobrancaHistorico;
        private readonly ITodosOsBoletosDeCobranca _todosOsBoletosDeCobranca;
        private readonly IUsuarioConectado _usuarioConectado;
        private readonly IInformacoesAmbiente _informacoesAmbiente;
        private readonly ITodosOsRetornoCobrancaOcorrenciaRateioCredito _todosOsRetornoCobrancaOcorrenciaRateioCredito;
        private readonly IDetalhesDaEmpresa _detalhesDaEmpresa;
        private readonly IServicoVencimentoDiaUtil _servicoVencimentoDiaUtil;

        #region Empresas Locais

        private readonly IServicoDeEmpresaLocal _servicoDeEmpresaLocal;
        /// <summary>
        /// Snapshot returned by ObterTodas during construction; readonly fixes only the reference,
        /// not the list's contents.
        /// </summary>
        private readonly List<EmpresaLocal> _empresasLocal;

        #endregion

        /// <summary>
        /// Occurrence and reason codes are kept as strings because they are compared with the text
        /// codes read from the return file.
        /// </summary>
        private const string NumeroDaOcorrenciaDeDescontoParaBancoSicredi = "33";
        private const string CodigoDoMotivoDeDescontoParaBancoSicredi = "H4";
        private const string NumeroDaOcorrenciaDeDescontoParaBancoBradesco = "10";
        private const string CodigoDoMotivoDeDescontoParaBancoBradesco = "20";
        private const string NumeroDaOcorrenciaDeDescontoParaBancoDoBrasil72 = "72";
        /// <summary>
        /// Itau codes are stored without leading zeros because incoming codes are compared after
        /// TrimStart('0'), so "02" and "002" both match CodigoOcorrenciaConfirmacaoItau.
        /// </summary>
        private const string CodigoOcorrenciaBaixaItau = "6";
        private const string CodigoOcorrenciaConfirmacaoItau = "2";
        private const string CodigoOcorrenciaDescontadoItau = "4";
        private const string SufixoLayoutDebito = "DEBITO";
        private const string CodigoOcorrenciaAlteracaoDeVencimeno = "14";
        private const string LayoutCbr643 = "CBR643";
        private const string LayoutCbr641 = "CBR641";
        private const string LayoutSigCb400 = "SIGCB400";
        private const string LayoutCnab400 = "CNAB400";
        private const string LayoutFebraban240 = "FEBRABAN240";
        private const string LayoutCnab240 = "CNAB240";
        private const string LayoutCob240 = "COB240";
        /// <summary>
        /// Compared with the parser's LayoutDeCobranca after upper-casing both sides, so the layout
        /// name matches in any letter case.
        /// </summary>
        private const string LayoutItau400Ddp = "341_Cnab400Ddp";
        private const int Zero = 0;
        private const int TamanhoHistoricoSap10 = 249;
        private const int TamanhoHistoricoSap93 = 49;

        /// <summary>
        /// When true, AdicionarRetorno rethrows a duplicate-name error unchanged and wraps other
        /// errors with their bare message and the original as inner exception; when false, it
        /// builds a message naming the file.
        /// </summary>
        public bool ChamadoPeloServico { get; set; }
        /// <summary>
        /// Int values of every StatusDeBoletoEnum except Cancelado, filled by the constructor.
        /// </summary>
        private readonly List<int> _statusDoBoletoSemCancelado;
        private Action<string, object> LogDeErroServico { get; set; }
        /// <summary>
        /// Set once at construction from the SBO version query.
        /// </summary>
        private readonly bool _ehSap10OuSuperior;
        private readonly int _tipoDeObjetoLcm = 30; // Em todas as versões de sap b1 é 30

        #endregion

        #region Dominio

        /// <summary>
        /// Packs partner, document, return and installment identifiers under fixed string keys, so
        /// any consumer must use these exact spellings. Every argument is dereferenced, so a null
        /// one throws NullReferenceException.
        /// </summary>
        public Dictionary<string, object> ObterCamposParaObservacaoNoDiario(DocumentoDoSap documentoSap, RetornoCobranca retornoCobranca, BoletoDeCobranca boletoDeCobranca)
        {
            return new Dictionary<string, object>
                {
                    { "ParceiroCodigo", documentoSap.ParceiroCodigo },
                    { "ParceiroNome", documentoSap.ParceiroNome },
                    { "NumeroSerial", documentoSap.NumeroSerial },
                    { "DocumentoId", documentoSap.DocumentoId },
                    { "Codigo", retornoCobranca.Codigo },
                    { "ParcelaId", boletoDeCobranca.ParcelaId }
                };
        }

        /// <summary>
        /// Baixado, Alterado and Pago count as payment-type statuses; every other value, Cancelado
        /// included, gives false.
        /// </summary>
        public bool EhStatusDoTipoPagamento(StatusDeBoletoEnum statusEnum)
        {
            return statusEnum == StatusDeBoletoEnum.Baixado ||
                   statusEnum == StatusDeBoletoEnum.Alterado ||
                   statusEnum == StatusDeBoletoEnum.Pago;
        }

        public List<RetornoCobrancaLancamento> ObterLancamentoContabil(int retornoId)
        {
            return _todosOsRetornoCobrancaLancamento.ObterPor(retornoId);
        }

        /// <summary>
        /// Loads the return's occurrences and, with preencherCombo set, fills their modality,
        /// situation, status and document-type descriptions in place before returning the same
        /// list.
        /// </summary>
        public List<RetornoCobrancaOcorrencia> ObterOcorrencias(int retornoId, bool preencherCombo = false)
        {
            var list = _todosOsRetornoCobrancaOcorrencia.ObterPor(retornoId);
            // The list goes in as the ocorrencias argument with retornos null, so only occurrence
            // descriptions are filled.
            PreencherCombo(preencherCombo, null, list);

            return list;
        }
        /// <summary>
        /// Turns the filter into the criteria built by ObterFiltros, queries with them as an array,
        /// and optionally fills contract and status descriptions on the results.
        /// </summary>
        public List<RetornoCobranca> ObterPor(FiltroRetornoCobranca filtro)
        {
            var filtros = ObterFiltros(filtro);
            var list = _todosOsRetornoCobranca.ObterPor(filtros.ToArray());
            // Here the list goes in as retornos, so only contract and status descriptions are
            // filled.
            PreencherCombo(filtro.PreencherCombo, list);

            return list;
        }

        /// <summary>
        /// Fills display-only description fields in place. It does nothing unless preencherCombo is
        /// true, and a null or empty list is skipped. Each lookup table is loaded once per call and
        /// matched in memory, rather than queried per row.
        /// </summary>
        private void PreencherCombo(bool preencherCombo, List<RetornoCobranca> retornos = null, List<RetornoCobrancaOcorrencia> ocorrencias = null)
        {
            if (!preencherCombo) return;

            if (retornos != null && retornos.Any())
            {
                // All contracts from ObterTodos(false) are loaded once and matched by Codigo
                // against each return's ContratoId.
                var contratos = _servicoDeContratoBancario.ObterTodos(false);
                
                retornos.ForEach(retorno =>
                {
                    var contrato = contratos.FirstOrDefault(x => x.Codigo == retorno.ContratoId);
                    // With no matching contract both ?. parts yield empty strings, giving " - "; a
                    // contract with Codigo 5 and Descricao X gives "5 - X".
                    retorno.ContratoDescricao = $"{contrato?.Codigo} - {contrato?.Descricao}";
                    // Pairs the stored status value with its enum description: status 1 becomes "1
                    // - " followed by that value's description.
                    retorno.StatusDescricao = $"{retorno.Status} - {retorno.StatusEnum.GetDescription()}";
                });
            }

            if (ocorrencias != null && ocorrencias.Any())
            {
                var modalidades = _todosOsEnumeradores.ObterTodos<ModalidadeDeBoletoEnum>();
                var tiposDeBoleto = _todosOsEnumeradores.ObterTodos<TipoDeDocumentoDeBoletoEnum>();
                var statusBoleto = _todosOsEnumeradores.ObterTodos<StatusDeBoletoEnum>();
                var situacoes = _todasAsBoletoDeCobrancaSituacao.ObterTodos();

                ocorrencias.ForEach(ocorrencia =>
                {
                    // Matches the enum entry whose Value equals the occurrence's modality cast to
                    // int, then turns underscores into spaces, so a name A_B shows as A B. With no
                    // match, ?. stops the whole chain, Replace is not called and the description
                    // is null.
                    ocorrencia.BoletoCobrancaModalidadeDescricao = modalidades.FirstOrDefault(
                            m => m.Value == ocorrencia.BoletoCobrancaModalidade.To<int>())?.Nome
                        .Replace("_", " ");

                    // Situations come from the stored situation table, matched by Id, and keep
                    // their Descricao exactly as stored.
                    ocorrencia.BoletoCobrancaSituacaoDescricao = situacoes
                        .FirstOrDefault(s => s.Id == ocorrencia.BoletoCobrancaSituacaoId)?.Descricao;

                    ocorrencia.BoletoCobrancaStatusDescricao = statusBoleto
                        .FirstOrDefault(s => s.Value == ocorrencia.BoletoCobrancaStatus.To<int>())?.Nome
                        .Replace("_", " ");

                    ocorrencia.BoletoCobrancaTipoDocumentoBoletoDescricao = tiposDeBoleto
                        .FirstOrDefault(t => t.Value == ocorrencia.BoletoCobrancaTipoDocumentoBoleto.To<int>())?.Nome
                        .Replace("_", " ");
                });
            }
        }

        /// <summary>
        /// Reads one return file for a contract and modality and builds a RetornoCobranca in status
        /// EmAberto holding one occurrence per parsed record. The return and its occurrences are
        /// assembled in memory and passed to SalvarRetorno at the end. barraDeProgresso, when
        /// given, receives the processed count, the total and a message; null simply skips
        /// reporting.
        /// </summary>
        public void AdicionarRetorno(
            ContratoBancario contratoBancario,
            string nomeDoArquivo,
            ModalidadeDeBoletoEnum modalidade,
            Action<int, int, string> barraDeProgresso = null)
        {
            try
            {
                // FileInfo supplies the creation time, while the bare name from ObterNomeDoArquivo
                // becomes Descricao and is passed to the validation.
                var arquivo = new FileInfo(nomeDoArquivo);
                var nomeArquivo = _servicoDeInfraArquivo.ObterNomeDoArquivo(nomeDoArquivo);

                // Runs before any parsing, so a file rejected here is never read by the parser.
                ValidarArquivoParaImportacao(nomeArquivo, arquivo, contratoBancario);

                // DataArquivo takes the file's creation date with the time dropped, while
                // DataProcesso keeps the full current date and time.
                var retornoCobranca = new RetornoCobranca
                {
                    StatusEnum = RetornoCobrancaStatusEnum.EmAberto,
                    Descricao = nomeArquivo,
                    DataArquivo = arquivo.CreationTime.Date,
                    ContratoId = contratoBancario.Codigo,
                    HabilitaCentroCusto = contratoBancario.HabilitaCentroDeCusto,
                    DataProcesso = DateTime.Now,
                    UsuarioProcesso = ObterUsuarioDoProcesso()
                };

                // The object chosen by contract and modality value both parses the file and
                // exposes the parsed records (OcorrenciasCobranca) and the layout name checked in
                // the loop.
                var scriptFactory =
                    _servicoDeContaCorrente.ObterContaCorrente(contratoBancario, modalidade.To<int>());

                scriptFactory.LeiaArquivoDeRetorno(nomeDoArquivo, barraDeProgresso);

                PreencherCentroDeCustoPeloContrato(retornoCobranca, contratoBancario);

                // An empty file ends here with a plain Exception, which the general catch below
                // reports with the file name, or with the bare message when ChamadoPeloServico is
                // set.
                if (scriptFactory.OcorrenciasCobranca.Count == 0)
                    throw new Exception("Não encontrado ocorrências nesse arquivo de retorno.");

                var empresaLocal = contratoBancario.EmpresaLocal;

                // The bank is read from the contract's own company database, so the contract's
                // EmpresaLocal must be set or this dereference throws.
                var banco = _todosOsBancos.ObterPor(contratoBancario.BancoId, bancoDeDados: empresaLocal.BancoDeDados);

                // Occurrence field groups and bank modalities are loaded once per file by bank
                // code and reused for every occurrence.
                var campoDaOcorrencias = _todosOsBancoCampoDaOcorrencia
                    .ObterAgrupadoComNovosCampos(banco.Codigo);

                var modalidades = _todasAsModalidadeDoBanco.ObterAgrupadoPor(banco.Codigo);

                // Despite its name this is a running count of processed occurrences, not a
                // percentage; it grows by one after each occurrence is added.
                var percentualPorcentagemProgresso = 0;
                var quantidadeMaximaDeProgresso = scriptFactory.OcorrenciasCobranca.Count;
                var progressoMensagem = "Iniciando a gravação das ocorrências do retorno!";
                // An initial report at count 0 goes out before the loop so the caller learns the
                // total first.
                barraDeProgresso?.Invoke(percentualPorcentagemProgresso, quantidadeMaximaDeProgresso, progressoMensagem);

                // Threshold for switching to batched progress messages: 500 in a 64-bit process,
                // 100 otherwise.
                var numberQuantidadeDeRegistroParaMostrarMsgNaMemoria = (Environment.Is64BitProcess) ? 500 : 100;
                foreach (var ocorrenciaRetorno in scriptFactory.OcorrenciasCobranca)
                {
                    // Larger files report only at multiples of the threshold: 1,200 occurrences on
                    // 64-bit give messages at counts 0, 500 and 1,000. Files at or under the
                    // threshold report every occurrence with its Nosso Número.
                    if (quantidadeMaximaDeProgresso > numberQuantidadeDeRegistroParaMostrarMsgNaMemoria)
                    {
                        if (percentualPorcentagemProgresso % numberQuantidadeDeRegistroParaMostrarMsgNaMemoria == 0)
                        {
                            progressoMensagem = $"Adicionando ocorrencias {percentualPorcentagemProgresso} de {quantidadeMaximaDeProgresso}";
                            barraDeProgresso?.Invoke(percentualPorcentagemProgresso, quantidadeMaximaDeProgresso, progressoMensagem);
                        }
                    }
                    else
                    {
                        progressoMensagem = "Adicionando a ocorrencia do Nosso Número [" + ocorrenciaRetorno
                                               .NossoNumero + "]";
                        barraDeProgresso?.Invoke(percentualPorcentagemProgresso, quantidadeMaximaDeProgresso, progressoMensagem);
                    }

                    // Builds the occurrence from the parsed record using the preloaded field
                    // groups, modalities and bank.
                    var ocorrencia = ObterNovaOcorrencia(ocorrenciaRetorno, contratoBancario, campoDaOcorrencias,
                        scriptFactory, modalidades, banco);

                    // Only Itau banks get the occurrence modality overwritten with the imported
                    // one, and only for certain codes; other banks and any modality not listed
                    // keep what ObterNovaOcorrencia set.
                    switch (modalidade)
                    {
                        case ModalidadeDeBoletoEnum.Descontada:
                            if (_servicoDeContratoBancario.EhBancoItau(banco.Codigo) && EhOcorrenciaDeBaixaOuConfirmacaoItauOuDescontado(ocorrencia.OcorrenciaCodigo))
                            {
                                ocorrencia.ModalidadeEnum = modalidade;

                                // On the Itau 341_Cnab400Ddp layout Desconto is forced to zero for
                                // these occurrences; other Itau layouts keep the parsed value.
                                if (scriptFactory.LayoutDeCobranca.ToUpper().Equals(LayoutItau400Ddp.ToUpper()))
                                {
                                    ocorrencia.Desconto = decimal.Zero;
                                }
                            }
                            break;
                        
                        case ModalidadeDeBoletoEnum.Vinculada:
                            // Vinculada accepts only the confirmation code, while Descontada and
                            // Cobrança also accept the write-off and discounted codes.
                            if (_servicoDeContratoBancario.EhBancoItau(banco.Codigo) && ocorrencia.OcorrenciaCodigo.TrimStart('0').Equals(CodigoOcorrenciaConfirmacaoItau))
                                ocorrencia.ModalidadeEnum = modalidade;
                            break;

                        case ModalidadeDeBoletoEnum.Cobrança:
                            if (_servicoDeContratoBancario.EhBancoItau(banco.Codigo) && EhOcorrenciaDeBaixaOuConfirmacaoItauOuDescontado(
                                    ocorrencia.OcorrenciaCodigo))
                                ocorrencia.ModalidadeEnum = modalidade;
                            break;
                    }

                    retornoCobranca.Ocorrencias.Add(ocorrencia);
                    percentualPorcentagemProgresso++;
                }

                progressoMensagem = "Finalizando a gravação do retorno bancário no banco de dados";
                barraDeProgresso?.Invoke(percentualPorcentagemProgresso, quantidadeMaximaDeProgresso, progressoMensagem);
                
                // Runs after the loop, so an exception while building any occurrence means
                // SalvarRetorno is never reached for this file.
                SalvarRetorno(retornoCobranca);
                
                progressoMensagem = "Finalizando as transaçoes do banco de dados!";
                barraDeProgresso?.Invoke(percentualPorcentagemProgresso, quantidadeMaximaDeProgresso, progressoMensagem);
            }
            catch (NomeDoArquivoDeRetornoJaExiste ex)
            {
                // The duplicate-name error keeps its type and stack for the service; interactively
                // it becomes a plain Exception naming the file. This catch must come before the
                // general one, since C# rejects a catch already covered by an earlier, broader
                // one.
                if (ChamadoPeloServico)
                    throw;
                
                throw new Exception("Erro na inclusão do retorno bancário [" +
                                      _servicoDeInfraArquivo.ObterNomeDoArquivo(nomeDoArquivo) + "]\n Detalhe: [" +
                                      ex.Message + "]");
            }
            catch (Exception ex)
            {
                // Prefers the inner exception's message, one level deep, so a wrapped error shows
                // its cause instead of the wrapper's text.
                var msggemException = ex.InnerException?.Message ?? ex.Message;
                
                // The service gets only the bare message. The interactive path adds the file name
                // for display.
                // The service's log gets the cause with its stack (the message alone named no place).
                if (ChamadoPeloServico)
                    throw new Exception(msggemException, ex);

                // Interactive callers get the file name and the cause in one text, such as "Erro
                // na inclusão do retorno bancário [ret.txt]" followed by a new line and the detail
                // in brackets.
                throw new Exception("Erro na inclusão do retorno bancário [" +
                                      _servicoDeInfraArquivo.ObterNomeDoArquivo(nomeDoArquivo) + "]\n Detalhe: [" +
                                      msggemException + "]");
            }
        }

        /// <summary>
        /// Accepts a code equal to the Itau write-off, confirmation or discounted constant once
        /// leading zeros are stripped. "004" becomes "4" and matches, "14" stays "14" and does not,
        /// and "0" or "00" become empty and do not match. A null code throws.
        /// </summary>
        private bool EhOcorrenciaDeBaixaOuConfirmacaoItauOuDescontado(string ocorrenciaCodigo)
        {
            var codigosValidos = new List<string>
            {
                CodigoOcorrenciaBaixaItau,
                CodigoOcorrenciaConfirmacaoItau,
                CodigoOcorrenciaDescontadoItau
            };

            return codigosValidos.Contains(ocorrenciaCodigo.TrimStart('0'));
        }

        #endregion
    }
}
