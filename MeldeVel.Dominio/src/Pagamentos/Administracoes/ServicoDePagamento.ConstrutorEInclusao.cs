/*
 * Registers a payment forecast (a Boleto) and fills in the data it needs first. The constructor
 * stores the injected collaborators. It also reads the payment parameters, general parameters and
 * company details once, and keeps them in fields that every method of the instance shares. Incluir
 * runs the steps in a fixed order: fill the third-party beneficiary, clean and complete the
 * forecast, validate it, derive the accounts-payable record, then write everything inside one
 * transaction. PreencherDadosBeneficiarioPagamento copies the beneficiary contact's authorized
 * CNPJ/CPF and name onto the forecast. RemoverQuebraDeLinhaObservacao normalizes the observation
 * text before it is truncated for storage.
 */
using FluentValidation;
using MeldeVel.Dominio.Bancos;
using MeldeVel.Dominio.Comum;
using MeldeVel.Dominio.Comum.VencimentosEmDiaUtils;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos.Filtros;
using MeldeVel.Dominio.Pagamentos.Administracoes.Filtros;
using MeldeVel.Dominio.Pagamentos.Administracoes.Ocorrencias;
using MeldeVel.Dominio.Pagamentos.Administracoes.PagamentosManual;
using MeldeVel.Dominio.Pagamentos.Administracoes.PixQrCodes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Transferencia;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente;
using MeldeVel.Dominio.Pagamentos.Administracoes.TributosSemCodigoDeBarras;
using MeldeVel.Dominio.Pagamentos.Bancos;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.Contratos.Filtros;
using MeldeVel.Dominio.Pagamentos.FormaDePagamentoBancoComMeioDePagamento;
using MeldeVel.Dominio.Pagamentos.FormaDePagamentoBancoComMeioDePagamento.Filtros;
using MeldeVel.Dominio.Pagamentos.OrdemDePagamento.ContasAPagar;
using MeldeVel.Dominio.Pagamentos.Parametros;
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.Dominio.Pagamentos.Parcelas.Filtros;
using MeldeVel.Dominio.Pagamentos.RetornoDePagamento;
using MeldeVel.Dominio.Pagamentos.TipoDePagamentoBanco;
using MeldeVel.Dominio.Pagamentos.VinculosDeFormaDePgotEMeioDePgto;
using MeldeVel.Dominio.ParametroGerais;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.Sbo;
using MeldeVel.Dominio.Sbo.Adiantamentos;
using MeldeVel.Dominio.Sbo.CentrosDeCusto;
using MeldeVel.Dominio.Sbo.ContasPagar;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Dominio.Sbo.ItensDeFormulario;
using MeldeVel.Dominio.Sbo.LancamentosContabil;
using MeldeVel.Dominio.Sbo.PropriedadeDados;
using MeldeVel.Dominio.Sbo.Usuarios;
using MeldeVel.Dominio.Templates;
using MeldeVel.Infra.Arquivos.Extensoes;
using MeldeVel.Infra.Conciliacao;
using MeldeVel.Infra.Tipos;
using MeldeVel.Infra.Tipos.Extensoes;
using LinqToDB;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Net.Http;

namespace MeldeVel.Dominio.Pagamentos.Administracoes
{
    public partial class ServicoDePagamento : IServicoDePagamento
    {
        /// <summary>
        /// Most parameters go straight into a matching field, but a few arrive under different
        /// names, so check the field assignments before renaming anything. The three Obter calls at
        /// the end run here, once per instance, instead of on each use.
        /// </summary>
        public ServicoDePagamento(ITodosOsBoletos todosOsBoletos, ITodasAsContasAPagar todasContasAPagar, IValidator<Boleto> validatorDePagamento, ITodosOsVinculosDeFormaDePgtoETipoDeMeioDePgto todasAsFormasDePgot, ITodosOsContratos todosOsContratos, IControleDeTransacao controleDeTransacao, ITodasAsTransacoesDeStatusDeBaixa todasAsTransacoesDeStatusDeBaixa, ITodasOcorrenciasDoPagamento todasOcorrenciasDoPagamento, IValidator<MeioDePagamentoBoleto> validatorDeMeiodePagamento, IUsuarioConectado usuarioConectado, IValidator<MeioDePagamentoTransferencia> validadorDeTransferencia, ITodasAsConfiguracaoesDeBancos todasAsConfiguracaoesDeBancos, ITodasAsFormasDePagamentoDoContratoDePagamento todasAsFormasDePagamentoDoContratoDePagamento, ITodosOsTiposDeMeioDePgto todosOsTiposDeMeioDePgto, ITodosOsParceiros todosOsParceiros, ITodasAsContasBancariasDoParceiro todasAsContasBancariasDoParceiro, IFiltroFormaDePagamentoBancoComMeioDePagamentoPorMeioDePagamento filtroFormaDePagamentoBancoComMeioDePagamentoPorMeio, IFiltroFormaDePagamentoBancoComMeioDePagamentoPorTipoDeTransferencia filtroFormaDePagamentoBancoComMeioDePagamentoPorTipo, IFiltroFormaDePagamentoBancoComMeioDePagamentoPorSegmentoDoBoleto filtroFormaDePagamentoBancoComMeioDePagamentoPorSegmento, ITodosOsTiposDeFormasDePagamentoBanco todosOsTiposDeFormasDePagamentoBanco, ITodosOsVinculosDeFormaDePagamentoBancoComMeioDePagamento todosOsVinculosDeFormaDePagamentoBancoComMeioDePagamento, ITodasAsFinalidadesDeTedOuDoc todasAsFinalidadesDeTedOuDoc, IDataDoServidor dataDoServidor, IServicoDeTransferenciaEntreConta servicoDeTransferenciaEntreConta, IServicoDeParcela servicoDeParcela, ITodasAsTaxaDeCambio todasAsTaxaDeCambio, IDetalhesDaEmpresa detalhesDaEmpresa, ITodosOsDetalhesDoFeriado todosOsDetalhesDoFeriado, ITodosOsParametros todosOsParametros, ITodosOsParceiroContato todosOsParceiroContato, ITodasAsFiliais todasAsFiliais, IEmpresaLogada empresaLogada, IServicoDeTransferenciaParaCliente servicoDeTransferenciaParaCliente, IFiltroPorChave filtroPorChave, ITodasAsParcelas todasAsParcelas, ITodosOsPagamento todosOsPagamento, IValidator<MeioDePagamentoPixQrCode> validadorMeioPagamentoPixQrCode, IServicoDoContrato servicoDoContrato, ITodosOsBancos todosOsBancos, IServicoDeParceiro servicoDeParceiro, IServicoDeSboCentroDeCusto servicoDeSboCentroDeCusto, ITodosOsContaPagarDoSap todosOsContaPagarDoSap, IValidator<PagamentoManual> validatorPagamentoManual, ITodosOsAdiantamentoFornecedor todosOsAdiantamentoFornecedor, ITodasAsParcelasDosDocumentosDoSap todasAsParcelasDosDocumentosDoSap, IFiltraContratoBancarioDePagamentoPorFilial filtraContratoBancarioDePagamentoPorFilial, ITodosSboVersion todosSboVersion, ITodasAsTemplateDeString todasAsTemplateDeString, IFiltroBoletoPorFilial filtroBoletoPorFilial, IFiltroBoletoPorVencimento filtroBoletoPorVencimento, IFiltroBoletoPorFornecedor filtroBoletoPorFornecedor, IFiltroBoletoPorContrato filtroBoletoPorContrato, IFiltroBoletoPorTipoPagamento filtroBoletoPorTipoPagamento, IFiltroBoletoPorFormaDePagamentoBanco filtroBoletoPorFormaDePagamentoBanco, IFiltroBoletoPorCodigoDeBarras filtroBoletoPorCodigoDeBarras, IFiltroBoletoPorProjeto filtroBoletoPorProjeto, IFiltroBoletoPorSituacao filtroBoletoPorSituacao, IFiltroBoletoPorStatus filtroBoletoPorStatus, IFiltroBoletoPorIds filtroBoletoPorIds, IFiltroBoletoPorMeiosDePagamento filtroBoletoPorMeiosDePagamento, IFiltroBoletoPorGeradoPeloAddOn filtroBoletoPorGeradoPeloAddOn, IFiltroBoletoPorProtocoloPagamentoOnline filtroBoletoPorProtocoloPagamentoOnline, IFiltroBoletoPorGrupoParceiro filtroBoletoPorGrupoParceiro, ITodasAsPropriedadeDadoUsuario todasAsPropriedadeDadoUsuario, ITodosOsParametrosGerais todosOsParametrosGerais, ITodosOsUsuariosSbo todosOsUsuariosSbo, ITodaValidacaoGeracaoPrevisaoPagamento todaValidacaoGeracaoPrevisaoPagamento, ITodosOsPagamentoParcela todosOsPagamentoParcela, IFiltroPagamentoPorFilial filtroPagamentoPorFilial, IFiltroPagamentoPorVencimento filtroPagamentoPorVencimento, IFiltroPagamentoPorParceiro filtroPagamentoPorParceiro, IFiltroPagamentoPorContrato filtroPagamentoPorContrato, IFiltroPagamentoPorTipoPagamento filtroPagamentoPorTipoPagamento, IFiltroPagamentoPorFormaDePagamentoBanco filtroPagamentoPorFormaDePagamentoBanco, IFiltroPagamentoPorCodigoDeBarras filtroPagamentoPorCodigoDeBarras, IFiltroPagamentoPorProjeto filtroPagamentoPorProjeto, IFiltroPagamentoPorSituacao filtroPagamentoPorSituacao, IFiltroPagamentoPorStatus filtroPagamentoPorStatus, IFiltroPagamentoPorIds filtroPagamentoPorIds, IFiltroPagamentoPorMeiosDePagamento filtroPagamentoPorMeiosDePagamento, IFiltroPagamentoPorGeradoPeloAddOn filtroPagamentoPorGeradoPeloAddOn, IFiltroPagamentoPorProtocoloPagamentoOnline filtroPagamentoPorProtocoloPagamentoOnline, IFiltroPagamentoPorGrupoParceiro filtroPagamentoPorGrupoParceiro, ITodasAsContasBancariasDaEmpresa todasAsContasBancariasDaEmpresa, IServicoVencimentoDiaUtil servicoVencimentoDiaUtil, ITodosOsLancamentoContabilDoSap todosOsLancamentoContabilDoSap, ITodosOsLancamentoPagamento todosOsLancamentoPagamento, ITodosTipoSegmentoDeBoleto todosTipoSegmentoDeBoleto, ITodosOsTiposDeBoleto todosOsTiposDeBoleto, IServicoDeFilial servicoDeFilial, ITodosOsSboItensDeFormulario todosOsSboItensDeFormulario, ITodosTipoDeTransferencia todosTipoDeTransferencia)
        {
            _todosOsBoletos = todosOsBoletos;
            _todasContasAPagar = todasContasAPagar;
            _validatorDePagamento = validatorDePagamento;
            // The parameter todasAsFormasDePgot is stored as
            // _todosOsVinculosDeFormaDePgtoETipoDeMeioDePgto, so the field name and the parameter
            // name do not match.
            _todosOsVinculosDeFormaDePgtoETipoDeMeioDePgto = todasAsFormasDePgot;
            _todosContratos = todosOsContratos;
            _controleDeTransacao = controleDeTransacao;
            _todasAsTransacoesDeStatusDeBaixa = todasAsTransacoesDeStatusDeBaixa;
            _todasOcorrenciasDoPagamento = todasOcorrenciasDoPagamento;
            _validatorDeMeiodePagamento = validatorDeMeiodePagamento;
            _usuarioConectado = usuarioConectado;
            _validadorDeTransferencia = validadorDeTransferencia;
            _todasAsConfiguracaoesDeBancos = todasAsConfiguracaoesDeBancos;
            _todasAsFormasDePagamentoDoContratoDePagamento = todasAsFormasDePagamentoDoContratoDePagamento;
            _todosOsTiposDeMeioDePgto = todosOsTiposDeMeioDePgto;
            _todosOsParceiros = todosOsParceiros;
            _todasAsContasBancariasDoParceiro = todasAsContasBancariasDoParceiro;
            _filtroFormaDePagamentoBancoComMeioDePagamentoPorMeio = filtroFormaDePagamentoBancoComMeioDePagamentoPorMeio;
            _filtroFormaDePagamentoBancoComMeioDePagamentoPorTipo = filtroFormaDePagamentoBancoComMeioDePagamentoPorTipo;
            _filtroFormaDePagamentoBancoComMeioDePagamentoPorSegmento = filtroFormaDePagamentoBancoComMeioDePagamentoPorSegmento;
            _todosOsTiposDeFormasDePagamentoBanco = todosOsTiposDeFormasDePagamentoBanco;
            _todosOsVinculosDeFormaDePagamentoBancoComMeioDePagamento = todosOsVinculosDeFormaDePagamentoBancoComMeioDePagamento;
            _todasAsFinalidadesDeTedOuDoc = todasAsFinalidadesDeTedOuDoc;
            _dataDoServidor = dataDoServidor;
            _servicoDeTransferenciaEntreConta = servicoDeTransferenciaEntreConta;
            _servicoDeParcela = servicoDeParcela;
            _todasAsTaxaDeCambio = todasAsTaxaDeCambio;
            _detalhesDaEmpresa = detalhesDaEmpresa;
            _todosOsDetalhesDoFeriado = todosOsDetalhesDoFeriado;
            _todosOsParceiroContato = todosOsParceiroContato;
            _todasAsFiliais = todasAsFiliais;
            _empresaLogada = empresaLogada;
            _servicoDeTransferenciaParaCliente = servicoDeTransferenciaParaCliente;
            _filtroPorChave = filtroPorChave;
            _todasAsParcelas = todasAsParcelas;
            _todosOsPagamento = todosOsPagamento;
            _validadorMeioPagamentoPixQrCode = validadorMeioPagamentoPixQrCode;
            _servicoDoContrato = servicoDoContrato;
            _todosOsBancos = todosOsBancos;
            _servicoDeParceiro = servicoDeParceiro;
            _servicoDeSboCentroDeCusto = servicoDeSboCentroDeCusto;
            _todosOsContaPagarDoSap = todosOsContaPagarDoSap;
            _validatorPagamentoManual = validatorPagamentoManual;
            _todosOsAdiantamentoFornecedor = todosOsAdiantamentoFornecedor;
            _todasAsParcelasDosDocumentosDoSap = todasAsParcelasDosDocumentosDoSap;
            _filtraContratoBancarioDePagamentoPorFilial = filtraContratoBancarioDePagamentoPorFilial;
            _todosSboVersion = todosSboVersion;
            _todasAsTemplateDeString = todasAsTemplateDeString;
            _filtroBoletoPorFilial = filtroBoletoPorFilial;
            _filtroBoletoPorVencimento = filtroBoletoPorVencimento;
            _filtroBoletoPorFornecedor = filtroBoletoPorFornecedor;
            _filtroBoletoPorContrato = filtroBoletoPorContrato;
            _filtroBoletoPorTipoPagamento = filtroBoletoPorTipoPagamento;
            _filtroBoletoPorFormaDePagamentoBanco = filtroBoletoPorFormaDePagamentoBanco;
            _filtroBoletoPorCodigoDeBarras = filtroBoletoPorCodigoDeBarras;
            _filtroBoletoPorProjeto = filtroBoletoPorProjeto;
            _filtroBoletoPorSituacao = filtroBoletoPorSituacao;
            _filtroBoletoPorStatus = filtroBoletoPorStatus;
            _filtroBoletoPorIds = filtroBoletoPorIds;
            _filtroBoletoPorMeiosDePagamento = filtroBoletoPorMeiosDePagamento;
            _filtroBoletoPorGeradoPeloAddOn = filtroBoletoPorGeradoPeloAddOn;
            _filtroBoletoPorProtocoloPagamentoOnline = filtroBoletoPorProtocoloPagamentoOnline;
            _filtroBoletoPorGrupoParceiro = filtroBoletoPorGrupoParceiro;
            _todasAsPropriedadeDadoUsuario = todasAsPropriedadeDadoUsuario;
            _todosOsUsuariosSbo = todosOsUsuariosSbo;
            _todaValidacaoGeracaoPrevisaoPagamento = todaValidacaoGeracaoPrevisaoPagamento;
            _todosOsPagamentoParcela = todosOsPagamentoParcela;
            _filtroPagamentoPorFilial = filtroPagamentoPorFilial;
            _filtroPagamentoPorVencimento = filtroPagamentoPorVencimento;
            _filtroPagamentoPorParceiro = filtroPagamentoPorParceiro;
            _filtroPagamentoPorContrato = filtroPagamentoPorContrato;
            _filtroPagamentoPorTipoPagamento = filtroPagamentoPorTipoPagamento;
            _filtroPagamentoPorFormaDePagamentoBanco = filtroPagamentoPorFormaDePagamentoBanco;
            _filtroPagamentoPorCodigoDeBarras = filtroPagamentoPorCodigoDeBarras;
            _filtroPagamentoPorProjeto = filtroPagamentoPorProjeto;
            _filtroPagamentoPorSituacao = filtroPagamentoPorSituacao;
            _filtroPagamentoPorStatus = filtroPagamentoPorStatus;
            _filtroPagamentoPorIds = filtroPagamentoPorIds;
            _filtroPagamentoPorMeiosDePagamento = filtroPagamentoPorMeiosDePagamento;
            _filtroPagamentoPorGeradoPeloAddOn = filtroPagamentoPorGeradoPeloAddOn;
            _filtroPagamentoPorProtocoloPagamentoOnline = filtroPagamentoPorProtocoloPagamentoOnline;
            _filtroPagamentoPorGrupoParceiro = filtroPagamentoPorGrupoParceiro;
            _todasAsContasBancariasDaEmpresa = todasAsContasBancariasDaEmpresa;
            _servicoVencimentoDiaUtil = servicoVencimentoDiaUtil;
            // The repository is kept next to the _parametrosPagamento snapshot taken on the next
            // line, so methods that need a fresh read still have access to it.
            _todosOsParametros = todosOsParametros;
            // Snapshot taken at construction: a parameter changed after this instance exists is
            // not seen through _parametrosPagamento. Incluir reads
            // NaoUtilizarFuncionalidadeBoletosSap from this snapshot.
            _parametrosPagamento = todosOsParametros.Obter();
            _parametroGeral = todosOsParametrosGerais.Obter();
            // The company details are read once with a null argument; Incluir uses
            // MultiplasFiliaisAtivada from this value to decide how the contributor's branch is
            // picked.
            _detalheDaEmpresa = _detalhesDaEmpresa.Obter(null);
            _todosOsLancamentosContabil = todosOsLancamentoContabilDoSap;
            _todosOsLancamentoPagamento = todosOsLancamentoPagamento;
            _todosTipoSegmentoDeBoleto = todosTipoSegmentoDeBoleto;
            _todosOsTiposDeBoleto = todosOsTiposDeBoleto;
            _servicoDeFilial = servicoDeFilial;
            _todosOsSboItensDeFormulario = todosOsSboItensDeFormulario;
            _todosTipoDeTransferencia = todosTipoDeTransferencia;
        }

        /// <summary>
        /// Fills TipoInscricaoTerceiro, InscricaoTerceiro and NomeDoTerceiro from the partner
        /// contact whose Codigo equals BeneficiarioDePagamento. When no partner is passed, it
        /// builds one from the forecast and loads only that single contact. It throws when the
        /// contact cannot be found or has no authorized CNPJ/CPF.
        /// </summary>
        public void PreencherDadosBeneficiarioPagamento(Boleto previsao, Parceiros.Parceiro parceiro = null)
        {
            // No-op guard: a beneficiary code of zero or less means there is no third-party
            // beneficiary, and a non-empty InscricaoTerceiro means the data is already filled. A
            // second call therefore never overwrites values set earlier.
            if ((decimal)previsao.BeneficiarioDePagamento <= 0 || !string.IsNullOrEmpty(previsao.InscricaoTerceiro))
                return;

            // Stub partner built from CardCode and CardName. Its only contact is the one fetched
            // by the beneficiary code, so the match below can succeed without loading every
            // contact of the partner.
            if (parceiro is null)
                parceiro = new()
                {
                    Codigo = previsao.CardCode,
                    RazaoSocial = previsao.CardName,
                    Contatos = [_todosOsParceiroContato.ObterPor(previsao.BeneficiarioDePagamento)]
                };

            // A partner passed in without contacts gets all contacts for its Codigo. Contatos must
            // not be null here, because Any on a null sequence throws.
            if (!parceiro.Contatos.Any())
            {
                parceiro.Contatos = _todosOsParceiroContato.ObterPor([parceiro.Codigo]);
            }

            // The match is by contact code against BeneficiarioDePagamento. With several contacts,
            // the first one whose code matches wins.
            var contato = parceiro.Contatos.FirstOrDefault(x => x.Codigo == previsao.BeneficiarioDePagamento);

            // The error message names the card code, card name and BoeKey so the failing forecast
            // can be traced.
            if (contato == null)
            {
                throw new Exception($"Erro: Beneficiário / Contato de código [{previsao.BeneficiarioDePagamento}] nào encontrato para o parceiro [{previsao.CardCode} - {previsao.CardName}] da previsão de pagamento número [{previsao.BoeKey}] ");
            }

            // This cleaned copy is used only for the emptiness test. The assignments below read
            // the raw contato.CnpjCpfAutorizado. A null value, or one that is empty after
            // NoSimbols and Trim, stops the process.
            var CnpjCpfAutorizado = contato.CnpjCpfAutorizado?.NoSimbols()?.Trim();

            if (string.IsNullOrEmpty(CnpjCpfAutorizado))
            {
                throw new Exception($"Erro: Beneficiário / Contato [{contato.Codigo} - {contato.NomeDoContato}] do parceiro [{previsao.CardCode} - {previsao.CardName}] da previsão de pagamento número [{previsao.BoeKey}] sem CNPJ/CPF autorizado!");
            }

            previsao.BeneficiarioDePagamento = previsao.BeneficiarioDePagamento;
            // TipoInscricaoTerceiro must be set before the next line, because the formatting reads
            // it to choose the CNPJ or CPF layout.
            previsao.TipoInscricaoTerceiro = (int)contato.CnpjCpfAutorizado.ObterTipoInscricao();
            previsao.InscricaoTerceiro = previsao.TipoInscricaoTerceiro.FormatarInscricaoCnpjCpf(contato.CnpjCpfAutorizado);
            previsao.NomeDoTerceiro = contato.PrimeiroNome;

        }

        /// <summary>
        /// Returns the forecast's BoeKey as it stands after IncluirPagamento runs. When the SAP
        /// boletos feature is enabled, that key is first set from the accounts-payable insert. When
        /// it is disabled, this method does not assign BoeKey before IncluirPagamento.
        /// </summary>
        public int Incluir(Boleto previsaoPagamento)
        {
            // Called without a partner, so the stub path above is used. This must run before
            // validation so that the third-party fields are present when they are checked.
            PreencherDadosBeneficiarioPagamento(previsaoPagamento);

            // Runs before the 500-character truncation further down, so the limit applies to the
            // cleaned text. For example, "a\r\nb" (4 chars) becomes "a b" (3 chars).
            RemoverQuebraDeLinhaObservacao(previsaoPagamento);

            // A contract already attached to the forecast takes priority. The lookup by
            // CodigoDoContrato runs only when Contrato is null.
            var contrato = previsaoPagamento.Contrato ?? _todosContratos.ObterPor(previsaoPagamento.CodigoDoContrato);

            // The contract is required because both the SAP insert and the accounts-payable
            // derivation below use it.
            if (contrato is null) throw new Exception("Contrato bancário de pagamento não informado!");

            // Pix data is updated before validation, so the validators see the updated payment
            // method.
            AtualizaDadosDoPixDoMeioDePagamento(previsaoPagamento);

            // All branches are loaded on every call, but they are only used in the tax block
            // below.
            var filiais = _todasAsFiliais.ObterTodas();

            #region Preenche CNPJ contribuinte para tributos

            // The contributor CNPJ is filled only for tax payments (Tributo) that arrive without
            // one; a CNPJ supplied by the caller is kept.
            if (previsaoPagamento.TipoDePagamentoBancoEnum == TipoDePagamentoBancoEnum.Tributo && string.IsNullOrEmpty(previsaoPagamento.CnpjContribuinte))
            {
                // Precondition: when multiple branches are enabled, the first parcela must exist,
                // because the lookup below reads its CodigoDaFilial.
                var parcela = previsaoPagamento.Parcelas.FirstOrDefault();

                // With multiple branches, the branch is the one matching the first parcela's
                // CodigoDaFilial; otherwise it is simply the first branch returned. A null result
                // is handed to ObterCnpjDoContribuinte as is.
                var filial = _detalheDaEmpresa.MultiplasFiliaisAtivada ? filiais.FirstOrDefault(f => f.Codigo == parcela.CodigoDaFilial) : filiais.FirstOrDefault();

                previsaoPagamento.CnpjContribuinte = ObterCnpjDoContribuinte(filial);

                // The CNPJ is copied into the payment method as well. The boleto method gets it
                // without symbols, the tax-without-barcode method gets it unchanged, and any other
                // method type is left untouched.
                switch (previsaoPagamento.MeioDePagamento)
                {
                    case MeioDePagamentoBoleto meioDePagamentoBoleto:
                        meioDePagamentoBoleto.CnpjContribuinte = previsaoPagamento.CnpjContribuinte.RemovaSimbolos();
                        break;
                    case MeioDePagamentoTributoSemCodigoDeBarra meioDePagamentoTributoSemCodigoDeBarras:
                        meioDePagamentoTributoSemCodigoDeBarras.CnpjContribuinte = previsaoPagamento.CnpjContribuinte;
                        break;
                }
            }

            #endregion

            // The forecast and then its payment method are validated only after every fill-in step
            // above, so the filled values are checked. A failure throws before anything is
            // written.
            ValidateAndThrow(previsaoPagamento);
            previsaoPagamento.MeioDePagamento.ValidateAndThrow();

            // Custom validation runs first. Only after it passes may the situation be moved to
            // awaiting approval depending on the contract.
            ExecutarValidacaoCustomizadaGeracaoPrevisaoPagamentoSeNecessario(previsaoPagamento);
            AtualizarSituacaoBoletoParaAguardandoAprovacaoCasoNecessario(contrato, previsaoPagamento);

            // Built outside the transaction. Its CodigoDaFilial and FormaDePagamentoDoBoleto are
            // copied onto the forecast inside the transaction, and the same object is what gets
            // inserted into SAP.
            var contaAPagarBoletoSap = ObtemContasAPagarAPartirDoPagamento(previsaoPagamento, contrato);

            // Requires the first parcela to exist and to have a GrupoParceiro. Otherwise the value
            // access fails before the transaction is opened.
            previsaoPagamento.GrupoParceiro = (previsaoPagamento.Parcelas?.FirstOrDefault()?.GrupoParceiro).Value;

            // The SAP insert, IncluirPagamento and the occurrence log are grouped in one
            // transaction. Complete is reached only when all three return without throwing.
            using (var transaction = _controleDeTransacao.Crie())
            {
                int retorno;

                // When the parameter snapshot says SAP boletos are not used, no accounts-payable
                // record is created and BoeKey is not assigned here.
                if (!this._parametrosPagamento.NaoUtilizarFuncionalidadeBoletosSap)
                {
                    // The key returned by the SAP insert becomes the forecast's BoeKey, so
                    // IncluirPagamento and the occurrence log see that key.
                    retorno = _todasContasAPagar.Incluir(contaAPagarBoletoSap, contrato);

                    previsaoPagamento.BoeKey = retorno;
                }

                previsaoPagamento.ListaDeOcorrenciasDoPagamento = previsaoPagamento.ListaDeOcorrenciasDoPagamento;
                // The observation is capped at 500 characters. For example, a 620-character text
                // keeps characters 0 through 499, and null or short text is left as is.
                previsaoPagamento.Observacao = previsaoPagamento.Observacao?.Length > 500 ? previsaoPagamento.Observacao.Substring(0, 500) : previsaoPagamento.Observacao;
                previsaoPagamento.Contrato = contrato;
                // The record is stamped with the connected user's name.
                previsaoPagamento.Usuario = _usuarioConectado.UserName;
                previsaoPagamento.CodigoDaFilial = contaAPagarBoletoSap.CodigoDaFilial;
                previsaoPagamento.PayMethCod = contaAPagarBoletoSap.FormaDePagamentoDoBoleto;

                IncluirPagamento(previsaoPagamento);

                // Read back after IncluirPagamento instead of reusing the SAP return value, so the
                // result matches the BoeKey the forecast holds at this point, including when the
                // SAP insert was skipped.
                retorno = previsaoPagamento.BoeKey;

                // The single forecast is wrapped in a list to match the occurrence method's batch
                // signature; it runs inside the same transaction.
                IncluirOcorreciaNoPagamento(new List<Boleto>() { previsaoPagamento });

                transaction.Complete();

                return retorno;
            }
        }

        /// <summary>
        /// Only the two-character "\r\n" pair is replaced, by one space. A lone "\n" or "\r" stays
        /// in the text, and null or empty input returns unchanged.
        /// </summary>
        private void RemoverQuebraDeLinhaObservacao(Boleto previsaoPagamento)
        {
            if (string.IsNullOrEmpty(previsaoPagamento.Observacao)) return;
            previsaoPagamento.Observacao = previsaoPagamento.Observacao.Replace("\r\n", " ");
        }
    }
}
