/*
 * Builds the boleto service from its injected repositories, filters and services, and answers
 * boleto lookups by a single id, by a list of ids and by a filter object. Lookups by id list split
 * large lists into fixed-size batches and join the results of each batch. Lookups by filter either
 * run one query or, when a row limit is set and more rows remain than that limit, query page by
 * page through a shared paging filter whose offset is rewritten before each query. The general
 * configuration is read once, at construction, and kept for the life of the instance.
 */
using FluentValidation.Results;
using MeldeVel.Dominio.Comum;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.Comum.VencimentosEmDiaUtils;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.ConfiguracoesGeral;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline;
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.Emails;
using MeldeVel.Dominio.CobrancaBancaria.DanfesEXmls;
using MeldeVel.Dominio.CobrancaBancaria.Impressoes;
using MeldeVel.Dominio.CobrancaBancaria.InstrucoesDeProtesto;
using MeldeVel.Dominio.CobrancaBancaria.ParametrosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.RelatoriosModeloDeFatura;
using MeldeVel.Dominio.CobrancaBancaria.RegistrosOnline;
using MeldeVel.Dominio.CobrancaBancaria.ServicoDeLayouts;
using MeldeVel.Dominio.CobrancaBancaria.TemplatesEmail;
using MeldeVel.Dominio.CobrancaBancaria.WhatsApps;
using MeldeVel.Dominio.CredenciamentosExterno;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.FormasDePagamento;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Licenciamento;
using MeldeVel.Dominio.Localizacoes;
using MeldeVel.Dominio.ParametroGerais;
using MeldeVel.Dominio.ParametroGerais.Certificados;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.Sbo.CondicoesDePagamento;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Dominio.Sbo.LancamentosContabil;
using MeldeVel.Dominio.Sbo.Municipios;
using MeldeVel.Dominio.Sbo.Projetos;
using MeldeVel.Dominio.Sbo.TaxOne;
using MeldeVel.Dominio.Sbo.TaxOne.NfeTerceiro.NfesB1Plus;
using MeldeVel.Dominio.Sbo.TaxOne.NfeTerceiro.NfesSkil;
using MeldeVel.Dominio.Templates;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.WebHook;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca
{
    public partial class ServicoDeBoletoDeCobranca : IServicoDeBoletoDeCobranca
    {
        /// <summary>
        /// Starts as true on every new instance. No code here reads or changes it, and since it is
        /// publicly settable, whoever holds the instance can change it after construction.
        /// </summary>
        public bool ExcessaoPorFormaDePagamento { get; set; } = true;

        /// <summary>
        /// Only copies each dependency into its field and reads the general configuration once; it
        /// performs no other lookup. Arguments are not checked for null, so a null dependency is
        /// stored as is and fails only when a method uses it. The registroOnlineBoleto parameter is
        /// stored in the _registroOnlineCobranca field.
        /// </summary>
        public ServicoDeBoletoDeCobranca(
            ITodosOsBoletosDeCobranca todosOsBoletosDeCobranca,
            ITodosOsDocumentosDoSap todosOsDocumentosDoSap,
            IServicoDeEmpresaLocal servicoDeEmpresaLocal,
            IServicoDeParametroDeCobranca servicoDeParametroDeCobranca,
            IUsuarioConectado usuarioConectado,
            IServicoDeContratoBancario servicoDeContratoBancario,
            ITodasAsParcelasDosDocumentosDoSap todasAsParcelasDosDocumentosDoSap,
            IControleDeTransacao controleDeTransacao,
            IServicoDeDocumentoImpressao servicoDeDocumentoImpressao,
            ITodosOsBoletoDeCobrancaParcela todosOsBoletoDeCobrancaParcela,
            ITodasAsFormasDePagamento todasAsFormasDePagamento,
            ITodosOsParceiros todosOsParceiros,
            ITodosOsParceiroTemCredito todosOsParceiroTemCredito,
            IDetalhesDaEmpresa detalhesDaEmpresa,
            IDataDoServidor dataDoServidor,
            ITodasAsSboCondicaoDePagamento todasAsSboCondicaoDePagamento,
            IServicoDeContaCorrente servicoDeContaCorrente,
            ITodosOsDadosFiscaisDoParceiro todosOsDadosFiscaisDoParceiro,
            ITodosOsEnderecosDoParceiro todosOsEnderecosDoParceiro,
            ITodosOsMunicipios todosOsMunicipios,
            ITodosOsNumeroDeDocumentoCustomizado todosOsNumeroDeDocumentoCustomizado,
            IServicoDeConfiguracoesGerais servicoDeConfiguracoesGerais,
            ITodosOsContratoBancarioIdentificacaoClienteNoBanco todosOsContratoBancarioIdentificacaoClienteNoBanco,
            ITodasAsContasBancariasDoParceiro todasAsContasBancariasDoParceiro,
            ITodasAsInstrucaoDeProtestoDoParceiro todasAsInstrucaoDeProtestoDoParceiro,
            ITodasAsInstrucaoDeProtesto todasAsInstrucaoDeProtesto,
            ITodasAsInvoiceProcesso todasAsInvoiceProcesso,
            ITodasAsTemplateDeString todasAsTemplateDeString,
            ITodasAsExecucaoDeQuery todasAsExecucaoDeQuery,
            ITodosOsDocumentoDoSapEnderecoDestinatario todosOsDocumentoDoSapEnderecoDestinatario,
            ITodosOsDocumentoDoSapEnderecoPagamento todosOsDocumentoDoSapEnderecoPagamento,
            ITodosOsEnumeradores todosOsEnumeradores,
            ITodasAsExportacaoDeBoletoDeCobrancaStream todasAsExportacaoDeBoletoDeCobrancaStream,
            IServicoDeDanfeXml servicoDeDanfeXml,
            ITodasAsImpressaoBoletoOuDanfe todasAsImpressaoBoletoOuDanfe,
            ITodosOsBoletoDeCobrancaHistorico todosOsBoletoDeCobrancaHistorico,
            IServicoDeEnvioDeEmail servicoDeEnvioDeEmail,
            IFiltraBoletoCobrancaPorIdDocumento filtraBoletoCobrancaPorIdDocumento,
            IFiltraBoletoCobrancaPorParcela filtraBoletoCobrancaPorParcela,
            IFiltraBoletoCobrancaPorEmpressaId filtraBoletoCobrancaPorEmpressaId,
            IFiltraBoletoCobrancaPorStatus filtraBoletoCobrancaPorStatus,
            IFiltraBoletoCobrancaPorSituacaoIds filtraBoletoCobrancaPorSituacaoIds,
            IFiltraBoletoCobrancaPorProcesso filtraBoletoCobrancaPorProcesso,
            IFiltraBoletoCobrancaPorLimitarLinha filtraBoletoCobrancaPorLimitarLinha,
            IFiltraBoletoCobrancaPorEmissao filtraBoletoCobrancaPorEmissao,
            IFiltraBoletoCobrancaPorVencimento filtraBoletoCobrancaPorVencimento,
            IFiltraBoletoCobrancaPorContrato filtraBoletoCobrancaPorContrato,
            IFiltraBoletoCobrancaPorNossoNumero filtraBoletoCobrancaPorNossoNumero,
            IFiltraBoletoCobrancaPorParceiro filtraBoletoCobrancaPorParceiro,
            IFiltraBoletoCobrancaPorProjeto filtraBoletoCobrancaPorProjeto,
            IFiltraBoletoCobrancaPorSerialNota filtraBoletoCobrancaPorSerialNota,
            IFiltraBoletoCobrancaPorDataDoPagamento filtraBoletoCobrancaPorDataDoPagamento,
            IFiltraBoletoCobrancaPorNumerosSerial filtraBoletoCobrancaPorNumerosSerial,
            IFiltraBoletoCobrancaPorMeioDePagamento filtraBoletoCobrancaPorMeioDePagamento,
            IFiltraBoletoCobrancaPorTxIdsPix filtraBoletoCobrancaPorTxIdsPix,
            ITodosOsTaxOneDocumento todosOsTaxOneDocumento,
            IFiltraBoletoCobrancaPorNumeroDeControle filtraBoletoCobrancaPorNumeroDeControle,
            ITodosOsRelatorioModeloDeFaturamento todosOsRelatorioModeloDeFaturamento,
            ITodasAsNfesSkil todasAsNfesSkil,
            IServicoApiDeRegistroDeCyroNor servicoApiDeRegistroDeCyroNor,
            IRegistroOnlineCobranca registroOnlineBoleto,
            IValidadorDeLicenca validadorDeLicenca,
            ITodosOsLancamentoContabilLinhaDoSap todosOsLancamentoContabilLinhaDoSap,
            IServicoDeInfraArquivo servicoDeInfraArquivo,
            ITodosOsCertificado todosOsCertificado,
            ITodosOsParametroCobranca todosOsParametrosDeCobranca,
            IServicoDeTemplateEmail servicoDeTemplateEmail,
            IFiltraBoletoCobrancaPorTotalPaginados filtraBoletoCobrancaPorTotalPaginados,
            IFiltraBoletoCobrancaPorTipoCobranca filtraBoletoCobrancaPorTipoCobranca,
            IFiltraBoletoCobrancaPorNaoImprimirBoletoRenegociacao filtraBoletoCobrancaPorNaoImprimirBoletoRenegociacao,
            ITodosOsLancamentoContabilDoSap todosOsLancamentoContabilDoSap,
            IFiltraBoletoCobrancaPorCodigoMunicipioCobranca filtraBoletoCobrancaPorCodigoMunicipioCobranca,
            IFiltraBoletoCobrancaPorUfCobranca filtraBoletoCobrancaPorUfCobranca,
            IFiltraBoletoCobrancaPorNumerosNfse filtraBoletoCobrancaPorNumerosNfse,
            ITodasAsNfeB1Plus todasAsNfeB1Plus,
            IIntegracaoWebHook integracaoWebHook,
            ITodasAsNfseB1Plus todasAsNfseB1Plus,
            ITodosOsSboProjeto todosOsSboProjeto,
            ITodasAsBoletoDeCobrancaSituacao todasAsBoletoDeCobrancaSituacao,
            ITodosOsSboEstado todosOsSboEstado,
            IInformacoesAmbiente informacoesAmbiente,
            IServicoVencimentoDiaUtil servicoVencimentoDiaUtil,
            IServicoWhatsAppMensagem servicoWhatsAppMensagem,
            ITodosOsCredenciamentoExterno todosOsCredenciamentoExterno,
            IFiltraBoletoCobrancaPorOrder filtraBoletoCobrancaPorOrder,
            ITodosOsContratoBancarioEmpresa todosOsContratoBancarioEmpresa,
            IServicoCertificado servicoCertificado,
            IFiltraBoletoCobrancaPorLancamento filtraBoletoCobrancaPorLancamento,
            IServicoDeParametrosGerais servicoDeParametrosGerais
        )
        {
            _todosOsBoletosDeCobranca = todosOsBoletosDeCobranca;
            _todosOsDocumentosDoSap = todosOsDocumentosDoSap;
            _servicoDeEmpresaLocal = servicoDeEmpresaLocal;
            _servicoDeParametroDeCobranca = servicoDeParametroDeCobranca;
            _usuarioConectado = usuarioConectado;
            _servicoDeContratoBancario = servicoDeContratoBancario;
            _todasAsParcelasDosDocumentosDoSap = todasAsParcelasDosDocumentosDoSap;
            _controleDeTransacao = controleDeTransacao;
            _servicoDeDocumentoImpressao = servicoDeDocumentoImpressao;
            _filtraBoletoCobrancaPorIdDocumento = filtraBoletoCobrancaPorIdDocumento;
            _filtraBoletoCobrancaPorParcela = filtraBoletoCobrancaPorParcela;
            _filtraBoletoCobrancaPorEmpressaId = filtraBoletoCobrancaPorEmpressaId;
            _todosOsBoletoDeCobrancaParcela = todosOsBoletoDeCobrancaParcela;
            _todasAsFormasDePagamento = todasAsFormasDePagamento;
            _todosOsParceiros = todosOsParceiros;
            _todosOsParceiroTemCredito = todosOsParceiroTemCredito;
            _detalhesDaEmpresa = detalhesDaEmpresa;
            _dataDoServidor = dataDoServidor;
            _todasAsSboCondicaoDePagamento = todasAsSboCondicaoDePagamento;
            _servicoDeContaCorrente = servicoDeContaCorrente;
            _todosOsDadosFiscaisDoParceiro = todosOsDadosFiscaisDoParceiro;
            _todosOsEnderecosDoParceiro = todosOsEnderecosDoParceiro;
            _todosOsMunicipios = todosOsMunicipios;
            _todosOsNumeroDeDocumentoCustomizado = todosOsNumeroDeDocumentoCustomizado;
            _servicoDeConfiguracoesGerais = servicoDeConfiguracoesGerais;
            _todosOsContratoBancarioIdentificacaoClienteNoBanco = todosOsContratoBancarioIdentificacaoClienteNoBanco;
            _todasAsContasBancariasDoParceiro = todasAsContasBancariasDoParceiro;
            _todasAsInstrucaoDeProtestoDoParceiro = todasAsInstrucaoDeProtestoDoParceiro;
            _todasAsInstrucaoDeProtesto = todasAsInstrucaoDeProtesto;
            _todasAsInvoiceProcesso = todasAsInvoiceProcesso;
            _todasAsTemplateDeString = todasAsTemplateDeString;
            _todasAsExecucaoDeQuery = todasAsExecucaoDeQuery;
            _todosOsDocumentoDoSapEnderecoDestinatario = todosOsDocumentoDoSapEnderecoDestinatario;
            _todosOsDocumentoDoSapEnderecoPagamento = todosOsDocumentoDoSapEnderecoPagamento;
            _todosOsEnumeradores = todosOsEnumeradores;
            _filtraBoletoCobrancaPorStatus = filtraBoletoCobrancaPorStatus;
            _filtraBoletoCobrancaPorSituacaoIds = filtraBoletoCobrancaPorSituacaoIds;
            _todasAsExportacaoDeBoletoDeCobrancaStream = todasAsExportacaoDeBoletoDeCobrancaStream;
            _servicoDeDanfeXml = servicoDeDanfeXml;
            _todasAsImpressaoBoletoOuDanfe = todasAsImpressaoBoletoOuDanfe;
            _todosOsBoletoDeCobrancaHistorico = todosOsBoletoDeCobrancaHistorico;
            _servicoDeEnvioDeEmail = servicoDeEnvioDeEmail;
            _filtraBoletoCobrancaPorProcesso = filtraBoletoCobrancaPorProcesso;
            _filtraBoletoCobrancaPorLimitarLinha = filtraBoletoCobrancaPorLimitarLinha;
            _filtraBoletoCobrancaPorEmissao = filtraBoletoCobrancaPorEmissao;
            _filtraBoletoCobrancaPorVencimento = filtraBoletoCobrancaPorVencimento;
            _filtraBoletoCobrancaPorContrato = filtraBoletoCobrancaPorContrato;
            _filtraBoletoCobrancaPorNossoNumero = filtraBoletoCobrancaPorNossoNumero;
            _filtraBoletoCobrancaPorParceiro = filtraBoletoCobrancaPorParceiro;
            _filtraBoletoCobrancaPorProjeto = filtraBoletoCobrancaPorProjeto;
            _filtraBoletoCobrancaPorSerialNota = filtraBoletoCobrancaPorSerialNota;
            _filtraBoletoCobrancaPorDataDoPagamento = filtraBoletoCobrancaPorDataDoPagamento;
            _filtraBoletoCobrancaPorNumerosSerial = filtraBoletoCobrancaPorNumerosSerial;
            _filtraBoletoCobrancaPorMeioDePagamento = filtraBoletoCobrancaPorMeioDePagamento;
            _filtraBoletoCobrancaPorTxIdsPix = filtraBoletoCobrancaPorTxIdsPix;
            _todosOsTaxOneDocumento = todosOsTaxOneDocumento;
            _filtraBoletoCobrancaPorNumeroDeControle = filtraBoletoCobrancaPorNumeroDeControle;
            _todosOsRelatorioModeloDeFaturamento = todosOsRelatorioModeloDeFaturamento;
            _todasAsNfesSkil = todasAsNfesSkil;
            _servicoApiDeRegistroDeCyroNor = servicoApiDeRegistroDeCyroNor;
            _registroOnlineCobranca = registroOnlineBoleto;
            // Uses the configuration service assigned a few statements earlier, so this line must
            // stay after _servicoDeConfiguracoesGerais is set, or it would dereference a null
            // field. A null result is replaced by a new ConfiguracaoGeral, so the field is not
            // null once the constructor ends. The value is fetched here once, not on each call.
            _configuracaoGeral = _servicoDeConfiguracoesGerais.Obter() ?? new ConfiguracaoGeral();
            _validadorDeLicenca = validadorDeLicenca;
            _todosOsLancamentoContabilLinhaDoSap = todosOsLancamentoContabilLinhaDoSap;
            _servicoDeInfraArquivo = servicoDeInfraArquivo;
            _todosOsCertificado = todosOsCertificado;
            _todosOsParametrosDeCobranca = todosOsParametrosDeCobranca;
            _servicoDeTemplateEmail = servicoDeTemplateEmail;
            _filtraBoletoCobrancaPorTotalPaginados = filtraBoletoCobrancaPorTotalPaginados;
            _filtraBoletoCobrancaPorTipoCobranca = filtraBoletoCobrancaPorTipoCobranca;
            _filtraBoletoCobrancaPorNaoImprimirBoletoRenegociacao = filtraBoletoCobrancaPorNaoImprimirBoletoRenegociacao;
            _todosOsLancamentoContabilDoSap = todosOsLancamentoContabilDoSap;
            _filtraBoletoCobrancaPorUfCobranca = filtraBoletoCobrancaPorUfCobranca;
            _filtraBoletoCobrancaPorNumerosNfse = filtraBoletoCobrancaPorNumerosNfse;
            _todasAsNfeB1Plus = todasAsNfeB1Plus;
            _todasAsNfseB1Plus = todasAsNfseB1Plus;
            _filtraBoletoCobrancaPorCodigoMunicipioCobranca = filtraBoletoCobrancaPorCodigoMunicipioCobranca;
            _integracaoWebHook = integracaoWebHook;
            _todosOsSboProjeto = todosOsSboProjeto;
            _todasAsBoletoDeCobrancaSituacao = todasAsBoletoDeCobrancaSituacao;
            _todosOsSboEstado = todosOsSboEstado;
            _informacoesAmbiente = informacoesAmbiente;
            _servicoVencimentoDiaUtil = servicoVencimentoDiaUtil;
            _servicoWhatsAppMensagem = servicoWhatsAppMensagem;
            _todosOsCredenciamentoExterno = todosOsCredenciamentoExterno;
            _filtraBoletoCobrancaPorOrder = filtraBoletoCobrancaPorOrder;
            _todosOsContratoBancarioEmpresa = todosOsContratoBancarioEmpresa;
            _filtraBoletoCobrancaPorLancamento = filtraBoletoCobrancaPorLancamento;
            _servicoDeParametrosGerais = servicoDeParametrosGerais;
            _servicoCertificado = servicoCertificado;
        }

        /// <summary>
        /// Loads boletos for a list of ids, sending the repository at most TamanhoPaginacaoBuscaId
        /// ids per query and joining the results in batch order. Ids are neither deduplicated nor
        /// sorted, and ids with no matching boleto add nothing to the result.
        /// </summary>
        public List<BoletoDeCobranca> ObterPor(List<int> boletoIds)
        {
            // Batching happens only when the list is strictly longer than the page size. A list
            // exactly that long, a shorter list or an empty one goes to the repository in a single
            // call below. A null list throws here when Count is read.
            if (boletoIds.Count > TamanhoPaginacaoBuscaId)
            {
                var i = 0;
                var boletoCobrancas = new List<BoletoDeCobranca>();
                while (i < boletoIds.Count)
                {
                    // Skip/Take takes the next window of ids. With a page size of 100 and 250 ids,
                    // the windows hold 100, 100 and then 50 ids.
                    var boletosPaginados = boletoIds.Skip(i).Take(TamanhoPaginacaoBuscaId).ToList();
                    boletoCobrancas.AddRange(_todosOsBoletosDeCobranca.ObterPor(boletosPaginados));
                    // Advances by the size of the batch actually taken, not by the page size. The
                    // last, shorter batch therefore pushes i to exactly boletoIds.Count and ends
                    // the loop: in the 250-id example, i goes 0, 100, 200, 250.
                    i += boletosPaginados.Count();
                }
                return boletoCobrancas;
            }
            // One repository call for lists no longer than the page size. An empty list is passed
            // through unchanged.
            return _todosOsBoletosDeCobranca.ObterPor(boletoIds);
        }

        /// <summary>
        /// Wraps the id in a one-element list and calls the repository directly, skipping the
        /// batching overload, which one id never needs. When nothing matches, FirstOrDefault
        /// returns the type's default value instead of throwing.
        /// </summary>
        public BoletoDeCobranca ObterPor(int boletoId)
        {
            return _todosOsBoletosDeCobranca.ObterPor(new List<int> { boletoId }).FirstOrDefault();
        }

        /// <summary>
        /// Resolves a FiltroBoletoCobranca into a list of filter objects and queries the repository
        /// with them. LimitarLinha controls the path: zero or less fetches everything, and a
        /// positive value caps the rows unless the remaining count already fits. PularLinhas is the
        /// number of rows to skip. Each return path fills the combos through PreencherCombo before
        /// returning.
        /// </summary>
        public List<BoletoDeCobranca> ObterPor(FiltroBoletoCobranca filtro)
        {
            // The list is local and rebuilt on every call, so the paging filter added below does
            // not stay in the list for later calls. The filter object itself, however, is a shared
            // field.
            var listaFiltros = ObterListaDeFiltros(filtro);

            var boletos = new List<BoletoDeCobranca>();

            // A limit of zero or below means no row cap. All matching boletos come back from one
            // query, and no count query is run.
            if (filtro.LimitarLinha <= 0)
            {
                boletos = _todosOsBoletosDeCobranca.ObterPor(listaFiltros.ToArray());
                PreencherCombo(boletos, filtro.PreencherCobos);

                return boletos;
            }

            // Counts the matching rows and subtracts the rows to skip. For example, 120 matches
            // with PularLinhas 20 give qtd 100. If PularLinhas is larger than the count, qtd is
            // negative.
            var qtd = _todosOsBoletosDeCobranca.ContarPor(listaFiltros.ToArray()) - filtro.PularLinhas;
            // When what remains fits within the limit, a single query with the unchanged filter
            // list is enough and the paging filter is not added. With LimitarLinha 50, the earlier
            // case of qtd 100 does not fit, while qtd 40 or a negative qtd takes this path.
            if (qtd <= filtro.LimitarLinha)
            {
                boletos = _todosOsBoletosDeCobranca.ObterPor(listaFiltros.ToArray());
                PreencherCombo(boletos, filtro.PreencherCobos);

                return boletos;
            }

            // The paging loop starts its offset at the requested number of rows to skip.
            var i = filtro.PularLinhas;

            // The paging filter is added to the list only when no rows are skipped. With a
            // positive PularLinhas, the loop below sets the offset on this filter object, but the
            // list queried is the one ObterListaDeFiltros built.
            if (i <= 0)
            {
                listaFiltros.Add(_filtraBoletoCobrancaPorTotalPaginados);
            }

            while (i < qtd)
            {
                // Writes the current offset into the injected filter instance, which the list
                // holds by reference. The new offset therefore takes effect on the next query with
                // no need to rebuild the list. The value stays on the shared field after this
                // method returns.
                _filtraBoletoCobrancaPorTotalPaginados.RegistrosPaginados = i;
                // Each page's rows are appended to the rows already collected, in query order.
                boletos.AddRange(_todosOsBoletosDeCobranca.ObterPor(listaFiltros.ToArray()));
                // Steps the offset forward by one page. With LimitarLinha 50 and PularLinhas 0,
                // the offsets go 0, 50, 100 until i reaches qtd.
                i += filtro.LimitarLinha;

                // Returns as soon as the rows collected reach the limit. In the usual case this is
                // after the first page, and the result can exceed LimitarLinha if a single query
                // returns more rows than that. When pages come back short, the loop keeps querying
                // further offsets until the limit is reached or the offsets run past qtd.
                if (boletos.Count >= filtro.LimitarLinha)
                {
                    PreencherCombo(boletos, filtro.PreencherCobos);

                    return boletos;
                }
            }

            // Reached only when every page was queried and the limit was never reached. Unlike the
            // other return paths, this one calls PreencherCombo only when PreencherCobos is true,
            // and skips it otherwise.
            if (filtro.PreencherCobos)
            {
                PreencherCombo(boletos, filtro.PreencherCobos);
            }

            return boletos;
        }
    }
}
