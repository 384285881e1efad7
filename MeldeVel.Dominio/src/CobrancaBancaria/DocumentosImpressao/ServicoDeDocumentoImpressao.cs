/*
 * Loads documents for printing and billing-slip generation, adds derived values and display
 * labels, and turns them into the records that billing processes consume. Each query first turns a
 * FiltroDocumentoImpressao into a list of filter objects held as fields, then passes that list to
 * the document repository. The results then pass through the same steps in a fixed order: retained
 * tax and balances are recomputed, the partner's tax registration is set, code-plus-name labels
 * are added, and, where asked, NF-e/NFS-e serials are looked up per branch.
 * ObterDocumentosParaProcesso builds the filter that background processes use and maps the result
 * to DocumentoOuParcela records.
 */
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.ConfiguracoesGeral;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.DanfesEXmls;
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.Servicos;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.FormasDePagamento;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Dominio.Sbo.Municipios;
using MeldeVel.Dominio.Sbo.Projetos;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao
{
    /// <summary>
    /// Service that coordinates repository queries, filter objects, lookup tables and the DANFE/XML
    /// service; it keeps no per-call state apart from the properties it writes into its filter
    /// fields.
    /// </summary>
    public class ServicoDeDocumentoImpressao : IServicoDeDocumentoImpressao
    {
        /// <summary>
        /// Repository that runs the actual queries; the filter objects built by ObterFiltros are
        /// passed to it as an array.
        /// </summary>
        private readonly ITodosOsDocumentoImpressao _todosOsDocumentoImpressao;
        /// <summary>
        /// Each IFiltraDocumentoImpressao field is a single injected instance whose properties
        /// ObterFiltros overwrites on every call, so the values a filter carries are those of the
        /// most recent call that set them.
        /// </summary>
        private readonly IFiltraDocumentoImpressaoPorTipo _filtraDocumentoImpressaoPorTipo;
        private readonly IFiltraDocumentoImpressaoPorLimitarLinha _filtraDocumentoImpressaoPorLimitarLinha;
        private readonly IServicoDeDanfeXml _servicoDeDanfeXml;
        private readonly IFiltraDocumentoImpressaoPorParceiro _filtraDocumentoImpressaoPorParceiro;
        private readonly IFiltraDocumentoImpressaoPorProjeto _filtraDocumentoImpressaoPorProjeto;
        private readonly IFiltraDocumentoImpressaoPorSerial _filtraDocumentoImpressaoPorSerial;
        private readonly IFiltraDocumentoImpressaoPorServico _filtraDocumentoImpressaoPorServico;
        private readonly IFiltraDocumentoImpressaoPorStatus _filtraDocumentoImpressaoPorStatus;
        private readonly IFiltraDocumentoImpressaoPorBoletoGerado _filtraDocumentoImpressaoPorBoletoGerado;
        private readonly IFiltraDocumentoImpressaoPorComValor _filtraDocumentoImpressaoPorComValor;
        private readonly IFiltraDocumentoImpressaoPorDataDoDocumento _filtraDocumentoImpressaoPorDataDoDocumento;
        private readonly IFiltraDocumentoImpressaoPorDocumentoIds _filtraDocumentoImpressaoPorDocumentoId;
        private readonly IFiltraDocumentoImpressaoPorExibirParcela _filtraDocumentoImpressaoPorExibirParcela;
        private readonly IFiltraDocumentoImpressaoPorFilial _filtraDocumentoImpressaoPorFilial;
        private readonly IFiltraDocumentoImpressaoPorFormaDePagamento _filtraDocumentoImpressaoPorFormaDePagamento;
        private readonly IFiltraDocumentoImpressaoPorModelo _filtraDocumentoImpressaoPorModelo;
        private readonly IFiltraDocumentoImpressaoPorDataDeVencimento _filtraDocumentoImpressaoPorDataDeVencimento;
        /// <summary>
        /// Resolves the local company records of the branches that appear in a result, so serial
        /// lookups and EmpresaId use the company of each branch.
        /// </summary>
        private readonly IServicoDeEmpresaLocal _servicoDeEmpresaLocal;
        private readonly IFiltraDocumentoImpressaoPorNumeroRota _filtraDocumentoImpressaoPorNumeroRota;
        /// <summary>
        /// Read in ObterDocumentosParaProcesso to see whether multiple branches are enabled.
        /// </summary>
        private readonly IDetalhesDaEmpresa _detalhesDaEmpresa;
        private readonly IFiltraDocumentoImpressaoPorTipoDeFormaPagamento _filtraDocumentoImpressaoPorTipoDeFormaPagamento;
        private readonly IFiltraDocumentoImpressaoPorUfEnderecoCobranca _filtraDocumentoImpressaoPorUfEnderecoCobranca;
        private readonly IFiltraDocumentoImpressaoPorMunicipioEnderecoCobranca _filtraDocumentoImpressaoPorMunicipioEnderecoCobranca;
        private readonly IFiltraDocumentoImpressaoPorNumerosSerial _filtraDocumentoImpressaoPorNumerosSerial;
        private readonly IFiltraDocumentoImpressaoPorCodigoVendedor _filtraDocumentoImpressaoPorCodigoVendendor;
        private readonly IFiltraDocumentoImpressaoPorModeloCodigos _filtraDocumentoImpressaoPorModeloCodigos;
        /// <summary>
        /// Used only when at least one document carries a positive ContratoId, to build the
        /// contract label.
        /// </summary>
        private readonly IServicoDeContratoBancario _servicoDeContratoBancario;
        private readonly IServicoDeFilial _servicoDeFilial;
        private readonly ITodosOsSboProjeto _todosOsSboProjeto;
        private readonly ITodosOsModeloDeDocumentoDoSap _todosOsModeloDeDocumentoDoSap;
        private readonly ITodosOsSboEstado _todosOsSboEstado;
        private readonly ITodosOsTipoDeTransporteSap _todosOsTipoDeTransporteSap;
        private readonly ITodoOsSboMunicipio _todoOsSboMunicipio;
        private readonly IFiltraDocumentoImpressaoPorGrupoParceiro _filtraDocumentoImpressaoPorGrupoParceiro;
        private readonly IFiltraDocumentoImpressaoPorOrigemRenegociacao _filtraDocumentoImpressaoPorOrigemRenegociacao;
        private readonly IFiltraDocumentoImpressaoPorDataDoLancamento _filtraDocumentoImpressaoPorDataDoLancamento;
        /// <summary>
        /// Supplies the general configuration; a null result is replaced by a default instance
        /// before use.
        /// </summary>
        private readonly IServicoDeConfiguracoesGerais _servicoDeConfiguracoesGerais;
        private readonly IFiltraDocumentoImpressaoPorParceiroCodigos _filtraDocumentoImpressaoPorParceiroCodigos;

        /// <summary>
        /// Value put in ParcelaId when documents are mapped without showing installments, so one
        /// record stands for the whole document instead of a single installment.
        /// </summary>
        public int BoletoAgrupadoParcelaId
        {
            get
            {
                return -1;
            }
        }

        /// <summary>
        /// Stores every dependency as given; it performs no null checks, so a missing registration
        /// only fails when the member that uses it runs.
        /// </summary>
        public ServicoDeDocumentoImpressao(ITodosOsDocumentoImpressao todosOsDocumentoImpressao,
            IFiltraDocumentoImpressaoPorBoletoGerado filtraDocumentoImpressaoPorBoletoGerado,
            IFiltraDocumentoImpressaoPorComValor filtraDocumentoImpressaoPorComValor,
            IFiltraDocumentoImpressaoPorDataDoDocumento filtraDocumentoImpressaoPorDataDoDocumento,
            IFiltraDocumentoImpressaoPorDocumentoIds filtraDocumentoImpressaoPorDocumentoId,
            IFiltraDocumentoImpressaoPorExibirParcela filtraDocumentoImpressaoPorExibirParcela,
            IFiltraDocumentoImpressaoPorFilial filtraDocumentoImpressaoPorFilial,
            IFiltraDocumentoImpressaoPorFormaDePagamento filtraDocumentoImpressaoPorFormaDePagamento,
            IFiltraDocumentoImpressaoPorModelo filtraDocumentoImpressaoPorModelo,
            IFiltraDocumentoImpressaoPorParceiro filtraDocumentoImpressaoPorParceiro,
            IFiltraDocumentoImpressaoPorProjeto filtraDocumentoImpressaoPorProjeto,
            IFiltraDocumentoImpressaoPorSerial filtraDocumentoImpressaoPorSerial,
            IFiltraDocumentoImpressaoPorServico filtraDocumentoImpressaoPorServico,
            IFiltraDocumentoImpressaoPorStatus filtraDocumentoImpressaoPorStatus,
            IFiltraDocumentoImpressaoPorTipo filtraDocumentoImpressaoPorTipo,
            IFiltraDocumentoImpressaoPorLimitarLinha filtraDocumentoImpressaoPorLimitarLinha,
            IServicoDeDanfeXml servicoDeDanfeXml,
            IFiltraDocumentoImpressaoPorDataDeVencimento filtraDocumentoImpressaoPorDataDeVencimento,
            IServicoDeEmpresaLocal servicoDeEmpresaLocal,
            IFiltraDocumentoImpressaoPorNumeroRota filtraDocumentoImpressaoPorNumeroRota,
            IDetalhesDaEmpresa detalhesDaEmpresa,
            IFiltraDocumentoImpressaoPorTipoDeFormaPagamento filtraDocumentoImpressaoPorTipoDeFormaPagamento,
            IFiltraDocumentoImpressaoPorUfEnderecoCobranca filtraDocumentoImpressaoPorUfEnderecoCobranca,
            IFiltraDocumentoImpressaoPorMunicipioEnderecoCobranca filtraDocumentoImpressaoPorMunicipioEnderecoCobranca,
            IFiltraDocumentoImpressaoPorNumerosSerial filtraDocumentoImpressaoPorNumerosSerial,
            IFiltraDocumentoImpressaoPorCodigoVendedor filtraDocumentoImpressaoPorCodigoVendendor,
            IFiltraDocumentoImpressaoPorModeloCodigos filtraDocumentoImpressaoPorModeloCodigos,
            IServicoDeContratoBancario servicoDeContratoBancario,
            IServicoDeFilial servicoDeFilial,
            ITodosOsSboProjeto todosOsSboProjeto,
            ITodosOsModeloDeDocumentoDoSap todosOsModeloDeDocumentoDoSap,
            ITodoOsSboMunicipio todoOsSboMunicipio,
            ITodosOsSboEstado todosOsSboEstado,
            ITodosOsTipoDeTransporteSap todosOsTipoDeTransporteSap,
            IFiltraDocumentoImpressaoPorGrupoParceiro filtraDocumentoImpressaoPorGrupoParceiro,
            IFiltraDocumentoImpressaoPorOrigemRenegociacao filtraDocumentoImpressaoPorOrigemRenegociacao,
            IFiltraDocumentoImpressaoPorDataDoLancamento filtraDocumentoImpressaoPorDataDoLancamento,
            IServicoDeConfiguracoesGerais servicoDeConfiguracoesGerais,
            IFiltraDocumentoImpressaoPorParceiroCodigos filtraDocumentoImpressaoPorParceiroCodigos)
        {
            this._todosOsDocumentoImpressao = todosOsDocumentoImpressao;
            this._filtraDocumentoImpressaoPorTipo = filtraDocumentoImpressaoPorTipo;
            this._filtraDocumentoImpressaoPorLimitarLinha = filtraDocumentoImpressaoPorLimitarLinha;
            this._servicoDeDanfeXml = servicoDeDanfeXml;
            this._filtraDocumentoImpressaoPorParceiro = filtraDocumentoImpressaoPorParceiro;
            this._filtraDocumentoImpressaoPorProjeto = filtraDocumentoImpressaoPorProjeto;
            this._filtraDocumentoImpressaoPorSerial = filtraDocumentoImpressaoPorSerial;
            this._filtraDocumentoImpressaoPorServico = filtraDocumentoImpressaoPorServico;
            this._filtraDocumentoImpressaoPorStatus = filtraDocumentoImpressaoPorStatus;
            this._filtraDocumentoImpressaoPorBoletoGerado = filtraDocumentoImpressaoPorBoletoGerado;
            this._filtraDocumentoImpressaoPorComValor = filtraDocumentoImpressaoPorComValor;
            this._filtraDocumentoImpressaoPorDataDoDocumento = filtraDocumentoImpressaoPorDataDoDocumento;
            this._filtraDocumentoImpressaoPorDocumentoId = filtraDocumentoImpressaoPorDocumentoId;
            this._filtraDocumentoImpressaoPorExibirParcela = filtraDocumentoImpressaoPorExibirParcela;
            this._filtraDocumentoImpressaoPorFilial = filtraDocumentoImpressaoPorFilial;
            this._filtraDocumentoImpressaoPorFormaDePagamento = filtraDocumentoImpressaoPorFormaDePagamento;
            this._filtraDocumentoImpressaoPorModelo = filtraDocumentoImpressaoPorModelo;
            this._filtraDocumentoImpressaoPorDataDeVencimento = filtraDocumentoImpressaoPorDataDeVencimento;
            this._servicoDeEmpresaLocal = servicoDeEmpresaLocal;
            this._filtraDocumentoImpressaoPorNumeroRota = filtraDocumentoImpressaoPorNumeroRota;
            this._detalhesDaEmpresa = detalhesDaEmpresa;
            this._filtraDocumentoImpressaoPorTipoDeFormaPagamento = filtraDocumentoImpressaoPorTipoDeFormaPagamento;
            this._filtraDocumentoImpressaoPorUfEnderecoCobranca = filtraDocumentoImpressaoPorUfEnderecoCobranca;
            this._filtraDocumentoImpressaoPorMunicipioEnderecoCobranca = filtraDocumentoImpressaoPorMunicipioEnderecoCobranca;
            this._filtraDocumentoImpressaoPorNumerosSerial = filtraDocumentoImpressaoPorNumerosSerial;
            this._filtraDocumentoImpressaoPorCodigoVendendor = filtraDocumentoImpressaoPorCodigoVendendor;
            this._filtraDocumentoImpressaoPorModeloCodigos = filtraDocumentoImpressaoPorModeloCodigos;
            this._servicoDeContratoBancario = servicoDeContratoBancario;
            this._servicoDeFilial = servicoDeFilial;
            this._todosOsSboProjeto = todosOsSboProjeto;
            this._todosOsModeloDeDocumentoDoSap = todosOsModeloDeDocumentoDoSap;
            this._todosOsSboEstado = todosOsSboEstado;
            this._todosOsTipoDeTransporteSap = todosOsTipoDeTransporteSap;
            this._todoOsSboMunicipio = todoOsSboMunicipio;
            this._filtraDocumentoImpressaoPorGrupoParceiro = filtraDocumentoImpressaoPorGrupoParceiro;
            this._filtraDocumentoImpressaoPorOrigemRenegociacao = filtraDocumentoImpressaoPorOrigemRenegociacao;
            this._filtraDocumentoImpressaoPorDataDoLancamento = filtraDocumentoImpressaoPorDataDoLancamento;
            this._servicoDeConfiguracoesGerais = servicoDeConfiguracoesGerais;
            this._filtraDocumentoImpressaoPorParceiroCodigos = filtraDocumentoImpressaoPorParceiroCodigos;

        }

        public DocumentoImpressao ObterPor(IEmpresaLocal empresaLocal, int documentoId, int documentoTipo, int parcelaId = 0)
        {
            // A null company is rejected at once with a message about the branch not being set up
            // in the company register, before any query runs.
            if (empresaLocal == null) throw new Exception("Filial não configurada no Cadastro de Empresas!");
            // The repository lookup uses the document id, document type and installment id;
            // parcelaId defaults to 0 when the caller gives none.
            var documentoImpressao = this._todosOsDocumentoImpressao.ObterPor(empresaLocal, documentoId, documentoTipo, parcelaId);
            // A document that is not found gives null instead of an exception, and none of the
            // later enrichment runs.
            if (documentoImpressao == null) return null;
            // The single document goes through the same tax and balance adjustment as list
            // results, wrapped in a one-item list.
            PreencherImpostoRetidoESaldo(new List<DocumentoImpressao> { documentoImpressao });
            // The registration shown for the partner comes from the CNPJ when the trimmed CNPJ has
            // text, and otherwise from the CPF; each goes through its own Limpar extension and
            // stays null if its source is null.
            documentoImpressao.InscricaoParceiro = string.IsNullOrEmpty(documentoImpressao.ParceiroCnpj?.Trim()) ?
                documentoImpressao.ParceiroCpf?.LimparCpf() :
                documentoImpressao.ParceiroCnpj?.LimparCnpj();
            // Only a concrete EmpresaLocal that uses NFS-e goes on to labels and serial lookup;
            // any other company returns the document without combo labels.
            var empresa = empresaLocal as EmpresaLocal;
            if (empresa == null || !empresa.UsaTaxNfse) return documentoImpressao;
            PreencherCombos(empresaLocal, new List<DocumentoImpressao> { documentoImpressao });
            // The DANFE/XML service may return a list that differs from the input, so the first
            // entry is returned, or null if the list is empty.
            var documentosImpressao = this._servicoDeDanfeXml.ObterComSerialNfse(empresa, new List<DocumentoImpressao> { documentoImpressao });
            return documentosImpressao.FirstOrDefault();
        }

        /// <summary>
        /// Adjusts only documents whose retained tax is above zero; each one has its installment
        /// figures updated first and its document figures second, and that order matters because
        /// the document step can fall back to the installment tax the first step has just reduced.
        /// </summary>
        private void PreencherImpostoRetidoESaldo(List<DocumentoImpressao> documentoImpressao)
        {
            foreach (var documentoComImposto in documentoImpressao.Where(d => d.ImpostoRetidoNoPagamento > 0))
            {
                PreencherSaldoParcela(documentoComImposto);
                PreencherSaldoDocumento(documentoComImposto);
            }
        }

        /// <summary>
        /// Removes from the retained tax the share that is treated as already settled through
        /// earlier payments, then recomputes the installment balance net of the remaining tax.
        /// Example: total 1000, balance 400, tax 50 gives paid 600, 60 percent, 30 treated as paid,
        /// tax 20 and balance 1000 - 600 - 20 = 380.
        /// </summary>
        private void PreencherSaldoParcela(DocumentoImpressao documentoComImposto)
        {
            // Installments with no positive balance are left as they are, tax included.
            if (documentoComImposto.SaldoDaParcela <= 0)
                return;

            var valorPago = documentoComImposto.TotalDaParcela - documentoComImposto.SaldoDaParcela;
            var porcentagemValorPago = (valorPago / documentoComImposto.TotalDaParcela) * 100;
            var suposicaoImpostoJaPago = (documentoComImposto.ImpostoRetidoNoPagamento * porcentagemValorPago) / 100;
            documentoComImposto.ImpostoRetidoNoPagamento -= suposicaoImpostoJaPago;

            // The new balance subtracts both what was paid and the reduced tax, so it is what is
            // still due net of retention.
            documentoComImposto.SaldoDaParcela = documentoComImposto.TotalDaParcela - valorPago - documentoComImposto.ImpostoRetidoNoPagamento;
        }

        /// <summary>
        /// Recomputes the document balance using a share of the total retained tax, where the share
        /// is the percentage of the document that is still open. Example: total 2000, balance 500,
        /// total retained tax 100 gives paid 1500, 25 percent, tax 25 and balance 2000 - 1500 - 25
        /// = 475.
        /// </summary>
        private void PreencherSaldoDocumento(DocumentoImpressao documentoComImposto)
        {
            // Documents with no positive balance are left untouched.
            if (documentoComImposto.SaldoDocumento <= 0)
                return;

            var valorPago = documentoComImposto.TotalDocumento - documentoComImposto.SaldoDocumento;
            var porcentagemValorPago = (documentoComImposto.SaldoDocumento / documentoComImposto.TotalDocumento) * 100;
            var suposicaoImpostoJaPago = (documentoComImposto.TotalImpostoRetidoNoPagamento * porcentagemValorPago) / 100;
            // When the proportional share comes out as zero, for instance because the total
            // retained tax is zero, the installment's tax (already reduced by
            // PreencherSaldoParcela) is used instead.
            var impostoRetido = suposicaoImpostoJaPago != 0 ? suposicaoImpostoJaPago : documentoComImposto.ImpostoRetidoNoPagamento;

            documentoComImposto.SaldoDocumento = documentoComImposto.TotalDocumento - valorPago - impostoRetido;
        }

        /// <summary>
        /// Main list query. It runs the filtered repository search, adjusts taxes and balances,
        /// sets the partner registration, can drop rows that do not produce a slip, adds labels
        /// and, unless the filter says not to, fetches the NF-e/NFS-e serial per branch. Unlike the
        /// single-document overload it does not check the company for null before use.
        /// </summary>
        public List<DocumentoImpressao> ObterPor(IEmpresaLocal empresaLocal, FiltroDocumentoImpressao filtroDocumentoImpressao)
        {
            var filtros = ObterFiltros(filtroDocumentoImpressao);
            var documentosImpressao = this._todosOsDocumentoImpressao.ObterPor(empresaLocal, filtros.ToArray());
            PreencherImpostoRetidoESaldo(documentosImpressao);

            documentosImpressao.ForEach(d =>
            {
                d.InscricaoParceiro = string.IsNullOrEmpty(d.ParceiroCnpj?.Trim()) ?
                    d.ParceiroCpf?.LimparCpf() :
                    d.ParceiroCnpj?.LimparCnpj();
            });

            // This removal comes after the tax adjustment and before label filling, so labels are
            // only built for the rows that stay.
            if (filtroDocumentoImpressao.NaoExibirParcelaNaoGeradaBoleto)
            {
                documentosImpressao = documentosImpressao.Where(x => !x.NaoGeraBoleto).ToList();
            }
            PreencherCombos(empresaLocal, documentosImpressao);

            // Callers that do not need serials get the labelled list back here, in repository
            // order.
            if (filtroDocumentoImpressao.NaoBuscarSerialNfeNfse)
                return documentosImpressao;

            // Documents are grouped by branch code so that each group is sent to the serial lookup
            // with the company record of its own branch.
            var documentosAgrupadosPorFilial = documentosImpressao.GroupBy(x => x.FilialCodigo).ToList();
            // One company query covers every branch in the result, limited to the caller's
            // database.
            var empresasLocal = this._servicoDeEmpresaLocal.ObterPor(new Empresa.Filtro.FiltroEmpresaLocal()
            {
                CodigosDeFilial = documentosAgrupadosPorFilial.Select(x => x.Key).ToList(),
                BancoDeDados = empresaLocal.BancoDeDados,
            });
            var docImp = new List<DocumentoImpressao>();
            foreach (var grupoFilial in documentosAgrupadosPorFilial)
            {
                // When no company matches the branch, the caller's company is used; that path
                // casts it to EmpresaLocal, so it must be that concrete type or the cast throws.
                var empresaAProcessar = empresasLocal?.FirstOrDefault(x => x.CodigoDaFilial == grupoFilial.Key) ?? (EmpresaLocal)empresaLocal;
                var documentosImpressaoConsultarSerial = this._servicoDeDanfeXml.ObterComSerialNfse(empresaAProcessar, grupoFilial.ToList());
                docImp.AddRange(documentosImpressaoConsultarSerial);
            }
            // The returned list follows the group order (branches in the order they first appear),
            // not the repository order, and holds whatever the serial service returned for each
            // group.
            return docImp;
        }

        /// <summary>
        /// Fills the display fields of each document from lookup tables of the company's database;
        /// most labels are "code - name" and become an empty string when no match is found.
        /// </summary>
        private void PreencherCombos(IEmpresaLocal empresaLocal, List<DocumentoImpressao> documentosImpressao)
        {
            // An empty list returns before any lookup table is loaded.
            if (!documentosImpressao.Any())
                return;

            // Each lookup table is read in full once per call and then searched in memory for
            // every document.
            var filiais = this._servicoDeFilial.ObterTodas(empresaLocal.BancoDeDados);
            var contratos = new List<ContratoBancario>();
            var projetos = this._todosOsSboProjeto.ObterTodosPor(empresaLocal.BancoDeDados);
            var estados = this._todosOsSboEstado.ObterTodosPor(empresaLocal.BancoDeDados);
            var municipios = this._todoOsSboMunicipio.ObterTodosPor(empresaLocal.BancoDeDados);
            var modelos = this._todosOsModeloDeDocumentoDoSap.ObterTodosPor(empresaLocal.BancoDeDados);
            var tiposDeTransporte = this._todosOsTipoDeTransporteSap.ObterTodosPor(empresaLocal.BancoDeDados);

            // Only positive contract ids are used, with duplicates removed by grouping, so the
            // contract service is called once with distinct ids or not at all.
            var idsContratos = documentosImpressao.Where(c => c.ContratoId > 0m).GroupBy(f => f.ContratoId).Select(x => x.Key).ToList();
            if (idsContratos.Any())
            {
                contratos = this._servicoDeContratoBancario.ObterPor(idsContratos, false);
            }

            documentosImpressao.ForEach(d =>
            {
                var filial = filiais.FirstOrDefault(f => f.Codigo == d.FilialCodigo);
                var contrato = contratos.FirstOrDefault(f => f.Codigo == d.ContratoId);
                var projeto = projetos.FirstOrDefault(p => p.PrjCode == d.Projeto);
                var modelo = modelos.FirstOrDefault(p => p.ModeloId == d.ModeloId);
                var estado = estados.FirstOrDefault(p => p.Codigo == d.CodEstadoEnderecoCobranca);
                // Municipality codes are matched as text: the table code goes through ToString and
                // the document code is trimmed, so padding on the document side does not stop a
                // match.
                var municipio = municipios.FirstOrDefault(p => p.Codigo.ToString() == d.CodMunicipioEnderecoCobranca?.Trim());
                var tipoDeTransporte = tiposDeTransporte.FirstOrDefault(p => p.Codigo == d.TipoDeTransporte);
                d.Filial = filial != null ? $"{filial.Codigo} - {filial.NomeDaEmpresa}" : string.Empty;
                d.Contrato = contrato != null ? $"{contrato.Codigo} - {contrato.Descricao}" : string.Empty;
                d.ProjetoNome = projeto != null ? projeto.PrjCode + " - " + projeto.PrjName : string.Empty;
                d.Modelo = modelo != null ? modelo.Codigo + " - " + modelo.Nome : string.Empty;
                d.EstadoEnderecoCobranca = estado != null ? estado.Codigo + " - " + estado.Nome : string.Empty;
                // Unlike the other labels, the municipality label holds only the name, without its
                // code.
                d.MunicipioEnderecoCobranca = municipio?.Nome ?? string.Empty;
                d.TipoDeTransporteNome = tipoDeTransporte != null ? $"{tipoDeTransporte.Codigo} - {tipoDeTransporte.Nome}" : string.Empty;
            });
        }

        /// <summary>
        /// Manual journal entry query: it runs the same filter building and adds labels, but does
        /// not adjust tax or balances and does not set the partner registration.
        /// </summary>
        public List<DocumentoImpressao> ObterPorLcm(IEmpresaLocal empresaLocal, FiltroDocumentoImpressao filtroDocumentoImpressao)
        {
            var filtros = ObterFiltros(filtroDocumentoImpressao);
            var documentosImpressao = this._todosOsDocumentoImpressao.ObterPorLcm(empresaLocal, filtros.ToArray());

            PreencherCombos(empresaLocal, documentosImpressao);
            return documentosImpressao;
        }

        /// <summary>
        /// Maps printable documents to DocumentoOuParcela records. EmpresaId is the code of the
        /// local company whose branch matches the document, or the given company's code when none
        /// matches; without exibirParcelas every record gets BoletoAgrupadoParcelaId as its
        /// installment id.
        /// </summary>
        public List<DocumentoOuParcela> ObterDocumentosOuParcela(EmpresaLocal empresaLocal, List<DocumentoImpressao> documentosImpressao, bool exibirParcelas = false)
        {
            // All local companies of the database are loaded once and searched in memory for each
            // document.
            var empresaLocais = this._servicoDeEmpresaLocal.ObterPor(empresaLocal.BancoDeDados);
            var documentos = documentosImpressao.Select(d => new DocumentoOuParcela
            {
                TipoDeDocumentoEnum = (TipoDeDocumentoDeBoletoEnum)d.DocumentoTipo,
                DocumentoId = d.DocumentoId,
                ParcelaId = exibirParcelas ? d.ParcelaId : BoletoAgrupadoParcelaId,
                ModeloDaNota = d.ModeloCodigo,
                EmpresaId = empresaLocais.FirstOrDefault(c => c.CodigoDaFilial == d.FilialCodigo)?.Codigo ?? empresaLocal.Codigo,
                SerieStr = d.Serie,
                BancoDeDados = empresaLocal.BancoDeDados,
                SerialDaNota = d.NumeroSerial.ToString(),
                VencimentoDaParcela = d.DataVencimento,
                ParceiroCodigo = d.ParceiroCodigo,
                ParceiroNome = d.ParceiroNome,
                ParceiroFantasia = d.ParceiroFantasia,
                EstadoUf = d.EstadoUf,
                FormaDePagamento = d.FormaDePagamento,
                Projeto = d.Projeto,
                TentativaDeGeracaoDeBoleto = d.NrTentativaGerarBoleto,
                BoletoSalvoPeloServico = d.BoletoSalvo,
                DanfeImpressoPeloServico = d.NfeImpresso,
                StatusBoletoEnum = d.StatusBoletoEnum,
                StatusDanfeEnum = d.StatusDanfeEnum,
                StatusXmlEnum = d.StatusXmlEnum,
                FilialId = d.FilialCodigo,
                ValorTotal = d.TotalDocumento,
                ValorTotalFc = d.ValorTotalFc,
                DataDocumento = d.DataDoDocumento,
                DataLancamento = d.DataLancamento,
                CondicaoDePagamentoCodigo = d.CondicaoDePagamentoCodigo,
                Observacao = d.Observacao,
                TipoDeItemServicoId = d.TipoDeItemServicoId,
                MoedaCodigo = d.MoedaCodigo,
                NumeroNfse = d.NumeroNfse,
                SequenciaId = d.SequenciaId,
                UfCobranca = d.EstadoUf ?? string.Empty,
                CodigoMunicipioCobranca = d.CodMunicipioEnderecoCobranca ?? string.Empty,
                BeneficiarioFinalCodigo = d.BeneficiarioFinalCodigo,
                BeneficiarioFinalNome = d.BeneficiarioFinalNome,
                InscricaoParceiro = string.IsNullOrEmpty(d.ParceiroCnpj?.Trim()) ?
                    d.ParceiroCpf?.LimparCpf() :
                    d.ParceiroCnpj?.LimparCnpj(),
                BloqueioDePagamento = d.BloqueioDePagamento,
                ObservacaoAbertura = d.ObservacaoAbertura,
                ObservacaoEncerramento = d.ObservacaoEncerramento,
                PdfModelo2122Gerado = d.PdfModelo2122Gerado,
                TotalImpostoRetidoNoPagamento = d.TotalImpostoRetidoNoPagamento,
                InformacaoCobranca = d.InformacaoCobranca,
                TaxaMoeda = d.TaxaMoeda,
                NumeroDaFatura = d.NumeroDaFatura,
                ContaControle = d.ContaControle
            });
            // The projection is deferred, so ToList is where the mapping actually runs and the
            // company lookups take place.
            return documentos.ToList();
        }

        /// <summary>
        /// Builds the filter a background process uses, runs the main list query and maps the
        /// result without installments. limiteRegistro of 0 adds no row limit, because ObterFiltros
        /// only adds the line filter for positive values.
        /// </summary>
        public List<DocumentoOuParcela> ObterDocumentosParaProcesso(EmpresaLocal empresaLocal, ProcessoDoServicoEnum processoDoServicoEnum, bool chamadoPeloServico = true, int limiteRegistro = 0)
        {
            var configuracao = this._servicoDeConfiguracoesGerais.Obter() ?? new ConfiguracoesGeral.ConfiguracaoGeral();
            // Outgoing invoices are always included; manual journal entries are added for every
            // process other than e-mail sending and DANFE printing.
            var tipos = new List<int> { (int)TipoDeDocumentoDeBoletoEnum.NotaFiscalDeSaida };

            if (processoDoServicoEnum != ProcessoDoServicoEnum.EnviarEmail &&
                processoDoServicoEnum != ProcessoDoServicoEnum.ImprimirDanfe)
            {
                tipos.Add((int)TipoDeDocumentoDeBoletoEnum.LancamentoContabilManual);
            }

            var numeroDeLinhas = limiteRegistro;
            // Company details are read with a null argument; when they say multiple branches are
            // on and grouped slips across branches are off, the search is limited to the company's
            // own branch.
            var detalhesDasEmpresas = this._detalhesDaEmpresa.Obter(null);
            var filtro = new FiltroDocumentoImpressao()
            {
                EmpresaLocal = empresaLocal,
                ChamadoPeloServico = chamadoPeloServico,
                Processo = processoDoServicoEnum,
                NumeroDeLinhas = numeroDeLinhas,
                Tipos = tipos,
            };
            if (detalhesDasEmpresas != null && detalhesDasEmpresas.MultiplasFiliaisAtivada) 
            {
                if (!configuracao.GerarBoletoAgrupadoDeMultiplasFiliais)
                    filtro.CodigosFilial = new List<int>() { empresaLocal.CodigoDaFilial };
            }
            // With DiaBuscaDocumento at 5 the search starts five days before today, and at 0 it
            // starts today. Because AddDays gets the negated raw value, a negative setting moves
            // the start into the future. No end date is set, so only the lower bound applies.
            filtro.DataDocumentoInicial = Math.Abs(empresaLocal.DiaBuscaDocumento) > 0m ?
                DateTime.Today.AddDays(-empresaLocal.DiaBuscaDocumento) :
                DateTime.Today;
            // E-mail sending is limited to the NFS-e, model 21, model 22 and NF-e model codes
            // listed by the DANFE/XML service.
            if (processoDoServicoEnum == ProcessoDoServicoEnum.EnviarEmail)
            {
                var modelosPdf = new List<string>();
                modelosPdf.AddRange(this._servicoDeDanfeXml.ModelosNfse);
                modelosPdf.AddRange(this._servicoDeDanfeXml.ModeloNf22);
                modelosPdf.AddRange(this._servicoDeDanfeXml.ModeloNf21);
                modelosPdf.AddRange(this._servicoDeDanfeXml.ModelosNfe);
                filtro.ModeloNotas = modelosPdf;
            }
            // Since ObterFiltros sees ChamadoPeloServico, the service filter is added with the
            // first of DocumentoIds, which this filter leaves empty, so it gets the default value.
            var documentosImpressao = this.ObterPor(empresaLocal, filtro);
            PreencherCombos(empresaLocal, documentosImpressao);
            // For slip generation when the company waits for invoice authorization and uses NF-e,
            // NFS-e or third-party NF-e, documents of model 21 or 22 go through only if their PDF
            // has been generated, and the rest go through the authorization check.
            if (empresaLocal.GerarBoletoAposAutorizacaoNf &&
                (empresaLocal.UsaTaxNfe
            || empresaLocal.UsaTaxNfse
            || empresaLocal.UsarNfeTerceiro) &&
                processoDoServicoEnum == ProcessoDoServicoEnum.GeracaoDeBoleto)
            {
                var modelos2122 = new List<string>();
                modelos2122.AddRange(this._servicoDeDanfeXml.ModeloNf21);
                modelos2122.AddRange(this._servicoDeDanfeXml.ModeloNf22);
                // Model 21/22 documents whose PDF has not been generated are in neither list, so
                // they are left out of this run.
                var documentosCom21ou22 = documentosImpressao.Where(x => modelos2122.Contains(x.ModeloCodigo) && x.PdfModelo2122Gerado).ToList();
                var documentosSemPdfGerado = documentosImpressao.Where(x => !modelos2122.Contains(x.ModeloCodigo)).ToList();
                documentosImpressao = this._servicoDeDanfeXml.ObterPorAutorizacao(empresaLocal, documentosSemPdfGerado);
                // The approved 21/22 documents are added after the authorized ones, so they come
                // last in the result.
                documentosImpressao.AddRange(documentosCom21ou22);
            }
            return this.ObterDocumentosOuParcela(empresaLocal, documentosImpressao, false);
        }

        /// <summary>
        /// Turns each filled criterion into a configured filter object; the order of the list
        /// follows the order of these checks. A null filter gives an empty list. DocumentoIds,
        /// CodigosFilial, Tipos, TiposDaFormaDePagamento, ModeloNotas and ParceirosCodigos are read
        /// without a null check, so they must not be null; NumerosSerial is the only collection
        /// checked.
        /// </summary>
        private List<IFiltraDocumentoImpressao> ObterFiltros(FiltroDocumentoImpressao filtro)
        {
            var filtros = new List<IFiltraDocumentoImpressao>();
            if (filtro == null) return filtros;

            if (filtro.BoletoCriado != 0)
            {
                // A non-zero BoletoCriado adds the filter, and only Sim asks for generated slips;
                // any other non-zero value asks for slips not generated.
                this._filtraDocumentoImpressaoPorBoletoGerado.BoletosGerado = filtro.BoletoCriado == Comum.SimNaoEnum.Sim;
                filtros.Add(this._filtraDocumentoImpressaoPorBoletoGerado);
            }

            // Either end of a date range is enough to add its filter, and the other end is passed
            // as null.
            if (filtro.DataLancamentoInicial.HasValue || filtro.DataLancamentoFinal.HasValue)
            {
                this._filtraDocumentoImpressaoPorDataDoLancamento.DataDeInicio = filtro.DataLancamentoInicial;
                this._filtraDocumentoImpressaoPorDataDoLancamento.DataDeTermino = filtro.DataLancamentoFinal;
                filtros.Add(this._filtraDocumentoImpressaoPorDataDoLancamento);
            }

            if (filtro.DataDocumentoInicial.HasValue || filtro.DataDocumentoFinal.HasValue)
            {
                this._filtraDocumentoImpressaoPorDataDoDocumento.DataDeInicio = filtro.DataDocumentoInicial;
                this._filtraDocumentoImpressaoPorDataDoDocumento.DataDeTermino = filtro.DataDocumentoFinal;
                filtros.Add(this._filtraDocumentoImpressaoPorDataDoDocumento);
            }

            if (filtro.DataVencimentoInicial.HasValue || filtro.DataVencimentoFinal.HasValue)
            {
                this._filtraDocumentoImpressaoPorDataDeVencimento.DataDeInicio = filtro.DataVencimentoInicial;
                this._filtraDocumentoImpressaoPorDataDeVencimento.DataDeTermino = filtro.DataVencimentoFinal;
                filtros.Add(this._filtraDocumentoImpressaoPorDataDeVencimento);
            }

            if (filtro.DocumentoIds.Any())
            {
                _filtraDocumentoImpressaoPorDocumentoId.DocumentoIds = filtro.DocumentoIds;
                filtros.Add(_filtraDocumentoImpressaoPorDocumentoId);
            }

            // The installment filter is added only when installments are requested; false adds
            // nothing instead of a filter set to false.
            if (filtro.ExibirParcelas)
            {
                this._filtraDocumentoImpressaoPorExibirParcela.ExibirParcela = filtro.ExibirParcelas;
                filtros.Add(this._filtraDocumentoImpressaoPorExibirParcela);
            }

            if (filtro.CodigosFilial.Any())
            {
                this._filtraDocumentoImpressaoPorFilial.FilialIds = filtro.CodigosFilial;
                filtros.Add(this._filtraDocumentoImpressaoPorFilial);
            }

            // The check uses the trimmed value, but the filter receives the value without
            // trimming.
            if (!string.IsNullOrEmpty(filtro.FormaDePagamento?.Trim()))
            {
                this._filtraDocumentoImpressaoPorFormaDePagamento.FormaDePagamento = filtro.FormaDePagamento;
                filtros.Add(this._filtraDocumentoImpressaoPorFormaDePagamento);
            }

            if (filtro.ModeloEnum != 0)
            {
                this._filtraDocumentoImpressaoPorModelo.ModeloId = (int)filtro.ModeloEnum;
                filtros.Add(this._filtraDocumentoImpressaoPorModelo);
            }

            if (!string.IsNullOrEmpty(filtro.ParceiroCodigo))
            {
                this._filtraDocumentoImpressaoPorParceiro.ParceiroCodigo = filtro.ParceiroCodigo;
                filtros.Add(this._filtraDocumentoImpressaoPorParceiro);
            }

            // The project is trimmed both for the check and for the value passed to the filter.
            if (!string.IsNullOrEmpty(filtro.Projeto?.Trim()))
            {
                this._filtraDocumentoImpressaoPorProjeto.Projeto = filtro.Projeto?.Trim();
                filtros.Add(this._filtraDocumentoImpressaoPorProjeto);
            }

            if (filtro.NumeroSerial > 0m)
            {
                // The serial is passed to the filter as text through string interpolation.
                this._filtraDocumentoImpressaoPorSerial.NumeroSerial = $"{filtro.NumeroSerial}";
                filtros.Add(this._filtraDocumentoImpressaoPorSerial);
            }

            if (filtro.ChamadoPeloServico)
            {
                // The service filter receives the company, the process and the first document id,
                // or the default when the list is empty.
                this._filtraDocumentoImpressaoPorServico.EmpresaLocal = filtro.EmpresaLocal;
                this._filtraDocumentoImpressaoPorServico.DocumentoId = filtro.DocumentoIds.FirstOrDefault();
                this._filtraDocumentoImpressaoPorServico.ProcessoDoServico = filtro.Processo;
                filtros.Add(this._filtraDocumentoImpressaoPorServico);
            }

            if (filtro.Tipos.Count > 0m)
            {
                this._filtraDocumentoImpressaoPorTipo.Tipos = filtro.Tipos;
                filtros.Add(this._filtraDocumentoImpressaoPorTipo);
            }

            // Journal entry searches always add the non-zero value filter together with an
            // open-status filter.
            if (filtro.EhLancamentoLcm)
            {
                filtros.Add(this._filtraDocumentoImpressaoPorComValor);

                this._filtraDocumentoImpressaoPorStatus.Status = TipoDeObjetosDoSapExtencao.GetStatusDoDocumentoEnum(StatusDoDocumentoEnum.Aberto);
                filtros.Add(this._filtraDocumentoImpressaoPorStatus);
            }

            if (!string.IsNullOrEmpty(filtro.NumeroDaRota?.Trim()))
            {
                this._filtraDocumentoImpressaoPorNumeroRota.NumeroDaRota = filtro.NumeroDaRota;
                filtros.Add(this._filtraDocumentoImpressaoPorNumeroRota);
            }

            // Only a positive count limits the rows, so 0 means no limit.
            if (filtro.NumeroDeLinhas > 0m)
            {
                this._filtraDocumentoImpressaoPorLimitarLinha.NumeroDeLinha = filtro.NumeroDeLinhas;
                filtros.Add(this._filtraDocumentoImpressaoPorLimitarLinha);
            }

            if (filtro.TiposDaFormaDePagamento.Any())
            {
                this._filtraDocumentoImpressaoPorTipoDeFormaPagamento.TiposDaFormaDePagameto = filtro.TiposDaFormaDePagamento;
                filtros.Add(this._filtraDocumentoImpressaoPorTipoDeFormaPagamento);
            }

            if (!string.IsNullOrEmpty(filtro.CodEstadoEnderecoCobranca?.Trim()))
            {
                this._filtraDocumentoImpressaoPorUfEnderecoCobranca.CodigoDoEstado = filtro.CodEstadoEnderecoCobranca?.Trim();
                filtros.Add(this._filtraDocumentoImpressaoPorUfEnderecoCobranca);
            }

            if (!string.IsNullOrEmpty(filtro.CodMunicipioEnderecoCobranca?.Trim()))
            {
                this._filtraDocumentoImpressaoPorMunicipioEnderecoCobranca.CodigoMunicipio = filtro.CodMunicipioEnderecoCobranca?.Trim();
                filtros.Add(this._filtraDocumentoImpressaoPorMunicipioEnderecoCobranca);
            }

            // Both null and empty serial lists are skipped.
            if (filtro.NumerosSerial != null && filtro.NumerosSerial.Any())
            {
                this._filtraDocumentoImpressaoPorNumerosSerial.NumerosSerial = filtro.NumerosSerial;
                filtros.Add(this._filtraDocumentoImpressaoPorNumerosSerial);
            }

            if (filtro.CodigoVendendor > 0m)
            {
                this._filtraDocumentoImpressaoPorCodigoVendendor.CodigoVendedor = filtro.CodigoVendendor;
                filtros.Add(this._filtraDocumentoImpressaoPorCodigoVendendor);
            }

            if (filtro.ModeloNotas.Any())
            {
                this._filtraDocumentoImpressaoPorModeloCodigos.ModeloCodigos = filtro.ModeloNotas;
                filtros.Add(this._filtraDocumentoImpressaoPorModeloCodigos);
            }

            if (!string.IsNullOrEmpty(filtro.GrupoDoParceiro))
            {
                this._filtraDocumentoImpressaoPorGrupoParceiro.GrupoDoParceiro = filtro.GrupoDoParceiro;
                filtros.Add(this._filtraDocumentoImpressaoPorGrupoParceiro);
            }

            if (filtro.OrigemRenegociacao)
            {
                this._filtraDocumentoImpressaoPorOrigemRenegociacao.OrigemRenegociacao = filtro.OrigemRenegociacao;
                filtros.Add(this._filtraDocumentoImpressaoPorOrigemRenegociacao);
            }
            if (filtro.ParceirosCodigos.Any())
            {
                this._filtraDocumentoImpressaoPorParceiroCodigos.ParceirosCodigos = filtro.ParceirosCodigos;
                filtros.Add(this._filtraDocumentoImpressaoPorParceiroCodigos);
            }
            return filtros;
        }

        /// <summary>
        /// Open journal entry query: it adds labels and sets the partner registration (CNPJ if
        /// present, otherwise CPF) but does not adjust retained tax or balances.
        /// </summary>
        public List<DocumentoImpressao> ObterPorLcmEmAberto(IEmpresaLocal empresaLocal, FiltroDocumentoImpressao filtroDocumentoImpressao)
        {
            var filtros = ObterFiltros(filtroDocumentoImpressao);
            var documentosImpressao = this._todosOsDocumentoImpressao.ObterPorLcmEmAberto(empresaLocal, filtros.ToArray());
            PreencherCombos(empresaLocal, documentosImpressao);
            documentosImpressao.ForEach(d =>
            {
                d.InscricaoParceiro = string.IsNullOrEmpty(d.ParceiroCnpj?.Trim()) ?
                 d.ParceiroCpf?.LimparCpf() :
                 d.ParceiroCnpj?.LimparCnpj();
            });
            return documentosImpressao;
        }
    }
}
