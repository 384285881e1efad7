/*
 * Builds one DocumentoCobranca per boleto in a batch by merging the bank contract, the current
 * account and the boleto's own data, for printing, remittance generation, tests and recalculation.
 * Before the loop it stores the mode flags as instance state, which the other partial-class
 * helpers called here also read. Unless the call is a generation or a recalculation, it also loads
 * in bulk the partners, grouped parcels, SAP juros/multa user fields, manual journal entries and
 * per-partner protest instructions. Each boleto then runs through a long fixed sequence of helpers
 * that fill and adjust the document. Recalculation takes a short path, and boletos whose partner
 * fails validation produce no document at all.
 */
namespace MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca
{
    using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
    using MeldeVel.Dominio.CobrancaBancaria.Empresa;
    using MeldeVel.Dominio.CobrancaBancaria.InstrucoesDeProtesto;
    using MeldeVel.Dominio.Parceiros;
    using MeldeVel.Dominio.ParametroGerais;
    using MeldeVel.Dominio.Sbo;
    using MeldeVel.Dominio.Sbo.Documentos;
    using MeldeVel.Dominio.Sbo.LancamentosContabil;
    using MeldeVel.Infra.Arquivos.Bancos;
    using MeldeVel.Infra.Arquivos.CobrancaBancaria;
    using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
    using System;
    using System.Collections.Generic;
    using MeldeVel.Infra.Tipos.Extensoes;
    using ConvertExtentions = MeldeVel.Infra.Tipos.Extensoes.ConvertExtentions;
    using StringExtentions = MeldeVel.Infra.Tipos.Extensoes.StringExtentions;
    using System.Linq;

    public partial class ServicoDeBoletoDeCobranca : IServicoDeBoletoDeCobranca
    {
        /// <summary>
        ///     Gerar(Mapear) o DocumentoCobranca
        ///     Este documento que foi definido para impressão de todos os bancos.
        ///     É necessario gerar todos os dados dos boletos primeiro antes de ir imprimindo/gerando a remessa
        /// </summary>
        /// <param name="contrato">Vem com as configurações</param>
        /// <param name="contaCorrente">Vem com a conta corrente e os dados da empresa</param>
        /// <param name="boletosDeCobranca">Pode ser uma lista de varios boletos. Mas eh interessante juntar por empresa</param>
        /// <param name="ehRemessa">True indica que os dados serao gerados como se fosse para a remessa</param>
        /// <param name="empresaLocal">É a [Empresa]. Caso seja filial(ID=0) tem que vim a empresa matriz</param>
        /// <param name="ehImpressao">
        ///     Indica se gerara o boleto com as template para ser impresso, caso esteja falso ira mapear as
        ///     tags customizadas(todo o demonstrativo) diretamente nas template do boleto {tag}
        /// </param>
        /// <param name="ehTeste">Indica que é teste, vai atribuir o endereco da matriz para o filial e as datas</param>
        /// <param name="ehGeracao">Indica que é Geração de remessa então não vai completar com as informações da filial</param>
        /// <param name="ehRecalculo">Indica que é recalculo</param>
        public List<DocumentoCobranca> ObterDocumentosDeCobranca(ContratoBancario contrato,
            IContaCorrenteCobranca contaCorrente, List<BoletoDeCobranca> boletosDeCobranca,
            EmpresaLocal empresaLocal = null, bool ehRemessa = false, bool ehImpressao = false, bool ehTeste = false,
            bool ehGeracao = false, bool ehRecalculo = false)
        {
            // These flags are instance state, not locals, so they outlive the call. Later steps
            // read them through the properties (EhRemessa, EhRecalculo) and the parameters
            // interchangeably, and both always hold the same value.
            EhRemessa = ehRemessa;
            EhGeracao = ehGeracao;
            EhRecalculo = ehRecalculo;

            // Only the general parameters get a default object when the service returns null. The
            // configuration can stay null, which is why the remittance error handling further down
            // checks it before use.
            _configuracaoGeral = _servicoDeConfiguracoesGerais.Obter();
            _parametrosGerais = _servicoDeParametrosGerais.Obter() ?? new ParametroGeral();

            var documentosDeCobranca = new List<DocumentoCobranca>();

            // Documentos para buscar o campo de usuario
            var documentoDoSaps = new List<DocumentoDoSap>();

            // Lançamento Contabil
            var lancamentoContabils = new List<LancamentoContabil>();

            // Resolves every company the boletos belong to. The loop later picks each boleto's
            // company from this list by EmpresaId, so a boleto whose company is missing here ends
            // up with a null empresaLocal.
            var empresaLocals = ObterListaDeEmpresasLocalDosBoletos(boletosDeCobranca, empresaLocal);

            // The licence check runs only when the documents are meant for a remittance file or a
            // generation. Printing, tests and recalculation skip it.
            if (ehRemessa || ehGeracao)
                _validadorDeLicenca.ChecarLicenca(empresaLocals);

            var dadosParceiros = new Dictionary<int, List<Parceiro>>();
            var listaDeBoletoDeCobrancaParcelas = new List<BoletoDeCobrancaParcela>();
            var instrucaoDeProtestoDosParceiros = new List<InstrucaoDeProtestoDoParceiro>();

            // Everything in this block is loaded only for printing, remittance or test modes. For
            // generation or recalculation the dictionary and lists stay empty, so the later
            // lookups that depend on them find nothing.
            if (!ehGeracao && !ehRecalculo)
            {
                //Método responsável por trazer os dados do parceiro do boleto, através do parceiro
                dadosParceiros = ObterDadosDosParceirosDosBoletos(boletosDeCobranca, empresaLocals, ehTeste, contrato);

                // Only boletos that group several parcels need their parcel rows. These rows feed
                // VerificaBoletosAgrupados and the demonstrativo template.
                var idBoletosGrupoParcelas = boletosDeCobranca.Where(b => b.ParcelasAgrupadas)
                    .Select(b => b.Codigo)
                    .ToList();

                if (idBoletosGrupoParcelas.Any())
                {
                    // The ids are fetched in pages of TamanhoPaginacaoBuscaId to keep each
                    // repository query bounded. For example, with a page size of 100 and 250 ids,
                    // the loop issues queries for 100, 100 and 50 ids, and stops when skip reaches
                    // 250.
                    var skip = 0;
                    var count = idBoletosGrupoParcelas.Count;

                    while (skip < count)
                    {
                        var buscarPor = idBoletosGrupoParcelas
                            .Skip(skip)
                            .Take(TamanhoPaginacaoBuscaId)
                            .ToList();

                        listaDeBoletoDeCobrancaParcelas.AddRange(_todosOsBoletoDeCobrancaParcela.ObterPor(buscarPor));

                        skip += buscarPor.Count;
                    }
                }

                // When the contract takes juros and multa from the source document, the two user
                // fields are read from SAP documents and manual journal entries. These lists are
                // later handed to Instrucoes for every boleto.
                if (contrato.ConsiderarMultaJurosDoDocumento)
                {
                    // The lookup is grouped by company because both SAP reads take the company as
                    // a parameter. Grouped-parcel boletos are left out here.
                    var boletoEmpresas = boletosDeCobranca
                        .Where(b => !b.ParcelasAgrupadas)
                        .GroupBy(x => x.EmpresaId)
                        .ToList();

                    var campoUsuarioJurosEMulta = new List<string>
                    {
                        CampoUsuarioJurosDocumento,
                        CampoUsuarioMultaDocumento
                    };

                    foreach (var grupoBoleto in boletoEmpresas)
                    {
                        var empresa = empresaLocals.FirstOrDefault(x => x.Codigo == grupoBoleto.Key);

                        // By the boolean logic of the filter, this keeps boletos of type
                        // AdiantamentoDeCliente or NotaFiscalDeSaida. Grouped boletos were already
                        // removed when the groups were built.
                        var boletosQueBuscarAsParcelas = grupoBoleto
                            .ToList()
                            .Where(b => !(b.ParcelasAgrupadas || b.TipoDeDocumentoEnum != TipoDeDocumentoDeBoletoEnum.AdiantamentoDeCliente) ||
                                        b.TipoDeDocumentoEnum == TipoDeDocumentoDeBoletoEnum.NotaFiscalDeSaida)
                            .Select(b => new IdDoDocumento
                            {
                                DocumentoId = b.DocumentoId,
                                TipoDoDocumento = b.TipoDeDocumento
                            })
                            .ToList();

                        if (boletosQueBuscarAsParcelas.Any())
                        {
                            var documentoDoSapsDasParcelas =
                                _todosOsDocumentosDoSap.ObterComCampoDeUsuario(empresa, boletosQueBuscarAsParcelas, campoUsuarioJurosEMulta.ToArray());

                            documentoDoSaps.AddRange(documentoDoSapsDasParcelas);
                        }

                        // Manual journal entries are read by a separate repository. Their ids come
                        // from the same company group.
                        var boletosQueBuscarLancamentoContabil = grupoBoleto
                            .ToList()
                            .Where(b => !b.ParcelasAgrupadas && b.TipoDeDocumentoEnum == TipoDeDocumentoDeBoletoEnum.LancamentoContabilManual)
                            .Select(b => b.DocumentoId)
                            .ToList();

                        // A company with no manual journal entry moves straight on to the next
                        // group. Any SAP documents for that company were already collected above.
                        if (!boletosQueBuscarLancamentoContabil.Any())
                            continue;

                        var listaLancamentoContabils = _todosOsLancamentoContabilDoSap.ObterPorComCampoDeUsuario(
                            boletosQueBuscarLancamentoContabil, campoUsuarioJurosEMulta.ToArray(), empresa);

                        lancamentoContabils.AddRange(listaLancamentoContabils);
                    }
                }

                //Busca as instrucao de protesto dos parceiros
                //Apenas setando um valor trivial para não trazer null pois algumas instruçõoes de remessa estão usando esta variavel
                instrucaoDeProtestoDosParceiros = _todasAsInstrucaoDeProtestoDoParceiro.ObterTodasPor(contrato.Codigo);
            }

            // Both contract preparations run once before the loop. The loop then reads the
            // contract as shared input for every boleto.
            PreencherIdentificacaoClienteNoBancoDoContrato(contrato, boletosDeCobranca);
            PreencherEmpresaDoContratoSeNecessario(contrato);

            foreach (var boletoDeCobranca in boletosDeCobranca)
            {
                // This overwrites the empresaLocal argument on every iteration, so after the first
                // boleto the value passed by the caller is no longer used.
                empresaLocal =
                    empresaLocals.FirstOrDefault(e =>
                        e.Codigo == boletoDeCobranca.EmpresaId); //Empresa a qual o boleto pertence

                // For Banco da Amazônia the document date is the date part of the boleto's
                // generation timestamp. Every other bank uses the boleto's own document date,
                // which also becomes DataProcessamento below.
                var dataDocumento = _servicoDeContratoBancario.EhBancoAmazonia(contaCorrente.Banco)
                    ? boletoDeCobranca.DataGeracaoBoleto.Date
                    : boletoDeCobranca.DataDocumento;

                // Most fields are copied straight from the contract or the boleto. DiasProtesto is
                // non-zero only when the contract's protest type is ProtestarEmDias, and the
                // partner's protest instruction may overwrite it later. Cedente is assigned by
                // reference, so every document built from this account shares one cedente object.
                var documentoDeCobranca = new DocumentoCobranca
                {
                    TipoEmissaoDistribuicaoTituloEnum = contrato.TipoEmissaoDistribuicaoTituloEnum,
                    BancoGeraNossoNumero = contrato.BancoGeraNossoNumero,
                    Aceito = contrato.Aceite,
                    SiglaMoeda = contrato.SimboloDaMoeda,
                    TipoDocumento = contrato.EspecieDeDocumento,
                    DataDocumento = dataDocumento,
                    DataVencimento = boletoDeCobranca.DataVencimento,
                    DataProcessamento = boletoDeCobranca.DataDocumento,
                    NumeroControle = boletoDeCobranca.NumeroDeControle,
                    CodigoConvenio = contaCorrente.CodigoConvenio,
                    LocalPagamento = contrato.LocalDoPagamento,
                    MoedaEstrangeira = boletoDeCobranca.MoedaEstrangeira,
                    ContaCorrenteCedente = contaCorrente.ContaCedente.Copy(),
                    Cedente = contaCorrente.Cedente,
                    ValorAbatimento = boletoDeCobranca.ValorDeAbatimento,
                    CendenteDifBoleto = contrato.CedenteArquivoDiferenteBoleto,
                    ContaCedente = contrato.ContaCedenteRemessa,
                    AgenciaCedente = contrato.AgenciaCedenteRemessa,
                    DataGeracaoBoleto = boletoDeCobranca.DataGeracaoBoleto,
                    MensagemDeProtesto = contrato.MensagemDeProtesto,
                    MultaEmPercentual = contrato.MultaEmPercentual,
                    JurosEmPercentul = contrato.MultaEmPercentual,
                    GerarRegistroNotaFiscalNaRemessa = contrato.GerarRegistroNotaFiscalNaRemessa,
                    AplicarJurosAposDiaDoVencimento = contrato.AplicarJurosAposDiaDoVencimento,
                    AplicarMultaAposDiaDoVencimento = contrato.AplicarMultaAposDiaDoVencimento,
                    DescontoFinanceiro = boletoDeCobranca.DescontoFinanceiro,
                    QrCodePix = boletoDeCobranca.QrCodePix,
                    LinkUrlPix = boletoDeCobranca.LinkUrlPix,
                    TxIdPix = boletoDeCobranca.TxIdPix,
                    ProtestoNegativacao = contrato.TipoProtestoNegativacaoEnum,
                    DiaLimitePagamento = contrato.DiaLimitePagamento,
                    ChavePix = contrato.ChavePix,
                    ModalidadeDeBoleto = boletoDeCobranca.ModalidadeEnum,
                    TipoCobrancaEnum = boletoDeCobranca.TipoCobrancaEnum,
                    DiasProtesto = contrato.TipoProtestoNegativacaoEnum ==
                                   Infra.Arquivos.CobrancaBancaria.Enums
                                       .TipoProtestoNegativacaoEnum.ProtestarEmDias
                        ? contrato.ProtestarEmDias
                        : 0,
                    GerarQrCodePix = contrato.GerarQrCodePix,
                    TipoChavePix = contrato.TipoChavePix,
                    Carteira = contaCorrente.Carteira.Codigo,
                    ParcelamentoCartao = boletoDeCobranca.ParcelamentoCartao,
                    InformacaoCobranca = boletoDeCobranca.InformacaoCobranca,
                    ValorJurosPorAtraso = boletoDeCobranca.JurosPorAtraso,
                    BoletoIdentificadoPor = contrato.BoletoIdentificadoPorEnum,
                    NossoNumeroCorrespondente = boletoDeCobranca.NossoNumeroCorrespondente,
                    AjustarDpiNoPdf = _parametrosGerais.AjustarDpiNoPdf
                };

                // The external accreditation is looked up by the contract's company id and API
                // version, with nothing from the boleto. When found, its external id is written
                // onto the shared cedente object.
                var credenciamentoExterno = _todosOsCredenciamentoExterno.ObterPorParceiroItemExterno(contrato.EmpresaId.ToString(), contrato.VersaoApi, contrato.EmpresaId);

                if (credenciamentoExterno != null)
                    documentoDeCobranca.Cedente.IdCredenciamento = credenciamentoExterno.IdExterno;

                // For Bradesco printing of a registered boleto, the modality is swapped for the
                // contract's modality. The carteira is then taken from the contract licence that
                // matches that modality.
                if (_servicoDeContratoBancario.EhBradesco(contrato.BancoNumero) & ehImpressao &&
                    documentoDeCobranca.ModalidadeDeBoleto ==
                    ModalidadeDeBoletoEnum.CobrancaBancariaComRegistro)
                {
                    documentoDeCobranca.ModalidadeDeBoleto = contrato.ModalidadeEnum;
                    var contratoBancarioLicenca =
                        contrato.Licencas.FirstOrDefault(x => x.ModalidadeEnum == contrato.ModalidadeEnum);
                    documentoDeCobranca.Carteira = contratoBancarioLicenca.CarteiraCodigo;
                }

                // Custom contract fields become name/value pairs on the document for every mode
                // except generation.
                if (!ehGeracao)
                    contrato.CampoCustomizados.ForEach(c =>
                    {
                        documentoDeCobranca.MeusCampos.Add(
                            new MeusCampos {Nome = c.Descricao, Valor = c.Valor});
                    });


                // Recalculation only needs the monetary values and the nosso número. It adds the
                // document here and skips partner data, instructions, protest, images and
                // remittance data.
                if (EhRecalculo)
                {
                    VerificaBoletoComMoedaEstrangeira(boletoDeCobranca, documentoDeCobranca, empresaLocal,
                        contaCorrente);

                    documentoDeCobranca.ValorDesconto = boletoDeCobranca.Desconto;

                    // The discount deadline is the due date whenever a discount exists. For
                    // example, a boleto due on the 10th with a discount of 5.00 gets a discount
                    // limit of the 10th.
                    if (documentoDeCobranca.ValorDesconto > 0)
                    {
                        documentoDeCobranca.DataLimiteDesconto = boletoDeCobranca.DataVencimento;
                    }

                    documentoDeCobranca.ValorAbatimento = boletoDeCobranca.ValorDeAbatimento;
                    documentoDeCobranca.ValorOutrosAcrescimos = boletoDeCobranca.OutrasTaxas;
                    documentoDeCobranca.NossoNumero = boletoDeCobranca.NossoNumero;
                    documentosDeCobranca.Add(documentoDeCobranca);
                    continue;
                }

                // Because & binds tighter than |, this reads as (UsarDadoFiscalFilialNotaNoBoleto
                // and ehImpressao) or ehTeste, so test mode always takes the branch. The cedente
                // is also replaced on the account itself, so documents built for later boletos
                // start with this company's cedente.
                if (contrato.UsarDadoFiscalFilialNotaNoBoleto & ehImpressao | ehTeste)
                {
                    var cedenteEmpresa = _servicoDeContaCorrente.ObterCedenteEmpresa(empresaLocal);
                    documentoDeCobranca.Cedente = cedenteEmpresa;
                    contaCorrente.Cedente = cedenteEmpresa;
                }

                // The partner stays null during generation. The nota fiscal and Itaú emission
                // helpers further down receive it in that state.
                Parceiro parceiro = null;

                if (!ehGeracao)
                {
                    // The partner dictionary key is the boleto code only when the document's
                    // address and fiscal data are used with neither the consolidator-as-payer nor
                    // the PN-address option. In every other case the key is the boleto's company
                    // id.
                    var chaveBuscaParceiros = _configuracaoGeral.UsarEnderecoEDadosFiscaisDoDocumento && !_configuracaoGeral.UsarConsolidadorDocumentoComoPagadorBoleto
                        && !_configuracaoGeral.DefinirDadosPagadorDoBoletoNoEnderecoPn ? boletoDeCobranca.Codigo : boletoDeCobranca.EmpresaId;

                    var parceirosPorEmpresa =
                        dadosParceiros.FirstOrDefault(x => x.Key == chaveBuscaParceiros).Value;

                    parceiro = parceirosPorEmpresa
                        .FirstOrDefault(p => p.Codigo == boletoDeCobranca.ParceiroCodigo).Copy2();

                    // With the consolidator option, a partner with no linked partner gets the
                    // boleto's final beneficiary. That partner is searched in the same company
                    // list.
                    if (_configuracaoGeral.UsarConsolidadorDocumentoComoPagadorBoleto && parceiro != null)
                    {
                        if (parceiro.ParceiroVinculado == null)
                        {
                            var parceiroVinculado = parceirosPorEmpresa.FirstOrDefault(x => x.Codigo == boletoDeCobranca.BeneficiarioFinalCodigo);
                            parceiro.ParceiroVinculado = parceiroVinculado;
                        }
                    }

                    // A boleto whose partner is not in the loaded data stops the whole batch with
                    // an exception.
                    if (parceiro == null)
                        throw new Exception($"Parceiro [{boletoDeCobranca.ParceiroCodigo}] não encontrato no SAP");

                    PreencherDadosInscricaoParceiroCasoNecessario(parceiro, boletoDeCobranca);

                    // A boleto that fails this validation is skipped without a document. The
                    // returned list can therefore be shorter than the input list.
                    if (!ValidaDadosFiscaisOuEnderecosParaEnviarEmail(parceiro, boletoDeCobranca))
                        continue;

                    if (contrato.GerarArquivoCsvEmailClienteRemessa)
                    {
                        AtribuirDadosParceirosParaArquivoCsv(documentoDeCobranca, parceiro);
                    }

                    PreencherDadosDoSacado(contrato, ehRemessa, parceiro, documentoDeCobranca);

                    // The switch keeps the contract's distribution type only when it agrees with
                    // who issues the boleto. For example, DistribuicaoBanco survives when the bank
                    // issues it but becomes Indefinido when the partner does. Any other issuer
                    // also yields Indefinido.
                    var quemEmite = ObtemQuemEmiteBoleto(contrato, parceiro, empresaLocal);

                    switch (quemEmite)
                    {
                        case BoletoGeradoPorEnum.Parceiro:
                            if (documentoDeCobranca.TipoEmissaoDistribuicaoTituloEnum ==
                                TipoEmissaoDistribuicaoTituloGenericoEnum.DistribuicaoCliente)
                                documentoDeCobranca.TipoEmissaoDistribuicaoTituloEnum =
                                    TipoEmissaoDistribuicaoTituloGenericoEnum.DistribuicaoCliente;
                            else if (documentoDeCobranca.TipoEmissaoDistribuicaoTituloEnum ==
                                TipoEmissaoDistribuicaoTituloGenericoEnum.ImpressoCliente)
                                documentoDeCobranca.TipoEmissaoDistribuicaoTituloEnum =
                                    TipoEmissaoDistribuicaoTituloGenericoEnum.ImpressoCliente;
                            else
                                documentoDeCobranca.TipoEmissaoDistribuicaoTituloEnum =
                                    TipoEmissaoDistribuicaoTituloGenericoEnum.Indefinido;
                            break;
                        case BoletoGeradoPorEnum.Banco:
                            if (documentoDeCobranca.TipoEmissaoDistribuicaoTituloEnum ==
                                TipoEmissaoDistribuicaoTituloGenericoEnum.DistribuicaoBanco)
                                documentoDeCobranca.TipoEmissaoDistribuicaoTituloEnum =
                                    TipoEmissaoDistribuicaoTituloGenericoEnum.DistribuicaoBanco;
                            else if (documentoDeCobranca.TipoEmissaoDistribuicaoTituloEnum ==
                                TipoEmissaoDistribuicaoTituloGenericoEnum.ImpressoBanco)
                                documentoDeCobranca.TipoEmissaoDistribuicaoTituloEnum =
                                    TipoEmissaoDistribuicaoTituloGenericoEnum.ImpressoBanco;
                            else
                                documentoDeCobranca.TipoEmissaoDistribuicaoTituloEnum =
                                    TipoEmissaoDistribuicaoTituloGenericoEnum.Indefinido;
                            break;
                        default:
                            documentoDeCobranca.TipoEmissaoDistribuicaoTituloEnum =
                                TipoEmissaoDistribuicaoTituloGenericoEnum.Indefinido;
                            break;
                    }

                    // These bank-specific adjustments run in this order and only outside
                    // generation. Each one rewrites fields of the same document.
                    VerificaBoletosAgrupados(boletoDeCobranca, listaDeBoletoDeCobrancaParcelas);

                    VerificaSeEhBancoDaycovalOuTorneVio(contrato, contaCorrente, documentoDeCobranca, ehRemessa);

                    VerificaSafraCorrespondeBradesco(contaCorrente, boletoDeCobranca, documentoDeCobranca);
                    VerificaDataDeJurosMoraParaBancoTornevio(contaCorrente, documentoDeCobranca);

                    RemoverUsoDoBancoParaBradescoBancoDoBrasilBanrisul(contrato, contaCorrente,
                        documentoDeCobranca, ehRemessa);

                    RemoverCodigoCipPadraoParaBradesco(contaCorrente, documentoDeCobranca, ehRemessa);

                    AtribuiSacadorAvalista(contrato, documentoDeCobranca, ehRemessa);

                    AtribuirProtestoCustomizado(contaCorrente, contrato, documentoDeCobranca);

                    AtribuirCodigoParaBaixaDevolucao(contrato, documentoDeCobranca, contaCorrente);

                    // Remittance validations of the partner, the debit account and credit
                    // apportionment. A failure is rethrown unless the configuration says to ignore
                    // inconsistent boletos. When it is ignored, or when the configuration is null,
                    // the error is recorded on the boleto and the document is still built and
                    // returned.
                    if (EhRemessa)
                    {
                        try
                        {
                            ValidarDadosFiscaisParceiro(parceiro.DadosFiscais, parceiro);
                            ValidarEnderecoDePagamentoDoParceiro(parceiro.EnderecoPadraoPagamento, parceiro);

                            ObterAgenciaEContaParaDebito(contrato, boletoDeCobranca, documentoDeCobranca,
                                contaCorrente, parceiro);

                            PreencherRateioDeCreditoSeNecessario(contrato, documentoDeCobranca, boletoDeCobranca);
                        }
                        catch (Exception ex)
                        {
                            if (_configuracaoGeral != null && !_configuracaoGeral.DesconsiderarBoletosInconsistentesRemessa)
                                throw;

                            boletoDeCobranca.ErroAoEnviarRemessa = true;
                            boletoDeCobranca.MensagemErroRemessa = ex.Message;
                        }
                    }
                }
                // From here on, steps run in every mode that reached this point, generation
                // included.
                AtribuirTipoDeOperacaoParaBancoDoNordeste(contaCorrente, documentoDeCobranca);

                // The document number is computed first and may then be replaced. Caixa
                // SIGCB/CNAB240 and Banrisul remittances identified by SeuNumero use the boleto's
                // control number instead.
                documentoDeCobranca.NumeroDocumento =
                    ChecaBoletosAgrupadosUsuarioDoNumeroDeDocumento(contrato, boletoDeCobranca, empresaLocal);

                if (_servicoDeContratoBancario.EhCaixa(contaCorrente.Banco) && (contrato.LayoutDeRemessa
                       .Equals(LayoutCaixaSigcb240) || contrato.LayoutDeRemessa.ToUpper()
                       .Contains(LayoutCaixaCnab240)) & ehRemessa && contrato.BoletoIdentificadoPorEnum ==
                    Infra.Arquivos.CobrancaBancaria.Enums.BoletoIdentificadoPorEnum.SeuNumero)
                {
                    documentoDeCobranca.NumeroDocumento = boletoDeCobranca.NumeroDeControle;
                }

                if (_servicoDeContratoBancario.EhBanrisul(contaCorrente.Banco) & ehRemessa &&
                    contrato.BoletoIdentificadoPorEnum ==
                    Infra.Arquivos.CobrancaBancaria.Enums.BoletoIdentificadoPorEnum.SeuNumero)
                {
                    documentoDeCobranca.NumeroDocumento = boletoDeCobranca.NumeroDeControle;
                }

                // Santander documents keep no carnê parcel number. For other banks, a ParcelaId
                // below 1 is raised to 1, so a ParcelaId of 0 is printed as parcel 1.
                if (!_servicoDeContratoBancario.EhSantander(contaCorrente.Banco))
                {
                    documentoDeCobranca.NumeroDaParcelaDoCarne = boletoDeCobranca.ParcelaId;
                    if (documentoDeCobranca.NumeroDaParcelaDoCarne < 1)
                    {
                        documentoDeCobranca.NumeroDaParcelaDoCarne = 1;
                    }
                }

                DescontoAntecipadoAtivo(contrato, boletoDeCobranca, documentoDeCobranca, empresaLocal);

                // A boleto the bank is meant to emit cannot be printed, viewed or e-mailed here
                // until its status is Registrado. Test mode is the only exception.
                if (documentoDeCobranca.BancoEmiteBoleto && ehImpressao &&
                    boletoDeCobranca.StatusEnum != StatusDeBoletoEnum.Registrado && !ehTeste)
                {
                    throw new Exception($"Boleto [{boletoDeCobranca.NossoNumero}] " +
                                        $"do contrato Nº [{boletoDeCobranca.ContratoId}],a visualização/impressão/Envio por email, " +
                                        $"somente pode ser realizada pelo banco.");
                }

                // These checks run before any monetary fields are set. The foreign-currency
                // conversion runs after the document number and parcel are settled.
                VerificaNossoNumeroNaoEstaVazio(contaCorrente, boletoDeCobranca, documentoDeCobranca, contrato);

                VerificaLinhaDigitavelNaoEstaVazia(boletoDeCobranca, documentoDeCobranca);

                VerificaBoletoComMoedaEstrangeira(boletoDeCobranca, documentoDeCobranca, empresaLocal,
                    contaCorrente);
                AtribuirValorAquisicaoCasoNecessario(documentoDeCobranca, contaCorrente);

                documentoDeCobranca.ValorDesconto = boletoDeCobranca.Desconto;

                if (documentoDeCobranca.ValorDesconto > 0)
                {
                    documentoDeCobranca.DataLimiteDesconto = boletoDeCobranca.DataVencimento;
                }

                documentoDeCobranca.ValorAbatimento = boletoDeCobranca.ValorDeAbatimento;
                documentoDeCobranca.ValorOutrosAcrescimos = boletoDeCobranca.OutrasTaxas;

                // Instrucoes receives the SAP documents and journal entries loaded before the
                // loop. Those lists are empty unless the contract takes juros and multa from the
                // document.
                Instrucoes(contrato, documentoDeCobranca, contaCorrente, boletoDeCobranca, documentoDoSaps,
                    lancamentoContabils);


                AdicionarCampoDataInicialMulta(contrato, boletoDeCobranca, documentoDeCobranca);

                // Each instruction code is set only when its own contract flag is on. Otherwise
                // whatever the earlier steps wrote is kept.
                if (contrato.InformarCodigoDeInstrucao1)
                    documentoDeCobranca.CodigoInstrucao1 = contrato.CodigoDeInstrucao1;

                if (contrato.InformarCodigoDeInstrucao2)
                    documentoDeCobranca.CodigoInstrucao2 = contrato.CodigoDeInstrucao2;

                if (!ehGeracao)
                {
                    // A partner-specific protest instruction overrides the contract's protest
                    // days, message flag and protest date.
                    var instrucaoDeProtestoDoBoleto =
                        ObterInstrucaoDeProtesto(contrato, boletoDeCobranca.ParceiroCodigo,
                            instrucaoDeProtestoDosParceiros);

                    if (instrucaoDeProtestoDoBoleto != null)
                    {
                        documentoDeCobranca.DiasProtesto = instrucaoDeProtestoDoBoleto.Dias;

                        documentoDeCobranca.ProtestoDiasUteis =
                            instrucaoDeProtestoDoBoleto.ProtestarEmDiaUtil;

                        documentoDeCobranca.NaoGerarMensagemProtesto =
                            !instrucaoDeProtestoDoBoleto.MensagemDeProtesto;

                        documentoDeCobranca.MensagemDeProtesto =
                            instrucaoDeProtestoDoBoleto.MensagemDeProtesto;

                        // The protest date starts as the due date plus the configured days. For
                        // example, a boleto due on the 10th with 5 days protests on the 15th.
                        documentoDeCobranca.DataProtesto =
                            documentoDeCobranca.DataVencimento.AddDays(instrucaoDeProtestoDoBoleto.Dias);

                        if (instrucaoDeProtestoDoBoleto.ProtestarEmDiaUtil)
                        {
                            // For business-day protest the span is widened by the number of days
                            // the service does not count. For example, with 5 days and
                            // ObterDiasUtil returning 3, the difference is 2, the provisional date
                            // is due date plus 7, and the final date is moved to the next business
                            // day from there.
                            var diasUteisAoVencimento =
                                _servicoVencimentoDiaUtil.ObterDiasUtil(documentoDeCobranca.DataVencimento,
                                    documentoDeCobranca.DataVencimento.AddDays(
                                        instrucaoDeProtestoDoBoleto.Dias));

                            var diferencaDeDias = instrucaoDeProtestoDoBoleto.Dias - diasUteisAoVencimento;

                            var dataVencimentoComDiferenca =
                                documentoDeCobranca.DataVencimento.AddDays(
                                    instrucaoDeProtestoDoBoleto.Dias + diferencaDeDias);

                            documentoDeCobranca.DataProtesto =
                                _servicoVencimentoDiaUtil.ObterProximoVencimentoDiaUtil(
                                    dataVencimentoComDiferenca);
                        }
                    }
                }

                // The multa and juros message flags come straight from the contract. They are not
                // affected by the partner's protest instruction.
                documentoDeCobranca.NaoGerarMensagemMulta = !contrato.MensagemDeMulta;
                documentoDeCobranca.NaoGerarMensagemJuros = !contrato.MensagemDeJuros;

                AtualizaDataDeDescontoQuandoBancoEmitirOBoleto(contrato, boletoDeCobranca,
                    documentoDeCobranca);

                AtribuirImagemProtesto(documentoDeCobranca, contrato, boletoDeCobranca, ehImpressao,
                    empresaLocal);

                AtribuirImagemMultaJuros(contaCorrente, documentoDeCobranca, contrato);
                AtribuirImagemAbatimento(documentoDeCobranca);

                PreencherJurosMultaContratualCasoNecessario(boletoDeCobranca, contrato, documentoDeCobranca);

                AtribuirIstrucaoParaBoleto(contaCorrente, contrato, documentoDeCobranca,
                    ehImpressao, boletoDeCobranca, empresaLocal);

                // The demonstrativo is built from the contract template with the grouped parcels
                // loaded earlier. The discount message is appended to it only at the very end of
                // the loop.
                documentoDeCobranca.Demonstrativo = ObterStringTemplateCampoContrato(contrato.Demonstrativo,
                    empresaLocal, boletoDeCobranca, ehImpressao, listaDeBoletoDeCobrancaParcelas);

                AtualizarJurosMultaBoletoVencidoSeNecessario(ehImpressao, documentoDeCobranca, contrato,
                    boletoDeCobranca);

                // The boleto's late fee replaces the document's value only when it is positive. A
                // zero keeps whatever the earlier steps computed.
                if (boletoDeCobranca.MultaPorAtraso > 0)
                {
                    documentoDeCobranca.ValorMultaAtraso = boletoDeCobranca.MultaPorAtraso;
                }

                VerificaSeEhFibraCorrespondenteItauRemessaCnab400(contrato, contaCorrente, ehRemessa,
                    documentoDeCobranca);

                VerificaNumeroDeNota(contrato, boletoDeCobranca, empresaLocal, documentoDeCobranca);

                BoletosComComentarios(contrato, boletoDeCobranca, documentoDeCobranca);

                // Manual journal entries and stand-alone boletos carry no invoice, so the
                // remittance nota fiscal and Itaú message data are skipped for them.
                var kpTipoDeDocumentoDeBoletoEnum = new List<TipoDeDocumentoDeBoletoEnum>
                {
                    TipoDeDocumentoDeBoletoEnum.LancamentoContabilManual,
                    TipoDeDocumentoDeBoletoEnum.BoletoAvulso
                };

                if (EhRemessa && !kpTipoDeDocumentoDeBoletoEnum.Contains(boletoDeCobranca.TipoDeDocumentoEnum))
                {
                    var contratoBancarioLicenca =
                        contrato.Licencas.FirstOrDefault(x => x.ModalidadeId == boletoDeCobranca.ModalidadeId);

                    // The licence can only switch the nota fiscal record on. A licence with it off
                    // leaves the value copied from the contract.
                    if (contratoBancarioLicenca.GerarRegistroNotaFiscalNaRemessa)
                    {
                        documentoDeCobranca.GerarRegistroNotaFiscalNaRemessa =
                            contratoBancarioLicenca.GerarRegistroNotaFiscalNaRemessa;
                    }

                    PreencherDadosDeNotaFiscaisSeNecessario(contrato, contaCorrente, empresaLocal, ehRemessa,
                        boletoDeCobranca, documentoDeCobranca, parceiro);

                    if (contrato.GerarRemessaMensagemCustomizadaItauNfse)
                        ObterDadosMensagemCustomizadaItauNfse(contaCorrente, boletoDeCobranca, empresaLocal,
                            documentoDeCobranca);

                    if (contrato.GerarMensagem7FrenteBoleto)
                        ObterDadosMensagem7FrenteBoletoItauNf(contaCorrente, contrato, boletoDeCobranca,
                            empresaLocal, documentoDeCobranca);
                }

                if (EhRemessa && contrato.BancoEmiteBoleto)
                    ObterDasdosParaEmissaoDoBoletoPeloBancoItauSeNecessario(contaCorrente, contrato,
                        documentoDeCobranca, parceiro);

                // Printing and test modes attach template data. File-based licences build an HTML
                // table from the layout query, but only outside remittance and only when a query
                // exists. Other licences run every enabled contract query.
                if (ehImpressao | ehTeste)
                {
                    if (contrato.OrigemDaLicencaEnum ==
                        OrigemDaLicencaDoContratoEnum.OrigemArquivo)
                    {
                        if (contrato.ContratoLayout != null && contrato.ContratoLayout.UsaQuery && !EhRemessa
                            && !string.IsNullOrEmpty(contrato.ContratoLayout.Query))
                        {
                            //Monta tabela para entrada na template do boleto
                            MontarTabelaHtmlParaLayoutDeBoleto(contrato, documentoDeCobranca, boletoDeCobranca,
                                empresaLocal);
                        }
                    }
                    else
                    {
                        // Each non-null query result is stored under its data source name with
                        // spaces, symbols and accents stripped. Two enabled queries whose names
                        // normalise to the same key make Dictionary.Add throw.
                        var listaDeDt = new Dictionary<string, object>();

                        contrato.Querys.Where(x => x.Habilitada).ToList().ForEach(
                            q =>
                            {
                                var query =
                                    _todasAsTemplateDeString.ObterConversaoDeTemplateDeCamposAntigos(
                                        q.Query, null);

                                var boleto = ObterCamposDoBoletoEValor(boletoDeCobranca,
                                    contrato.EmpresaLocal, false);

                                query = _todasAsTemplateDeString.ObterTemplateDaString(boleto, query);

                                var dt = _todasAsExecucaoDeQuery.ObterExecucaoDeQuery(query);

                                if (dt != null)
                                {
                                    listaDeDt.Add(
                                        q.NomeDataSource.NoSpaces().NoSimbols().NoAccents(),
                                        dt);
                                }
                            });

                        documentoDeCobranca.TabelasCustomizadas = listaDeDt;
                    }

                    if (contrato.DiretorioImagemCampanha != null && !EhRemessa)
                        AtribuirImagemDeCampanha(contrato, documentoDeCobranca);

                    if (contrato.UsarTagDestinatarioReciboPagador && !EhRemessa)
                    {
                        AtualizaEnderecoDeDestinatarioNoPagadorDoBoleto(contrato, documentoDeCobranca,
                            empresaLocal, boletoDeCobranca);
                    }
                }

                // The discount message is appended after every other step, so it always ends the
                // demonstrativo.
                documentoDeCobranca.Demonstrativo += ObterMensagemDesconto(documentoDeCobranca);

                documentosDeCobranca.Add(documentoDeCobranca);
            }

            // Documents come back in input order. The list leaves out boletos skipped by partner
            // validation, and its last entries come from the recalculation short path when that
            // mode is set.
            return documentosDeCobranca;
        }
    }
}
