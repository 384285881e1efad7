/*
 * Turns a stored remittance of receivables into bank remittance files. Process runs inside one
 * database transaction: it loads the remittance, its bank contract and company, groups the
 * remittance's bills by mode and, for each group, fills a CobreBemX account object with collection
 * documents and has it write the file. Each written file is then rewritten in place by a chain of
 * corrections, chosen by bank number, contract flags and layout, before it is loaded as an archive
 * and attached to the remittance. Optionally, a semicolon-separated CSV of customer e-mail data is
 * written beside it. The two private methods shown are among those corrections: each reads all
 * lines, rewrites some by record type and writes the file back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CobreBemX;
using Obberel.DI;
using Obberel.DI.B1.BusinessPartners;
using Obberel.Framework;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Archives;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.ContractsBanks;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Extensions;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Remittances;
using log4net;
using System.Globalization;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Companies;
using IDocumentoCobranca = CobreBemX.IDocumentoCobranca;
using System.IO;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.BillOfExchanges
{
    /// <summary>
    /// Classe verificar a rotina de remessa de contas a receber dos bancos
    /// </summary>
    public partial class BillOfExchangeRemittance
    {
        /// <summary>
        /// Metodo para processar a Remessa de Boletos passando como parametro a Remessa
        /// </summary>
        public bool Process(int pId)
        {
            // The transaction is completed only after every mode group has been written and the
            // remittance and contract have been updated; any exception skips Complete, is logged
            // and is rethrown.
            using (var trans = TransManager.GetTrans("default", true))
            {
                try
                {
                    // One helper instance serves all mode groups and is also handed to one of the
                    // post-processing calls further down.
                    var boltEx = new BillOfExchangeHelper();
                    var rem = DbMeldeVel.GetByKey<Remittance>(pId, "Remessa");
                    // The contract comes from the remittance's ContractBank key, and the company
                    // from the contract's CompanyID.
                    var contract = DbMeldeVel.GetByKey<ContractBank>(rem.ContractBank, "Contrato");
                    // companyLocal is used only by the optional CSV export, to query business
                    // partners in its company database.
                    var companyLocal = DbMeldeVel.GetByKey<CompanyLocal>(contract.CompanyID);

                    // A remittance without bills is rejected before any counter is touched, so the
                    // contract sequence is not consumed.
                    if (rem.Boes.Count == 0)
                        throw new Exception("O arquivo de remessa que está sendo processado não possui boletos.");

                    // The date is stamped first because the count below looks up processed
                    // remittances for the same contract on this date; that count seeds the per-day
                    // counter passed to GetFileName.
                    rem.Date = DateTime.Now;
                    var sequence = rem.GetByContractBankAndDate(rem.ContractBank,
                        RemittanceStatusType.Processed, rem.Date).Count();

                    // Each ModeId group gets its own file, account object, contract sequence
                    // number and RemittanceFile entry. Example: with two remittances already
                    // processed today and two mode groups, the first group uses sequence 3; the
                    // counter is bumped again at the end of the group, so the second group uses 5.
                    foreach (var boeModelGrouped in rem.GetBOEs(rem.ID).GroupBy(p => p.ModeId))
                    {
                        sequence++;

                        // The contract counter advances once per group and is persisted by
                        // contract.Update at the end, so rem.SequenceRemittance ends up holding
                        // the value of the last group.
                        contract.SequenceRemittance++;   //Aumenta o sequencial da remessa
                        rem.SequenceRemittance = contract.SequenceRemittance;   // vincula o sequencial ao arquivo remessa
                        // An empty name from GetFileName aborts the whole run, and the transaction
                        // is left incomplete.
                        rem.Description = GetFileName(contract, rem.SequenceRemittance, 1, sequence);

                        if (string.IsNullOrEmpty(rem.Description))
                            throw new Exception(
                                "Não foi possível recuperar o nome arquivo da remessa, talvez o mesmo já foi processado!");

                        // A new account object is built for each mode key; the ArquivoRemessa
                        // directory, name and sequence set below are also the source of the path
                        // that the corrections work on.
                        var myconta = boltEx.GetContaCorrente(contract, boeModelGrouped.Key, true);

                        // Configuração do arquivo de saida da rotina de remessa
                        myconta.ArquivoRemessa.Diretorio = contract.DirectoryPathOfRemittance;
                        myconta.ArquivoRemessa.Arquivo = rem.Description;
                        myconta.ArquivoRemessa.Sequencia = rem.SequenceRemittance;
                        // The action configured on the contract for rem.Action supplies the flags
                        // that decide whether the due-date and discount changes below are applied.
                        var remittanceAction =
                            contract.RemittanceActions.FirstOrDefault(x => x.Code == rem.Action);

                        //cria lista de documentos de cobrança
                        foreach (var boe in boeModelGrouped)
                        {
                            boe.Status = BoeStatusEnum.Remittance;

                            // DateTime.MinValue means no new due date was given. Otherwise the new
                            // date replaces every bill's due date, and the installment is also
                            // updated when the action's ChangeFieldCommand is set.
                            if (rem.DueDate != DateTime.MinValue)
                            {
                                boe.DueDate = rem.DueDate;
                                if (remittanceAction.ChangeFieldCommand)
                                    AtualizarDataDeVencimentoDaParcela(boe);
                            }

                            // DiscountComission is a percentage of ValueDocument: 5 on a 200.00
                            // bill gives 10.00. That amount is stored as the discount, the
                            // abatement or both, depending on the action flags.
                            if (rem.DiscountComission != 0)
                            {
                                if (remittanceAction.DiscountComissionCommand)
                                    boe.ValueDiscount = boe.ValueDocument * rem.DiscountComission / 100;

                                if (remittanceAction.AbatementChange)
                                    boe.ValueAbatment = boe.ValueDocument * rem.DiscountComission / 100;
                            }

                            // The bill is saved here, before the installment value below is copied
                            // onto it.
                            boe.Update();

                            // Only a remittance entry for this bill with a non-zero installment
                            // value overrides the bill's value; the override is in place when the
                            // collection document is built next.
                            var remittanceBoe = rem.Boes.FirstOrDefault(c =>
                                c.BillOfExchangeID == boe.ID && c.BoeInstallmentValue != 0);

                            if (remittanceBoe != null)
                                boe.InstallmentValue = remittanceBoe.BoeInstallmentValue;

                            // The account, the bill and the action code go into the document; the
                            // returned document is then adjusted in place.
                            var documentoCobranca = boltEx.GetDocumentoCobranca(contract, myconta, boe,
                                true, rem.Action);

                            // Only a non-empty Demonstrativo is passed through RemoveCharacter
                            // with "_" and " ".
                            if (!string.IsNullOrEmpty(documentoCobranca.PadroesBoleto.Demonstrativo))
                                documentoCobranca.PadroesBoleto.Demonstrativo = documentoCobranca.PadroesBoleto
                                    .Demonstrativo.RemoveCharacter("_", " ");

                            documentoCobranca.AcaoCobrancaRemessa = rem.Action;
                        }

                        // grava arquivo de REMESSA
                        myconta.GravaArquivoRemessa();

                        // Every correction call below reads and rewrites this same file, so each
                        // one sees the edits of those before it, and the order of the calls
                        // matters.
                        var nomeDoArquivo =
                            Path.Combine(myconta.ArquivoRemessa.Diretorio, myconta.ArquivoRemessa.Arquivo);

                        // For FEBRABAN 240 output, a contract whose LowReturnCode is not Empty
                        // gets that code written as its integer value, formatted with the
                        // invariant culture.
                        if (myconta.ArquivoRemessa.Layout == LayoutRemessaFebraban240
                            && contract.LowReturnCode != LowReturnCodeType.Empty)
                        {
                            SetLowReturnCode(nomeDoArquivo,
                                contract.LowReturnCode.To<int>()
                                    .ToString(CultureInfo.InvariantCulture));
                        }

                        //Não pode cobrar mais a partir de 19/06/2019 no Layout 2019 segmento J52
                        if (myconta.ArquivoRemessa.Layout == LayoutRemessaFebraban240
                            && _contraService.IsBancoDoBrasil(myconta.NumeroBanco)
                            && _contraService.NaoCobrarMulta(contract))
                            CorrigrCodigoDeMultaDoBancoDoBrasil(nomeDoArquivo);

                        // For Banco do Brasil, the CBR641 branch tests the contract's layout while
                        // the FEBRABAN 240 branch tests the account's layout. In the 240 branch
                        // the header cleanup and the 2019 layout update always run, and the other
                        // steps depend on contract flags.
                        if (_contraService.IsBancoDoBrasil(myconta.NumeroBanco))
                        {
                            if (contract.LayoutRemittance == LayoutCbr641)
                            {
                                // CBR641 files always get the title-prefix removal; the two
                                // discount adjustments run only under their own contract flags.
                                CorrigirRemoverPrefixoDeTituloBancoDoBrasilCbr641(myconta, nomeDoArquivo);
                                if (contract.EnableAdvancementDiscount)
                                {
                                    CorrigirZerarDataDescontoQuandoNaoHouverValorDescontoBancoDoBrasil(nomeDoArquivo);
                                }

                                if (contract.DescontoPorDiaDeAnteripacao)
                                {
                                    CorrigirArquivoBancoDoBrasilAjustarDescontoPorDiaDeAntecipacao(nomeDoArquivo, myconta, contract);
                                }
                            }

                            if (myconta.ArquivoRemessa.Layout == LayoutRemessaFebraban240)
                            {
                                RemoverConteudoDoCampoExcusivoFebraban208A240HeaderDoLote(nomeDoArquivo);

                                if (contract.BancoEnviaBoletoPorEmail)
                                    CorrigeArquivoBancoDoBrasilTrocaSegmentoYPorSegmentoS(nomeDoArquivo);

                                // The per-day discount adjustment for segment R runs only when
                                // both the advancement discount and the per-day discount flags are
                                // set.
                                if (contract.EnableAdvancementDiscount)
                                {
                                    RemoverVirgulaDoBancoDescontoQuandoHouver(nomeDoArquivo);

                                    if (contract.DescontoPorDiaDeAnteripacao)
                                    {
                                        CorrigeArquivoBancoDoBrasilAjustarDescontoPorAntecipacaoParaSegmentoR(nomeDoArquivo, myconta, contract);
                                    }
                                }
                                AtualizarLayoutDoArquivoCompativelComLayout2019DoBancoDoBrasil(nomeDoArquivo, contract);
                            }
                        }

                        // Industrial bank detection receives the whole account object, while the
                        // other bank checks receive only the bank number.
                        if (_contraService.IsIndustrialBank(myconta))
                            SetInfoForIndustrial(nomeDoArquivo, myconta, contract);

                        // All bills in a group share the same ModeId, so the first bill's mode
                        // stands for the whole group.
                        if (_contraService.IsCitiBank(myconta.NumeroBanco))
                            SetInfoForCitiBank(nomeDoArquivo, boeModelGrouped.First().ModeId);

                        if (_contraService.IsSantander(myconta.NumeroBanco))
                        {

                            if (myconta.ArquivoRemessa.Layout == LayoutRemessaFebraban240 &&
                                contract.CheckIfCodeInterest)
                                SetCodigoJurosMoraDeveSerPorTaxaMensal(nomeDoArquivo, contract);

                            // Both Cobrança Nova portfolio codes get the registration-form update.
                            // The normal collection type is set only when this group's mode is
                            // Normal, and the fine code only when the contract checks fine codes.
                            if (myconta.CodigoCarteira.Equals(CodigoCarteiraCobrNova) ||
                                myconta.CodigoCarteira.Equals(CodigoCarteiraCobNova))
                            {
                                AtualizaFormaDeCadastramentoDoTipoParaCobrancaNovaSantader(nomeDoArquivo);

                                if (boeModelGrouped.First().ModeId == BoeModeEnum.Normal)
                                    SetTipoCobrancaNormalForSantander(nomeDoArquivo);

                                if (contract.CheckIfCodeFine)
                                    SetCodigoDaMultaDeveSerPercentual(nomeDoArquivo);
                            }

                            // Only the ECR portfolio gets the document-number rewrite.
                            if (myconta.CodigoCarteira.Equals(CodigoCarteiraEcr))
                            {
                                AtualizarCampoNrDocumentoSantanderFebraban240CarteiraECR(nomeDoArquivo, myconta);
                            }

							if (myconta.ArquivoRemessa.Layout == LayoutRemessaFebraban240)
                            {
                                //Não pode cobrar mais a partir de 19/06/2019 no Layout 2019
								if (_contraService.NaoCobrarMulta(contract))
									CorrigrCodigoDeMultaDoSantander(nomeDoArquivo);

                                if (contract.DocumentType == DocumentTypeBdp)
                                    CorrigirCodigoDeBoletoDePropostaSantanderCnab240(nomeDoArquivo);
							}

							// Santander CNAB 400 files always get the fine-date adjustment; the
							// per-day discount adjustment needs both discount flags on the
							// contract.
							if (myconta.ArquivoRemessa.Layout == LayoutRemessaCnab400)
                            {
                                //Não pode cobrar mais a partir de 19/06/2019
                                AjustaInformacaoDataDaMultaSantanderCnab400(myconta, contract, nomeDoArquivo);

                                if (contract.EnableAdvancementDiscount && contract.DescontoPorDiaDeAnteripacao)
                                {
                                    AjustaInformacaoDescontoPorDiaAntecipacaoSantanderCnab400(myconta, contract, nomeDoArquivo);
                                }
                            }

							// This runs for every Santander file, whatever its layout or
							// portfolio.
							FixCobrancaSpecialChar(nomeDoArquivo);

                            //Remessa Febraban240 : O segmento R deverá ser remover apenas nas ocorências de baixa ou alteração de vencimento
                            if (myconta.ArquivoRemessa.Layout == LayoutRemessaFebraban240)
                            {
                                // Segment R is stripped only for these two action codes.
                                if (rem.Action == "02" || rem.Action == "06")
                                    RemoverSegmentoReQdoArquivoQuandoForOcorenciaDeBaixaOuAlteracaoVencimento(nomeDoArquivo);

                                //Febraban240, Caso tenha dias uteis, Enviar Protesto DIAS UTEIS no campo G061 - Código para Protesto
                                if (contract.ProtestInBusinessDays && contract.Protest > 0)
                                {
                                    AlterarArquivoCobrancaSantaderCnab240ParaEnviarProtestoDiaUtil(nomeDoArquivo);
                                } 

								// These three Santander FEBRABAN 240 rewrites run on every such
								// file, after the optional segment R removal and protest change.
								AlterarRemessaBancoSantanderSegmentoPPosicao61e62PreencherComBrancos(nomeDoArquivo);

                                AlterarRemessaBancoSantanderDescontoAvancacoApartirDoSegmentoP(myconta, nomeDoArquivo, contract);

								AlterarRemessaBancoSantanderRemoverZerosPosicao42a65SegmentoR(nomeDoArquivo);
                            }
                        }

                        // Banrisul files always get these three corrections, in this order.
                        if (_contraService.IsBanrisul(myconta.NumeroBanco))
                        {
                            CorrigirCodigoDeJurosDoBancoBanrisul(nomeDoArquivo);

                            CorrigirTipoDeDocumentoDoBancoBanrisul(nomeDoArquivo, contract);

                            CorrigirIdentificadorDoTituloDoBancoBanrisul(nomeDoArquivo);
                        }

                        if (_contraService.IsCaixa(myconta.NumeroBanco))
                        {
                            // Layout names are compared here exactly as stored, unlike the Itau
                            // switch below, which trims and upper-cases them first. Any other
                            // Caixa layout gets no correction.
                            switch (myconta.ArquivoRemessa.Layout)
                            {
                                case "SIGCB240":
                                    CorrigirInformacaoBancoCorrespondenteCaixa(nomeDoArquivo);
                                    CorrigirInformacaoCodigoBaixaDevolucaoCaixa(nomeDoArquivo, contract);
                                    CorrigirInformacaoCodigoDeEnvioDeBoletoCaixa(nomeDoArquivo, contract);
                                    CorrigirInformacaoFormaDeCadastramentoCaixa(nomeDoArquivo);
                                    //Não pode cobrar mais a partir de 19/06/2019
                                    AjustaInformacaoDataDaMultaENumeroDeControleCaixaCnab240(contract, nomeDoArquivo);

                                    break;
                                case "SIGCB400":
                                    CaixaSIGCB400AjustaInformacaoDataDaMultaCaixa(contract, nomeDoArquivo);
                                    CaixaSIGCB400AjustaInformacaoDiasParaBaixaDevolucao(contract, nomeDoArquivo);
                                    break;
                            }
                        }

                        if (_contraService.IsBancoVotorantim(myconta.NumeroBanco))
                        {
                            if (myconta.ArquivoRemessa.Layout == LayoutRemessaCnab400)
                            {
                                AjustaInformacaoDataDescontoBancoVotorantim(nomeDoArquivo, contract, myconta);
                            }
                        }

                        if (_contraService.IsItau(myconta.NumeroBanco))
                        {
                            // Only FEBRABAN 240 and CNAB 400 layouts get Itau corrections; any
                            // other layout falls through unchanged.
                            switch (myconta.ArquivoRemessa.Layout.Trim().ToUpper())
                            {
                                case LayoutRemessaFebraban240:
                                    ItauCorrigirInformacaoMultaSegmentoR(nomeDoArquivo, contract);
                                    // The Itau low-return code is rewritten only when the
                                    // contract's code is DownReturn.
                                    if (contract.LowReturnCode == LowReturnCodeType.DownReturn)
                                        CorrigirInformacaoCodigoBaixaDevolucaoItau(nomeDoArquivo, contract);

                                    // The corresponding-bank adjustment applies either when the
                                    // contract's enum says so or when the service recognises the
                                    // contract as Banco ABC.
                                    if (contract.CorrespondingBankEnum ==
                                        ECorrespondingBank.BankAbcCorrespondingBank341
                                        || _contraService.IsBancoAbc(contract))
                                        BancoAbcCorespondenteItauAjustaArquivo(nomeDoArquivo, contract);

                                    break;
                                case LayoutRemessaCnab400:
                                    RemoverVirgulaNoCampoDescontoDaRemessa400BancoItau(nomeDoArquivo, contract, rem, myconta);

                                    if (contract.CorrespondingBankEnum == ECorrespondingBank.DaycovalCorrespondingBank341)
                                    {
                                        BancoDycovalCorrespondenteItauAdicionaRegistroTipo4Nfe(nomeDoArquivo);
                                    }

                                    // Inclui mensagem 7 do Padronizada RemittanceWithMessage.txt
                                    if (contract.MessageFine && contract.Fine > 0)
                                    {
                                        ItauAdicionarRegistroTipo2OpcionalDeMulta(nomeDoArquivo, contract, rem.Action);
                                    }

                                    if (contract.GenerateBoeForeignCurrency)
                                    {
                                        ItauCorrigirCasasDecimaisCampoQuantidadeMoeda(nomeDoArquivo);
                                    }

                                    // Adiciona Mensagens 99,98,97,96 para Customiza boleto com Anexo Nfse
                                    if (contract.GenerateRemitanceWithMessagesByItauBoeNfse && rem.Action == _remitenceActionRemitence)
                                    {
                                        ItauAdicionaMensagemNaRemessaParaGeracaoDoBoletoCustomizadoModeloComNfse(nomeDoArquivo);
                                    }

                                    if (contract.GerarMensagem7FrenteBoleto && rem.Action == _remitenceActionRemitence)
                                    {
                                        ItauAdicionarMensagem7NaRemessaParaFrenteDoBoleto(nomeDoArquivo, contract, myconta);
                                    }
                                    break;
                            }
                        }

                        if (_contraService.IsBradesco(myconta.NumeroBanco))
                        {
                            // Bradesco branching uses the contract's configured layout, trimmed
                            // and upper-cased, rather than the layout of the account object.
                            if (contract.LayoutRemittance.Trim().ToUpper().Equals(LayoutRemessaFebraban240))
                            {
                                AlterarArquivoParaLayoutCnab240Bradesco(contract, myconta, nomeDoArquivo);
                            }

                            if (contract.LayoutRemittance.Trim().ToUpper().Equals(LayoutRemessaCnab400))
                            {
                                // For CNAB 400 the file is rewritten only when per-day
                                // anticipation discount is enabled; that method pairs records with
                                // account documents by position.
                                if (contract.DescontoPorDiaDeAnteripacao)
                                {
                                    AlterarArquivoParaLayoutCnab400BradescoDescontoPorDiaDeAtencipacao(contract, myconta, nomeDoArquivo);
                                }
                            }
                        }

                        // The calls from here through the Fibra adjustment run for every group,
                        // and none of them is guarded here by bank or layout.
                        ChangeFilesIfCifraBank(contract, myconta, nomeDoArquivo);

                        ChangeFilesIfFDicBank(contract, myconta, nomeDoArquivo);

                        ChangeFilesIfLsInterBank(contract, myconta, nomeDoArquivo);

                        ChangeFilesIfNAFomentoMercantil(contract, myconta, nomeDoArquivo, boltEx);

                        ChangeFilesIfIxmevikCorrespondingBankBradesco(contract, nomeDoArquivo, myconta);
                        
                        ChangeFileIfDaycovalCorrespondingBankItau(nomeDoArquivo, myconta);

                        AlterarArquivoParaIncluirChaveDeNfeParaBancoObmelorCorrespondenteBradesco(contract, myconta, nomeDoArquivo);

                        AlterarArquivoParaIncluirDadosDeMultaParabancoIxmevikCorrespondenteItau(contract, myconta, nomeDoArquivo);

                        AlterarArquivoParaIncluirChaveDeNfeParaOBancoParaSaCorrespondenteBradesco(contract, myconta, nomeDoArquivo);

                        AlterarArquivoParaLayoutBancoPaulistaCorrespondenteBradesco(contract, myconta, nomeDoArquivo);

                        AlterarArquivoParaLayoutBancoPineCorrespondenteBradesco(contract, myconta, nomeDoArquivo);

                        AlterarArquivoParaLayoutBancoCcb(contract, myconta, nomeDoArquivo);

                        AlterarArquivoParaLayoutBancoIndusval(contract, myconta, nomeDoArquivo);

                        AlterarArquivoParaLayoutBancoTokioMitsubshiCorrespondenteBradesco(contract, myconta, nomeDoArquivo);
                        AlterarArquivoParaLayoutCnab400BancoUniprimeCorrespondenteBradesco(contract, myconta, nomeDoArquivo);
                        AlterarArquivoParaLayoutCnab240BancoUniprimeCorrespondenteBradesco(contract, myconta, nomeDoArquivo);
                        BancoDycovalCorrespondenteBradescoAdicionaRegistroTipo4Nfe(myconta, contract, nomeDoArquivo);
                        AlterarArquivoParaLayoutCnab400BancoSicredi(myconta, contract, nomeDoArquivo);
                        AlterarArquivoParaLayoutCnab400BancoDycoval(myconta, contract, nomeDoArquivo);
                        BancoIxmevikCorrespondenteSantaderCnab400(myconta, contract, nomeDoArquivo);
                        AlterarArquivoParaLayoutCnab400BancoRnxFDicCorrespondenteBradesco(contract, myconta, nomeDoArquivo);
                        AlterarArquivoParaLayoutCnab400BancoIndustrial(contract, myconta, nomeDoArquivo);
                        AlterarArquivoParaLayoutCnab400BancoBbmCorrespondenteBradesco(contract, myconta, nomeDoArquivo);
                        AlterarArquivoParaLayoutCnab400BancoApoioSecuritizadoraCorrespondenteBradesco(
                            contract, myconta, nomeDoArquivo);
                        AlterarArquivoParaLayoutCnab444BancoQuataInvestimentoCorrespondenteBradesco(contract, myconta, nomeDoArquivo);
                        AlterarArquivoParaLayoutCnab400BancoFibra(contract, myconta, nomeDoArquivo);
                        
                        if (_contraService.IsSafra(myconta.NumeroBanco))
                        {
                            // Safra instruction records are added when either instruction code is
                            // non-blank after trimming.
                            if (!string.IsNullOrEmpty(contract.CodigoDeInstrucao1?.Trim()) || !string.IsNullOrEmpty(contract.CodigoDeInstrucao2?.Trim()))
                            {
                                SafraAdicionarTipoDeInstrucao1ETipoDeInstrucao2SenecessarioCnab400(contract, nomeDoArquivo);
                            }

                            // The extra fine date is added when either instruction code matches
                            // Codigo16ParaInstrucao1BancoSafra exactly, without trimming.
                            if (string.Equals(contract.CodigoDeInstrucao1, Codigo16ParaInstrucao1BancoSafra)
                                || string.Equals(contract.CodigoDeInstrucao2, Codigo16ParaInstrucao1BancoSafra))
                            {
                                SafraAdicionarDataParaCobrancaDeMultaParaoTipoDeInstrucao16(contract, nomeDoArquivo);
                            }
                        }

                        if (_contraService.IsTornevio(myconta.NumeroBanco))
                        {
                            // The document-number correction runs for every Tornevio file; the
                            // other steps depend on the contract's layout.
                            CorrigirErroCnpfCpfQuandoForTorneVio(nomeDoArquivo, contract);

                            if (contract.LayoutRemittance == LayoutCbr641)
                            {
                                // The bank's own number is added to the title only for actions
                                // other than the plain remittance, and only when the bank
                                // generates that number.
                                if (rem.Action != _remitenceActionRemitence && contract.BankGenerateOurNumber)
                                    TornevioAdicionaNossoNumeroNoTitulo(nomeDoArquivo);

                                TornevioAtualizarContaCorrenteNoTitulo(contract, nomeDoArquivo);
                            }
                            else if (contract.LayoutRemittance == LayoutRemessaFebraban240)
                            {
                                // For FEBRABAN 240, the combined rewrite always runs; the interest
                                // code switches to monthly only when the contract checks interest
                                // codes.
                                TornevioCorrigirCadastramentoDataJurosMoraCodigoProtestoParcelaDaNota(contract, myconta, nomeDoArquivo);
                                if (contract.CheckIfCodeInterest)
                                {
                                    CorrigirCodigoDeJurosParaMensalBancoTornevio240(contract, nomeDoArquivo);
                                }
                            }
                        }

                        // This version fix runs after every other correction. It compares the
                        // contract layout without trimming or upper-casing, unlike the Bradesco
                        // check earlier.
                        if (_contraService.IsBradesco(myconta.NumeroBanco) && contract.LayoutRemittance.Equals(LayoutRemessaFebraban240))
                        {
                            CorrigirVersaoLayoutArquivoFebraban240Bradesco(nomeDoArquivo);
                        }

                        // The file is loaded only after every correction, so the stored archive
                        // holds the final content.
                        var file = ArchiveService.LoadFileByPath(nomeDoArquivo);
                        // There is one RemittanceFile per mode: reprocessing reuses the entry for
                        // the same mode and marks it updated instead of adding a duplicate.
                        var remessaFile =
                            rem.Files.FirstOrDefault(p => p.ModeIdEnum == boeModelGrouped.Key);
                        if (remessaFile == null)
                        {
                            remessaFile = DbMeldeVel.CreateObject<RemittanceFile>();
                            rem.Files.Add(remessaFile);
                        }
                        else
                        {
                            remessaFile.StateRecord = eState.SmUpdated;
                        }

                        remessaFile.Archive = file;
                        remessaFile.ModeIdEnum = boeModelGrouped.Key;

                        if (contract.GerarArquivoCsvEmailClienteRemessa)
                        {
                            // Distinct card codes of this group's bills, used to fetch partners
                            // and their fiscal rows in two IN queries.
                            var cardCodes = boeModelGrouped.GroupBy(g => g.CardCode).Select(p => p.Key).ToList();
                            var business = new BusinessPartner(companyLocal.CompanyDb);
                            var query = new TableQuery(business, false);
                            query.Where.Add(new QueryParam(business.Collumns[BusinessPartner.FieldsName.CardCode],
                                eCondition.In, cardCodes));
                            var parceiros = business.FillCollection<BusinessPartner>(query);
                            var finder = new BusinessPartnerFiscalID(companyLocal.CompanyDb);
                            var queryFinder = new TableQuery(finder, false);
                            // Fiscal rows are limited to AddrType "S" with an empty Address, and
                            // the first one found per card code is used.
                            queryFinder.Where.Add(new QueryParam(
                                finder.Collumns[BusinessPartnerFiscalID.FieldsName.CardCode], eCondition.In, cardCodes));
                            queryFinder.Where.Add(new QueryParam(
                                finder.Collumns[BusinessPartnerFiscalID.FieldsName.AddrType], eCondition.Equals, "S"));
                            queryFinder.Where.Add(new QueryParam(
                                finder.Collumns[BusinessPartnerFiscalID.FieldsName.Address], eCondition.Equals, string.Empty));
                            var finderItens = finder.FillCollection<BusinessPartnerFiscalID>(queryFinder);
                            var itens = new List<string>();
                            foreach (var parceiro in parceiros)
                            {
                                // Partners without an e-mail, or without a matching fiscal row,
                                // produce no CSV line.
                                if (string.IsNullOrEmpty(parceiro.E_Mail))
                                    continue;

                                var fiscalID = finderItens.FirstOrDefault(f => f.CardCode == parceiro.CardCode);
                                if (fiscalID == null)
                                    continue;

                                // The number is taken from TaxId0 when it is non-blank and from
                                // TaxId4 otherwise, after RemoveCharacter with "./-". The type is
                                // "2" for TaxId0 and "1" for TaxId4.
                                var number = string.IsNullOrEmpty(fiscalID.TaxId0?.Trim()) ? fiscalID.TaxId4.Trim().RemoveCharacter("./-") : fiscalID.TaxId0.Trim().RemoveCharacter("./-");
                                var type = string.IsNullOrEmpty(fiscalID.TaxId0?.Trim()) ? "1" : "2";

                                // Row layout: name through MaxLength(40); number; type; e-mail;
                                // number again. Semicolons in the e-mail become commas so they
                                // cannot add fields to the row.
                                var item =
                                    parceiro.CardName.MaxLength(40) +
                                    ";" + number + ";" + type + ";" +
                                    parceiro.E_Mail.Replace(";", ",").MaxLength(100) + ";" + number;

                                itens.Add(item);
                            }

                            // No CSV is written when no partner qualifies.
                            if (itens.Count > 0)
                            {
                                // The file's extension is replaced by .csv, and the name is
                                // prefixed with the contract ID. Example: a file named CB01.REM
                                // under contract 7 becomes VAN_7_CB01.csv in the configured CSV
                                // directory.
                                var arqName = Path.GetFileName(nomeDoArquivo)
									.Replace(Path.GetExtension(nomeDoArquivo), ".csv");
                                arqName = string.Format("VAN_{0}_{1}", contract.ID, arqName);
                                arqName = Path.Combine(contract.DiretorioParaArquivoCsvEmailClienteRemessa, arqName);
                                File.WriteAllLines(arqName, itens);
                            }
                        }

                        sequence++;
                    }

                    // The status changes only after all groups succeed; the remittance and
                    // contract updates then run before Complete.
                    rem.Status = RemittanceStatusType.Processed;
                    rem.Update();
                    contract.Update();
                    trans.Complete();
                    return true;
                }
                catch (Exception ex)
                {
                    // The exception is logged only when error logging is enabled, and it is
                    // rethrown either way.
                    if (Log.IsErrorEnabled)
                        Log.Error("Erro na remessa :", ex);

                    throw;
                }
            }
        }

        /// <summary>
        /// Applies Banco do Brasil 2019 layout edits line by line. It returns without touching the
        /// file unless the contract's layout is FEBRABAN 240; the caller has already checked the
        /// account's layout, so both must match.
        /// </summary>
        private void AtualizarLayoutDoArquivoCompativelComLayout2019DoBancoDoBrasil(string nomeDoArquivo, ContractBank contract)
        {
            if (contract.LayoutRemittance != LayoutRemessaFebraban240) return;

            var lines = File.ReadAllLines(nomeDoArquivo);
            var newLines = new List<string>();


            for (int i = 0; i < lines.Length; i++)
            {
                var line = lines[i];
                // Index 13 is the 14th character, where FEBRABAN 240 detail records carry the
                // segment code; the prefix checks below look at other positions.
                var c = line[13];

                var isSegmentoR = c == 'R';

                var linha = line;

                // Line kinds are detected independently, so one line may match several tests. Its
                // corrections are then chained in this order: header, prefixed segment R, then
                // segment R at index 13, each working on the previous result.
                var isHeaderLote = linha.StartsWith("00100000");
                var isDetalheSegmentoR = linha.StartsWith("00100011R");

                if (isHeaderLote)
                {
                    linha = CorrigirCampo15HeaderLoteEPosicao18(linha);
                }

                if (isDetalheSegmentoR)
                {
                    linha = AlterarCampoUsoInstituicaoPosicao210DetalheSegmentoR(linha);
                }

                if (isSegmentoR)
                {
                    linha = CorrigirQtdeDiasAntesParaNaoBloquearBoletoEmitidoSegmentoR(linha);
                }

                newLines.Add(linha);
            }

            // The whole file is rewritten with the same number of lines, in the same order.
            File.WriteAllLines(nomeDoArquivo, newLines);
        }

        /// <summary>
        /// Rewrites a Bradesco CNAB 400 file for per-day anticipation discount. Records starting
        /// with '1' get their discount days recalculated from the matching collection document, and
        /// records starting with '2' get a zero-filled span.
        /// </summary>
        private void AlterarArquivoParaLayoutCnab400BradescoDescontoPorDiaDeAtencipacao(ContractBank contract, ContaCorrente conta,
            string fileName)
        {
            var lines = File.ReadAllLines(fileName);
            var newLines = new List<string>();

            // indiceConta pairs the n-th record starting with '1' with the n-th entry of
            // conta.DocumentosCobranca, so the file's detail records must come in the same order
            // as the account's documents.
            int indiceConta = 0;
            for (int i = 0; i < lines.Length; i++)
            {
                var line = lines[i];
                var c = line[0];

                var isTituloBradesco = c == '1';
                var isRodapeTituloBradesco = c == '2';

                var linha = line;

                if (isTituloBradesco)
                {
                    var doc = conta.DocumentosCobranca[indiceConta];
                    linha = CorrigirQtdDiasCalculoDescontoBancoBradesco(linha, doc);
                    indiceConta++;
                }

                if (isRodapeTituloBradesco)
                {
                    // The zero string is 38 characters long, the number of positions from 322
                    // through 359 counting both ends.
                    linha = linha.InsertWithRemove(322, 359, '0'.ToString().PadLeft(38, '0'));
                }

                newLines.Add(linha);
            }

            File.WriteAllLines(fileName, newLines);
        }
    }
}
