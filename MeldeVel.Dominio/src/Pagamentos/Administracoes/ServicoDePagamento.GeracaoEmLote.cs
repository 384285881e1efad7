/*
 * Turns supplier installments into payment forecasts and creates batches of boletos, Pix QR codes,
 * transfers and taxes without barcode through `Incluir`.
 * `ObterOrdemDePagamentoPorAgrupamentoDeParcela` builds one order-of-payment forecast per supplier
 * and appends it to a caller-supplied collection. Each `Gera*EmLote` method takes such a list,
 * copies data from the linked payment method onto the forecast and submits it. A failure marks
 * that forecast's installments with the error text and returns them, and the loop goes on. The
 * forma-de-pagamento filters are shared instance fields that are set just before each query.
 */
using FluentValidation.Results;
using MeldeVel.Dominio.Comum;
using MeldeVel.Dominio.Comum.VencimentosEmDiaUtils;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.OrdensDePagamentoADisposicao;
using MeldeVel.Dominio.Pagamentos.Administracoes.Ocorrencias;
using MeldeVel.Dominio.Pagamentos.Administracoes.PixQrCodes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Transferencia;
using MeldeVel.Dominio.Pagamentos.Bancos;
using MeldeVel.Dominio.Pagamentos.FormaDePagamentoBancoComMeioDePagamento;
using MeldeVel.Dominio.Pagamentos.FormaDePagamentoBancoComMeioDePagamento.Filtros;
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.TipoDePagamentoBanco;
using MeldeVel.Dominio.Parceiros;
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos;
using System.Data;
using MeldeVel.Infra.Tipos;

namespace MeldeVel.Dominio.Pagamentos.Administracoes
{
    public partial class ServicoDePagamento : IServicoDePagamento
    {
        #region métodos - privados
        /// <summary>
        /// Does nothing when payment parameters are absent or third-party payment is off, leaving
        /// the caller's contact as it was. Otherwise the ref contact is always overwritten: with
        /// the matching contact of the first installment whose `BeneficiarioDePagamento` is
        /// positive, or with null when no installment has one or no contact matches both partner
        /// and code.
        /// </summary>
        private void TrocarBeneficiarioPagamentoPorBeneficiarioNotaSeNecessario(List<Parcela> listaDeParcelas, ref ParceiroContato contatoBeneficiario, List<ParceiroContato> contatosBeceficiarios, string parceiroCodigo)
        {
            if (_parametrosPagamento == null || !_parametrosPagamento.PermitirInformarPagamentoTerceiroDocumento)
                return;

            var parcelaComBeneficiario = listaDeParcelas.FirstOrDefault(x => (decimal) x.BeneficiarioDePagamento > 0);

            contatoBeneficiario = parcelaComBeneficiario != null
                ? contatosBeceficiarios.FirstOrDefault(x => x.ParceiroCodigo == parceiroCodigo && x.Codigo == parcelaComBeneficiario.BeneficiarioDePagamento)
                : null;
        }
        /// <summary>
        /// Returns the first installment of the given supplier whose bank, agency and account are
        /// all non-blank after trimming, or null if none qualifies.
        /// </summary>
        private static Parcela ObterParcelaComContaParaPagamento(List<Parcela> parcelas, string parceiroCodigo)
        {
            return parcelas.FirstOrDefault(p => p.CodigoFornecedor == parceiroCodigo
                && !string.IsNullOrEmpty(p.BancoPagamento?.Trim())
                && !string.IsNullOrEmpty(p.AgenciaPagamento?.Trim())
                && !string.IsNullOrEmpty(p.ContaPagamento?.Trim()));
        }

        /// <summary>
        /// Appends one forecast to `listaDePrevisaoDePagamento` for each distinct
        /// `CodigoFornecedor`. For example, five installments from two suppliers yield two
        /// forecasts. With `PagarNoContratoPadraoDaFilial`, the `contratoBancario` argument is
        /// replaced on every group, and a branch with no default contract gets an empty
        /// `ContratoBancarioDePagamento`.
        /// </summary>
        private void ObterOrdemDePagamentoPorAgrupamentoDeParcela(
            List<Parcela> parcelas
            , ParametroDaOrdemDePagamentoADisposicao parametroDaTransferenciaEmLote
            , ContratoBancarioDePagamento contratoBancario
            , ICollection<Boleto> listaDePrevisaoDePagamento
            , ConfiguracaoDeBanco configuracaoDeBanco
            , List<ContratoBancarioDePagamento> contratosPadroesDasFiliais = null)
        {
            foreach (var grupoFornecedor in parcelas.GroupBy(x => x.CodigoFornecedor))
            {
                // The first installment of this supplier's group is used. So with the branch
                // default contract, each supplier takes the contract of its own first
                // installment's branch.
                var primeiraParcela = grupoFornecedor.FirstOrDefault();

                if (parametroDaTransferenciaEmLote.PagarNoContratoPadraoDaFilial)
                    contratoBancario = contratosPadroesDasFiliais?.FirstOrDefault(x => x.CodigoDaFilial == primeiraParcela?.CodigoDaFilial) ?? new ContratoBancarioDePagamento();

                // The partner is looked up by the group key and used below without a null check.
                var parceiro = _todosOsParceiros.ObterPor(grupoFornecedor.Key, null);

                // Accounts are limited to the contract's bank and the logged company. They are
                // sorted by `ContaPadrao` descending, so the default account is the one taken
                // first.
                var contasDoParceiro = _todasAsContasBancariasDoParceiro
                    .ObterPor(parceiro.Codigo, contratoBancario.CodigoDoBanco, _empresaLogada.CompanyDb)
                    .OrderByDescending(c => c.ContaPadrao)
                    .ToList();

                var contaDoParceiro = contasDoParceiro.FirstOrDefault();

                // Passed by ref so the helper can replace the chosen account with one taken from
                // the installments' documents.
                PreencherContaPadraoParceiroComContaDocumentoSeNecessario(parcelas, contasDoParceiro, grupoFornecedor.Key, ref contaDoParceiro);

                // The total, due date, item and note are taken per supplier. Meanwhile the
                // observation lookup below scans the whole list, so with several suppliers it can
                // carry another supplier's data.
                var totalDaOrdemDePagamento =
                    parcelas.Where(p =>
                            p.CodigoFornecedor == grupoFornecedor.Key)
                        .Sum(p => p.TotalDoPagamento);

                // Takes the latest due date among this supplier's installments, falling back to
                // today.
                var dataDevencimento = parcelas.Where(p =>
                        p.CodigoFornecedor == grupoFornecedor.Key)
                    .OrderByDescending(x => x.DataVencimento)?.FirstOrDefault()?.DataVencimento ?? DateTime.Today;

                var dataVencimentoDiaUtil = _servicoVencimentoDiaUtil.ObterProximoVencimentoDiaUtil(dataDevencimento);

                // When the partner has no account, `CodigoContaDoForn` is 0, `CodigoBanco` falls
                // back to the contract's bank and `BoletoEhValido` is false.
                var boletoDePrevisaoDePagamento = new Boleto()
                {
                    CardCode = grupoFornecedor.Key,
                    CardName = parceiro.RazaoSocial,
                    CodigoDoContrato = contratoBancario.Codigo,
                    CodigoContaDoForn =
                        Convert.ToInt32(contaDoParceiro?.Codigo ?? 0),
                    CodigoBanco = contaDoParceiro?.CodigoDoBanco ?? contratoBancario.CodigoDoBanco,
                    NumeroDaAgencia = contaDoParceiro?.NumeroDaAgencia,
                    NumeroDaConta = contaDoParceiro?.NumeroDaConta,
                    BoeSum = totalDaOrdemDePagamento,
                    BPBankCod = contratoBancario.CodigoDoBanco,
                    TipoBoleto = Convert.ToInt32(TiposDeMeioDePagamentoBoleto.NaoDefinido).ToString(),
                    SituacaoDoBoleto = Convert.ToInt32(BoletoSituacao.Gerado),
                    TipoMeioPagamentoEnum = TiposDeMeioPagamento.OrdemDePagamentoADisposicao,
                    TipoMeioPagamento =
                        (int) TiposDeMeioPagamento.OrdemDePagamentoADisposicao,
                    SegmentoDoBoleto = 0,
                    TipoTransfEnum = MeldeVel.Dominio.Pagamentos.Administracoes.Transferencia.TiposDeTransferenciaEnum.Nenhum,
                    DataVencimento = dataDevencimento,
                    TipoDePagamentoBanco = (int) TipoDePagamentoBancoEnum.Fornecedor,
                    ItemDeFormulario = parametroDaTransferenciaEmLote.ItemDeFormulario,
                    FormaDePagamentoBanco = (int) TiposDeFormaDePagamentoBancoEnum.AutorizaDebitoEmConta,
                    Contrato = contratoBancario,
                    BoletoEhValido = contaDoParceiro != null
                };

                // A form item found on any of this supplier's installments overrides the one from
                // the batch parameters. The payment-method object below still takes the
                // parameter's value.
                var itemDeFormulario = grupoFornecedor.FirstOrDefault(x => (decimal)x.ItemDeFormulario > 0);

                if (itemDeFormulario != null)
                {
                    boletoDePrevisaoDePagamento.ItemDeFormulario = itemDeFormulario.ItemDeFormulario;
                }

                // Records the generation event on the forecast's occurrence list.
                var ocorrencia = ObtemOcorrenciaPagamento(EnumOrigemOcorrenciaDoPagamento.GeracaoPagamento, "Inclusão de Pagamento no SAP");

                boletoDePrevisaoDePagamento.ListaDeOcorrenciasDoPagamento.Add(ocorrencia);

                var parcelaComNumeroNota = grupoFornecedor.FirstOrDefault(x => (decimal)x.NumeroNota > 0);

                // Note data is copied only when an installment carries a positive note number, the
                // contract generates segment F and that installment is not a manual journal entry.
                if (parcelaComNumeroNota != null && contratoBancario.GerarSegmentoF && parcelaComNumeroNota.TipoDeDocumento != TiposDeDocumentosDaParcelaEnum.LancamentoContabilManualDePagamento)
                {
                    boletoDePrevisaoDePagamento.DataReferenciaNota = parcelaComNumeroNota.DataDocumento;
                    boletoDePrevisaoDePagamento.NumeroDaNota = parcelaComNumeroNota.NumeroNota.ToString();
                    boletoDePrevisaoDePagamento.NumeroParcelaNotificacao = parcelaComNumeroNota.NumeroDaParcela.ToString();
                    boletoDePrevisaoDePagamento.SerieStr = parcelaComNumeroNota.SerieStr;
                }

                // Only this supplier's installments are attached, matching the total summed above.
                boletoDePrevisaoDePagamento.IncluirParcela(parcelas
                    .Where(x => x.CodigoFornecedor == grupoFornecedor.Key)
                    .ToArray());
                // `CreateDate` uses server time. `DueDate` keeps the batch payment date as given,
                // while the payment method below receives the next business day of that date.
                boletoDePrevisaoDePagamento.CreateDate = _dataDoServidor.DataAgora();
                boletoDePrevisaoDePagamento.DueDate = parametroDaTransferenciaEmLote.DataDoPagamento;

                // The payment method mirrors the forecast's contract, bank, account, form, segment
                // and total. It must be built after those fields are set, because it copies their
                // values at this point.
                var meioDePagamento = new MeioDePagamentoOrdemDePagamentoADisposicao(new ValidadorDeMeioDePagamentoOrdemDePagamentoADisposicao(_todosContratos))
                {
                    CodigoDoContrato = boletoDePrevisaoDePagamento.CodigoDoContrato,
                    CodigoDoBanco = boletoDePrevisaoDePagamento.CodigoBanco,
                    CodigoDaContaDoFornecedor = boletoDePrevisaoDePagamento.CodigoContaDoForn,
                    NumeroDaConta = boletoDePrevisaoDePagamento.NumeroDaConta,
                    NumeroDaAgencia = boletoDePrevisaoDePagamento.NumeroDaAgencia,
                    FormaDePagamentoBanco = (TiposDeFormaDePagamentoBancoEnum)boletoDePrevisaoDePagamento.FormaDePagamentoBanco,
                    DataDePagamento = _servicoVencimentoDiaUtil.ObterProximoVencimentoDiaUtil(parametroDaTransferenciaEmLote.DataDoPagamento),
                    SegmentoDoBoleto = (Boletos.TipoSegmentoDeBoletoEnum)boletoDePrevisaoDePagamento.SegmentoDoBoleto,
                    TotalDoPagamento = boletoDePrevisaoDePagamento.BoeSum,
                    TipoDePagamentoBanco = boletoDePrevisaoDePagamento.TipoDePagamentoBanco,
                    RestrigirProjeto = parametroDaTransferenciaEmLote.RestringirProjeto,
                    Projeto = parametroDaTransferenciaEmLote.Projeto,
                    ItemDeFormulario = parametroDaTransferenciaEmLote.ItemDeFormulario,
                    DataVencimento = boletoDePrevisaoDePagamento.DataVencimento,
                    TipoDePagamentoBancoEnum = boletoDePrevisaoDePagamento.TipoDePagamentoBancoEnum,
                    Vencimento = boletoDePrevisaoDePagamento.DataVencimento,
                    ConfiguracaoDeBanco = configuracaoDeBanco,
                    Contrato = contratoBancario
                };

                if (_parametrosPagamento != null && _parametrosPagamento.SugerirObservacaoDoumentoNaPrevisao)
                {
                    // Distinct non-empty observations are joined with ", ". For example,
                    // installments observed "A", "A" and "B" give "A, B".
                    var documentosSugeridos = string.Join(", ", parcelas.Where(x => !string.IsNullOrEmpty(x.Observacao))
                        .GroupBy(x => x.Observacao)
                        .Select(x => x.Key));

                    boletoDePrevisaoDePagamento.Observacao = documentosSugeridos;
                }

                ValidarEPreencherLogParaContratoPadraoFilial(parametroDaTransferenciaEmLote.PagarNoContratoPadraoDaFilial,
                    boletoDePrevisaoDePagamento);

                // The payment method is linked only after validation and logging, just before the
                // forecast is added to the output collection.
                boletoDePrevisaoDePagamento.VinculeMeioDePagamento(meioDePagamento);

                listaDePrevisaoDePagamento.Add(boletoDePrevisaoDePagamento);
            }
        }

        private void ObterFormaDePagamentoBancoTransferenciaEmLote(Boleto boleto)
        {
            var listaDeFiltros = new List<IFiltroFormaDePagamentoBancoComMeioDePagamento>
            {
                _filtroFormaDePagamentoBancoComMeioDePagamentoPorMeio,
                _filtroFormaDePagamentoBancoComMeioDePagamentoPorSegmento,
                _filtroFormaDePagamentoBancoComMeioDePagamentoPorTipo
            };

            // These three filter objects are shared instance fields. Setting their properties here
            // is what makes the query below select links for this boleto's payment method, segment
            // and transfer type.
            _filtroFormaDePagamentoBancoComMeioDePagamentoPorMeio.MeioDePagamento = boleto.TipoMeioPagamentoEnum;
            _filtroFormaDePagamentoBancoComMeioDePagamentoPorSegmento.SegmentoDoBoleto = (Boletos.TipoSegmentoDeBoletoEnum)boleto.SegmentoDoBoleto;
            _filtroFormaDePagamentoBancoComMeioDePagamentoPorTipo.TipoDeTransferencia = boleto.TipoTransfEnum;

            // Maps each linked form (as int) to its link code. `ToDictionary` throws if the
            // filters return the same form twice.
            var vinculoFormaPagtoBancoMeioPagto = _todosOsVinculosDeFormaDePagamentoBancoComMeioDePagamento
                .ObterPor(listaDeFiltros.ToArray())
                .ToDictionary(c => Convert.ToInt32(c.FormaDePagamentoBanco), c => c.Codigo);

            // Keeps only the forms that have a link, sorted by key ascending, so the lowest linked
            // form comes first.
            var listaDeFormasDisponiveis = _todosOsTiposDeFormasDePagamentoBanco.ObterTodos()
                .Where(c => vinculoFormaPagtoBancoMeioPagto.Keys.Contains(c.Key))
                .OrderBy(c => c.Key)
                .ToList();

            // Checks the form already on the boleto. An indirect non-document non-TED account paid
            // by transfer with salary current-account credit is switched to savings credit.
            if (boleto.TipoContaFornecedor == TipoContaBancariaEnum.IndiretaNaoDocumentoNaoTed &&
                boleto.TipoMeioPagamentoEnum == TiposDeMeioPagamento.Transferencia &&
                boleto.FormaDePagamentoBanco == (int)TiposDeFormaDePagamentoBancoEnum.CreditoEmContaCorrenteSalario)
            {
                boleto.FormaDePagamentoBanco = Convert.ToInt32(TiposDeFormaDePagamentoBancoEnum.CreditoEmContaPoupança);
            }
            else
                boleto.FormaDePagamentoBanco = listaDeFormasDisponiveis.FirstOrDefault().Key;
        }
        #endregion

        #region métodos - públicos
        /// <summary>
        /// Submits each forecast in order and returns the installments of those that failed. An
        /// empty list means every boleto was included. The payment method must be a
        /// `MeioDePagamentoBoleto`. Any other type throws a cast exception, which is handled like
        /// any other failure.
        /// </summary>
        public List<Parcela> GeraBoletoEmLote(List<Boleto> listaDePrevisaoDePagamento, Action<int> acaoProgresso = null)
        {
            var listaDeErros = new List<Parcela>();

            var i = 0;

            foreach (var previsao in listaDePrevisaoDePagamento)
            {
                try
                {
                    var boleto = (Boleto)previsao;

                    var meioPgtoBoleto = (MeioDePagamentoBoleto)boleto.MeioDePagamento;
                    // The contract travels on the payment method, so it is copied back onto the
                    // boleto before inclusion.
                    boleto.Contrato = meioPgtoBoleto.Contrato;

                    // With discount by instruction, the boleto amount becomes the payment method's
                    // `ValorDoBoleto` instead of the summed installment total.
                    if (boleto.DescontoPorInstrucao)
                    {
                        boleto.BoeSum = meioPgtoBoleto.ValorDoBoleto;
                    }

                    Incluir(boleto);
                }
                catch (Exception ex)
                {
                    // Overwrites every installment's existing observation with the error message
                    // after stripping the "Validation failed:" prefix. The returned list holds
                    // these same installment objects.
                    previsao.Parcelas.ForEach(c => c.Observacao = ex.Message.Replace("Validation failed:", "").Trim());
                    listaDeErros.AddRange(previsao.Parcelas);
                }

                // Runs after every forecast, whether it succeeded or failed, with a zero-based
                // count: 0 for the first and n-1 for the last of n.
                acaoProgresso?.Invoke(i++);
            }

            return listaDeErros;
        }

        /// <summary>
        /// Same flow as the boleto batch, but the payment method must be a
        /// `MeioDePagamentoPixQrCode`, which supplies the contract and the discounted amount.
        /// </summary>
        public List<Parcela> GeraPixQrCodeEmLote(List<Boleto> listaDePrevisaoDePagamento, Action<int> acaoProgresso = null)
        {
            var listaDeErros = new List<Parcela>();
            var i = 0;
            
            foreach (var previsao in listaDePrevisaoDePagamento)
            {
                try
                {
                    var pixQrcode = (MeioDePagamentoPixQrCode)previsao.MeioDePagamento;
                    previsao.Contrato = pixQrcode.Contrato;

                    if (previsao.DescontoPorInstrucao)
                    {
                        previsao.BoeSum = pixQrcode.ValorDoBoleto;
                    }

                    Incluir(previsao);
                }
                catch (Exception ex)
                {
                    previsao.Parcelas.ForEach(c => c.Observacao = ex.Message.Replace("Validation failed:", "").Trim());
                    listaDeErros.AddRange(previsao.Parcelas);
                }

                acaoProgresso?.Invoke(i++);
            }
            
            return listaDeErros;
        }
		
        /// <summary>
        /// Same flow for transfers. The contract comes from `MeioDePagamentoTransferencia`, and no
        /// discount adjustment is applied to the amount.
        /// </summary>
        public List<Parcela> GeraTransferenciaEmLote(List<Boleto> listaDePrevisaoDePagamento, Action<int> acaoProgresso = null)
        {
            var listaDeErros = new List<Parcela>();

            var i = 0;

            foreach (var previsao in listaDePrevisaoDePagamento)
            {
                try
                {
                    var transfs = (MeioDePagamentoTransferencia)previsao.MeioDePagamento;
                    previsao.Contrato = transfs.Contrato;

                    Incluir(previsao);
                }
                catch (Exception ex)
                {
                    previsao.Parcelas.ForEach(c => c.Observacao = ex.Message.Replace("Validation failed:", "").Trim());
                    listaDeErros.AddRange(previsao.Parcelas);
                }

                acaoProgresso?.Invoke(i++);
            }

            return listaDeErros;
        }

        /// <summary>
        /// Submits each tax forecast as it is, without copying a contract from its payment method.
        /// Failures are collected and progress is reported as in the other batches.
        /// </summary>
        public List<Parcela> GeraTributosSemCodigoDeBarrasEmEmLote(List<Boleto> listaDePrevisaoDePagamento, Action<int> acaoProgresso = null)
        {
            var listaDeErros = new List<Parcela>();
            var i = 0;
            
            foreach (var previsao in listaDePrevisaoDePagamento)
            {
                try
                {
                    Incluir(previsao);
                }
                catch (Exception ex)
                {
                    previsao.Parcelas.ForEach(c => c.Observacao = ex.Message.Replace("Validation failed:", "").Trim());
                    listaDeErros.AddRange(previsao.Parcelas);
                }

                acaoProgresso?.Invoke(i++);
            }
            
            return listaDeErros;
        }
		
        /// <summary>
        /// Sets both the forecast and its boleto payment method to supplier payment, then switches
        /// both to tax when the segment is DARF normal, Simples Nacional, FGTS or INSS. For
        /// example, an FGTS segment ends as `Tributo`, and any other segment stays `Fornecedor`.
        /// </summary>
        public void ConverteParaTipoDePagamento(Boleto previsao, MeioDePagamentoBoleto meioPgtoBoleto)
        {
            previsao.TipoDePagamentoBancoEnum = TipoDePagamentoBancoEnum.Fornecedor;
            meioPgtoBoleto.TipoDePagamentoBancoEnum = TipoDePagamentoBancoEnum.Fornecedor;

            if (previsao.SegmentoDoBoleto != (int)Boletos.TipoSegmentoDeBoletoEnum.DarfNormal
                && previsao.SegmentoDoBoleto != (int)Boletos.TipoSegmentoDeBoletoEnum.SimplesNacional
                && previsao.SegmentoDoBoleto != (int)Boletos.TipoSegmentoDeBoletoEnum.FGTS
                && previsao.SegmentoDoBoleto != (int)Boletos.TipoSegmentoDeBoletoEnum.INSS)
                return;

            previsao.TipoDePagamentoBancoEnum = TipoDePagamentoBancoEnum.Tributo;
            meioPgtoBoleto.TipoDePagamentoBancoEnum = previsao.TipoDePagamentoBancoEnum;
        }
        #endregion
    }
}
