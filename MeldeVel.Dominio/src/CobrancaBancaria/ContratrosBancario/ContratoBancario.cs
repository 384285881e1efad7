/*
 * Maps one bank collection contract row of the IV_IB_ContractBank table to a LinqToDB entity and
 * carries everything a contract needs: bank and account data, number ranges, accounting accounts,
 * interest, fine and discount rules, file paths, API and webhook settings and invoice template
 * data. Properties marked Column are the stored values, while NotColumn properties are in-memory
 * only: display names, child collections, nested objects and enum views that cast an int column in
 * both directions. Because each enum view reads and writes its int column, the int holds the only
 * stored copy. A few read-only properties compute answers from other fields on every read: licence
 * origin, protest on business days, and whether the bank issues or emails the boleto. The
 * constructor creates the child lists and nested objects and sets the contract type to Cobranca.
 */
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using LinqToDB.Mapping;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;

namespace MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario
{
    /// <summary>
    /// LinqToDB reads and writes only the properties marked Column against this table. It skips
    /// those marked NotColumn, so their values never reach the database and are not filled when a
    /// row is read.
    /// </summary>
    [Table (Name = "IV_IB_ContractBank")]
    public class ContratoBancario
    {
        /// <summary>
        /// Sets up the in-memory parts of a new contract so that code using the collections and
        /// nested objects can add to them or set their fields without checking for null first.
        /// </summary>
        public ContratoBancario()
        {
            // OrigemDaLicencaEnum reads Licencas.Count directly, so this list has to exist before
            // that property is read; an empty list gives SemLicenca.
            Licencas = new List<ContratoBancarioLicenca>();

            AcoesDaRemessa = new List<ContratoBancarioAcoesDaRemessa>();

            CampoCustomizados = new List<ContratoBancarioCampoCustomizado>();

            IdentificacoesClienteNoBanco = new List<ContratoBancarioIdentificacaoClienteNoBanco>();

            Empresas = new List<ContratoBancarioEmpresa>();

            // The assignment goes through the enum setter, so the stored Tipo column ends up
            // holding the integer value of Cobranca; a new contract is a collection contract
            // unless the caller changes it.
            TipoDeContratoBancarioEnum = TipoDeContratoBancarioEnum.Cobranca;

            // These three are single objects rather than lists, created here so their fields can
            // be set right after construction.
            EmpresaLocal = new EmpresaLocal();

            ContratoLayout = new ContratoBancarioLayout();

            LayoutsBoleto = new List<ContratoBancarioLayoutBoleto>();

            Querys = new List<ContratoBancarioQuery>();

            ParametrosApi = new List<ContratoBancarioParametrosAPI>();

            ParametroCustodiaDeCheque = new ContratoBancarioParametroCustodiaDeCheque();
        }

        #region OTIMIZACAO COBRANCA CONTRATO
        /// <summary>
        /// As an identity primary key, the database assigns this value on insert; before a new row
        /// is saved it holds the int default of zero.
        /// </summary>
        [Column("ID", IsPrimaryKey = true, IsIdentity = true)]
        public int Codigo { get; set; }

        [Column("Date")]
        public DateTime Data { get; set; }

        [Column("Description")]
        public string Descricao { get; set; }

        /// <summary>
        /// The stored form of the contract type; TipoDeContratoBancarioEnum below has no storage of
        /// its own and only casts this value.
        /// </summary>
        [Column("ContractType")]
        public int Tipo { get; set; }

        /// <summary>
        /// Typed view over Tipo: reading casts the int to the enum and writing stores the enum's
        /// int back into Tipo, so the two can never disagree. The cast does not check the value, so
        /// an int with no matching enum member is returned unchanged as an unnamed enum value
        /// rather than throwing. The other enum views in this class follow the same pattern.
        /// </summary>
        [NotColumn]
        public TipoDeContratoBancarioEnum TipoDeContratoBancarioEnum
        {
            get
            {
                return (TipoDeContratoBancarioEnum)Tipo;
            }
            set
            {
                Tipo = (int)value;
            }
        }

        [Column("MinimumDaysForDueDate")]
        public int DiasMinimoParaVencimento { get; set; }

        [Column("TransferorCode")]
        public string Convenio { get; set; }

        [Column("DirectoryPathOfRemittance")]
        public string DiretorioParaRemessa { get; set; }

        [Column("DirectoryPathOfReturn")]
        public string DiretorioParaRetorno { get; set; }

        [Column("LayoutRemittance")]
        public string LayoutDeRemessa { get; set; }

        [Column("LayoutReturn")]
        public string LayoutDeRetorno { get; set; }

        [Column("LayoutBOE")]
        public string LayoutDoBoleto { get; set; }

        [Column("IdentifyBOEBy")]
        public int BoletoIdentificadoPor { get; set; }

        /// <summary>
        /// Same two-way cast over the BoletoIdentificadoPor column; setting either property changes
        /// the value read through the other.
        /// </summary>
        [NotColumn]
        public BoletoIdentificadoPorEnum BoletoIdentificadoPorEnum
        {
            get
            {
                return (BoletoIdentificadoPorEnum)this.BoletoIdentificadoPor;
            }
            set
            {
                this.BoletoIdentificadoPor = (int)value;
            }
        }

        [Column("UseDueDateIfUserFieldIsNull")]
        public bool UsarDataVencimentoDaParcelaSeCampoDeUsuarioForNulo { get; set; }

        [Column("Demonstrative")]
        public string Demonstrativo { get; set; }

        [Column("InstructionForBillOfExchangeMemo")]
        public string InstrucoesParaBoleto { get; set; }

        [Column("SequenceRemittance")]
        public int SequenciaDeRemessa { get; set; }

        [Column("RemittanceFileName")]
        public string NomeDoArquivoDeRemessa { get; set; }

        [Column("CompanyID")]
        public int EmpresaId { get; set; }

        /// <summary>
        /// NotColumn strings such as this one are never loaded from or saved to the table, so they
        /// hold only what is assigned in memory and stay null on a fresh instance.
        /// </summary>
        [NotColumn]
        public string EmpresaDescricao { get; set; }

        [NotColumn]
        public string EmpresaNome { get; set; }

        [Column("PayMethCode")]
        public string FormaDePagamento { get; set; }

        [NotColumn]
        public string FormaDePagamentoNome { get; set; }

        [Column("BankKey")]
        public int BancoId { get; set; }

        /// <summary>
        /// BancoNome, BancoNumero and BancoDescricao are not derived from BancoId; changing BancoId
        /// leaves them as they were.
        /// </summary>
        [NotColumn]
        public string BancoNome { get; set; }
        [NotColumn]
        public string BancoNumero { get; set; }
        [NotColumn]
        public string BancoDescricao { get; set; }

        [Column("Branch")]
        public string Agencia { get; set; }

        [Column("Account")]
        public string Conta { get; set; }

        [Column("BankGenerateOurNumber")]
        public bool BancoGeraNossoNumero { get; set; }

        [Column("BeginOurNumber")]
        public string NossoNumeroInicial { get; set; }

        [Column("EndOurNumber")]
        public string NossoNumeroFinal { get; set; }

        [Column("NextOurNumber")]
        public string ProximoNossoNumero { get; set; }

        [Column("AccountAccounting")]
        public string ContaContabil { get; set; }

        /// <summary>
        /// Each ContaContabil code column is paired with a NotColumn Nome string; only the code is
        /// persisted and the name is not kept in step with it here.
        /// </summary>
        [NotColumn]
        public string ContaContabilNome { get; set; }

        [Column("AccountExpenses")]
        public string ContaContabilDespesa { get; set; }

        [NotColumn]
        public string ContaContabilDespesaNome { get; set; }

        [Column("AccountDown")]
        public string ContaContabilBaixa { get; set; }

        [NotColumn]
        public string ContaContabilBaixaNome { get; set; }

        [Column("AccountDiscount")]
        public string ContaContabilDesconto { get; set; }

        [NotColumn]
        public string ContaContabilDescontoNome { get; set; }

        [Column("AccountTax")]
        public string ContaContabilJuros { get; set; }

        [NotColumn]
        public string ContaContabilJurosNome { get; set; }

        [Column("AccountIOF")]
        public string ContaContabilIof { get; set; }

        [NotColumn]
        public string ContaContabilIofNome { get; set; }

        [Column("LowOnRegistryAccount")]
        public string ContaContabilBaixaCartorio { get; set; }

        [NotColumn]
        public string ContaContabilBaixaCartorioNome { get; set; }

        [Column("UseCreditDateForPay")]
        public bool UsarDataDoCreditoParaBaixa { get; set; }

        [Column("OtherInfo1")]
        public string OutrasInformacoes1 { get; set; }

        [Column("OtherInfo2")]
        public string OutrasInformacoes2 { get; set; }

        [Column("Accepted")]
        public string Aceite { get; set; }

        [Column("CurrencySimbol")]
        public string SimboloDaMoeda { get; set; }

        [Column("DocumentType")]
        public string EspecieDeDocumento { get; set; }

        [Column("FineInPercent")]
        public bool MultaEmPercentual { get; set; }

        [Column("Fine")]
        public decimal Multa { get; set; }

        [Column("Interest")]
        public decimal Juros { get; set; }

        [Column("Protest")]
        public int ProtestarEmDias { get; set; }

        [Column("MessageFine")]
        public bool MensagemDeMulta { get; set; }

        [Column("MessageInterest")]
        public bool MensagemDeJuros { get; set; }

        [Column("MessageProtest")]
        public bool MensagemDeProtesto { get; set; }

        [Column("ModeId")]
        public int ModalidadeId { get; set; }

        /// <summary>
        /// Typed view over ModalidadeId. ModalidadeDescricao below is a separate in-memory string
        /// and is not updated when ModalidadeId changes.
        /// </summary>
        [NotColumn]
        public ModalidadeDeBoletoEnum ModalidadeEnum
        {
            get
            {
                return (ModalidadeDeBoletoEnum)ModalidadeId;
            }
            set
            {
                ModalidadeId = (int)value;
            }
        }

        [NotColumn]
        public string ModalidadeDescricao { get; set; }

        [Column("ChangeReturnOcurr")]
        public bool AlterarOcorrenciaRetorno { get; set; }

        [Column("ReturnNotAccounting")]
        public bool NaoContabilizarRetorno { get; set; }

        [Column("PrjCode")]
        public string Projeto { get; set; }

        [NotColumn]
        public string ProjetoNome { get; set; }

        [Column("LowReturnCode")]
        public int CodigoDeBaixaERetorno { get; set; }

        /// <summary>
        /// Two-way cast over CodigoDeBaixaERetorno, stored in the LowReturnCode column.
        /// </summary>
        [NotColumn]
        public CodigoDeBaixaNoRetornoEnum CodigoDeBaixaERetornoEnum
        {
            get
            {
                return (CodigoDeBaixaNoRetornoEnum)CodigoDeBaixaERetorno;
            }
            set
            {
                CodigoDeBaixaERetorno = (int)value;
            }
        }

        [Column("JournalMemo")]
        public string ObservacaoDoDiario { get; set; }

        [Column("AllowInputDebitFromBank")]
        public bool PermitirInformarDebitoDaContaDoBanco { get; set; }

        [Column("InstallmentClosedBehaviorId")]
        public int ComportamentoDaParcelaFechada { get; set; }

        /// <summary>
        /// Two-way cast over ComportamentoDaParcelaFechada; the stored column is
        /// InstallmentClosedBehaviorId.
        /// </summary>
        [NotColumn]
        public ComportamentoDaParcelaFechadaEnum ComportamentoDaParcelaFechadaEnum
        {
            get
            {
                return (ComportamentoDaParcelaFechadaEnum)(this.ComportamentoDaParcelaFechada);
            }
            set
            {
                this.ComportamentoDaParcelaFechada = (int)value;
            }
        }

        [Column("DiscountBoeEnabled")]
        public bool DescontoAtivadoParaBoleto { get; set; }

        [Column("DiscountBoeModeId")]
        public int ModalidadeDescontoId { get; set; }

        /// <summary>
        /// Two-way cast over ModalidadeDescontoId, stored in DiscountBoeModeId.
        /// </summary>
        [NotColumn]
        public ModalidadeDeDescontoEnum ModalidadeDeDescontoEnum
        {
            get
            {
                return (ModalidadeDeDescontoEnum)ModalidadeDescontoId;
            }
            set
            {
                ModalidadeDescontoId = (int)value;
            }
        }

        [Column("DiscountBoePerc")]
        public decimal DescontoBoletoPercentual { get; set; }

        [Column("DiscountBoeField")]
        public string DescontoBoletoCampoUsuario { get; set; }

        [Column("InterestBoeEnabled")]
        public bool JurosBoletoAtivado { get; set; }

        [Column("InterestBoeModeId")]
        public int OrigemDeJurosEMultasId { get; set; }

        /// <summary>
        /// Two-way cast over OrigemDeJurosEMultasId, stored in the InterestBoeModeId column.
        /// </summary>
        [NotColumn]
        public OrigemDeJurosEMultasEnum OrigemDeJurosEMultasEnum
        {
            get
            {
                return (OrigemDeJurosEMultasEnum)OrigemDeJurosEMultasId;
            }
            set
            {
                OrigemDeJurosEMultasId = (int)value;
            }
        }

        [Column("InterestFineBoeField")]
        public string CampoJurosMultaBoleto { get; set; }

        [Column("DefaultInterestBoeField")]
        public string CampoJurosMoraBoleto { get; set; }

        [Column("DueDateInterestBoeModeId")]
        public int ModoOrigemVencimento { get; set; }

        /// <summary>
        /// Two-way cast over ModoOrigemVencimento, stored in DueDateInterestBoeModeId.
        /// </summary>
        [NotColumn]
        public OrigemDeVencimentoDoBoletoEnum ModoOrigemVencimentoEnum
        {
            get
            {
                return (OrigemDeVencimentoDoBoletoEnum)ModoOrigemVencimento;
            }
            set
            {
                ModoOrigemVencimento = (int)value;
            }
        }

        [Column("InstallmentInterestBoeField")]
        public string NomeCampoJurosParcela { get; set; }

        [Column("CheckIfPartnerHasCredit")]
        public bool VerificaSeClienteTemCredito { get; set; }

        [Column("CheckIfNumberNote")]
        public bool ImprimirNumeroNotaCorpoBoleto { get; set; }

        [Column("DontProcessExtractValueWithZero")]
        public bool NaoProcessarLinhaDeExtradoComValorZero { get; set; }

        [Column("CopyObservationOption")]
        public bool CopiarObservacaoDaNotaParaBoleto { get; set; }

        [Column("UseBankCode")]
        public string CodigoUsoDoBanco { get; set; }

        [Column("CipCode")]
        public string CodigoCip { get; set; }

        [Column("LayoutExtractBank")]
        public int LayoutParaExtratoBancario { get; set; }

        [Column("DrawerGuarantor")]
        public string SacadorAvalista { get; set; }

        [Column("DrawerGuarantorCnpjCpfTypeId")]
        public int SacadorAvalistaTipoCnpjCpf { get; set; }

        /// <summary>
        /// Two-way cast over SacadorAvalistaTipoCnpjCpf; SacadorAvalistaCnpjCpf below is stored as
        /// a separate string column.
        /// </summary>
        [NotColumn]
        public TipoDeCpfCnpjEnum SacadorAvalistaTipoCnpjCpfEnum
        {
            get
            {
                return (TipoDeCpfCnpjEnum)SacadorAvalistaTipoCnpjCpf;
            }
            set
            {
                SacadorAvalistaTipoCnpjCpf = (int)value;
            }
        }

        [Column("DrawerGuarantorCnpjCpf")]
        public string SacadorAvalistaCnpjCpf { get; set; }

        [Column("PlacePayment")]
        public string LocalDoPagamento { get; set; }

        /// <summary>
        /// Read-only and not stored: true only when TipoProtestoNegativacaoEnum equals DiaUtil, and
        /// false for every other value, including zero on a new instance unless zero is DiaUtil. It
        /// has no setter, so it changes only through TipoProtestoNegativacao.
        /// </summary>
        [NotColumn]
        public bool ProtestarEmDiasUteis { get { return TipoProtestoNegativacaoEnum == TipoProtestoNegativacaoEnum.DiaUtil; } }

        [Column("EnableAdvancementDiscount")]
        public bool HabilitarDescontoAvancado { get; set; }

        /// <summary>
        /// The three advanced-discount slots are separate columns numbered 1 to 3, each with its
        /// own days, percentage, type and user-field column, rather than a list.
        /// </summary>
        [Column("AdvDiscountDaysExp1")]
        public int DescontoAvancado1DiasVencimento { get; set; }

        [Column("AdvDiscountDaysExp2")]
        public int DescontoAvancado2DiasVencimento { get; set; }

        [Column("AdvDiscountDaysExp3")]
        public int DescontoAvancado3DiasVencimento { get; set; }

        [Column("AdvDiscountPrcnt1")]
        public decimal DescontoAvancado1Percentual { get; set; }

        [Column("AdvDiscountPrcnt2")]
        public decimal DescontoAvancado2Percentual { get; set; }

        [Column("AdvDiscountPrcnt3")]
        public decimal DescontoAvancado3Percentual { get; set; }

        [Column("RemittanceAccountEnabled")]
        public bool CedenteArquivoDiferenteBoleto { get; set; }

        [Column("RemittanceBranch")]
        public string AgenciaCedenteRemessa { get; set; }

        [Column("RemittanceAccount")]
        public string ContaCedenteRemessa { get; set; }

        [Column("OcrCode")]
        public string CentroDeLucro { get; set; }

        [Column("OcrCode2")]
        public string CentroDeLucro2 { get; set; }

        [Column("OcrCode3")]
        public string CentroDeLucro3 { get; set; }

        [Column("OcrCode4")]
        public string CentroDeLucro4 { get; set; }

        [Column("OcrCode5")]
        public string CentroDeLucro5 { get; set; }

        [Column("EnableCenterCost")]
        public bool HabilitaCentroDeCusto { get; set; }

        [Column("AllowCenterCostChangeOnReturn")]
        public bool PermiteAlterarCentroDeCustoDocumentoRetorno { get; set; }

        [Column("EnableCenterCostForJournalEntries")]
        public bool HabilitaCentroDeCustoNoLocamentoContabil { get; set; }

        [Column("UpdateJournalEntryRevenues")]
        public bool AtualizaLancamentoContabilDoTipoReceira { get; set; }

        [Column("UpdateJournalEntryExpenses")]
        public bool AtualizaLancamentoContabilDoTipoDespesa { get; set; }

        [Column("UpdateJournalEntryOther")]
        public bool AtualizaLancamentoContabilDoTipoOutros { get; set; }

        [Column("NotDownloadBoeWithoutPayment")]
        public bool NaoProcessarOcorrenciaDeBaixaSemPagamento { get; set; }

        [Column("DownPaymentWithCheckIsAlwaysPaid")]
        public bool ConsiderarComoPagoDocumentoBaixaPagoComCheque { get; set; }

        [Column("NotAccountExpense")]
        public bool NaoContabilizarTarifaBancaria { get; set; }

        [Column("NotAddJournalEntryWithoutValue")]
        public bool NaoProcessarLancamentoContabilSemValor { get; set; }

        [Column("CheckValueOfBoeDiffOfReturn")]
        public bool ValidarDiferencaValorRetornoBoleto { get; set; }

        [Column("GenerateBoeForeignCurrency")]
        public bool PermtirGerarBoletoEmMoedaExtrangeira { get; set; }

        [Column("AdvancementDiscount1")]
        public int ComboDescontoAvancado1 { get; set; }

        /// <summary>
        /// Two-way casts over the ComboDescontoAvancado1, 2 and 3 columns; each enum view touches
        /// only its own numbered column.
        /// </summary>
        [NotColumn]
        public TipoDeDescontoAvancadoEnum DescontoAvancado1Enum
        {
            get { return (TipoDeDescontoAvancadoEnum)ComboDescontoAvancado1; }
            set { ComboDescontoAvancado1 = (int)value; }
        }

        [Column("AdvancementDiscount2")]
        public int ComboDescontoAvancado2 { get; set; }

        [NotColumn]
        public TipoDeDescontoAvancadoEnum DescontoAvancado2Enum
        {
            get { return (TipoDeDescontoAvancadoEnum)ComboDescontoAvancado2; }
            set { ComboDescontoAvancado2 = (int)value; }
        }

        [Column("AdvancementDiscount3")]
        public int ComboDescontoAvancado3 { get; set; }

        [NotColumn]
        public TipoDeDescontoAvancadoEnum DescontoAvancado3Enum
        {
            get { return (TipoDeDescontoAvancadoEnum)ComboDescontoAvancado3; }
            set { ComboDescontoAvancado3 = (int)value; }
        }

        [Column("AdvInstamentUserField1")]
        public string DescontoAvancado1CampoDeUsuario { get; set; }

        [Column("AdvInstamentUserField2")]
        public string DescontoAvancado2CampoDeUsuario { get; set; }

        [Column("AdvInstamentUserField3")]
        public string DescontoAvancado3CampoDeUsuario { get; set; }

        [Column("CustomImageForBanksId")]
        public int ArquivoImagemCustomizadaBanco { get; set; }

        [Column("UseCustomImageForBanks")]
        public bool UsarImagemBancoCustomizada { get; set; }

        /// <summary>
        /// In-memory only; unlike ArquivoImagemCustomizadaBanco above, this name is never written
        /// to the table.
        /// </summary>
        [NotColumn]
        public string NomeDoArquivoParaNovaImagemCustomizada { get; set; }

        [Column("InformarCodigoDeInstrucao1")]
        public bool InformarCodigoDeInstrucao1 { get; set; }

        [Column("CodigoDeInstrucao1")]
        public string CodigoDeInstrucao1 { get; set; }

        [Column("CheckIfCodeInterest")]
        public bool UsarTaxaJurosMensal { get; set; }

        [Column("CheckIfCodeFine")]
        public bool CodigoDaMulta { get; set; }

        [Column("InformarCodigoDeInstrucao2")]
        public bool InformarCodigoDeInstrucao2 { get; set; }

        [Column("CodigoDeInstrucao2")]
        public string CodigoDeInstrucao2 { get; set; }

        [Column("CorrespondingBank")]
        public int BancoCorrespondente { get; set; }

        /// <summary>
        /// Two-way cast over BancoCorrespondente, stored in the CorrespondingBank column.
        /// </summary>
        [NotColumn]
        public CorrespondenteBancarioEnum BancoCorrespondenteEnum
        {
            get { return (CorrespondenteBancarioEnum)BancoCorrespondente; }
            set { BancoCorrespondente = (int)value; }
        }

        [Column("PostReturnAccount")]
        public bool ContabilizarPelaContaBancariaDoRetorno { get; set; }

        [Column("ConcatHistWithNrDocInBankExtract")]
        public bool ConcatenarHistoricoENumeroDeDocumnentoNoExtrato { get; set; }

        #endregion

        #region OTIMIZACAO FORMATO FATURA/REMESSA
        [Column("PathForImageLogo")]
        public string DiretorioLogomarcaEmpresa { get; set; }

        [Column("CampaignImagePath")]
        public string DiretorioImagemCampanha { get; set; }

        [Column("CampaignImageDimensionWidth")]
        public int ImagemCampanhaLargura { get; set; }

        [Column("CampaignImageDimensionHegth")]
        public int ImagemCampanhaAltura { get; set; }

        [Column("GenerateRemitanceWithMessagesByItauBoeNfse")]
        public bool GerarRemessaMensagemCustomizadaItauNfse { get; set; }
        #endregion

        [Column("UseGenerateAutomaticRemittance")]
        public bool GerarRemessaAutomatica { get; set; }

        [Column("UseProcessAutomaticReturn")]
        public bool ProcessarRetornoAutomatico { get; set; }

        #region Quais Parceiros Serao Processados
        [Column("PrintBoeOnlyAfterConfirmed")]
        public bool ImprimirBoletoSomenteAposConfirmado { get; set; }

        [Column("FilterToIdentifyReturnFiles")]
        public string FiltroIdentificarArquivoRetorno { get; set; }

        [Column("GroupedBoeOnAutomaticGeneration")]
        public bool AgruparBoletoGeracaoAutomaticaParceiroEVencimento { get; set; }
        #endregion

        #region OTIMIZACAO NFSe NF-COM
        [Column("ChangeBoeBeneficiary")]
        public bool AlterarBeneficiarioBoleto { get; set; }

        [Column("IdentificationBoeBeneficiary")]
        public string IdentificacaoBeneficiarioBoleto { get; set; }

        [Column("UseTagAddressRecipient")]
        public bool UsarTagDestinatarioReciboPagador { get; set; }

        [Column("TagAddressRecipient")]
        public string TagParaEnderecoDestinatario { get; set; }

        [Column("AddBankRateToTheAmountOfCredit")]
        public bool SomarTarifaBancariaValorDoCredito { get; set; }
        #endregion


        /// <summary>
        /// Not persisted with the contract row. OrigemDaLicencaEnum derives its result from this
        /// list on every read.
        /// </summary>
        [NotColumn]
        public List<ContratoBancarioLicenca> Licencas { get; set; }

        [Column("PercentageInBillOfExchange")]
        public bool ExibirPercentualDeJurosEMultaNoBoleto { get; set; }

        [NotColumn]
        public EmpresaLocal EmpresaLocal { get; set; }

        /// <summary>
        /// A bare Column attribute makes LinqToDB use the property name itself as the column name,
        /// so renaming a property like this one also changes the column it maps to.
        /// </summary>
        [Column]
        public int DiasParaBaixaOuDevolucao { get; set; }

        [Column]
        public bool CreditarCustaComCartorio { get; set; }

        [NotColumn]
        public List<ContratoBancarioAcoesDaRemessa> AcoesDaRemessa { get; set; }

        [NotColumn]
        public List<ContratoBancarioCampoCustomizado> CampoCustomizados { get; set; }

        [NotColumn]
        public ContratoBancarioLayout ContratoLayout { get; set; }

        [NotColumn]
        public List<ContratoBancarioIdentificacaoClienteNoBanco> IdentificacoesClienteNoBanco { get; set; }

        [NotColumn]
        public List<ContratoBancarioEmpresa> Empresas { get; set; }

        [Column]
        public bool ValidarCadastroNaRemessaDebitoCc { get; set; }

        [Column]
        public string DiretorioParaRetornoDeDebitoCc { get; set; }

        [Column]
        public string FiltroParaArquivoDeDebitoCc { get; set; }

        [Column]
        public bool NaoContabilizarDescontoNoRetorno { get; set; }

        [Column]
        public bool GerarMensagem7FrenteBoleto { get; set; }

        [Column]
        public int TipoIdentificadorDebito { get; set; }

        /// <summary>
        /// Two-way cast over TipoIdentificadorDebito; the column name is the property name because
        /// the attribute has none.
        /// </summary>
        [NotColumn]
        public TipoIdentificadorDebitoEnum TipoIdentificadorDebitoEnum
        {
            get { return (TipoIdentificadorDebitoEnum)TipoIdentificadorDebito; }
            set { TipoIdentificadorDebito = (int)value; }
        }

        [Column]
        public int AplicarMultaAposDiaDoVencimento { get; set; }

        [Column("ItemCodeAdvancementForClient")]
        public string CodigoItemAdiantamentoParaCliente { get; set; }

        [NotColumn]
        public string ItemAdiantamentoParaClienteDescricao { get; set; }

        [Column]
        public int AplicarJurosAposDiaDoVencimento { get; set; }

        [Column]
        public bool PermitirDefinirDataCreditoNoRetorno { get; set; }

        /// <summary>
        /// Computed on every read and never stored, so adding or removing licences or changing
        /// OrigemBanco on one takes effect at the next read.
        /// </summary>
        [NotColumn]
        public OrigemDaLicencaDoContratoEnum OrigemDaLicencaEnum
        {
            get
            {
                // Checked first so that a contract with no licences reports SemLicenca instead of
                // falling through to OrigemArquivo, which an OrigemBanco count of zero would
                // otherwise give.
                if (Licencas.Count == 0)
                    return OrigemDaLicencaDoContratoEnum.SemLicenca;

                // Any single licence with OrigemBanco set makes the whole contract OrigemBanco.
                // Example: three licences with one from the bank gives a count of 1, so the result
                // is OrigemBanco. Only when every licence is not from the bank does it fall back to
                // OrigemArquivo.
                decimal qtdOriBanco = Licencas?.Count(c => c.OrigemBanco) ?? 0;

                return qtdOriBanco > 0 ? OrigemDaLicencaDoContratoEnum.OrigemBanco : OrigemDaLicencaDoContratoEnum.OrigemArquivo;

            }
        }

        /// <summary>
        /// The column name keeps its own spelling, which differs from the property name; the table
        /// is matched on the attribute text, so renaming the property does not change the mapping.
        /// </summary>
        [Column("DescontoPorDiaDeAnteripacao")]
        public bool DescontoPorDiaDeAntecipacao { get; set; }

        [Column]
        public int TipoDataBaixaRetorno { get; set; }

        /// <summary>
        /// Two-way cast over TipoDataBaixaRetorno.
        /// </summary>
        [NotColumn]
        public TipoDataBaixaRetornoEnum TipoDataBaixaRetornoEnum
        {
            get { return (TipoDataBaixaRetornoEnum)TipoDataBaixaRetorno; }
            set { TipoDataBaixaRetorno = (int)value; }
        }

        [Column]
        public int DiaLimitePagamento { get; set; }

        [Column]
        public bool ImprimirModeloFaturaComBoleto { get; set; }

        /// <summary>
        /// The template report is stored as raw bytes in this column; RelatorioModeloFaturaStream
        /// below is a stream view over it.
        /// </summary>
        [Column]
        public byte[] RelatorioModeloFatura { get; set; }

        [NotColumn]
        public MemoryStream RelatorioModeloFaturaStream 
        {
            get
            {
                // Each read builds a new stream at position zero, so separate readers do not share
                // a position; when no bytes are stored it returns an empty stream rather than
                // null.
                return RelatorioModeloFatura != null ? new MemoryStream(RelatorioModeloFatura) : new MemoryStream();
            }
            set
            {
                // ToArray copies the whole contents of the stream whatever its current position,
                // so a caller does not need to rewind before assigning; the value must not be
                // null.
                RelatorioModeloFatura = value.ToArray();
            }
        }

        [Column]
        public string QueryRelatorioModeloFatura { get; set; }

        [Column]
        public string NomeDoPdfRelatorioModeloFatura { get; set; }

        [Column]
        public bool GerarArquivoCsvEmailClienteRemessa { get; set; }

        [Column]
        public string DiretorioParaArquivoCsvEmailClienteRemessa { get; set; }

        [Column]
        public int ItemDeFormularioPadrao { get; set; }

        [Column]
        public bool RegistrarCyroNorApi { get; set; }

        [Column]
        public string VersaoApi { get; set; }

        [Column]
        public string ChaveAutenticacao1Api { get; set; }

        [Column]
        public string ChaveAutenticacao2Api { get; set; }

        [Column]
        public string ChaveAutenticacao3Api { get; set; }

        [Column]
        public string UrlTokenApi { get; set; }

        [Column]
        public string UrlRegistroBoletoApi { get; set; }

        [Column]
        public string TokenApi { get; set; }

        /// <summary>
        /// Non-nullable, so a contract with no token yet holds DateTime.MinValue here rather than
        /// an empty value.
        /// </summary>
        [Column]
        public DateTime ValidadeTokenApi { get; set; }

        [Column]
        public int TipoAmbienteApi { get; set; }

        /// <summary>
        /// Two-way cast over TipoAmbienteApi.
        /// </summary>
        [NotColumn]
        public EnumTipoAmbienteProcessoApi TipoAmbienteApiEnum
        {
            get
            {
                return (EnumTipoAmbienteProcessoApi)TipoAmbienteApi;
            }
            set
            {
                TipoAmbienteApi = (int)value;
            }
        }

        /// <summary>
        /// LayoutsBoleto, Querys and ParametrosApi are child lists kept outside this row and are
        /// not loaded or saved with it.
        /// </summary>
        [NotColumn]
        public List<ContratoBancarioLayoutBoleto> LayoutsBoleto { get; set; }

        [NotColumn]
        public List<ContratoBancarioQuery> Querys { get; set; }

        [Column]
        public bool GerarRegistroNotaFiscalNaRemessa { get; set; }

        [Column]
        public bool NaoGerarBoletoParceiroTemCreditoFilial { get; set; }

        [Column]
        public int CertificadoApi { get; set; }

        [Column]
        public bool Inativo { get; set; }

        /// <summary>
        /// Stored as a string column, not a DateTime, so this class does not parse or check it.
        /// </summary>
        [Column]
        public string DataInativacao { get; set; }

        [Column]
        public bool AtualizarLinhaDigitavelNoRetorno { get; set; }

        [Column]
        public int ConfigTelefoneNoParceiro { get; set; }

        /// <summary>
        /// Two-way cast over ConfigTelefoneNoParceiro.
        /// </summary>
        [NotColumn]
        public ConfiguracaoDeTelefoneNoParceiroEnum ConfigTelefoneNoParceiroEnum
        {
            get
            {
                return (ConfiguracaoDeTelefoneNoParceiroEnum)ConfigTelefoneNoParceiro;
            }
            set
            {
                ConfigTelefoneNoParceiro = (int)value;
            }
        }

        [Column]
        public bool GravarQueryNfseNoBoleto { get; set; }

        [Column]
        public bool ExecutarValidacaoRemessa { get; set; }

        [Column]
        public bool UsarDadoFiscalFilialNotaNoBoleto { get; set; }

        [Column]
        public bool AtualizarBoletoVencidoJuroMulta { get; set; }

        [Column]
        public bool BuscarIdentificacaoClienteNoBancoNoDocumento { get; set; }

        [Column]
        public bool GerarQrCodePix { get; set; }

        [Column]
        public bool BaixarCrNaContaDoRetorno { get; set; }

        [Column]
        public int OrigemNrDocumento { get; set; }

        /// <summary>
        /// Expression-bodied form of the same two-way cast, over OrigemNrDocumento.
        /// </summary>
        [NotColumn]
        public OrigemNrDocumentoEnum OrigemNrDocumentoEnum
        {
            get => (OrigemNrDocumentoEnum)this.OrigemNrDocumento;
            set => this.OrigemNrDocumento = (int)value;
        }

        [Column]
        public int TipoProtestoNegativacao { get; set; }

        /// <summary>
        /// Two-way cast over TipoProtestoNegativacao; ProtestarEmDiasUteis reads its value through
        /// this view.
        /// </summary>
        [NotColumn]
        public TipoProtestoNegativacaoEnum TipoProtestoNegativacaoEnum
        {
            get => (TipoProtestoNegativacaoEnum)this.TipoProtestoNegativacao;
            set => this.TipoProtestoNegativacao = (int)value;
        }

        [Column]
        public string ChavePix { get; set; }

        /// <summary>
        /// In-memory flag only; it is not saved, so a contract read back from the table always has
        /// it false.
        /// </summary>
        [NotColumn]
        public bool ViaImportacao { get; set; }

        [Column]
        public bool ConsiderarMultaJurosDoDocumento { get; set; }

        [Column]
        public bool NaoValidarArquivoImportadoOutroContrato { get; set; }

        [Column]
        public bool NaoContabilizarAbatimentoNoRetorno { get; set; }

        [Column]
        public bool IntegracaoVanApi { get; set; }

        [Column]
        public int VanApiCodigo { get; set; }

        [Column]
        public bool VanApiNaoSalvarArquivoRemessaDiretorio { get; set; }

        [Column]
        public string OutrasInformacoes3 { get; set; }

        [Column]
        public int TipoChavePix { get; set; }

        [NotColumn]
        public List<ContratoBancarioParametrosAPI> ParametrosApi { get; set; }

        [Column]
        public bool HabilitarWebHook { get; set; }

        [Column]
        public string VersaoWebHook { get; set; }

        /// <summary>
        /// A single nested object, not a list, created by the constructor so its fields can be set
        /// right away.
        /// </summary>
        [NotColumn]
        public ContratoBancarioParametroCustodiaDeCheque ParametroCustodiaDeCheque { get; set; }

        [Column]
        public bool NaoConsiderarConfiguracaoMoedas { get; set; }

        [Column]
        public string ContaContabilMultaJuros { get; set; }

        [NotColumn]
        public string ContaContabilMultaJurosNome { get; set; }

        [Column]
        public string ContaContabilDescontoPadrao { get; set; }

        [NotColumn]
        public string ContaContabilDescontoPadraoNome { get; set; }

        [Column]
        public bool UtilizarRateioCreditoEntreFilial { get; set; }

        [Column]
        public int TipoEmissaoDistribuicaoTitulo { get; set; }

        /// <summary>
        /// Two-way cast over TipoEmissaoDistribuicaoTitulo; BancoEmiteBoleto and
        /// BancoEnviaBoletoPorEmail both read their answers from this view.
        /// </summary>
        [NotColumn]
        public TipoEmissaoDistribuicaoTituloGenericoEnum TipoEmissaoDistribuicaoTituloEnum
        {
            get => (TipoEmissaoDistribuicaoTituloGenericoEnum)this.TipoEmissaoDistribuicaoTitulo;
            set => this.TipoEmissaoDistribuicaoTitulo = (int)value;
        }

        /// <summary>
        /// Read-only and not stored: true when the issuing type is one of the two values listed
        /// below. For example, Aware gives true here but false for BancoEnviaBoletoPorEmail.
        /// </summary>
        [NotColumn]
        public bool BancoEmiteBoleto
        {
            get
            {
                // A new list is built on each read; membership is the only test applied, so any
                // other enum value, including undefined ints, gives false.
                var emite = new List<TipoEmissaoDistribuicaoTituloGenericoEnum>()
                {
                    TipoEmissaoDistribuicaoTituloGenericoEnum.Aware,
                    TipoEmissaoDistribuicaoTituloGenericoEnum.InstituicaoDeposi,
                };
                               
                return emite.Contains(this.TipoEmissaoDistribuicaoTituloEnum);
            }
        }

        /// <summary>
        /// Read-only and not stored: true when the issuing type is InstituicaoDeposi or
        /// BancoDistribui. InstituicaoDeposi is the only value that makes both this and
        /// BancoEmiteBoleto true; BancoDistribui makes only this one true.
        /// </summary>
        [NotColumn]
        public bool BancoEnviaBoletoPorEmail
        {
            get
            {
                var enviaBoletoEmail = new List<TipoEmissaoDistribuicaoTituloGenericoEnum>()
                {
                    TipoEmissaoDistribuicaoTituloGenericoEnum.InstituicaoDeposi,
                    TipoEmissaoDistribuicaoTituloGenericoEnum.BancoDistribui,
                };

                return enviaBoletoEmail.Contains(this.TipoEmissaoDistribuicaoTituloEnum);
            }
        }

        [Column]
        public int TipoContabilizacaoDespesaCartorio { get; set; }

        /// <summary>
        /// Two-way cast over TipoContabilizacaoDespesaCartorio; like the other views, it validates
        /// nothing and stores only the int.
        /// </summary>
        [NotColumn]
        public TipoContabilizacaoDespesaCartorioEnum TipoContabilizacaoDespesaCartorioEnum
        {
            get => (TipoContabilizacaoDespesaCartorioEnum)this.TipoContabilizacaoDespesaCartorio;
            set => this.TipoContabilizacaoDespesaCartorio = (int)value;
        }
    }
}
