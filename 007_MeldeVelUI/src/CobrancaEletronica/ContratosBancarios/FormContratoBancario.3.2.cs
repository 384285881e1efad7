using DevExpress.XtraEditors;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.Extended.Framework.Extensions;
using Obberel.Extended.Framework.FormularioDeCadastroBasico.Commands;
using Obberel.Extended.Framework.FormularioDeCadastroBasico.Data;
using Obberel.Extended.Framework.FormularioDeCadastroBasico.Extensions;
using Obberel.Extended.Framework.FormularioDeCadastroBasico.Formularios;
using Obberel.Extended.Framework.FormularioDeCadastroBasico.UserControls;
using Obberel.Extended.Framework.FormularioDeCadastroBasico.Valores;
using Obberel.Framework.ComponentModel;
using Obberel.Framework.Extensions;
using Obberel.Framework.ObjectModel;
using Obberel.UI;
using Obberel.UI.Extensions;
using Obberel.UI.UnityOfWorks;
using XtraForm = DevExpress.XtraEditors.XtraForm;

namespace MeldeVel.UI.CobrancaEletronica.ContratosBancarios
{
    public partial class FormContratoBancario : Obberel.UI.Form
    {
        /// <summary>
        /// Builds the binding between every ContratoBancario property and its editor control on
        /// this form, then hooks change tracking so any edit flips the form into update mode. It
        /// must run after the designer has created the controls, because each Para call receives
        /// the control instance itself and a null control would be bound instead of the real
        /// editor.
        /// </summary>
        private void PrepararFormulario()
        {
            _formularioContratoBancario = this
                .DefinirControlesPara<ContratoBancario>()
                .Para(p => p.Codigo, txtID)
                .Para(p => p.Descricao, txtDescription)
                .Para(p => p.Data, txtDate)
                .Para(p => p.Tipo, cboType)
                .Para(p => p.DiasMinimoParaVencimento, txtMinimumPay)
                .Para(p => p.Convenio, txtTransferorCode)
                .Para(p => p.DiretorioParaRemessa, txtDirectoryRemittance)
                .Para(p => p.DiretorioParaRetorno, txtDirectoryReturn)
                .Para(p => p.ModalidadeEnum, cboMode)
                .Para(p => p.CodigoUsoDoBanco, useBankCodeEdit)
                .Para(p => p.CodigoCip, cipCodeEdit)
                .Para(p => p.UsarDataVencimentoDaParcelaSeCampoDeUsuarioForNulo, useDueDateIfUserIsNullCheck)
                .Para(p => p.SequenciaDeRemessa, txtSequencialRemittance)
                .Para(p => p.BoletoIdentificadoPor, cboIdentifyBy)
                .Para(p => p.ComportamentoDaParcelaFechada, cboInstallmentClosedBeahavior)
                .Para(p => p.Demonstrativo, txtDemonstrative)
                .Para(p => p.InstrucoesParaBoleto, txtInstructionForBillOfExchangeMemo)
                .Para(p => p.MultaEmPercentual, chkValueInPercent)
                .Para(p => p.ExibirPercentualDeJurosEMultaNoBoleto, chkShowPercentageInBillOfExchange)
                .Para(p => p.Multa, txtFine)
                .Para(p => p.Juros, txtInterest)
                .Para(p => p.ProtestarEmDias, txtProtest)
                .Para(p => p.LayoutDoBoleto, cboLayoutBillOfExchange)
                .Para(p => p.LayoutDeRemessa, cboLayoutRemittance)
                .Para(p => p.LayoutDeRetorno, cboLayoutReturn)
                .Para(p => p.MensagemDeMulta, chkMessageFine)
                .Para(p => p.MensagemDeJuros, chkMessageInterest)
                .Para(p => p.MensagemDeProtesto, chkMessageProtest)
                .Para(p => p.InformarCodigoDeInstrucao1, informarCodigoDeInstrucao1CheckBox)
                .Para(p => p.CodigoDeInstrucao1, codigoDeInstrucao1Edit)
                .Para(p => p.InformarCodigoDeInstrucao2, informarCodigoDeInstrucao2CheckBox)
                .Para(p => p.CodigoDeInstrucao2, codigoDeInstrucao2Edit)
                .Para(p => p.EmpresaId, txtCompany)
                .Para(p => p.EmpresaNome, txtCompanyName)
                .Para(p => p.FormaDePagamento, txtPaymentMethod)
                .Para(p => p.FormaDePagamentoNome, txtPayMethodName)
                .Para(p => p.Agencia, txtBranch)
                .Para(p => p.Conta, txtAccount)
                .Para(p => p.NossoNumeroInicial, txtBeginOurNumber)
                .Para(p => p.ProximoNossoNumero, txtNextOurNumber)
                .Para(p => p.NossoNumeroFinal, txtEndOurNumber)
                .Para(p => p.BancoGeraNossoNumero, chkBankGenerateOurNumber)
                .Para(p => p.TipoEmissaoDistribuicaoTitulo, cboTipoEmissaoDistribuicaoTitulo)
                .Para(p => p.PermtirGerarBoletoEmMoedaExtrangeira, generateForeignCurrencyBoe)
                .Para(p => p.Projeto, txtPrjCode)
                .Para(p => p.ProjetoNome, txtPrjName)
                .Para(p => p.ContaContabil, txtAccountingAccount)
                .Para(p => p.ContaContabilNome, txtAccountingAccountName)
                .Para(p => p.ContaContabilDespesa, txtAccountExpenses)
                .Para(p => p.ContaContabilDespesaNome, txtAccountExpensesName)
                .Para(p => p.ContaContabilBaixaCartorio, txtLowOnRegistryAccount)
                .Para(p => p.ContaContabilBaixaCartorioNome, txtLowOnRegistryAccountName)
                .Para(p => p.ContaContabilBaixa, txtAccountDown)
                .Para(p => p.ContaContabilBaixaNome, txtAccountDownName)
                .Para(p => p.ContaContabilDesconto, txtAccountDiscount)
                .Para(p => p.ContaContabilDescontoNome, txtAccountDiscountName)
                .Para(p => p.ContaContabilJuros, txtAccountTax)
                .Para(p => p.ContaContabilJurosNome, txtAccountTaxName)
                .Para(p => p.ContaContabilIof, txtAccountIOF)
                .Para(p => p.ContaContabilIofNome, txtAccountIOFName)
                .Para(p => p.PermitirInformarDebitoDaContaDoBanco, allowInputDebitBankCheckBox)
                .Para(p => p.Aceite, txtAccepted)
                .Para(p => p.SimboloDaMoeda, txtCurrencySimbol)
                .Para(p => p.EspecieDeDocumento, cboDucumentType)
                .Para(p => p.OutrasInformacoes1, txtOtherInfo1)
                .Para(p => p.OutrasInformacoes2, txtOtherInfo2)
                .Para(p => p.CodigoDeBaixaERetorno, cboLowReturnCode)
                .Para(p => p.NaoContabilizarRetorno, chkReturnNotAccounting)
                .Para(p => p.ContabilizarPelaContaBancariaDoRetorno, chkPostReturnAccount)
                .Para(p => p.DescontoAtivadoParaBoleto, discountBoeEnableCheck)
                .Para(p => p.ModalidadeDescontoId, discountBoeModeCombBox)
                .Para(p => p.DescontoBoletoPercentual, discountBoePercEditText)
                .Para(p => p.DescontoBoletoCampoUsuario, discountBoeFieldEditText)
                .Para(p => p.JurosBoletoAtivado, interestBoeEnableCheck)
                .Para(p => p.OrigemDeJurosEMultasId, interestBoeModeCombBox)
                .Para(p => p.CampoJurosMultaBoleto, interestFineBoeFieldEditText)
                .Para(p => p.CampoJurosMoraBoleto, defaultInterestBoeFieldEditText)
                .Para(p => p.ModoOrigemVencimento, dueDateInterestBoeModeCombBox)
                .Para(p => p.ValidarDiferencaValorRetornoBoleto, CheckValueOfBoeDiffOfReturnCheckBox)
                .Para(p => p.NomeCampoJurosParcela, installmentBoeFieldEditText)
                .Para(p => p.SacadorAvalista, drawerGuarantorEdit)
                .Para(p => p.SacadorAvalistaCnpjCpf, drawerGuarantorCnpjCpfEdit)
                .Para(p => p.LocalDoPagamento, placePaymentEdit)
                .Para(p => p.VerificaSeClienteTemCredito, checkIfPartnerHasCreditCheckBox)
                .Para(p => p.ImprimirNumeroNotaCorpoBoleto, checkIfNoteNumberCheckBox)
                .Para(p => p.UsarTaxaJurosMensal, chkCodigoJuroTaxaMensal)
                .Para(p => p.CodigoDaMulta, chkCodigoMultaPercentual)
                .Para(p => p.HabilitarDescontoAvancado, advancementDiscountCheck)
                .Para(p => p.ComboDescontoAvancado1, advancementDiscountCombo1)
                .Para(p => p.ComboDescontoAvancado2, advancementDiscountCombo2)
                .Para(p => p.ComboDescontoAvancado3, advancementDiscountCombo3)
                .Para(p => p.DescontoAvancado1DiasVencimento, advFromDay1txt)
                .Para(p => p.DescontoAvancado2DiasVencimento, advFromDay2txt)
                .Para(p => p.DescontoAvancado3DiasVencimento, advFromDay3txt)
                .Para(p => p.DescontoAvancado1Percentual, advDiscountPrcnt1txt)
                .Para(p => p.DescontoAvancado2Percentual, advDiscountPrcnt2txt)
                .Para(p => p.DescontoAvancado3Percentual, advDiscountPrcnt3txt)
                .Para(p => p.DescontoAvancado1CampoDeUsuario, advInstamentUser1Text)
                .Para(p => p.DescontoAvancado2CampoDeUsuario, advInstamentUser2Text)
                .Para(p => p.DescontoAvancado3CampoDeUsuario, advInstamentUser3Text)
                .Para(p => p.CedenteArquivoDiferenteBoleto, remittanceAccountCheckBox)
                .Para(p => p.ContaCedenteRemessa, remittanceAccountEdit)
                .Para(p => p.AgenciaCedenteRemessa, remittanceBranchEdit)
                .Para(p => p.NomeDoArquivoDeRemessa, txtRemittanceFileName)
                .Para(p => p.BancoId, txtBank)
                .Para(p => p.BancoNome, txtBankName)
                .Para(p => p.HabilitaCentroDeCusto, EnableCenterCostCheck)
                .Para(p => p.CentroDeLucro, cboOcrCode)
                .Para(p => p.CentroDeLucro2, cboOcrCode2)
                .Para(p => p.CentroDeLucro3, cboOcrCode3)
                .Para(p => p.CentroDeLucro4, cboOcrCode4)
                .Para(p => p.CentroDeLucro5, cboOcrCode5)
                .Para(p => p.PermiteAlterarCentroDeCustoDocumentoRetorno, AllowChangeOnDocumentCheck)
                .Para(p => p.HabilitaCentroDeCustoNoLocamentoContabil, chkCenterCostForJournalEntries)
                .Para(p => p.AtualizaLancamentoContabilDoTipoReceira, chkJournalEntryRevenues)
                .Para(p => p.AtualizaLancamentoContabilDoTipoDespesa, chkJournalEntryExpenses)
                .Para(p => p.CopiarObservacaoDaNotaParaBoleto, BoeInvoiceCommentsEditText)
                .Para(p => p.NaoProcessarLancamentoContabilSemValor, chkProcessDiscountOcurrenceWithNoValue)
                .Para(p => p.NaoProcessarOcorrenciaDeBaixaSemPagamento, notProcessOcurrenceWithoutPaymentCheckBox)
                .Para(p => p.ConsiderarComoPagoDocumentoBaixaPagoComCheque, chkDownPaymentWithCheckIsAlwaysPaid)
                .Para(p => p.NaoContabilizarTarifaBancaria, chkNotAccountExpense)
                .Para(p => p.UsarImagemBancoCustomizada, useCustomImageForBanksCheckBox)
                .Para(p => p.BancoCorrespondente, cboCorrespondingBank)
                .Para(p => p.DiretorioLogomarcaEmpresa, pathForImageLogoText)
                .Para(p => p.DiretorioImagemCampanha, campaignImagePathText)
                .Para(p => p.ImagemCampanhaLargura, campaignImageDimensionWidthEdit)
                .Para(p => p.ImagemCampanhaAltura, campaignImageDimensionHeightText)
                .Para(p => p.GerarRemessaMensagemCustomizadaItauNfse, chkGenerateRemitanceWithMessagesByItauBoeNfse)
                .Para(p => p.GerarRemessaAutomatica, chkUseGenerateAutomaticRemittance)
                .Para(p => p.ProcessarRetornoAutomatico, chkUseProcessAutomaticReturn)
                .Para(p => p.ImprimirBoletoSomenteAposConfirmado, chkAllowPrintBoeOnlyAfterConfirmed)
                .Para(p => p.FiltroIdentificarArquivoRetorno, filterToIdentifyReturnFilesEdit)
                .Para(p => p.AgruparBoletoGeracaoAutomaticaParceiroEVencimento, chkGroupedBoeOnAutomaticGeneration)
                .Para(p => p.AlterarBeneficiarioBoleto, chkChangeBoeBeneficiary)
                .Para(p => p.IdentificacaoBeneficiarioBoleto, IdentificationBoeBeneficiaryText)
                .Para(p => p.SomarTarifaBancariaValorDoCredito, chkAddBankRateToTheAmountOfCredit)
                .Para(p => p.DiasParaBaixaOuDevolucao, diasParaBaixaOuDevolucaoEd)
                .Para(p => p.CreditarCustaComCartorio, chkCreditarCustaComCartorio)
                .Para(p => p.ValidarCadastroNaRemessaDebitoCc, chkValidarCadastroNaRemessaDebitoCc)
                .Para(p => p.DiretorioParaRetornoDeDebitoCc, DiretorioParaRetornoDeDebitoCcEdit)
                .Para(p => p.FiltroParaArquivoDeDebitoCc, FiltroParaArquivoDeDebitoCcEdit)
                .Para(p => p.NaoContabilizarDescontoNoRetorno, chkNaoContabilizarDescontoNoRetorno)
                .Para(p => p.GerarMensagem7FrenteBoleto, chkGerarMensagem7FrenteBoleto)
                .Para(p => p.TipoIdentificadorDebito, tipoIdentificadorDebitoCcCombo)
                .Para(p => p.AplicarMultaAposDiaDoVencimento, txtAplicarMultaAposDiaDoVencimento)
                .Para(p => p.AplicarJurosAposDiaDoVencimento, txtAplicarJurosAposDiasVencimento)
                .Para(p => p.CodigoItemAdiantamentoParaCliente, txtAdvanceItemCode)
                .Para(p => p.PermitirDefinirDataCreditoNoRetorno, chkPermitirDefinirDataCreditoNoRetorno)
                .Para(p => p.DescontoPorDiaDeAntecipacao, chkDescontoPorDiaDeAntecipacao)
                .Para(p => p.TipoDataBaixaRetorno, cbTipoDataDaBaixaRetorno)
                .Para(p => p.DiaLimitePagamento, diaLimitePagamentoEdit)
                .Para(p => p.ImprimirModeloFaturaComBoleto, chkImprimirModeloFaturaComBoleto)
                .Para(p => p.GerarArquivoCsvEmailClienteRemessa, chkGerarArquivoCsvEmailClienteRemessa)
                .Para(p => p.DiretorioParaArquivoCsvEmailClienteRemessa,
                    diretorioParaArquivoCsvEmailClienteRemessaEdit)
                .Para(p => p.ItemDeFormularioPadrao, cbItemDeFormularioPadrao)
                .Para(p => p.RegistrarCyroNorApi, chkRegistrarCyroNorApi)
                .Para(p => p.VersaoApi, cbVersaoApi)
                .Para(p => p.ChaveAutenticacao1Api, edChaveAutenticacao1Api)
                .Para(p => p.ChaveAutenticacao2Api, edChaveAutenticacao2Api)
                .Para(p => p.ChaveAutenticacao3Api, edChaveAutenticacao3Api)
                .Para(p => p.UrlTokenApi, edUrlTokenApi)
                .Para(p => p.UrlRegistroBoletoApi, edUrlRegistroBoletoApi)
                .Para(p => p.TokenApi, edTokenApi)
                .Para(p => p.ValidadeTokenApi, edValidadeTokenApi)
                .Para(p => p.TipoAmbienteApi, cbTipoAmbienteApi)
                .Para(p => p.CertificadoApi, cbCertificadoApi)
                .Para(p => p.GerarRegistroNotaFiscalNaRemessa, chkGerarRegistroNotaFiscalNaRemessa)
                .Para(p => p.NaoGerarBoletoParceiroTemCreditoFilial, chkNaoGerarBoletoParceiroTemCreditoFilial)
                .Para(p => p.Inativo, chkInativo)
                .Para(p => p.DataInativacao, dataInativacaoEd)
                .Para(p => p.AtualizarLinhaDigitavelNoRetorno, chkAtualizarLinhaDigitavelNoRetorno)
                .Para(p => p.ConfigTelefoneNoParceiro, cbConfigTelefoneNoParceiro)
                .Para(p => p.GravarQueryNfseNoBoleto, chkGravarQueryNfseNoBoleto)
                .Para(p => p.ExecutarValidacaoRemessa, chkExecutarValidacaoRemessa)
                .Para(p => p.UsarDadoFiscalFilialNotaNoBoleto, chkUsarDadoFiscalFilialNotaNoBoleto)
                .Para(p => p.AtualizarBoletoVencidoJuroMulta, chkAtualizarBoletoVencidoJuroMulta)
                .Para(p => p.BuscarIdentificacaoClienteNoBancoNoDocumento,
                    chkBuscarIdentificacaoClienteNoBancoNoDocumento)
                .Para(p => p.GerarQrCodePix, chkGerarQrCodePix)
                .Para(p => p.BaixarCrNaContaDoRetorno, chkBaixarCrNaContaDoRetorno)
                .Para(p => p.OrigemNrDocumento, cbOrigemNrDocumento)
                .Para(p => p.TipoProtestoNegativacao, cbTipoProtestoNegativacao)
                .Para(p => p.ChavePix, txtChavePix)
                .Para(p => p.ConsiderarMultaJurosDoDocumento, chkConsiderarMultaJurosDoDocumento)
                .Para(p => p.NaoValidarArquivoImportadoOutroContrato, chkNaoValidarArquivoImportadoOutroContrato)
                .Para(p => p.NaoContabilizarAbatimentoNoRetorno, chkNaoContabilizarAbatimentoNoRetorno)
                .Para(p => p.IntegracaoVanApi, chkIntegracaoVanApi)
                .Para(p => p.VanApiCodigo, cbVanApiCodigo)
                .Para(p => p.VanApiNaoSalvarArquivoRemessaDiretorio, chkVanApiNaoSalvarArquivoRemessaDiretorio)
                .Para(p => p.OutrasInformacoes3, txtOutrasInformacoes3)
                .Para(p => p.TipoChavePix, cboTipoChavePix)
                .Para(p => p.HabilitarWebHook, chkHabilitarWebHook)
                .Para(p => p.VersaoWebHook, cbVersaoWebHook)
                .Para(p => p.NaoConsiderarConfiguracaoMoedas, chkNaoConsiderarConfiguracaoMoedas)
                .Para(p => p.ContaContabilMultaJuros, txtAccountFineInterest)
                .Para(p => p.ContaContabilMultaJurosNome, txtAccountFineInterestName)
                .Para(p => p.ContaContabilDescontoPadrao, txtAccountStandardDiscount)
                .Para(p => p.ContaContabilDescontoPadraoNome, txtAccountStandardDiscountName)
                .Para(p => p.UtilizarRateioCreditoEntreFilial, chkUtilizarRateioCreditoEntreFilial)
                .Para(p => p.TipoContabilizacaoDespesaCartorio, cboTipoContabilizacaoDespesaCartorio);

            // Registered only after the whole chain above is built, so the change handler is
            // attached to every control bound in this method, and no control bound later is
            // covered. Any edit then calls AlterarFormularioParaModoAtualizacao, which is how the
            // form moves into update mode when a value changes. If this line ran before the
            // bindings, or were removed, edits would not switch the form's mode, and changes could
            // stay on screen without the form treating the record as modified. The handler is
            // passed as a method group, so it runs on the form instance that called
            // PrepararFormulario. Calling PrepararFormulario a second time would build a new
            // binding set and register the handler again on the new builder, so this method is
            // meant to run once per form instance.
            _formularioContratoBancario.AdicionarControleDeAlteracao(AlterarFormularioParaModoAtualizacao);
        }
    }
}
