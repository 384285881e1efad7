/*
 * Imports a bank return file for a collection contract, matches each of its occurrences to a
 * stored bill of exchange, and turns the matched occurrences into incoming payments, down payments
 * and journal entries through the SAP Business One DI API. A caller runs three stages in order.
 * Add patches some layouts on disk, parses the file with CobreBemX and stores one
 * ReturnBankOcurrence per record. ValidateReturn finds each bill and applies the
 * ReturnBankConfiguration for the occurrence's code, mode and reasons. ProcessReturn applies
 * statuses, posts payments and advances, and posts the accounting last. Add keeps the raw file
 * lines in _linesOfReturnFile so the per-occurrence helpers can read fixed offsets from them, and
 * InvokedByService switches progress reporting off and makes the stages count errors instead of
 * rethrowing them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

using CobreBemX;
using log4net;
using Obberel.DI;
using Obberel.DI.B1.Banks;
using Obberel.DI.B1.BusinessPartners;
using Obberel.DI.B1.Documents;
using Obberel.DI.B1.Helpers;
using Obberel.Framework;
using SAPbobsCOM;
using BillOfExchange = MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.BillOfExchanges.BillOfExchange;
using BoeDocTypeEnum = MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.BillOfExchanges.BoeDocTypeEnum;
using BoeStatusEnum = MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.BillOfExchanges.BoeStatusEnum;
using BoeModeEnum = MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.BillOfExchanges.BoeModeEnum;

using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.BillOfExchanges;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Companies;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.ContractsBanks;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Extensions;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Sbo;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.ReturnsOfBank.Sifra;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Servico.Exceptions;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Settings;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.ReturnsOfBank
{
    /// <summary>
    /// The raw lines of a file live in _linesOfReturnFile between Add and the helpers that
    /// ObterOcorrencia calls. Add only reassigns that array when one of its bank/layout checks
    /// matches, so a second Add on the same instance keeps the previous file's lines otherwise.
    /// </summary>
    public class ReturnBankService
    {
        /// <summary>
        /// Carteira code and layout name that together select the SIG14/SIGCB400 handling for
        /// IsCaixa contracts. They drive the fare patch in
        /// CorrigirArquivoDeRetornoCaixaSeNecessario, the two-character prefix in ObterNossoNumero,
        /// and the rule that keeps the bill's own OurNumber during processing.
        /// </summary>
        private const string CodigoDaCarteiraSig14 = "SIG14";
        private const string LayoutSigCb400 = "SIGCB400";
        /// <summary>
        /// Both names are matched with Contains against conta.NomeBanco. Any bank name that
        /// includes one of these texts therefore takes the IsItau correspondent path, which rereads
        /// the our number from the raw file.
        /// </summary>
        private const string BancoIxmevikParaCorrespondenteItau = "BANCO IXMEVIK SA";
        private const string BancoFibraParaCorrespondenteItau = "BANCO FIBRA SA";
        private const string CodigoDaCarteira19 = "19";
        private const string LayoutCnab400 = "CNAB400";
        private const string LayoutDebitoCcCnab240 = "DEBITO240";
        /// <summary>
        /// Occurrence codes compared with ReturnBankOcurrence.OccurrenceCode for IsItau banks.
        /// CodigoOcorrenciaBaixaItau is also reused for the IsBancoDoBrasil reason-99 rule, the CC
        /// liquidation rule and the forced-payment rule in ObterOcorrencia.
        /// </summary>
        private const int CodigoOcorrenciaBaixaItau = 6;
        private const int CodigoOcorrenciaConfirmacaoItau = 2;
        private const string Carteira112BancoAbc = "112";
        private const string CarteiraCodigo09 = "09";
        private const string BancoPaulistaParaCorrespondenteBradesco = "BANCO PAULISTA S.A";
        private const string LayoutCbr643 = "CBR643";
        private const string LayoutFebraban240 = "FEBRABAN240";

        /// <summary>
        /// When true, SetProgressWorker never touches the worker. The catch blocks of
        /// ValidateReturn and of the Process* stages then record or count the error instead of
        /// rethrowing it, so a service run keeps going past failed occurrences.
        /// </summary>
        private bool InvokedByService
        {
            get; set;
        }

        private readonly ContractService _contractService = new ContractService();
        /// <summary>
        /// Empty until Add reads the file for one of the bank/layout combinations it checks. Every
        /// lookup over it uses FirstOrDefault, so when it is empty the helpers find no line and
        /// keep the values CobreBemX parsed.
        /// </summary>
        private string[] _linesOfReturnFile = new string[] { };
        /// <summary>
        /// This document type is treated as having no document table and no installments.
        /// ValidateDocumentObjectType returns false for it, GetJournalMemoFields builds the
        /// document from the bill's own fields, and AddPayment sets DocLine on the invoice line
        /// instead of InstallmentId and a discount.
        /// </summary>
        private int _oDocumentObjectTypeLcm = 30;
        /// <summary>
        /// These occurrence/reason pairs make the end of ObterOcorrencia turn an occurrence that
        /// has no mode into a Discounting one priced at the bill's ValueDocument. The pairs are 33
        /// with reason H4 for IsSicredi CNAB400, 10 with reason 20 for IsBradesco CNAB400, and 72
        /// alone for IsBancoDoBrasil CBR643.
        /// </summary>
        private int OCCURENCCE_NUMBER_FOR_DISCOUNT_SICREDI = 33;
        private int OCCURENCCE_NUMBER_FOR_DISCOUNT_BANCO_DO_BRASIL_72 = 72;
        private string REASON_CODE_FOR_DISCOUNT_SICREDI = "H4";
        /// <summary>
        /// For this LayoutReturn value, configuration lookups use BoeModeEnum.DebitAutomatic and
        /// the return's OurNumber is never copied onto the bill. ObterOcorrencia compares it with
        /// ==, while the other methods compare it ignoring case.
        /// </summary>
        private readonly string _layoutDeDebitoAutomatico = "DebitoCC";
        private int OCCURENCCE_NUMBER_FOR_DISCOUNT_BRADESCO = 10;
        private string REASON_CODE_FOR_DISCOUNT_BRADESCO = "20";

        /// <summary>
        /// The default is interactive use: a BackgroundWorker receives progress messages and every
        /// failure propagates to the caller.
        /// </summary>
        public ReturnBankService(bool invokedByService = false)
        {
            InvokedByService = invokedByService;
        }

        /// <summary>
        /// Stores a new ReturnBank with one occurrence per CobreBemX record of the file, for the
        /// given contract and expected mode. Any failure is rethrown as a plain Exception whose
        /// message names the file, so callers never see the original exception type, including
        /// ReturnFileNameExistException from ValidateFileName.
        /// </summary>
        public void Add(int pContractId, string pFileName, BoeModeEnum pModeId, BackgroundWorker worker = null)
        {
            try
            {
                FileInfo fileInfo = new FileInfo(pFileName);
                // Runs before anything is read or written. A file already imported with the same
                // name and the same creation date is rejected here.
                ValidateFileName(Path.GetFileName(pFileName), fileInfo);

                ReturnBank pReturnBank = DbMeldeVel.CreateObject<ReturnBank>();
                pReturnBank.Status = ReturnBankStatusType.Open;
                // The bytes are captured before the Corrigir* methods below rewrite the file on
                // disk. The stored copy is therefore the file exactly as it was received.
                pReturnBank.File = new MemoryStream(File.ReadAllBytes(pFileName));
                pReturnBank.Description = Path.GetFileName(pFileName);
                // Only the date part of the creation time is kept, which is the same value
                // ValidateFileName compares against for duplicates.
                pReturnBank.ReturnDateFile = fileInfo.CreationTime.Date;
                pReturnBank.ContractBank = pContractId;
                BillOfExchangeHelper boeHelper = new BillOfExchangeHelper();
                ContractBank contract = DbMeldeVel.GetByKey<ContractBank>(pContractId, "Contrato");
                // conta is the object whose CarregaArquivosRetorno parses the file below. Its
                // NumeroBanco, CodigoCarteira and NomeBanco drive almost every bank-specific check
                // in this class.
                ContaCorrente conta = boeHelper.GetContaCorrente(contract, pModeId, false);
                DimensionService dimensionService = new DimensionService(DbMeldeVel.GetByKey<CompanyLocal>(contract.CompanyID).CompanyDb);
                dimensionService.FillReturnByContract(pReturnBank, contract);
                pReturnBank.EnableCenterCost = contract.EnableCenterCost;
                // Each corrector rewrites the file on disk in place, and only for its own
                // bank/carteira/correspondent combination. They must run before
                // CarregaArquivosRetorno, because the parser reads the patched file and not the
                // bytes captured above.
                CorrigirArquivoDeRetornoSeNecessario(pFileName, conta, contract);
                CorrigirArquivoDeRetornoBradescoSeNecessario(pFileName, conta, contract);
                CorrigirArquivoDeRetornoCaixaSeNecessario(pFileName, conta, contract);
                CorrigirArquivoBancoAbcComoCorrespondenteItau(pFileName, conta, contract);
                CorrigirArquivoBancoTokioMitsubshiComoCorrespondenteBradesco(pFileName, conta, contract);
                // The parser reads from the directory and file name set here, which point at the
                // file the correctors just rewrote.
                conta.ArquivoRetorno.Diretorio = Path.GetDirectoryName(pFileName);
                conta.ArquivoRetorno.Arquivo = Path.GetFileName(pFileName);
                conta.CarregaArquivosRetorno();
                // An empty parse result aborts the import. The outer catch wraps this message with
                // the file name, like every other failure.
                if (conta.OcorrenciasCobranca.Count == 0)
                    throw new Exception("Não encontrado ocorrências nesse arquivo de retorno.");

                CompanyLocal pCompany = DbMeldeVel.GetByKey<CompanyLocal>(contract.CompanyID, "Empresa");
                // Single() makes the import fail unless exactly one bank with the contract's
                // BankKey exists in the company database. GetBank uses FirstOrDefault instead.
                Obberel.DI.B1.Banks.Bank bank = B1Helper.GetAll<Obberel.DI.B1.Banks.Bank>(pCompany.CompanyDb, new KeyValuePair<string, object>(Obberel.DI.B1.Banks.Bank.FieldsName.AbsEntry, contract.BankKey)).Single();
                List<BankFieldOccr> listBankFieldOccr = DbMeldeVel.GetAll<BankFieldOccr>(new KeyValuePair<string, object>(BankFieldOccr.FieldsName.BankCode, bank.BankCode));
                // Collapses duplicate mappings to one per BankField/BankCode/OccrField triple.
                // ObterOcorrencia then uses the first mapping whose BankField equals a field name.
                listBankFieldOccr = listBankFieldOccr.GroupBy(b => new { b.BankField, b.BankCode, b.OccrField })
                    .Select(s => new BankFieldOccr() { BankField = s.Key.BankField, BankCode = s.Key.BankCode, OccrField = s.Key.OccrField }).ToList();
                List<BankMode> listBankMode = DbMeldeVel.GetAll<BankMode>(new KeyValuePair<string, object>(BankMode.FieldsName.BankCode, bank.BankCode))
                    .ToList();
                // Each of these checks loads the raw lines for a bank/layout pair whose helper in
                // ObterOcorrencia reads fixed offsets from the file. When several match, the same
                // lines are just read again.
                if (contract.PostReturnAccount && _contractService.IsSantander(bank.BankCode))
                {
                    _linesOfReturnFile = File.ReadAllLines(pFileName);
                }
                if (_contractService.IsItau(bank.BankCode) && (conta.NomeBanco.Contains(BancoIxmevikParaCorrespondenteItau) || conta.NomeBanco.Contains(BancoFibraParaCorrespondenteItau)))
                {
                    _linesOfReturnFile = File.ReadAllLines(pFileName);
                }
                if (_contractService.IsItau(bank.BankCode) && (contract.LayoutReturn.ToUpper().Equals(LayoutDebitoCcCnab240) || contract.CorrespondingBankEnum == ECorrespondingBank.BankAbcCorrespondingBank341))
                {
                    _linesOfReturnFile = File.ReadAllLines(pFileName);
                }
                if (_contractService.IsCnab400(contract.LayoutRemittance) && _contractService.IsBradesco(conta.NumeroBanco))
                {
                    _linesOfReturnFile = File.ReadAllLines(pFileName);
                }
                if (contract.LayoutReturn.Equals(LayoutCbr643) || (contract.LayoutReturn.Equals(LayoutFebraban240) && _contractService.IsBancoDoBrasil(conta.NumeroBanco)))
                {
                    _linesOfReturnFile = File.ReadAllLines(pFileName);
                }
                if (contract.LayoutReturn.Equals(LayoutSigCb400) && _contractService.IsCaixa(conta.NumeroBanco))
                {
                    _linesOfReturnFile = File.ReadAllLines(pFileName);
                }
                if (contract.PostReturnAccount && _contractService.IsBanrisul(bank.BankCode) && contract.LayoutReturn.Trim().Equals(LayoutCnab400))
                {
                    _linesOfReturnFile = File.ReadAllLines(pFileName);
                }
                if (contract.CorrespondingBankEnum == ECorrespondingBank.None && _contractService.IsBradesco(bank.BankCode) && contract.LayoutReturn.Trim().Equals(LayoutFebraban240))
                {
                    _linesOfReturnFile = File.ReadAllLines(pFileName);
                }
                // Above limiteAtualizacaoProgresso occurrences the worker is updated only on every
                // 500th step. At or below it, each occurrence reports its own our number. For
                // example, 1,200 occurrences report at steps 0, 500 and 1,000.
                int progressStep = 0;
                int ocurrencesCout = conta.OcorrenciasCobranca.Count;
                string workerMessage = "Iniciando a gravação das ocorrências do retorno!";
                SetProgressWorker(worker, progressStep, ocurrencesCout, workerMessage);


                int limiteAtualizacaoProgresso = 500;
                foreach (IOcorrenciaCobranca occr in conta.OcorrenciasCobranca)
                {
                    if (ocurrencesCout > limiteAtualizacaoProgresso)
                    {
                        if (progressStep % 500 == 0)
                        {
                            workerMessage = string.Format("Adicionando ocorrencias {0} de {1} ", progressStep, ocurrencesCout);
                            SetProgressWorker(worker, progressStep, ocurrencesCout, workerMessage);
                        }
                    }
                    else
                    {
                        workerMessage = "Adicionando a ocorrencia do Nosso Número [" + occr.NossoNumero + "]";
                        SetProgressWorker(worker, progressStep, ocurrencesCout, workerMessage);
                    }

                    // A failure while building an occurrence names the offending our number and
                    // code, and it aborts the whole import because nothing has been saved yet.
                    ReturnBankOcurrence occurrence = ObterOcorrencia(occr, contract, listBankFieldOccr, conta, listBankMode, bank);

                    // For IsItau, the mode the caller imports with overrides the mode found so far
                    // on two codes: CodigoOcorrenciaBaixaItau when importing as Discounting, and
                    // CodigoOcorrenciaConfirmacaoItau when importing as Normal.
                    if (pModeId == BoeModeEnum.Discounting && _contractService.IsItau(bank.BankCode) && occurrence.OccurrenceCode.Equals(CodigoOcorrenciaBaixaItau))
                        occurrence.ModeEnum = pModeId;

                    if (pModeId == BoeModeEnum.Normal && _contractService.IsItau(bank.BankCode) && occurrence.OccurrenceCode.Equals(CodigoOcorrenciaConfirmacaoItau))
                        occurrence.ModeEnum = pModeId;

                    pReturnBank.Occurrences.Add(occurrence);
                    progressStep++;
                }

                workerMessage = "Finalizando a gravação do retorno bancário no banco de dados";
                SetProgressWorker(worker, progressStep, conta.OcorrenciasCobranca.Count, workerMessage);

                // Nothing is persisted before this point. The ReturnBank and all its occurrences
                // are written in one Add after every occurrence has been built.
                pReturnBank.Add();

                workerMessage = "Finalizando as transaçoes do banco de dados!";
                SetProgressWorker(worker, progressStep, conta.OcorrenciasCobranca.Count, workerMessage);
            }
            catch (Exception e)
            {
                throw new Exception("Erro na inclusão do retorno bancário [" + Path.GetFileName(pFileName) + "]\n Detalhe: [" + e.Message + "]");
            }
        }

        /// <summary>
        /// Rewrites header records (type '0') through ObterHeader and keeps all other lines
        /// unchanged. A '_Copia' backup of the untouched file is written first. When that backup
        /// already exists the method returns, so a file is patched at most once even if it is
        /// imported again.
        /// </summary>
        private void CorrigirArquivoBancoTokioMitsubshiComoCorrespondenteBradesco(string fileName, ContaCorrente conta, ContractBank contract)
        {
            if (!_contractService.IsBancoTokioMitsubishCorrespondenteBradesco(conta.NumeroBanco, contract)) return;
            string pasta = Path.GetDirectoryName(fileName);
            string nome = Path.GetFileNameWithoutExtension(fileName);
            string extensao = Path.GetExtension(fileName);
            string novoNome = Path.Combine(pasta, nome + "_Copia" + extensao);
            if (File.Exists(novoNome)) return;
            File.Copy(fileName, novoNome, true);
            string[] linesOfRetunrFile = File.ReadAllLines(fileName);
            List<string> linhasParaEscrever = new List<string>();
            for (int i = 0; i < linesOfRetunrFile.Length; i++)
            {
                string linha = linesOfRetunrFile[i];
                // linha[0] throws on an empty line. That ends the import with the wrapped error
                // from Add.
                char tipoDeRegistro = linha[0];
                if (tipoDeRegistro == '0')
                {
                    string header = ObterHeader(linha);
                    linhasParaEscrever.Add(header);
                }
                else
                {
                    linhasParaEscrever.Add(linha);
                }
            }
            File.WriteAllLines(fileName, linhasParaEscrever);
        }

        /// <summary>
        /// For a carteira 112 contract of the BankAbcCorrespondingBank341 kind, rewrites every
        /// record so that the span InsertWithRemove(1, 3) replaces holds "341". Segment T lines
        /// also get the three characters at offset 43 of the original line copied into the span at
        /// 38. Uses the same '_Copia' backup guard as the method above.
        /// </summary>
        private void CorrigirArquivoBancoAbcComoCorrespondenteItau(string fileName, ContaCorrente conta, ContractBank contract)
        {
            if (!_contractService.IsItau(conta.NumeroBanco)) return;
            if (conta.CodigoCarteira != Carteira112BancoAbc || contract.CorrespondingBankEnum != ECorrespondingBank.BankAbcCorrespondingBank341) return;
            string pasta = Path.GetDirectoryName(fileName);
            string nome = Path.GetFileNameWithoutExtension(fileName);
            string extensao = Path.GetExtension(fileName);
            string novoNome = Path.Combine(pasta, nome + "_Copia" + extensao);
            if (File.Exists(novoNome)) return;
            File.Copy(fileName, novoNome, true);
            string[] linesOfRetunrFile = File.ReadAllLines(fileName);
            List<string> linhasParaEscrever = new List<string>();
            for (int i = 0; i < linesOfRetunrFile.Length; i++)
            {
                string linha = linesOfRetunrFile[i];
                char tipoDeRegistro = linha[0];
                // The segment letter at index 13 is read for every line before the record type is
                // checked, so each line must be at least 14 characters long.
                char tipObj = linha[13];
                if (tipoDeRegistro == '0')
                {
                    string header = ObterHeaderComBancoAbc(linha);
                    linhasParaEscrever.Add(header);
                }
                else if (tipoDeRegistro == '1')
                {
                    string linha1ComBancoAbc = ObterLinha1ComBancoAbc(linha);
                    linhasParaEscrever.Add(linha1ComBancoAbc);
                }
                else if (tipoDeRegistro == '3' && tipObj == 'T')
                {
                    string linha3SegmentoTComBancoAbc = ObterLinha3SegmentoTComBancoAbc(linha);
                    linhasParaEscrever.Add(linha3SegmentoTComBancoAbc);
                }
                else if (tipoDeRegistro == '3' && tipObj == 'U')
                {
                    string linha3SegmentoUComBancoAbc = linha.InsertWithRemove(1, 3, "341");
                    linhasParaEscrever.Add(linha3SegmentoUComBancoAbc);
                }
                else
                {
                    string outrasLinhas = linha.InsertWithRemove(1, 3, "341");
                    linhasParaEscrever.Add(outrasLinhas);
                }
            }
            File.WriteAllLines(fileName, linhasParaEscrever);
        }

        /// <summary>
        /// Applies to IsCaixa contracts with carteira SIG14 and the SIGCB400 layout. In a detail
        /// record ('1') whose two characters at offset 79 are blank and whose occurrence identifier
        /// at 108 is "21", zeros are written into the fare field through InsertWithRemove. All
        /// other lines pass through unchanged, and no backup copy is made.
        /// </summary>
        private void CorrigirArquivoDeRetornoCaixaSeNecessario(string pFileName, ContaCorrente conta, ContractBank contract)
        {
            if (!_contractService.IsCaixa(conta.NumeroBanco)) return;
            if (conta.CodigoCarteira != CodigoDaCarteiraSig14 || !contract.LayoutReturn.Trim().ToUpper().Equals(LayoutSigCb400)) return;
            string[] linesOfRetunrFile = File.ReadAllLines(pFileName);
            List<string> linhasParaEscrever = new List<string>();
            for (int i = 0; i < linesOfRetunrFile.Length; i++)
            {
                string linha = linesOfRetunrFile[i];
                char tipoDeRegistro = linha[0];
                bool BASE_01 = '1' == tipoDeRegistro;
                if (!BASE_01)
                {
                    linhasParaEscrever.Add(linha);
                }
                else
                {
                    string valorDaTarifaInformada = linha.Substring(79, 2);
                    string identificadorDeOcorrencia = linha.Substring(108, 2);
                    if (!string.IsNullOrEmpty(valorDaTarifaInformada.Trim()) || !identificadorDeOcorrencia.Equals("21"))
                    {
                        linhasParaEscrever.Add(linha);
                    }
                    else
                    {
                        // '0' padded right to three characters gives "000".
                        valorDaTarifaInformada = '0'.ToString().PadRight(3, '0');
                        string tarifaComConteudo = linha.InsertWithRemove(80, 82, valorDaTarifaInformada);
                        linhasParaEscrever.Add(tarifaComConteudo);
                    }
                }
            }
            File.WriteAllLines(pFileName, linhasParaEscrever);
        }

        /// <summary>
        /// Applies to CNAB400 IsBradesco contracts that have carteira 19, carteira 09, a
        /// BanPaulista correspondent or an Others correspondent. In a detail record whose two fare
        /// characters at offset 318 are blank and whose identifier at 108 is "06", ten zeros are
        /// written into the fare span.
        /// </summary>
        private void CorrigirArquivoDeRetornoBradescoSeNecessario(string pFileName, ContaCorrente conta, ContractBank contract)
        {
            if (!_contractService.IsBradesco(conta.NumeroBanco) || !contract.LayoutReturn.Trim().ToUpper().Equals(LayoutCnab400)) return;
            // BASE_01 stays true only while no trigger matched: first carteira 19 or a BanPaulista
            // correspondent, then carteira 09 or an Others correspondent. For example, carteira 09
            // with no correspondent makes the second test false, so the file is patched.
            bool BASE_01 = (conta.CodigoCarteira != CodigoDaCarteira19) && (contract.CorrespondingBankEnum != ECorrespondingBank.BanPaulistaCorrespondingBank237);
            if (BASE_01)
            {
                BASE_01 = (conta.CodigoCarteira != CarteiraCodigo09) && (contract.CorrespondingBankEnum != ECorrespondingBank.OthersCorrespondingBank237);
            }
            if (BASE_01) return;
            string[] linesOfRetunrFile = File.ReadAllLines(pFileName);
            List<string> linhasParaEscrever = new List<string>();
            for (int i = 0; i < linesOfRetunrFile.Length; i++)
            {
                string linha = linesOfRetunrFile[i];
                char tipoDeRegistro = linha[0];
                bool BASE_01_01 = '1' == tipoDeRegistro;
                if (!BASE_01_01)
                {
                    linhasParaEscrever.Add(linha);
                }
                else
                {
                    string valorDaTarifaInformada = linha.Substring(318, 2);
                    string identificadorDeOcorrencia = linha.Substring(108, 2);
                    if (!string.IsNullOrEmpty(valorDaTarifaInformada.Trim()) || !identificadorDeOcorrencia.Equals("06"))
                    {
                        linhasParaEscrever.Add(linha);
                    }
                    else
                    {
                        // Ten zero characters, "0000000000".
                        valorDaTarifaInformada = '0'.ToString().PadRight(10, '0');
                        string tarifaComConteudo = linha.InsertWithRemove(319, 328, valorDaTarifaInformada);
                        linhasParaEscrever.Add(tarifaComConteudo);
                    }
                }
            }
            File.WriteAllLines(pFileName, linhasParaEscrever);
        }

        /// <summary>
        /// In service mode this returns before touching the worker, so service callers may pass
        /// null. Interactively it first honours a pending cancellation and then reports
        /// progressStep out of ocurrencesCout with the message.
        /// </summary>
        private void SetProgressWorker(BackgroundWorker worker, int progressStep, int ocurrencesCout, string workerMessage)
        {
            if (InvokedByService) return;
            worker.ThowIfTherIsCancelationPeding();
            worker.StepProgress(progressStep, ocurrencesCout, workerMessage);
        }

        /// <summary>
        /// Maps one CobreBemX record into an unsaved ReturnBankOcurrence. It fills dates and
        /// amounts, corrects our and control numbers from the raw lines, applies bank-specific
        /// payment flags, fills mapped custom columns, takes the mode from BankMode and builds the
        /// reason list. It can return early after repricing a discount occurrence from its bill.
        /// Every exception is rethrown with the our number and code added to the message.
        /// </summary>
        private ReturnBankOcurrence ObterOcorrencia(IOcorrenciaCobranca occr, ContractBank contract, List<BankFieldOccr> bankFields, ContaCorrente conta,
            List<BankMode> bankModes, Obberel.DI.B1.Banks.Bank bank)
        {
            try
            {
                ReturnBankOcurrence newoccur = DbMeldeVel.CreateObject<ReturnBankOcurrence>();
                newoccur.OccurrenceCode = occr.CodigoOcorrencia.To<int>();
                // Falls back from the occurrence date to the credit date and then to DateTime.Now.
                // TryParse uses the current culture, so the day/month order follows the thread's
                // culture.
                bool dataOcorrenciaInvalida = !DateTime.TryParse(occr.DataOcorrencia, out DateTime dataOcorrencia) && !DateTime.TryParse(occr.DataCredito, out dataOcorrencia);
                newoccur.OccurrenceDate = dataOcorrenciaInvalida ? DateTime.Now : dataOcorrencia;
                newoccur.UseCreditDateForPay = contract.TipoDataBaixaRetornoEnum == DataBaixaRetornoEnum.DataDoCredito;
                newoccur.Payment = occr.Pagamento;
                newoccur.IsProcessed = false;
                // Keeps only the text before the first '-', so "123-4" is stored as "123". A null
                // NumeroBanco stays null.
                newoccur.Bank = conta.NumeroBanco?.Split(new char[] { '-' })[0] ?? conta.NumeroBanco;
                newoccur.Branch = conta.CodigoAgencia;
                // With PostReturnAccount the account comes from the record itself, so each
                // occurrence can post to its own house-bank account. Otherwise every occurrence
                // uses the number of the contract's account.
                newoccur.AccountAccounting = contract.PostReturnAccount ? occr.ContaCorrente : conta.NumeroContaCorrente;
                // For IsItau, a CodigoOcorrenciaBaixaItau record that carries a credit date is
                // treated as paid even when CobreBemX did not flag it as paid.
                if (_contractService.IsItau(bank.BankCode) && (newoccur.OccurrenceCode.Equals(CodigoOcorrenciaBaixaItau) && !string.IsNullOrEmpty(occr.DataCredito)) && !newoccur.Payment)
                {
                    newoccur.Payment = true;
                }
                // For IsSantander, the account is overridden from the file. The code finds the
                // segment T line (letter at index 13) whose our number at offset 40 or control
                // number at 100 matches, depending on IdentifyBOEBy, and reads the account at 183.
                // Convert.ToInt32 strips leading zeros, so "000012345" becomes "12345", and it
                // throws on non-numeric text.
                if (_contractService.IsSantander(bank.BankCode) && _linesOfReturnFile.Length > 0)
                {
                    string linhaComInfoDaContaCorrente = contract.IdentifyBOEBy == IdentifyBoeByType.OurNumber ? _linesOfReturnFile.FirstOrDefault(x => x.Substring(40, 13).TrimEnd().TrimStart() == occr.NossoNumero && x.Substring(13, 1) == "T") :
                        _linesOfReturnFile.FirstOrDefault(x => x.Substring(100, 25).TrimEnd().TrimStart() == occr.NumeroControle && x.Substring(13, 1) == "T");
                    if (!string.IsNullOrEmpty(linhaComInfoDaContaCorrente))
                    {
                        newoccur.AccountAccounting = Convert.ToInt32(linhaComInfoDaContaCorrente.Substring(183, 9).TrimStart()).ToString();
                    }
                }
                
                // Does the same for IsBanrisul CNAB400. It matches detail lines (type '1') on the
                // our number at offset 62 or the control number at 37, and reads seven account
                // characters at 30. Add only loads lines for this pair when PostReturnAccount is
                // set.
                if (_contractService.IsBanrisul(bank.BankCode) && contract.LayoutReturn.Trim().Equals(LayoutCnab400))
                {
                    string linhaComInfoDaContaCorrente = contract.IdentifyBOEBy == IdentifyBoeByType.OurNumber ? _linesOfReturnFile.FirstOrDefault(x => x.Substring(62, 11).TrimEnd().TrimStart() == occr.NossoNumero && x.Substring(0, 1) == "1") :
                        _linesOfReturnFile.FirstOrDefault(x => x.Substring(37, 25).TrimEnd().TrimStart() == occr.NumeroControle && x.Substring(0, 1) == "1");
                    if (!string.IsNullOrEmpty(linhaComInfoDaContaCorrente))
                    {
                        newoccur.AccountAccounting = Convert.ToInt32(linhaComInfoDaContaCorrente.Substring(30, 7).TrimStart()).ToString();
                    }
                }
                // ObterNossoNumero picks the base our number. The three Atualiza* calls below may
                // then overwrite the our number and the control number for their own bank cases.
                // They must therefore run after these assignments, and the last one that matches
                // wins.
                newoccur.OurNumber = ObterNossoNumero(occr, conta, contract);
                newoccur.ControlNumber = occr.NumeroControle;
                newoccur.DocumentNumber = occr.NumeroDocumento;
                AtualizarNossoNumeroENumeroDeControleBancoPaulistaCorrespondenteBradesco(newoccur, occr, conta, contract);
                AtualizarNossoNumeroENumeroDeControleItauDebito240(newoccur, occr, conta, contract);
                AtualizaNossoNumeroAbcCorrespondenteItau(newoccur, occr, conta, contract);
                // A zero discount falls back to the rebate. A record with discount 0 and rebate 15
                // stores 15, while any nonzero discount is used as it is.
                newoccur.ValueDiscount = occr.ValorDesconto.To<decimal>() == 0 ? occr.ValorAbatimento.To<decimal>() : occr.ValorDesconto.To<decimal>();
                // GetValueCredit reads ValueDiscount, so it must run after the discount is set
                // above.
                GetValueCredit(occr, newoccur);
                newoccur.ValueInterest = occr.ValorJurosPago.To<decimal>();
                newoccur.ValueFine = occr.ValorMultaPaga.To<decimal>();
                newoccur.OtherIncreases = occr.ValorOutrosAcrescimos.To<decimal>();
                newoccur.ValuePaid = occr.ValorPago.To<decimal>();
                newoccur.CollectionRate = occr.ValorTaxaCobranca.To<decimal>();
                newoccur.ValueIOF = occr.ValorIOF.To<decimal>();
                // For IsBradesco CNAB400, the IOF is reread from the file. It replaces the parsed
                // ValorIOF whenever a matching detail line exists.
                if (_contractService.IsBradesco(newoccur.Bank) && _contractService.IsCnab400(contract.LayoutReturn))
                {
                    ObterValorDoIOF(newoccur, occr);
                }
                // An increase equal to the fine is dropped. Fine 2 with other increases 2 leaves
                // other increases at 0, so GetValuePaid, which adds both values, counts 2 only
                // once.
                newoccur.OtherIncreases = (newoccur.OtherIncreases != newoccur.ValueFine) ? newoccur.OtherIncreases : 0;
                // For IsBancoDoBrasil CBR643 the mode is read from the file line. The BankMode
                // lookup after the field loop can still replace it.
                if (contract.LayoutReturn.Equals(LayoutCbr643) && _contractService.IsBancoDoBrasil(newoccur.Bank))
                {
                    AtualizaModalidadeParaModalidadeDoArquivoBancoDoBrasil(newoccur);
                }
                // Computed once for the loop below, where DefinirRetornoDoBancoCifra may overwrite
                // OurNumber and set Payment from named fields.
                bool bancoCifra = _contractService.IsCifraCorrespondenteBradesco(conta.NumeroBanco, contract);
                foreach (IDadoOcorrencia item in occr.DadosOcorrencia)
                {

                    DefinirRetornoDoBancoCifra(bancoCifra, item, newoccur);

                    // A CC liquidation code on a CodigoOcorrenciaBaixaItau record marks the
                    // occurrence as paid only when the contract's DownPaymentWithCheckIsAlwaysPaid
                    // flag is on.
                    if (item.Nome == "CÓD. DE LIQUIDAÇÃO" && item.ValorTexto == "CC" &&
                        newoccur.OccurrenceCode == CodigoOcorrenciaBaixaItau &&
                        contract.DownPaymentWithCheckIsAlwaysPaid &&
                        _contractService.IsItau(conta.NumeroBanco))
                        newoccur.Payment = true;

                    // Fields without a BankFieldOccr mapping are ignored. A mapped field writes
                    // into the occurrence column named by its OccrField.
                    BankFieldOccr bankField = bankFields.FirstOrDefault(p => p.BankField == item.Nome);
                    if (bankField == null)
                        continue;
                    // A negative ValorNumerico marks a text field, so the text is stored instead
                    // of the number.
                    if (item.ValorNumerico < 0)
                        newoccur.Collumns[bankField.OccrField].Value = item.ValorTexto;
                    else
                        newoccur.Collumns[bankField.OccrField].Value = item.ValorNumerico;
                }

                // The credit date is taken only after the field loop, because the loop and the
                // Cifra rule can still switch Payment on.
                if (newoccur.Payment)
                {
                    newoccur.CreditDate = ObterDataDeCredito(occr);
                }
                // TypeCollect is read after the field loop, which can write mapped columns. A
                // matching BankMode sets the mode, and no match leaves the mode set earlier.
                BankMode bankMode = bankModes.FirstOrDefault(c => c.TypeCollect == newoccur.TypeCollect);
                if (bankMode != null)
                    newoccur.ModeEnum = bankMode.ModeIdEnum;
                // For IsItau, a fine equal to the interest is zeroed. Fine 3 and interest 3 keep
                // only interest 3.
                if (_contractService.IsItau(conta.NumeroBanco) && newoccur.ValueFine == newoccur.ValueInterest)
                {
                    newoccur.ValueFine = 0;
                }
                // Code 47 on IsItau CNAB400 defaults to Discounting, but only when no mode has
                // been found so far.
                bool ocorrenciaDebitoItau = _contractService.IsCnab400(contract.LayoutReturn) && _contractService.IsItau(newoccur.Bank) && newoccur.OccurrenceCode == 47;
                if (newoccur.ModeEnum == BoeModeEnum.None && ocorrenciaDebitoItau)
                {
                    newoccur.ModeEnum = BoeModeEnum.Discounting;
                }
                // A previous collection type must map to a BankMode. An unmapped nonzero value
                // aborts the record and puts the value in the message, while an empty value or "0"
                // is ignored.
                if (!String.IsNullOrEmpty(newoccur.TypeCollectPrev) && newoccur.TypeCollectPrev.To<int>() != 0)
                {
                    bankMode = bankModes.FirstOrDefault(c => c.TypeCollect == newoccur.TypeCollectPrev);
                    if (bankMode == null)
                        throw new Exception("Não encontrado modalidade anterior com o tipo de cobrança [{0}].".Fmt(newoccur.TypeCollectPrev));
                    newoccur.ModeEnumPrev = bankMode.ModeIdEnum;
                }
                // reasonFirstIdentfied tracks the last kept code and firstOccurrenceFlag tracks
                // whether any reason has been kept yet. Together they drop a "00" that follows a
                // different kept code. For example, reasons 02 and 00 keep only 02, while reasons
                // 00 and 00 keep both, and the grouping below merges them.
                List<ReturnBankOcurrenceReason> listaMotivo = new List<ReturnBankOcurrenceReason>();
                var reasonFirstIdentfied = " ";
                var firstOccurrenceFlag = true;
                // When occr.Banco is null, "0" is passed instead, so the IsSantander check
                // receives a value and simply does not match.
                var isOccurrenceFromSantander = _contractService.IsSantander(occr.Banco ?? "0");
                foreach (IMotivoOcorrencia reason in occr.MotivosOcorrencia)
                {
                    ReturnBankOcurrenceReason reasonReturn = DbMeldeVel.CreateObject<ReturnBankOcurrenceReason>();
                    // For IsBancoDoBrasil, a CodigoOcorrenciaBaixaItau record with reason 99
                    // becomes a payment and the reason itself is not kept. The credit date is
                    // taken from ObterDataDeCredito if it was not set yet, then from the segment U
                    // line for FEBRABAN240 when one is found.
                    if (_contractService.IsBancoDoBrasil(newoccur.Bank) && newoccur.OccurrenceCode.Equals(CodigoOcorrenciaBaixaItau) && reason.Codigo.Equals("99"))
                    {
                        if (!newoccur.Payment) newoccur.CreditDate = ObterDataDeCredito(occr);
                        PreencherDataDeCreditoDoArquivoParaBancoDoBrasil(contract, occr, newoccur);
                        newoccur.Payment = true;
                        continue;
                    }
                    reasonReturn.Code = reason.Codigo;
                    reasonReturn.Description = reason.Descricao;
                    // Skips a "00" when a different code was kept before it, as traced above.
                    if (!String.Equals(reasonFirstIdentfied, "00") && String.Equals(reason.Codigo, "00") && !firstOccurrenceFlag)
                    {
                        continue;
                    }
                    // For IsSantander records, reasons whose description contains the "com Motivo
                    // 000 não encontrado" text are dropped.
                    if (isOccurrenceFromSantander && reason.Descricao.Contains("com Motivo 000 não encontrado"))
                    {
                        continue;
                    }
                    listaMotivo.Add(reasonReturn);
                    // The occurrence's description is taken from the first reason that is kept.
                    if (firstOccurrenceFlag)
                        newoccur.Description = reasonReturn.Description;
                    firstOccurrenceFlag = false;
                    if (!String.Equals(reasonFirstIdentfied, reason.Codigo))
                        reasonFirstIdentfied = reason.Codigo;
                }

                var bankOcrr = occr?.Banco ?? newoccur.Bank;
                // IsItau occurrences never keep reason "00". 0m.ToString("00") produces exactly
                // that text.
                if (_contractService.IsItau(bankOcrr))
                {
                    listaMotivo = listaMotivo.Where(x => x.Code != 0m.ToString("00")).ToList();
                }

                // Duplicate codes collapse into one reason carrying the first description, so the
                // saved list holds each code only once.
                newoccur.Reasons = listaMotivo
                    .GroupBy(c => c.Code)
                    .Select(c => new ReturnBankOcurrenceReason()
                    {
                        Code = c.Key,
                        Description = c.First().Description
                    }).ToList();

                List<ReturnBankConfiguration> returnBankConfigurationsForOccr = new List<ReturnBankConfiguration>();

                // Linked occurrences skip the configuration lookup. The list stays empty, so they
                // never take the Discounting repricing below.
                if (newoccur.ModeEnum != BoeModeEnum.Linked)
                {
                    if (contract.LayoutReturn == _layoutDeDebitoAutomatico)
                    {
                        returnBankConfigurationsForOccr = DbMeldeVel.GetAll<ReturnBankConfiguration>(
                            new KeyValuePair<string, object>(ReturnBankConfiguration.FieldsName.Bank, bank.AbsEntry),
                            new KeyValuePair<string, object>(ReturnBankConfiguration.FieldsName.OccurrenceCode, newoccur.OccurrenceCode),
                            new KeyValuePair<string, object>(ReturnBankConfiguration.FieldsName.ModeId, BoeModeEnum.DebitAutomatic));
                    }
                    else
                    {
                        returnBankConfigurationsForOccr = DbMeldeVel.GetAll<ReturnBankConfiguration>(
                            new KeyValuePair<string, object>(ReturnBankConfiguration.FieldsName.Bank, bank.AbsEntry),
                            new KeyValuePair<string, object>(ReturnBankConfiguration.FieldsName.OccurrenceCode, newoccur.OccurrenceCode),
                            new KeyValuePair<string, object>(ReturnBankConfiguration.FieldsName.ModeId, BoeModeEnum.Discounting));
                    }
                }

                // Only the first configuration found is used. GetByKey loads its reasons, and a
                // reason with Discounting mode and Discounting status counts the same as a
                // Discounting status on the configuration itself.
                ReturnBankConfiguration returnBankConfigurations = returnBankConfigurationsForOccr.FirstOrDefault();
                returnBankConfigurations?.GetByKey();
                ReturnBankConfigurationReason configuracaoDoMotivoDaOcorrencia = returnBankConfigurations?.Reasons
                     ?.FirstOrDefault(x => x.ModeEnum == BoeModeEnum.Discounting && x.StatusEnum == BoeStatusEnum.Discounting);
                bool ocorrenciaDoBancoDoBrasil = contract.LayoutReturn.Trim().Equals(LayoutCbr643) && _contractService.IsBancoDoBrasil(newoccur.Bank);

                // Repricing applies when the configuration says Discounting, except for
                // IsBancoDoBrasil CBR643, and the bank sent no release value. The bill is then
                // looked up and its ValueDocument becomes credit, paid and release, with the
                // credit date equal to the occurrence date. The parsed fine moves into ValueTax
                // and the fine is zeroed. With no bill the occurrence returns as built; with a
                // nonzero release it goes on to the checks below.
                if ((configuracaoDoMotivoDaOcorrencia != null || returnBankConfigurations?.BoeStatusIdEnum == BoeStatusEnum.Discounting) && !ocorrenciaDoBancoDoBrasil)
                {
                    if (newoccur.ValueRelease == 0)
                    {
                        BillOfExchange boe = GetBoeByOcurrence(contract, newoccur);
                        if (boe == null)
                            return newoccur;
                        // Code 2 keeps the mode found so far. Any other code takes Discounting
                        // when the bill's mode is Discounting, and Warranty otherwise.
                        if (!newoccur.OccurrenceCode.ToString().Equals("2"))
                            newoccur.ModeEnum = boe.ModeId == BoeModeEnum.Discounting ? BoeModeEnum.Discounting : BoeModeEnum.Warranty;
                        newoccur.ValueCredit = boe.ValueDocument;
                        newoccur.ValuePaid = boe.ValueDocument;
                        newoccur.Payment = true;
                        newoccur.CreditDate = newoccur.OccurrenceDate;
                        newoccur.ValueRelease = boe.ValueDocument;
                        newoccur.ValueTax = occr.ValorMultaPaga.To<decimal>();
                        newoccur.ValueFine = 0;
                        return newoccur;
                    }
                }

                // Three more cases force the same repricing when no mode was set: the IsSicredi
                // pair 33/H4 and the IsBradesco pair 10/20, both on CNAB400, and code 72 for
                // IsBancoDoBrasil CBR643. An occurrence that already has a mode, or that matches
                // none of the cases, is returned as built.
                bool ocorrenciaDebitoAutomaticoBradesco = _contractService.IsCnab400(contract.LayoutReturn) && _contractService.IsSicredi(newoccur.Bank) && newoccur.OccurrenceCode == OCCURENCCE_NUMBER_FOR_DISCOUNT_SICREDI && newoccur.Reasons.Exists(x => x.Code == REASON_CODE_FOR_DISCOUNT_SICREDI);
                bool parcelaNaoVencida = _contractService.IsCnab400(contract.LayoutReturn) && _contractService.IsBradesco(newoccur.Bank) && newoccur.OccurrenceCode == OCCURENCCE_NUMBER_FOR_DISCOUNT_BRADESCO && newoccur.Reasons.Exists(x => x.Code == REASON_CODE_FOR_DISCOUNT_BRADESCO);
                bool adicaoDeDuplicata = ocorrenciaDoBancoDoBrasil && newoccur.OccurrenceCode == OCCURENCCE_NUMBER_FOR_DISCOUNT_BANCO_DO_BRASIL_72;
                if (newoccur.ModeEnum != BoeModeEnum.None || (!ocorrenciaDebitoAutomaticoBradesco && !parcelaNaoVencida && !adicaoDeDuplicata))
                    return newoccur;

                BillOfExchange boeFirst = GetBoeByOcurrence(contract, newoccur);
                if (boeFirst == null)
                    return newoccur;

                // Unlike the repricing above, this path always sets Discounting, whatever mode the
                // bill has.
                newoccur.ModeEnum = BoeModeEnum.Discounting;
                newoccur.ValueCredit = boeFirst.ValueDocument;
                newoccur.ValuePaid = boeFirst.ValueDocument;
                newoccur.Payment = true;
                newoccur.CreditDate = newoccur.OccurrenceDate;
                newoccur.ValueRelease = boeFirst.ValueDocument;
                newoccur.ValueTax = occr.ValorMultaPaga.To<decimal>();
                newoccur.ValueFine = 0;
                return newoccur;
            }
            catch (Exception e)
            {
                string mensagem = "Ocorreu um erro no momento da leitura da ocorrência com o nosso número [" + occr.NossoNumero + "] e código [" + occr.CodigoOcorrencia + "] : [" + e.Message + "] ";
                throw new Exception(mensagem, e);
            }
        }

        /// <summary>
        /// Works only for IsBancoDoBrasil FEBRABAN240 with lines loaded. It finds the occurrence's
        /// segment T line, then the segment U line whose sequence number at offset 8 is one higher,
        /// and reads that line's credit date at 145 as ddMMyyyy. If either line is missing, the
        /// date from ObterDataDeCredito stays. An unparsable date throws.
        /// </summary>
        private void PreencherDataDeCreditoDoArquivoParaBancoDoBrasil(ContractBank contract, IOcorrenciaCobranca occr, ReturnBankOcurrence newoccur)
        {
            if (!_contractService.IsBancoDoBrasil(newoccur.Bank) || _linesOfReturnFile.Length <= 0 || !contract.LayoutReturn.Equals(LayoutFebraban240)) return;
            string pagamentoAtual = contract.IdentifyBOEBy == IdentifyBoeByType.OurNumber ? _linesOfReturnFile.FirstOrDefault(x => x.Substring(37, 20).TrimEnd().TrimStart() == occr.NossoNumero && x.Substring(13, 1) == "T") :
                _linesOfReturnFile.FirstOrDefault(x => x.Substring(104, 25).TrimEnd().TrimStart() == occr.NumeroControle && x.Substring(13, 1) == "T");
            if (string.IsNullOrEmpty(pagamentoAtual)) return;
            // Both sequence numbers go through To<int>, so leading zeros do not matter. A T line
            // with sequence 00012 looks for a U line with sequence 13.
            string pagamentoInformacoesAdicional = _linesOfReturnFile.FirstOrDefault(x => x.Substring(13, 1) == "U" &&
            ConvertExtentions.To<int>(x.Substring(8, 5)) == ConvertExtentions.To<int>(pagamentoAtual.Substring(8, 5)) + 1);
            if (string.IsNullOrEmpty(pagamentoInformacoesAdicional)) return;
            CultureInfo customCulture = new CultureInfo("pt-BR");
            string dataDeCredito = pagamentoInformacoesAdicional.Substring(145, 8);
            newoccur.CreditDate = DateTime.ParseExact(dataDeCredito, "ddMMyyyy", customCulture);

        }

        /// <summary>
        /// Rebuilds the IOF from the detail line ('1') whose document number at offset 116 matches.
        /// The value is eleven integer characters, a point, then two decimals, so "00000001234" and
        /// "56" give "1234.56". Leading zeros are trimmed before the parse with the invariant
        /// culture. A failed parse stores 0, and when no line matches the parsed value stays.
        /// </summary>
        private void ObterValorDoIOF(ReturnBankOcurrence newoccure, IOcorrenciaCobranca occr)
        {
            string pagamento = _linesOfReturnFile.FirstOrDefault(x => x.Substring(116, 10).Trim() == occr.NumeroDocumento && x[0] == '1');
            if (String.IsNullOrEmpty(pagamento)) return;
            string valorIOF = pagamento.Substring(214, 11) + "." + pagamento.Substring(225, 2);
            decimal.TryParse(valorIOF.TrimStart(new char[] { '0' }), NumberStyles.Any, CultureInfo.InvariantCulture, out decimal value);
            newoccure.ValueIOF = value;

        }

        /// <summary>
        /// Reads the character at offset 80 of the line whose control number at 38 matches. 1 or 7
        /// give Normal, 2 gives Linked, 4 gives Discounting and 8 gives Warranty. Any other value,
        /// or no matching line, leaves the mode untouched.
        /// </summary>
        private void AtualizaModalidadeParaModalidadeDoArquivoBancoDoBrasil(ReturnBankOcurrence newoccur)
        {
            var linhaFinal = _linesOfReturnFile.FirstOrDefault(x => (x.Substring(38, 25).Trim().Equals(newoccur.ControlNumber)));
            var modalidade = linhaFinal?.Substring(80, 1);

            switch (modalidade)
            {
                case "1":
                case "7":
                    newoccur.ModeEnum = BoeModeEnum.Normal;
                    break;
                case "2":
                    newoccur.ModeEnum = BoeModeEnum.Linked;
                    break;
                case "4":
                    newoccur.ModeEnum = BoeModeEnum.Discounting;
                    break;
                case "8":
                    newoccur.ModeEnum = BoeModeEnum.Warranty;
                    break;
            }
        }

        /// <summary>
        /// Applies to IsItau DEBITO240. It finds the line whose document number at offset 73 equals
        /// the record's and takes the control number from that span. The our number comes from the
        /// same span when bills are identified by our number, and from offset 134 otherwise. With
        /// no matching line both numbers stay as parsed.
        /// </summary>
        private void AtualizarNossoNumeroENumeroDeControleItauDebito240(ReturnBankOcurrence newoccur, IOcorrenciaCobranca occr, ContaCorrente conta, ContractBank contract)
        {
            if (!_contractService.IsItau(conta.NumeroBanco) || !contract.LayoutReturn.ToUpper().Equals(LayoutDebitoCcCnab240)) return;
            string linhaCorrespondente = _linesOfReturnFile.FirstOrDefault(x => x.Substring(73, 15).Trim() == occr.NumeroDocumento);
            if (contract.IdentifyBOEBy == IdentifyBoeByType.OurNumber)
            {
                if (linhaCorrespondente == null) return;
                newoccur.ControlNumber = linhaCorrespondente.Substring(73, 15).Trim();
                newoccur.OurNumber = linhaCorrespondente.Substring(73, 15).Trim();
            }
            else
            {
                if (linhaCorrespondente == null) return;
                newoccur.ControlNumber = linhaCorrespondente.Substring(73, 15).Trim();
                newoccur.OurNumber = linhaCorrespondente.Substring(134, 20).Trim();
            }
        }

        /// <summary>
        /// For the ABC correspondent, the our number becomes the eleven trimmed characters at
        /// offset 46 of the line whose control number at 105 matches. This runs after
        /// ObterNossoNumero, so it takes precedence.
        /// </summary>
        private void AtualizaNossoNumeroAbcCorrespondenteItau(ReturnBankOcurrence newoccur, IOcorrenciaCobranca occr, ContaCorrente conta, ContractBank contract)
        {
            if (!_contractService.IsItau(conta.NumeroBanco) || contract.CorrespondingBankEnum != ECorrespondingBank.BankAbcCorrespondingBank341) return;
            string segmentoT = _linesOfReturnFile.FirstOrDefault(x => x.Substring(105, 25).Trim() == occr.NumeroControle);
            if (segmentoT == null) return;
            newoccur.OurNumber = segmentoT.Substring(46, 11).Trim();
        }

        /// <summary>
        /// Picks the our number by bank, and the first matching case wins. Two cases read it from a
        /// raw line: BancoPaulistaParaCorrespondenteBradesco on IsBradesco CNAB400 carteira 09, and
        /// the two IsItau correspondent names. IsSantander pads the parsed value. IsBradesco
        /// FEBRABAN240 without a correspondent reads it from the line, and IsCaixa SIGCB400
        /// prefixes two characters from the file. Any other bank returns the parsed value.
        /// </summary>
        private string ObterNossoNumero(IOcorrenciaCobranca occr, ContaCorrente conta, ContractBank contract)
        {
            bool nossoNumeroBancoPaulistaParaCorrespondentaBradesco = _contractService.IsCnab400(contract.LayoutRemittance) && _contractService.IsBradesco(conta.NumeroBanco) && (conta.CodigoCarteira.Equals(CarteiraCodigo09)
                && conta.NomeBanco.Contains(BancoPaulistaParaCorrespondenteBradesco));

            if (nossoNumeroBancoPaulistaParaCorrespondentaBradesco)
            {
                string correspondente = _linesOfReturnFile.FirstOrDefault(x => x.Substring(116, 10).Trim() == occr.NumeroDocumento);
                // The 12 characters are returned untrimmed.
                // AtualizarNossoNumeroENumeroDeControleBancoPaulistaCorrespondenteBradesco matches
                // the same records and later replaces them with a trimmed value from the same
                // line.
                return !string.IsNullOrEmpty(correspondente) ? correspondente.Substring(58, 12) : occr.NossoNumero;
            }
            if (_contractService.IsSantander(conta.NumeroBanco))
            {
                // For example, "12345" becomes "0000000012345".
                return occr.NossoNumero.PadLeft(13, '0');
            }
            if (_contractService.IsItau(conta.NumeroBanco) && (conta.NomeBanco.Contains(BancoIxmevikParaCorrespondenteItau) || conta.NomeBanco.Contains(BancoFibraParaCorrespondenteItau)))
            {
                string correspondente = _linesOfReturnFile.FirstOrDefault(x => x.Substring(37, 25).Trim() == occr.NumeroControle);
                return !string.IsNullOrEmpty(correspondente) ? correspondente.Substring(94, 13) : occr.NossoNumero;
            }
            if (_contractService.IsBradesco(conta.NumeroBanco) && contract.LayoutReturn.Equals(LayoutFebraban240) && contract.CorrespondingBankEnum == ECorrespondingBank.None)
            {
                string correspondente = _linesOfReturnFile.FirstOrDefault(x => x.Substring(105, 25).Trim() == occr.NumeroControle);
                return !string.IsNullOrEmpty(correspondente) ? correspondente.Substring(45, 12) : occr.NossoNumero;
            }
            if (_contractService.IsCaixa(conta.NumeroBanco) && contract.LayoutReturn.ToUpper().Equals(LayoutSigCb400))
            {
                if (!conta.CodigoCarteira.Equals(CodigoDaCarteiraSig14)) return occr.NossoNumero;
                string correspondenteSigCb400 = _linesOfReturnFile.FirstOrDefault(x => x.Substring(31, 25).Trim() == occr.NumeroControle);
                // The two characters at offset 56 are prefixed to the parsed number. When no line
                // matches, the empty result makes GetBoeByOcurrence find no bill when bills are
                // identified by our number.
                return !string.IsNullOrEmpty(correspondenteSigCb400) ? correspondenteSigCb400.Substring(56, 2) + occr.NossoNumero : "";
            }
            return occr.NossoNumero;
        }

        /// <summary>
        /// Its check is wider than the one in ObterNossoNumero: any carteira, and either the
        /// BancoPaulista name or the BanPaulistaCorrespondingBank237 contract setting. On a
        /// matching line it replaces the control number (21 characters at offset 37) and the our
        /// number, both trimmed.
        /// </summary>
        private void AtualizarNossoNumeroENumeroDeControleBancoPaulistaCorrespondenteBradesco(ReturnBankOcurrence newoccur, IOcorrenciaCobranca occr, ContaCorrente conta, ContractBank contract)
        {
            bool nossoNumeroBancoPaulistaParaCorrespondentaBradesco = _contractService.IsCnab400(contract.LayoutRemittance) && _contractService.IsBradesco(conta.NumeroBanco) && (conta.NomeBanco.Contains(BancoPaulistaParaCorrespondenteBradesco)
                || contract.CorrespondingBankEnum == ECorrespondingBank.BanPaulistaCorrespondingBank237);
            if (!nossoNumeroBancoPaulistaParaCorrespondentaBradesco) return;
            string correspondente = _linesOfReturnFile.FirstOrDefault(x => x.Substring(116, 10).Trim() == occr.NumeroDocumento);
            if (correspondente == null) return;
            newoccur.ControlNumber = correspondente.Substring(37, 21).Trim();
            newoccur.OurNumber = correspondente.Substring(58, 12).Trim();
        }

        /// <summary>
        /// Uses the record's bank and falls back to the stored one. For IsSantander, a credit above
        /// the paid amount is replaced by the paid amount when a discount exists. Credit 100, paid
        /// 95 and discount 5 store 95; without the discount, 100 is stored.
        /// </summary>
        private void GetValueCredit(IOcorrenciaCobranca occr, ReturnBankOcurrence newoccur)
        {
            var banco = string.IsNullOrEmpty(occr?.Banco) ? newoccur.Bank : occr?.Banco;
            if (_contractService.IsSantander(banco))
            {
                newoccur.ValueCredit = occr.ValorCredito.To<decimal>() > occr.ValorPago.To<decimal>() && newoccur.ValueDiscount > 0 ? occr.ValorPago.To<decimal>() : occr.ValorCredito.To<decimal>();
            }
            else
            {
                newoccur.ValueCredit = occr.ValorCredito.To<decimal>();
            }
        }

        /// <summary>
        /// Applies only for the Cifra correspondent. "Identificação do Título no Banco" gives the
        /// our number from its fourth character onwards, passed through MaxLength(12), and
        /// Substring(3) throws when the text is shorter than three characters. "Identificação de
        /// Ocorrência" with the value "02" marks the record as paid.
        /// </summary>
        private static void DefinirRetornoDoBancoCifra(bool bancoCifra, IDadoOcorrencia item, ReturnBankOcurrence newoccur)
        {
            bool cifraNossoNumero = bancoCifra && item.Nome == "Identificação do Título no Banco";
            if (cifraNossoNumero)
            {
                newoccur.OurNumber = item.ValorTexto.Substring(3).MaxLength(12);
            }
            bool cifraCodigoOcorrencia = bancoCifra && item.Nome == "Identificação de Ocorrência" && item.ValorTexto == "02";
            if (cifraCodigoOcorrencia)
            {
                newoccur.Payment = true;
            }
        }

        /// <summary>
        /// Uses the credit date when it parses, and otherwise converts the occurrence date. A
        /// conversion failure is rethrown with the our number in the message.
        /// </summary>
        private DateTime ObterDataDeCredito(IOcorrenciaCobranca occr)
        {
            try
            {
                bool dataCreditoValida = DateTime.TryParse(occr.DataCredito, out DateTime data);
                return dataCreditoValida ? occr.DataCredito.To<DateTime>() : occr.DataOcorrencia.To<DateTime>();
            }
            catch (Exception e)
            {
                throw new Exception("Houve um erro ao tentar obter a data da ocorrência [Nosso Número : " + occr.NossoNumero + "] [" + e.Message + "] ", e);
            }
        }

        /// <summary>
        /// Runs first among the rewrites in Add, and only for the Cifra correspondent. The whole
        /// rewrite is delegated to CorrecaoDoArquivoBancoCifra.
        /// </summary>
        private void CorrigirArquivoDeRetornoSeNecessario(string pFileName, ContaCorrente conta, ContractBank contract)
        {
            if (!_contractService.IsCifraCorrespondenteBradesco(conta.NumeroBanco, contract)) return;
            CorrecaoDoArquivoBancoCifra correcao = new CorrecaoDoArquivoBancoCifra();
            correcao.CorrigirBancoDoArquivoDeRetorno(pFileName);
        }

        /// <summary>
        /// Saves user edits in one transaction. Every passed occurrence is flagged Manual and
        /// Modified and written with a single SaveLines, and the transaction is committed only
        /// after SaveLines returns.
        /// </summary>
        public void UpdateOccr(List<ReturnBankOcurrence> pOccr)
        {
            using (TransManager oT = TransManager.GetTrans())
            {
                var toUpdate = DbMeldeVel.CreateObject<ReturnBankOcurrence>();

                pOccr.ForEach(p => p.Manual = true);
                pOccr.SetState(eState.Modified);
                toUpdate.SaveLines(pOccr);

                oT.Complete();
            }
        }

        /// <summary>
        /// A file counts as already imported when a ReturnBank has the same file name and the same
        /// creation date. The same name with a different creation date is accepted. The exception
        /// message carries the ID of the existing return.
        /// </summary>
        private void ValidateFileName(string pFileName, FileInfo fileInfo)
        {
            var oDumChk = DbMeldeVel.CreateObject<ReturnBank>();
            TableQuery queryDum = new TableQuery(oDumChk, false);
            var creationTime = fileInfo.CreationTime.Date;
            queryDum.Where.Add(new QueryParam(oDumChk.Collumns[ReturnBank.FieldsName.Description], pFileName));
            queryDum.Where.Add(new QueryParam(oDumChk.Collumns[ReturnBank.FieldsName.ReturnDateFile], creationTime));
            var valid = oDumChk.FillCollection<ReturnBank>(queryDum).FirstOrDefault();
            if (valid != null)
                throw new ReturnFileNameExistException(string.Format("Arquivo {0} já cadastrado para o retorno {1}", pFileName, valid.ID));
        }

        /// <summary>
        /// Matches each stored occurrence to its bill, applies the ReturnBankConfiguration for its
        /// code, mode and reasons, and sets status, situation, divergence and closed-installment
        /// flags. The return then becomes Validated with TotalDebitBank summed from the payment
        /// amounts. Everything is saved in one transaction. An optional dataDeCredito overrides the
        /// credit date of every occurrence.
        /// </summary>
        public void ValidateReturn(int pReturnId, BackgroundWorker worker = null, DateTime? dataDeCredito = null)
        {
            var oRet = DbMeldeVel.CreateObject<ReturnBank>();
            var erroNoProcessameto = string.Empty;
            using (TransManager tran = TransManager.GetTrans())
            {
                try
                {
                    //Retorno do Banco
                    ReturnBank pReturns = DbMeldeVel.GetByKey<ReturnBank>(pReturnId, "Retorno Bancário");
                    pReturns.ErroProcessamento = false;
                    // oRet holds a copy made before the loop. The failure path below can then
                    // reopen the return without saving any half-updated occurrences.
                    oRet.CopyBy(pReturns);
                    ContractBank contract = DbMeldeVel.GetByKey<ContractBank>(pReturns.ContractBank, "Contrato");
                    var bankConfigurations = GetReturnBankConfigurationOcurrences(contract);
                    Obberel.DI.B1.Banks.Bank bank = GetBank(contract);
                    Setting setting = Setting.GetSetting(true);

                    decimal totalDebitoBancoPorRetorno = 0;
                    int progressStep = 0;
                    string workerMessage = "Iniciando procedimento de validação de ocorrências!";
                    SetProgressWorker(worker, progressStep, pReturns.Occurrences.Count, workerMessage);

                    int limiteAtualizacaoProgresso = 500;
                    int totalOcorrencias = pReturns.Occurrences.Count;
                    foreach (ReturnBankOcurrence occr in pReturns.Occurrences)
                    {
                        // The bill is looked up before the credit date override is applied,
                        // because GetBoeByOcurrence does not use the date.
                        BillOfExchange boeFound = GetBoeByOcurrence(contract, occr);
                        if (dataDeCredito != null)
                        {
                            occr.CreditDate = dataDeCredito.Value;
                        }
                        occr.Divergence = "";

                        if (totalOcorrencias > limiteAtualizacaoProgresso)
                        {
                            if (progressStep % 500 == 0)
                            {
                                workerMessage = string.Format("Validando ocorrencias {0} de {1} ", progressStep, totalOcorrencias);
                                SetProgressWorker(worker, progressStep, totalOcorrencias, workerMessage);
                            }
                        }
                        else
                        {
                            workerMessage = "Validando a ocorrência do Nosso Número[" + occr.OurNumber + "]";
                            SetProgressWorker(worker, progressStep, pReturns.Occurrences.Count, workerMessage);
                        }

                        progressStep++;
                        // An unmatched occurrence is saved as unidentified with no status and then
                        // skipped. ProcessOthersOcurrences later marks it processed without
                        // touching any bill.
                        if (boeFound == null)
                        {
                            occr.StateRecord = eState.Modified;
                            occr.Identified = false;
                            occr.Situation = 0;
                            occr.Status = BoeStatusEnum.None;
                            continue;
                        }

                        occr.Identified = true;
                        occr.BillOfExchange = boeFound.ID;
                        occr.IsInstGrouped = boeFound.IsInstGrouped;
                        occr.DocEntry = boeFound.DocEntry;
                        occr.DocType = boeFound.DocType;
                        occr.Document = boeFound.Document;
                        occr.CompanyId = boeFound.CompanyID;
                        occr.InstallmentId = boeFound.InstallmentID;
                        occr.CardCode = boeFound.CardCode;
                        occr.CardName = boeFound.CardName;
                        occr.Uf = boeFound.Uf;
                        occr.ValueOfBoeDiffOfReturn = false;
                        occr.BoeDueDate = boeFound.DueDate;

                        // A Canceled or Downloaded bill gets a divergence text and the loop goes
                        // on. The divergence keeps the occurrence out of ProcessDownloadsTitles
                        // and makes ProcessOthersOcurrences skip the bill update.
                        if (boeFound.Status == BoeStatusEnum.Canceled)
                        {
                            occr.Divergence = "Boleto com status Cancelado não pode ser processado";
                            occr.Status = BoeStatusEnum.NotChanged;
                        }
                        if (boeFound.Status == BoeStatusEnum.Downloaded)
                        {
                            occr.Divergence = "Boleto com status Baixado não pode ser processado";
                            occr.Status = BoeStatusEnum.NotChanged;
                        }
                        // A record with no mode borrows the bill's mode, so the configuration
                        // lookup has a mode to match against.
                        if (occr.ModeEnum == BoeModeEnum.None) occr.ModeEnum = boeFound.ModeId;

                        // When no configuration matches, CheckIfOcurrenceWasFound aborts the whole
                        // validation with the code, bank and mode in the message.
                        ReturnBankConfiguration returnBankConfigurations = GetReturnBankConfiguration(setting, occr, bankConfigurations, contract);
                        CheckIfOcurrenceWasFound(returnBankConfigurations, occr, bank);
                        occr.ModeEnum = returnBankConfigurations.ModeIdEnum;

                        if (String.IsNullOrEmpty(occr.Description?.Trim()))
                        {
                            occr.Description = returnBankConfigurations.OccurrenceName;
                        }
                        // DiscountDown and Discounting statuses require Discounting mode once the
                        // configuration's reasons have been applied. Any other mode stops
                        // validation with the our number in the message.
                        if ((returnBankConfigurations.BoeStatusIdEnum == BoeStatusEnum.DiscountDown | returnBankConfigurations.BoeStatusIdEnum == BoeStatusEnum.Discounting) && !(occr.ModeEnum == BoeModeEnum.Discounting))
                            throw new Exception("Os status relacionados a desconto de duplicata, somente podem ser aplicados a modalidade de desconto. Nosso Número [{0}]".Fmt(occr.OurNumber));
                        occr.StateRecord = eState.Modified;
                        occr.Situation = returnBankConfigurations.Situation;
                        occr.Status = returnBankConfigurations.BoeStatusIdEnum;

                        // For LowOnRegistry, the registry cost is the amount paid above the
                        // installment. Paid 110 on an installment of 100 gives LowInRegistry 10,
                        // and the full 110 is added to the bank debit total.
                        if (occr.Status == BoeStatusEnum.LowOnRegistry)
                        {
                            occr.LowInRegistry = GetLowInRegistry(occr, boeFound, contract);
                            totalDebitoBancoPorRetorno += GetValuePaid(occr, boeFound, contract);
                        }

                        // With NotDownloadBoeWithoutPayment, a download without payment leaves the
                        // bill unchanged. HaveToAddPayment then no longer matches, so the
                        // occurrence is not counted as a payment.
                        if (contract.NotDownloadBoeWithoutPayment && occr.Status == BoeStatusEnum.Downloaded && !occr.Payment)
                        {
                            occr.Status = BoeStatusEnum.NotChanged;
                            occr.NotDownloadBoeWithoutPayment = contract.NotDownloadBoeWithoutPayment;
                        }

                        // Payment statuses first check whether the document or installment is
                        // already closed. For a bill that is not downloaded yet, they also require
                        // the payment flag, compare the values, and add the paid amount to the
                        // total. LowOnRegistry amounts were already added above.
                        if (HaveToAddPayment(occr.Status))
                        {
                            occr.InstallmentClosed = GetInstallmentClosedIfNeeded(boeFound, contract);

                            if (boeFound.Status != BoeStatusEnum.Downloaded)
                            {
                                CheckIfIsPayment(boeFound, occr, contract.NotDownloadBoeWithoutPayment);
                                CheckIfValueOfBoeDiffFromBankReturn(contract, occr, boeFound);
                                if (occr.Status != BoeStatusEnum.LowOnRegistry) totalDebitoBancoPorRetorno += GetValuePaid(occr, boeFound, contract);
                            }
                        }
                        // A grouped bill whose value differs from the return gets a divergence,
                        // which keeps it out of the payment stage.
                        if (boeFound.IsInstGrouped && occr.ValueOfBoeDiffOfReturn)
                        {
                            occr.Divergence = "Parcelas Agrupadas com divergência de valor não será processado!";
                        }
                    }

                    pReturns.Status = ReturnBankStatusType.Validated;
                    pReturns.TotalDebitBank = totalDebitoBancoPorRetorno;
                    // Under CreditForClient, closed installments are flagged to create customer
                    // credit before the save.
                    SetCreateCreditForInstallClosedIfNeeded(contract, pReturns.Occurrences);

                    workerMessage = "Finalizando a atualização do retorno bancário!";
                    SetProgressWorker(worker, progressStep, pReturns.Occurrences.Count, workerMessage);

                    pReturns.Update();

                    tran.Complete();
                }
                catch (Exception)
                {
                    oRet.ErroProcessamento = true;
                    if (!InvokedByService)
                        throw;
                }
            }
            // Resets the return to Open in a separate transaction, using the pre-loop copy, so a
            // failed validation can be run again.
            if (oRet.ErroProcessamento)
            {
                using (TransManager tran = TransManager.GetTrans())
                {
                    oRet.Status = ReturnBankStatusType.Open;
                    oRet.StateRecord = eState.Modified;
                    oRet.Update();
                    tran.Complete();
                }
            }
        }

        /// <summary>
        /// Reopens a validated return only while no occurrence has a payment document. It clears
        /// the divergence, grouped and value-difference flags, but keeps Identified, Status and the
        /// bill links, which ValidateReturn assigns again on its next run.
        /// </summary>
        public ReturnBank CancelValidateReturn(int returnId)
        {
            var pReturn = DbMeldeVel.GetByKey<ReturnBank>(returnId);

            bool pReturnPodeSerCancelado = pReturn.Occurrences.ToList().Where(o => o.PayDocEntry > 0).Count() == 0;

            if (!pReturnPodeSerCancelado)
            {
                throw new Exception("Cancelamento não permitido para retorno bancário com processamento em andamento..!\nDetalhes:\n" +
                    "Existem boletos com baixas já processadas por esse retorno!\n" +
                    "Existem ocorrencias pedentes de processamento nesse retorno!\nClique na opção processar para terminar o processamento desse retorno!");

            }

            pReturn.Occurrences.ForEach(o =>
            {
                o.Divergence = null;
                o.IsInstGrouped = false;
                o.ValueOfBoeDiffOfReturn = false;
            });

            pReturn.Status = ReturnBankStatusType.Open;
            pReturn.Update();

            return pReturn;
        }

        /// <summary>
        /// The registry cost is the GetValuePaid amount minus the installment value. It is negative
        /// when less than the installment was paid.
        /// </summary>
        private decimal GetLowInRegistry(ReturnBankOcurrence occr, BillOfExchange boeFound, ContractBank contract)
        {
            return GetValuePaid(occr, boeFound, contract) - boeFound.InstallmentValue;
        }

        /// <summary>
        /// The value check runs when the contract asks for it, and always for grouped bills,
        /// because a difference on a grouped bill blocks processing.
        /// </summary>
        private void CheckIfValueOfBoeDiffFromBankReturn(ContractBank contract, ReturnBankOcurrence occr, BillOfExchange boeFound)
        {
            if (contract.CheckValueOfBoeDiffOfReturn || boeFound.IsInstGrouped)
            {
                occr.ValueOfBoeDiffOfReturn = GetValueOfBoeDiffOfReturn(boeFound, occr, contract);
            }
        }

        /// <summary>
        /// Compares the bill's value with the credit less fine and interest. Document 100, credit
        /// 103, fine 2 and interest 1 give 100, so there is no difference.
        /// </summary>
        private bool GetValueOfBoeDiffOfReturn(BillOfExchange boeFound, ReturnBankOcurrence occurence, ContractBank contract)
        {
            return boeFound.ValueDocument != (ObterValorDoCredito(occurence, contract) - (occurence.ValueFine + occurence.ValueInterest));
        }

        /// <summary>
        /// Returns the larger of the credit (plus the collection rate when the contract adds it)
        /// and the paid amount. Credit 98, rate 2 and paid 99 give 100; credit 95, no rate and paid
        /// 99 give 99.
        /// </summary>
        private decimal ObterValorDoCredito(ReturnBankOcurrence occurence, ContractBank contract)
        {
            decimal taxaCobrancaBanco = contract.AddBankRateToTheAmountOfCredit ? occurence.CollectionRate : 0;
            return occurence.ValueCredit + taxaCobrancaBanco >= occurence.ValuePaid ? occurence.ValueCredit + taxaCobrancaBanco : occurence.ValuePaid;
        }

        /// <summary>
        /// A single bill counts as closed when its document is closed or its installment is fully
        /// paid. For a grouped bill, the first closed installment returns true under
        /// DoNotGenerateCredit, is skipped under UserDetermineInReturn, and throws under any other
        /// behaviour. Open installments are skipped, and the result is false when no installment
        /// decided it.
        /// </summary>
        private bool GetInstallmentClosedIfNeeded(BillOfExchange boe, ContractBank contract)
        {
            CompanyLocal company = GetCompany(boe.CompanyID);

            if (boe.IsInstGrouped)
            {
                boe.FillInstallmentsIfEmpty();
                foreach (var installment in boe.Installments)
                {
                    bool isDocumentTotalClosedOrInstallClosed = IsDocumentClosed(company.CompanyDb, installment.DocEntry, (eDocumentObjectType)installment.DocType) ||
                           IsInstallmentPayed(company.CompanyDb, installment.DocEntry, installment.InstallmentId, (eDocumentObjectType)installment.DocType);
                    if (isDocumentTotalClosedOrInstallClosed && contract.InstallmentClosedBehaviorEnum == InstallmentClosedBehaviorEnum.DoNotGenerateCredit)
                        return true;
                    if (!isDocumentTotalClosedOrInstallClosed || contract.InstallmentClosedBehaviorEnum == InstallmentClosedBehaviorEnum.UserDetermineInReturn)
                        continue;
                    string mensagem = string.Format("A parcela [{0}] No valor de [{1:N2}] ", installment.InstallmentId, installment.InstallmentValue) +
                       "do Documento [" + installment.Document + "] do boleto [" + boe.OurNumber + "] está fechada e portando não será possível concluir.";
                    throw new Exception(mensagem);
                }
            }
            else
            {
                return IsDocumentClosed(company.CompanyDb, boe.DocEntry, (eDocumentObjectType)boe.DocType) ||
                  IsInstallmentPayed(company.CompanyDb, boe.DocEntry, boe.InstallmentID, (eDocumentObjectType)boe.DocType);
            }

            return false;
        }

        /// <summary>
        /// Under DoNotGenerateCredit, any closed installment among the passed occurrences stops
        /// processing with a message that points at the highlighted rows.
        /// </summary>
        public void ThrowExceptionIfAnyInstallClosed(ContractBank bank, IEnumerable<ReturnBankOcurrence> ocurrences)
        {
            if (bank.InstallmentClosedBehaviorEnum == InstallmentClosedBehaviorEnum.DoNotGenerateCredit && ocurrences.Any(c => c.InstallmentClosed))
                throw new Exception("Algumas ocorrências possuem parcelas fechadas, as linhas em vermelho indicam isso.");
        }

        private static void ThrowExceptionIfAnyBoeValueDiffOfOccurence(List<ReturnBankOcurrence> occurrencesIdentifieds)
        {
            if (occurrencesIdentifieds.Any(c => c.ValueOfBoeDiffOfReturn))
            {
                throw new Exception("Existe um ou mais boletos com valor divergente do retorno bancário.");
            }
        }

        /// <summary>
        /// Applies the user's choice for closed installments, either customer credit or leaving the
        /// bill NotChanged. The change is saved through the return's Update.
        /// </summary>
        public void SetCreateCreditFor(int returnId, bool genereteCredit)
        {
            var returnBank = DbMeldeVel.GetByKey<ReturnBank>(returnId, "Retorno Bancário");
            var occurrences = returnBank.Occurrences.Where(c => c.InstallmentClosed);

            SetCreateCreditForInstallClosed(occurrences, genereteCredit);
            returnBank.Update();
        }

        public void SetCreateAdvanceFor(int returnId, bool generateAdvance, List<DataRow> selectedDocuments, List<DataRow> notSelectedDocuments)
        {
            var returnBank = DbMeldeVel.GetByKey<ReturnBank>(returnId, "Retorno Bancário");
            SetCreateAdvanceOrNotChangedForDocuments(generateAdvance, selectedDocuments, notSelectedDocuments);
            returnBank.Update();
        }

        /// <summary>
        /// Loads each chosen occurrence by the ID column of its row. Selected rows with a closed
        /// installment are flagged for a customer advance and saved at once. When advances are
        /// declined, not-selected rows with a closed installment become NotChanged and are only
        /// marked modified here.
        /// </summary>
        public void SetCreateAdvanceOrNotChangedForDocuments(bool generateAdvance, List<DataRow> selectedDocuments, List<DataRow> notSelectedDocuments)
        {
            List<ReturnBankOcurrence> selectedOccurrences = new List<ReturnBankOcurrence>();
            List<ReturnBankOcurrence> notSelectedOccurrences = new List<ReturnBankOcurrence>();

            if (generateAdvance)
            {
                foreach (var documentRow in selectedDocuments)
                    selectedOccurrences.Add(DbMeldeVel.GetByKey<ReturnBankOcurrence>(documentRow[ReturnBankOcurrence.FieldsName.ID].To<int>()));

                if (!selectedDocuments.IsEmpty())
                {
                    foreach (var occurrence in selectedOccurrences.Where(c => c.InstallmentClosed))
                    {
                        occurrence.CreateAdvanceCostumer = true;
                        occurrence.SetModifyState();
                        occurrence.Update();
                    }
                }
            }
            else
            {
                foreach (var documentRow in notSelectedDocuments)
                    notSelectedOccurrences.Add(DbMeldeVel.GetByKey<ReturnBankOcurrence>(documentRow[ReturnBankOcurrence.FieldsName.ID].To<int>()));

                if (!notSelectedOccurrences.IsEmpty())
                {
                    foreach (var occurrence in notSelectedOccurrences.Where(c => c.InstallmentClosed))
                    {
                        occurrence.Status = BoeStatusEnum.NotChanged;
                        occurrence.SetModifyState();
                    }
                }
            }
        }

        /// <summary>
        /// For each unprocessed occurrence flagged CreateAdvanceCostumer, adds a down payment with
        /// one line (the contract's advance item, total ValueCredit) and an incoming payment of the
        /// same amount against it into AccountDown. The down payment's key is then stored on the
        /// bill and the occurrence. All advances run in one DI transaction, so one failure rolls
        /// back every advance of the batch and counts as a single error.
        /// </summary>
        private int ProcessAdvances(ReturnBank returnBank, ContractBank contract, BackgroundWorker worker)
        {
            // Reloads the return so the flags written by the earlier stages are seen here.
            returnBank.GetByKey();

            int countOfErrors = 0;
            var occrsNotProcessed = returnBank.Occurrences.Where(p => p.CreateAdvanceCostumer && !p.IsProcessed).ToList();

            if (occrsNotProcessed.IsZeroOrNull()) return countOfErrors;

            var company = DbMeldeVel.GetByKey<CompanyLocal>(contract.CompanyID);
            var sboCompanyService = SboCompanyService.Instance;
            using (TransManager tran = TransManager.GetTrans())
            {
                sboCompanyService.ConnetCompanies(contract.CompanyID);
                int progressStep = 0;
                string workerMessage = "Iniciando procedimento de geração de adiantamentos!";
                SetProgressWorker(worker, progressStep, occrsNotProcessed.Count, workerMessage);
                try
                {
                    sboCompanyService.StartTransaction();
                    foreach (ReturnBankOcurrence occr in occrsNotProcessed)
                    {
                        progressStep++;
                        BillOfExchange boe = DbMeldeVel.GetByKey<BillOfExchange>(occr.BillOfExchange);
                        Documents doc = sboCompanyService[contract.CompanyID].GetBusinessObject(BoObjectTypes.oDownPayments) as Documents;
                        // A positive BPLId sets the branch on both documents. Zero leaves the
                        // branch unset.
                        if (company.BPLId > 0) doc.BPL_IDAssignedToInvoice = company.BPLId;

                        if (occrsNotProcessed.Count > 500)
                        {
                            if (progressStep % 500 == 0)
                            {
                                workerMessage = string.Format("Processando ocorrencias {0} de {1} ", progressStep, occrsNotProcessed.Count);
                                SetProgressWorker(worker, progressStep, occrsNotProcessed.Count, workerMessage);
                            }
                        }
                        else
                        {
                            workerMessage = "Processando Ocorrência do Nosso Número [" + boe.OurNumber + "]";
                            SetProgressWorker(worker, progressStep, occrsNotProcessed.Count, workerMessage);
                        }

                        doc.CardCode = boe.CardCode;
                        doc.DocDate = occr.CreditDate;
                        doc.TaxDate = occr.CreditDate;
                        doc.CardName = boe.CardName;
                        doc.DocDueDate = boe.DueDate;
                        doc.DownPaymentType = DownPaymentTypeEnum.dptInvoice;
                        doc.Lines.Quantity = 1;
                        doc.Lines.LineTotal = occr.ValueCredit.To<double>();
                        doc.Lines.ItemCode = contract.ItemCodeAdvancementForClient;
                        doc.UserFields.Fields.Item("U_NossoNumero").Value = boe.OurNumber;
                        doc.PaymentMethod = boe.PayMethodCod;
                        doc.Comments = "Origem NF: " + boe.Document + "\nNosso Número: " + boe.OurNumber;
                        if (doc.Add() != 0)
                            throw new Exception("Erro ao gerar adiantamento:{0}-{1}".Fmt(sboCompanyService[contract.CompanyID].GetLastErrorCode(), sboCompanyService[contract.CompanyID].GetLastErrorDescription()));

                        Payments pay;
                        string newKey = "";
                        var newKeyOk = newKey;
                        // GetNewObjectCode returns the key of the down payment just added. The
                        // payment then references it as its invoice, and the document is reloaded
                        // by that key.
                        sboCompanyService[contract.CompanyID].GetNewObjectCode(out newKeyOk);
                        newKey = newKeyOk;
                        pay = (Payments)sboCompanyService[contract.CompanyID].GetBusinessObject(BoObjectTypes.oIncomingPayments);
                        var auxDocentry = newKey.To<int>();
                        doc.GetByKey(auxDocentry);
                        if (company.BPLId > 0) pay.BPLID = company.BPLId;
                        pay.CardCode = boe.CardCode;
                        pay.DocDate = occr.CreditDate;
                        pay.TaxDate = occr.CreditDate;
                        pay.DueDate = boe.DueDate;
                        pay.CashAccount = contract.AccountDown;
                        pay.CashSum = occr.ValueCredit.To<double>();
                        pay.Invoices.DocEntry = auxDocentry;
                        pay.Invoices.InvoiceType = BoRcptInvTypes.it_DownPayment;
                        if (pay.Add() != 0)
                            throw new Exception("Erro ao gerar pagamento para adiantamento:{0}-{1}".Fmt(sboCompanyService[contract.CompanyID].GetLastErrorCode(), sboCompanyService[contract.CompanyID].GetLastErrorDescription()));

                        // Marking the occurrence processed also keeps it out of this stage on a
                        // retry.
                        occr.IsProcessed = true;
                        occr.AdvanceDocEntry = auxDocentry;
                        boe.AdvanceDocEntry = auxDocentry;
                        boe.Update();
                        occr.Update();

                    }
                    workerMessage = "Finalizando geração de adiantamentos.";
                    SetProgressWorker(worker, progressStep, occrsNotProcessed.Count, workerMessage);
                    sboCompanyService.EndTransaction(BoWfTransOpt.wf_Commit);
                    tran.Complete();
                }
                catch (Exception e)
                {
                    if (Log.IsErrorEnabled) Log.Error("Erro no retorno :", e);
                    // Only the DI transaction is rolled back here. The local transaction is left
                    // uncompleted, and in service mode the method returns one error.
                    if (SboCompanyService.Instance.InTransaction) sboCompanyService.EndTransaction(BoWfTransOpt.wf_RollBack);
                    countOfErrors++;
                    if (!InvokedByService)
                        throw;
                }
            }

            return countOfErrors;
        }

        /// <summary>
        /// Under CreditForClient, every closed installment is flagged for customer credit. Other
        /// behaviours leave the occurrences untouched.
        /// </summary>
        public void SetCreateCreditForInstallClosedIfNeeded(ContractBank contractBank, IEnumerable<ReturnBankOcurrence> ocurrences)
        {
            if (contractBank.InstallmentClosedBehaviorEnum == InstallmentClosedBehaviorEnum.CreditForClient)
                SetCreateCreditForInstallClosed(ocurrences, true);
        }

        /// <summary>
        /// Only occurrences with a closed installment are touched. True flags them for customer
        /// credit and false sets them NotChanged. Both only mark them modified, and saving is up to
        /// the caller.
        /// </summary>
        public void SetCreateCreditForInstallClosed(IEnumerable<ReturnBankOcurrence> ocurrences, bool generateGredit)
        {
            if (generateGredit)
            {
                foreach (var occurrence in ocurrences.Where(c => c.InstallmentClosed))
                {
                    occurrence.CreateCreditCustomer = true;
                    occurrence.SetModifyState();
                }
            }
            else
            {
                foreach (var occurrence in ocurrences.Where(c => c.InstallmentClosed))
                {
                    occurrence.Status = BoeStatusEnum.NotChanged;
                    occurrence.SetModifyState();
                }
            }
        }

        /// <summary>
        /// Finds the bill of the same contract that is not canceled, by control number (equality)
        /// or our number (Like). With our-number identification, a blank our number returns null
        /// without a query. No match returns null, one match is returned, and more than one throws
        /// with both numbers in the message.
        /// </summary>
        private static BillOfExchange GetBoeByOcurrence(ContractBank contract, ReturnBankOcurrence occr)
        {
            if (contract.IdentifyBOEBy == IdentifyBoeByType.OurNumber && string.IsNullOrEmpty(occr.OurNumber?.Trim()))
                return null;

            BillOfExchange oDum = DbMeldeVel.CreateObject<BillOfExchange>();
            TableQuery queryDum = new TableQuery(oDum, false);

            switch (contract.IdentifyBOEBy)
            {
                case IdentifyBoeByType.ControlNumber:
                    queryDum.Where.Add(new QueryParam(oDum.Collumns[BillOfExchange.FieldsName.ControlKey], eCondition.Equal, occr.ControlNumber));
                    break;
                case IdentifyBoeByType.OurNumber:
                    queryDum.Where.Add(new QueryParam(oDum.Collumns[BillOfExchange.FieldsName.OurNumber], eCondition.Like, occr.OurNumber));
                    break;
                default:
                    throw new Exception("Não foi encontrado um tipo de identificação do boleto para esse contrato.");
            }

            queryDum.Where.Add(new QueryParam(oDum.Collumns[BillOfExchange.FieldsName.Status], eCondition.NotEqual, ((int)BoeStatusEnum.Canceled).To<int>()));
            queryDum.Where.Add(new QueryParam(oDum.Collumns[BillOfExchange.FieldsName.ContractBank], eCondition.Equal, contract.ID));

            var boesFound = oDum.FillCollection<BillOfExchange>(queryDum).ToList();
            if (boesFound.Count <= 1)
                return boesFound.FirstOrDefault();

            IdentifyBoeBy identifyBoeByType = DbMeldeVel.GetByKey<IdentifyBoeBy>(((int)contract.IdentifyBOEBy).To<int>(), "Tipo de Identificação");
            throw new Exception("Foi encontrado mais de um boleto para um mesmo contrato, Tipo de Identificação [{0}], Nosso Número : [{1}] e Numero de Controle [{2}]"
                .Fmt(identifyBoeByType.Description, occr.OurNumber, occr.ControlNumber));
        }

        /// <summary>
        /// Picks the configuration for the occurrence code and its mode, using DebitAutomatic for
        /// the DebitoCC layout compared case-insensitively, and returns null when none matches. The
        /// reason overrides are applied to a new ReturnBankConfiguration built from the match. With
        /// reasons enabled in Setting, the lowest-Priority reason whose ReasonId appears among the
        /// occurrence's reason codes replaces mode, situation, status and name.
        /// </summary>
        public ReturnBankConfiguration GetReturnBankConfiguration(Setting setting, ReturnBankOcurrence occr, List<ReturnBankConfiguration> bankOcurrences, ContractBank contract)
        {
            ReturnBankConfiguration returnBankConfiguration = contract.LayoutReturn.ToUpper().Equals(_layoutDeDebitoAutomatico.ToUpper()) ?
                                                                   bankOcurrences.FirstOrDefault(c => c.OccurrenceCode == occr.OccurrenceCode && c.ModeIdEnum == BoeModeEnum.DebitAutomatic) :
                                                                   bankOcurrences.FirstOrDefault(c => c.OccurrenceCode == occr.OccurrenceCode && c.ModeIdEnum == occr.ModeEnum);
            if (returnBankConfiguration == null)
                return null;

            var copyReturnBankConfiguration = new ReturnBankConfiguration(returnBankConfiguration);
            if (!setting.ReasonOccEnabled || copyReturnBankConfiguration.Reasons.IsEmpty()) return copyReturnBankConfiguration;
            foreach (ReturnBankConfigurationReason reasonsReturn in copyReturnBankConfiguration.Reasons.OrderBy(c => c.Priority))
            {
                if (occr.Reasons.All(c => c.Code != reasonsReturn.ReasonId))
                    continue;

                copyReturnBankConfiguration.ModeIdEnum = reasonsReturn.ModeEnum;
                copyReturnBankConfiguration.Situation = reasonsReturn.SituationId;
                copyReturnBankConfiguration.BoeStatusIdEnum = reasonsReturn.StatusEnum;
                copyReturnBankConfiguration.OccurrenceName = reasonsReturn.ReasonName;
                break;
            }

            return copyReturnBankConfiguration;
        }

        /// <summary>
        /// Loads every configuration of the bank that ObterBancoDoSapOuCifra picks, and calls
        /// GetByKey on each one so its reasons are loaded before ValidateReturn's loop.
        /// </summary>
        public List<ReturnBankConfiguration> GetReturnBankConfigurationOcurrences(ContractBank contract)
        {
            CompanyLocal company = DbMeldeVel.GetByKey<CompanyLocal>(contract.CompanyID);
            int id = _contractService.ObterBancoDoSapOuCifra(contract, company);
            return DbMeldeVel.GetAll<ReturnBankConfiguration>(new KeyValuePair<string, object>(ReturnBankConfiguration.FieldsName.Bank, id)).Select(c =>
            {
                c.GetByKey();
                return c;
            }).ToList();
        }

        /// <summary>
        /// Unlike Add, which uses Single, this takes the first bank with the key and throws a named
        /// error only when none exists.
        /// </summary>
        public Obberel.DI.B1.Banks.Bank GetBank(ContractBank contractBank)
        {
            CompanyLocal pCompany = DbMeldeVel.GetByKey<CompanyLocal>(contractBank.CompanyID, "Empresa");
            Obberel.DI.B1.Banks.Bank bank = B1Helper.GetAll<Obberel.DI.B1.Banks.Bank>(pCompany.CompanyDb, new KeyValuePair<string, object>(Obberel.DI.B1.Banks.Bank.FieldsName.AbsEntry, contractBank.BankKey)).FirstOrDefault();
            if (bank == null)
                throw new Exception("Não encontrado banco [{0}] para o contrato [{1}:{2}]".Fmt(contractBank.BankKey, contractBank.ID, contractBank.Description));

            return bank;
        }

        /// <summary>
        /// Throws with the mode's description and the our number when no configuration matched. A
        /// found configuration passes silently.
        /// </summary>
        public void CheckIfOcurrenceWasFound(ReturnBankConfiguration returnBankConfiguration, ReturnBankOcurrence occr, Obberel.DI.B1.Banks.Bank bank)
        {
            if (returnBankConfiguration == null)
            {
                BoeMode mode = DbMeldeVel.GetByKey<BoeMode>(Convert.ToInt32(occr.ModeEnum));
                throw new Exception("Não encontrado configuração de retorno para a ocorrência: [{0}], Banco [{1}:{2}] e Modalidade [{3}] Nosso Número [{4}]"
                    .Fmt(occr.OccurrenceCode, bank.BankCode, bank.BankName, mode.Description, occr.OurNumber));
            }
        }



        /// <summary>
        /// Under NotDownloadBoeWithoutPayment a download needs no payment flag. Any other payment
        /// status without Payment throws, pointing the user to the return file configuration.
        /// </summary>
        private static void CheckIfIsPayment(BillOfExchange boeFirst, ReturnBankOcurrence occr, bool notProcessOcurrenceWithoutPayment)
        {
            if (occr.Status == BoeStatusEnum.Downloaded & notProcessOcurrenceWithoutPayment) return;
            if (!occr.Payment)
                throw new Exception("O status do boleto está efetuar a baixa do título, porém essa linha não tem informações características de uma baixa, como exemplo o campo pago.\n, Por favor reconfira a configuração do arquivo de retorno.\n" + "Nosso Número: [{0}]\nBoleto [{1}]".Fmt(boeFirst.OurNumber, boeFirst.ID));
        }

        /// <summary>
        /// Runs the processing stages in a fixed order and then marks the return Processed when
        /// nothing is left unprocessed. It first blocks closed installments under
        /// DoNotGenerateCredit and checks that every pending bill belongs to the return's contract.
        /// It then applies non-payment statuses, posts payments, creates advances and posts the
        /// accounting. The stages reload the return, and accounting runs only once every occurrence
        /// is processed, so it must stay last.
        /// </summary>
        public void ProcessReturn(int pReturnId, BackgroundWorker worker = null)
        {
            ReturnBank returnBank = DbMeldeVel.GetByKey<ReturnBank>(pReturnId, "Retorno Bancário");
            ContractBank contract = DbMeldeVel.GetByKey<ContractBank>(returnBank.ContractBank, "Contrato");
            CompanyLocal company = DbMeldeVel.GetByKey<CompanyLocal>(contract.CompanyID, "Company");
            string memoJournal = GetJournalMemo(returnBank.ID);
            returnBank.ErroProcessamento = false;
            returnBank.NotAddJournalEntryWithoutValue = contract.NotAddJournalEntryWithoutValue;

            // Closed installments become NotChanged with a divergence before the filter below.
            // They then fall out of the pending list, so the closed-installment checks do not fail
            // on them.
            if (contract.InstallmentClosedBehaviorEnum == InstallmentClosedBehaviorEnum.DoNotGenerateCredit)
            {
                returnBank.Occurrences.ForEach(o =>
                {
                    if (!o.InstallmentClosed) return;
                    o.Status = BoeStatusEnum.NotChanged;
                    o.Divergence = "Parcela baixada ou cancelada!";
                });
            }

            // Pending work means an occurrence that is identified, has no divergence and no
            // payment document, and is not yet processed.
            List<ReturnBankOcurrence> occurrencesIdentifiedsAndNotDownloads = returnBank.Occurrences.Where(p => p.Identified && p.Divergence.Trim() == "" && p.PayDocEntry <= 0 && !p.IsProcessed).ToList();

            ThrowExceptionIfAnyInstallClosed(contract, occurrencesIdentifiedsAndNotDownloads);
            ThrowExeptionInsallClosedHasntCreditCustomer(occurrencesIdentifiedsAndNotDownloads);

            int progressStep = 0;
            string workerMessage = "Iniciando procedimento de verificação dos contratos!";
            SetProgressWorker(worker, progressStep, occurrencesIdentifiedsAndNotDownloads.Count, workerMessage);

            // In this pass, the per-occurrence message switches to every 500th step only above
            // 10,000 occurrences.
            int limiteAtualizacaoProgresso = 10000;
            int totalOcorrencias = occurrencesIdentifiedsAndNotDownloads.Count;
            occurrencesIdentifiedsAndNotDownloads.ForEach(occr =>
            {
                BillOfExchange boe = DbMeldeVel.GetByKey<BillOfExchange>(occr.BillOfExchange, "Boletos");
                if (totalOcorrencias > limiteAtualizacaoProgresso)
                {
                    if (progressStep % 500 == 0)
                    {
                        workerMessage = string.Format("Verificando contrato das ocorrências {0} de {1} ", progressStep, totalOcorrencias);
                        SetProgressWorker(worker, progressStep, totalOcorrencias, workerMessage);
                    }
                }
                else
                {
                    workerMessage = "Verificando contrato da ocorrência do Nosso Número [" + boe.OurNumber + "]";
                    SetProgressWorker(worker, progressStep, occurrencesIdentifiedsAndNotDownloads.Count, workerMessage);
                }

                // A bill from another contract stops the whole run before any stage writes
                // anything.
                CheckIfContractIsOfBoe(returnBank, boe);
                progressStep++;
            });

            // Each stage returns its own error count. In service mode errors are counted rather
            // than thrown, and any nonzero total flags the return with ErroProcessamento.
            int errorProccessReturn = 0;
            errorProccessReturn += ProcessOthersOcurrences(returnBank, contract, worker);
            errorProccessReturn += ProcessDownloadsTitles(returnBank, worker, contract, company, memoJournal);
            errorProccessReturn += ProcessAdvances(returnBank, contract, worker);
            errorProccessReturn += ProcessPostingAccounting(returnBank, worker, contract, company, memoJournal);

            UpdateReturnOfBankAsProcessed(returnBank, errorProccessReturn);

        }

        /// <summary>
        /// Reloads the return first. Errors set ErroProcessamento, and the status becomes Processed
        /// only when no occurrence is left unprocessed, so a partly failed run stays open for a
        /// retry.
        /// </summary>
        private void UpdateReturnOfBankAsProcessed(ReturnBank returnBank, int errosNoProcessameto)
        {
            returnBank.GetByKey();

            var returBankIsProcessed = returnBank.Occurrences.Count(x => !x.IsProcessed) == 0;

            if (errosNoProcessameto > 0)
            {
                returnBank.ErroProcessamento = true;
                returnBank.Update();
            }

            if (!returBankIsProcessed) return;

            returnBank.Status = ReturnBankStatusType.Processed;
            returnBank.Update();
        }

        /// <summary>
        /// Selects occurrences for ProcessOthersOcurrences: any that is not processed and not an
        /// advance, and whose status is not a payment status or which has a divergence. They are
        /// ordered by ModeId. Unidentified occurrences fall in here too, because their status is
        /// None.
        /// </summary>
        private static List<ReturnBankOcurrence> GetListOthersOcurrencesReturnOfBank(ReturnBank returnBank)
        {
            List<BoeStatusEnum> listOfStatusDownload = new List<BoeStatusEnum>()
            {
                BoeStatusEnum.Downloaded, BoeStatusEnum.LowOnRegistry, BoeStatusEnum.DiscountDown
            };

            List<ReturnBankOcurrence> occurrencesIdentifieds = returnBank.Occurrences.Where(p => (!listOfStatusDownload.Contains(p.Status) || !string.IsNullOrEmpty(p.Divergence))
                                                                                                    && !p.IsProcessed && !p.CreateAdvanceCostumer).OrderBy(x => x.ModeId).ToList();

            return occurrencesIdentifieds;
        }

        /// <summary>
        /// Builds journal lines for every processed, identified occurrence that has no divergence
        /// or is flagged for an advance, and posts them in one DI transaction. It is skipped when
        /// the contract disables accounting, or while any occurrence is still unprocessed, which is
        /// why ProcessReturn calls it last. Lines are kept in five lists by kind, so each kind
        /// produces its own journal entries.
        /// </summary>
        private int ProcessPostingAccounting(ReturnBank returnBank, BackgroundWorker worker, ContractBank contract, CompanyLocal company, string memoJournal)
        {
            returnBank.GetByKey();
            int countOfErrors = 0;
            if (contract.ReturnNotAccounting) return countOfErrors;
            var isOccurencesIsProcessed = returnBank.Occurrences.Count(x => !x.IsProcessed) == 0;
            if (!isOccurencesIsProcessed) return countOfErrors;

            var sboCompanyService = SboCompanyService.Instance;
            try
            {
                sboCompanyService.StartTransaction();
                returnBank.NotAddJournalEntryWithoutValue = contract.NotAddJournalEntryWithoutValue;

                List<JournalEntry> journalEntrieList1 = new List<JournalEntry>();
                List<JournalEntry> journalEntrieList2 = new List<JournalEntry>();
                List<JournalEntry> journalEntrieList3 = new List<JournalEntry>();
                List<JournalEntry> journalEntrieList4 = new List<JournalEntry>();
                List<JournalEntry> journalEntrieList5 = new List<JournalEntry>();

                List<ReturnBankOcurrence> occrs = returnBank.Occurrences
                    .Where(p => p.Identified && (string.IsNullOrEmpty(p.Divergence.Trim()) || p.CreateAdvanceCostumer) && p.IsProcessed).ToList();

                int progressStep = 0;
                string workerMessage = "Iniciando procedimento de geração de lançamentos bancarios!";
                SetProgressWorker(worker, progressStep, occrs.Count, workerMessage);

                foreach (ReturnBankOcurrence occr in occrs)
                {
                    progressStep++;
                    worker.ThowIfTherIsCancelationPeding();

                    List<JournalEntry> journalEntryListOccrDebitLowInRegistry = new List<JournalEntry>();
                    List<JournalEntry> journalEntryListDebitOccrDebitDownloads = new List<JournalEntry>();
                    List<JournalEntry> journalEntryListOccrCollectionRate = new List<JournalEntry>();
                    List<JournalEntry> journalEntryListOccrDiscount = new List<JournalEntry>();
                    List<JournalEntry> journalEntryListOccrDiscountDown = new List<JournalEntry>();
                    BillOfExchange boe = DbMeldeVel.GetByKey<BillOfExchange>(occr.BillOfExchange, "Boletos");

                    if (occrs.Count > 500)
                    {
                        if (progressStep % 500 == 0)
                        {
                            workerMessage = string.Format("Processando ocorrencias {0} de {1} ", progressStep, occrs.Count);
                            SetProgressWorker(worker, progressStep, occrs.Count, workerMessage);
                        }
                    }
                    else
                    {
                        workerMessage = "Processando Ocorrência do Nosso Número [" + boe.OurNumber + "]";
                        SetProgressWorker(worker, progressStep, occrs.Count, workerMessage);
                    }

                    // The bill's company is connected before its project code is read from that
                    // company's database.
                    sboCompanyService.ConnetCompanies(boe.CompanyID);
                    string prjCodeInvoceOrInstallment = GetPrjCode(sboCompanyService[boe.CompanyID].CompanyDB, boe.DocEntry, boe.DocType, contract.PrjCode);

                    #region LanOccrDebitDownloads
                    // Download posting applies only when the occurrence's payment document is the
                    // one stored on the bill, and the occurrence has one or went through an
                    // advance. The payment amount, plus the collection rate for IsItau FEBRABAN240
                    // contracts that add it, is credited to AccountDown and debited to the bank
                    // account. For example, paid 103 with rate 2 puts 105 on each side.
                    if (occr.Status == BoeStatusEnum.Downloaded && boe.PayDocEntry == occr.PayDocEntry && (occr.PayDocEntry > 0 || occr.CreateAdvanceCostumer))
                    {
                        decimal valuePaid = GetValuePaid(occr, boe, contract);
                        string accountCode = contract.AccountAccounting;
                        // With PostReturnAccount the debit goes to the G/L account of the
                        // house-bank account whose number the occurrence carries. If that account
                        // is missing, the whole posting is aborted.
                        if (contract.PostReturnAccount)
                        {
                            Obberel.DI.B1.Banks.HouseBankAccount accounting = new Obberel.DI.B1.Banks.HouseBankAccount(sboCompanyService[boe.CompanyID].CompanyDB).GetByBankCode(occr.Bank)
                                .FirstOrDefault(x => x.Account == occr.AccountAccounting);
                            if (accounting == null)
                            {
                                throw new Exception("Conta bancaria [" + occr.AccountAccounting + "] não encontrada para o banco [" + occr.Bank + "]!");
                            }
                            accountCode = accounting.GLAccount;
                        }
                        decimal collectionBankRate = 0;
                        if (!String.IsNullOrEmpty(contract.LayoutReturn) && contract.LayoutReturn.Trim().Equals(LayoutFebraban240))
                        {
                            collectionBankRate = (_contractService.IsItau(occr.Bank) && contract.AddBankRateToTheAmountOfCredit) ? occr.CollectionRate : 0;
                        }
                        //Crédito
                        journalEntryListDebitOccrDebitDownloads.Add(new JournalEntry()
                        {
                            AccountCode = contract.AccountDown,
                            Credit = valuePaid + collectionBankRate
                        });

                        //Débito
                        journalEntryListDebitOccrDebitDownloads.Add(new JournalEntry()
                        {
                            AccountCode = accountCode,
                            Debit = valuePaid + collectionBankRate
                        });
                    }
                    #endregion

                    #region LanOccrCollectionRate
                    returnBank.NotAccountExpense = contract.NotAccountExpense;
                    // A positive collection rate is posted unless the contract disables expenses.
                    // It is credited to the bank account with the contract's cash flow item and
                    // debited to the expense account.
                    if (!returnBank.NotAccountExpense && (occr.CollectionRate > 0))
                    {
                        //Crédito
                        journalEntryListOccrCollectionRate.Add(new JournalEntry()
                        {
                            AccountCode = contract.AccountAccounting,
                            Credit = occr.CollectionRate,
                            ItemFormulario = contract.ItemDeFormularioPadrao
                        });
                        //Débito
                        journalEntryListOccrCollectionRate.Add(new JournalEntry()
                        {
                            AccountCode = contract.AccountExpenses,
                            Debit = occr.CollectionRate
                        });
                    }
                    #endregion

                    #region LanOccrLowInRegistry
                    // LowOnRegistry posts the registry cost between LowOnRegistryAccount and the
                    // bank account, with the direction set by CreditarCustaComCartorio, and posts
                    // the remaining amount like a download. For example, paid 110 with a cost of
                    // 10 posts 10 for the registry and 100 from AccountDown to the bank.
                    if (occr.Status == BoeStatusEnum.LowOnRegistry && boe.PayDocEntry == occr.PayDocEntry && occr.PayDocEntry > 0)
                    {
                        if (occr.LowInRegistry > 0)
                        {
                            //Crédito
                            journalEntryListOccrDebitLowInRegistry.Add(new JournalEntry()
                            {
                                AccountCode = contract.CreditarCustaComCartorio ? contract.LowOnRegistryAccount : contract.AccountAccounting,
                                Credit = occr.LowInRegistry
                            });
                            //Débito
                            journalEntryListOccrDebitLowInRegistry.Add(new JournalEntry()
                            {
                                AccountCode = contract.CreditarCustaComCartorio ? contract.AccountAccounting : contract.LowOnRegistryAccount,
                                Debit = occr.LowInRegistry
                            });

                        }
                        if (occr.ValueCredit > 0)
                        {
                            decimal valueRest = GetValuePaid(occr, boe, contract) - occr.LowInRegistry;
                            //Crédito
                            journalEntryListDebitOccrDebitDownloads.Add(new JournalEntry()
                            {
                                AccountCode = contract.AccountDown,
                                Credit = valueRest
                            });
                            //Débito
                            journalEntryListDebitOccrDebitDownloads.Add(new JournalEntry()
                            {
                                AccountCode = contract.AccountAccounting,
                                Debit = valueRest
                            });
                        }
                    }
                    #endregion

                    #region LanOccrDiscount
                    if (occr.Status == BoeStatusEnum.Discounting)
                    {
                        // The bank account is debited with the release less tax and IOF for
                        // IsBancoDoBrasil FEBRABAN240 and for IsItau, and with the full release
                        // otherwise. Tax and IOF are debited to their own accounts, and
                        // AccountDiscount is credited. For IsItau, release 1000, tax 20 and IOF 5
                        // give debits of 975, 20 and 5 against a credit of 1000.
                        decimal debitValue = (_contractService.IsBancoDoBrasil(occr.Bank) && contract.LayoutReturn.Equals(LayoutFebraban240)) || _contractService.IsItau(occr.Bank) ? occr.ValueRelease - (occr.ValueTax + occr.ValueIOF) : occr.ValueRelease;

                        //Débito
                        journalEntryListOccrDiscount.Add(new JournalEntry()
                        {
                            AccountCode = contract.AccountAccounting,
                            Debit = debitValue
                        });
                        //Débito
                        journalEntryListOccrDiscount.Add(new JournalEntry()
                        {
                            AccountCode = contract.AccountTax,
                            Debit = occr.ValueTax
                        });
                        //Débito
                        journalEntryListOccrDiscount.Add(new JournalEntry()
                        {
                            AccountCode = contract.AccountIOF,
                            Debit = occr.ValueIOF
                        });
                        //Crédito
                        decimal creditValue = occr.ValueRelease;
                        // For IsBancoDoBrasil CBR643 the credit includes tax and IOF. Release
                        // 1000, tax 20 and IOF 5 credit 1025.
                        if (_contractService.IsBancoDoBrasil(occr.Bank) && contract.LayoutReturn.Equals(LayoutCbr643)) creditValue = occr.ValueRelease + occr.ValueTax + occr.ValueIOF;
                        journalEntryListOccrDiscount.Add(new JournalEntry()
                        {
                            AccountCode = contract.AccountDiscount,
                            Credit = creditValue
                        });
                    }
                    #endregion

                    #region LanOccrDiscountDown
                    // DiscountDebit debits AccountDiscount, IOF and tax, and credits the bank
                    // account with their sum. Paid 100, IOF 1 and tax 2 credit 103.
                    if (occr.Status == BoeStatusEnum.DiscountDebit)
                    {
                        decimal valuePaid = GetValuePaid(occr, boe, contract);

                        //Débito
                        journalEntryListOccrDiscountDown.Add(new JournalEntry()
                        {
                            AccountCode = contract.AccountDiscount,
                            Debit = valuePaid
                        });
                        //Débito
                        journalEntryListOccrDiscountDown.Add(new JournalEntry()
                        {
                            AccountCode = contract.AccountIOF,
                            Debit = occr.ValueIOF
                        });
                        //Débito
                        journalEntryListOccrDiscountDown.Add(new JournalEntry()
                        {
                            AccountCode = contract.AccountTax,
                            Debit = occr.ValueTax
                        });
                        //Crédito
                        journalEntryListOccrDiscountDown.Add(new JournalEntry()
                        {
                            AccountCode = contract.AccountAccounting,
                            Credit = valuePaid + occr.ValueIOF + occr.ValueTax
                        });
                    }
                    #endregion
                    // Every line of this occurrence gets the project, the branch of the logged-in
                    // company, and the credit date, or the occurrence date when no credit date was
                    // set. These three keys decide which journal entry each line lands in.
                    SetPrjDate(prjCodeInvoceOrInstallment, occr.CreditDate == DateTime.MinValue ? occr.GetOcurrenceDate() : occr.CreditDate, company.BPLId, journalEntryListOccrDebitLowInRegistry
                        , journalEntryListDebitOccrDebitDownloads, journalEntryListOccrCollectionRate, journalEntryListOccrDiscount, journalEntryListOccrDiscountDown);

                    journalEntrieList1.AddRange(journalEntryListOccrCollectionRate);
                    journalEntrieList2.AddRange(journalEntryListDebitOccrDebitDownloads);
                    journalEntrieList3.AddRange(journalEntryListOccrDiscount);
                    journalEntrieList4.AddRange(journalEntryListOccrDiscountDown);
                    journalEntrieList5.AddRange(journalEntryListOccrDebitLowInRegistry);
                }

                // Journal entries are added in the contract's company, even though the lines were
                // built while other companies were connected.
                sboCompanyService.ConnetCompanies(contract.CompanyID);
                workerMessage = "Realizando lançamento contábil contra a conta do banco.";
                SetProgressWorker(worker, progressStep, occrs.Count, workerMessage);

                // The list order decides the entry order: downloads, discounts, discount
                // reversals, collection rates, then registry costs.
                AddJournalEntry(sboCompanyService[contract.CompanyID],
                    returnBank, memoJournal, contract, journalEntrieList2, journalEntrieList3, journalEntrieList4, journalEntrieList1, journalEntrieList5);

                // Posts the manual bank-debit difference inside the same DI transaction, so it is
                // committed or rolled back together with the other entries.
                AddTotalDebitJournalEntryIfNeeded(returnBank);

                workerMessage = "Finalizando transações.";
                SetProgressWorker(worker, progressStep, occrs.Count, workerMessage);

                sboCompanyService.EndTransaction(BoWfTransOpt.wf_Commit);
            }
            catch (Exception e)
            {
                if (Log.IsErrorEnabled) Log.Error("Erro na retorno :", e);
                if (SboCompanyService.Instance.InTransaction) sboCompanyService.EndTransaction(BoWfTransOpt.wf_RollBack);
                countOfErrors++;
                if (!InvokedByService)
                    throw;
            }
            return countOfErrors;

        }

        /// <summary>
        /// Applies non-payment statuses. For each selected occurrence that is identified and has no
        /// divergence, status, mode and situation are copied to the bill unless they are NotChanged
        /// or DontChange, or the situation was set by hand. The our number is copied for status
        /// changes outside the DebitoCC layout and outside IsCaixa SIGCB400. Every occurrence is
        /// then marked processed, each one in its own transaction.
        /// </summary>
        private int ProcessOthersOcurrences(ReturnBank returnBank, ContractBank contract, BackgroundWorker worker = null)
        {
            var occurrencesIdentifieds = GetListOthersOcurrencesReturnOfBank(returnBank);
            int countOfErrors = 0;

            int progressStep = 0;
            string workerMessage = "Iniciando procedimento de geração de lançamentos bancarios!";
            SetProgressWorker(worker, progressStep, occurrencesIdentifieds.Count, workerMessage);
            List<ReturnBankOcurrence> updateErrorOccurrences = new List<ReturnBankOcurrence>();
            foreach (ReturnBankOcurrence occr in occurrencesIdentifieds)
            {
                occr.LogDoProcessamento = "";
                // The copy is taken before the transaction. On failure it is the copy, with the
                // error text, that gets saved after the loop, outside the rolled-back transaction.
                ReturnBankOcurrence newOccurrence = DbMeldeVel.CreateObject<ReturnBankOcurrence>();
                newOccurrence.CopyBy(occr);
                using (TransManager tran = TransManager.GetTrans())
                {

                    try
                    {
                        progressStep++;
                        if (occr.Identified)
                        {
                            BillOfExchange boe = DbMeldeVel.GetByKey<BillOfExchange>(occr.BillOfExchange, "Boletos");
                            if (occurrencesIdentifieds.Count > 500)
                            {
                                if (progressStep % 500 == 0)
                                {
                                    workerMessage = string.Format("Processando ocorrencias {0} de {1} ", progressStep, occurrencesIdentifieds.Count);
                                    SetProgressWorker(worker, progressStep, occurrencesIdentifieds.Count, workerMessage);
                                }
                            }
                            else
                            {
                                workerMessage = "Processando Ocorrência do Nosso Número [" + boe.OurNumber + "]";
                                SetProgressWorker(worker, progressStep, occurrencesIdentifieds.Count, workerMessage);
                            }
                            if (string.IsNullOrEmpty(occr.Divergence))
                            {
                                if (occr.Status != BoeStatusEnum.NotChanged) boe.Status = occr.Status;
                                if (occr.ModeEnum != BoeModeEnum.NotChanged) boe.ModeId = occr.ModeEnum;
                                if (occr.Situation != BillOfExchangeSituation.DontChange.ID && !boe.SituationByHand) boe.Situation = occr.Situation;

                                if (!contract.LayoutReturn.ToUpper().Equals(_layoutDeDebitoAutomatico.ToUpper()) && occr.Status != BoeStatusEnum.Canceled && occr.Status != BoeStatusEnum.Rejected && occr.Status != BoeStatusEnum.NotChanged)
                                {
                                    // IsCaixa SIGCB400 keeps the bill's own our number, because
                                    // ObterNossoNumero prefixed two file characters to the
                                    // return's value.
                                    if (!string.IsNullOrEmpty(occr.OurNumber?.Trim()) && (!_contractService.IsCaixa(occr.Bank) || !contract.LayoutReturn.Equals(LayoutSigCb400)))
                                        boe.OurNumber = occr.OurNumber;
                                }
                                boe.Update();
                            }
                        }

                        occr.IsProcessed = true;
                        occr.Update();
                        tran.Complete();
                    }
                    catch (Exception e)
                    {
                        newOccurrence.LogDoProcessamento = e.Message;
                        newOccurrence.StateRecord = eState.Modified;
                        countOfErrors++;
                        updateErrorOccurrences.Add(newOccurrence);
                        if (!InvokedByService)
                            throw;
                    }
                }
            }
            // Failed occurrences are saved with their log messages after the loop. Interactively
            // the rethrow above leaves the method, so this list is only filled in service mode.
            try
            {
                DbMeldeVel.SaveLines(updateErrorOccurrences);
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                throw;
            }

            return countOfErrors;
        }

        /// <summary>
        /// Posts incoming payments for pending Downloaded, LowOnRegistry and DiscountDown
        /// occurrences that are identified, have no divergence and no payment document, and are not
        /// advances. It then copies status, mode, situation and our number to the bill. Each
        /// occurrence has its own local and DI transaction, so one failure rolls back only that
        /// occurrence.
        /// </summary>
        private int ProcessDownloadsTitles(ReturnBank returnBank, BackgroundWorker worker, ContractBank contract, CompanyLocal company, string memoJournal)
        {
            returnBank.GetByKey();
            int countOfErrors = 0;
            List<BoeStatusEnum> listOfStatusDownload = new List<BoeStatusEnum>()
            {
                BoeStatusEnum.Downloaded, BoeStatusEnum.LowOnRegistry, BoeStatusEnum.DiscountDown
            };
            List<ReturnBankOcurrence> occurrencesIdentifieds = returnBank.Occurrences.Where(p => p.Identified && string.IsNullOrEmpty(p.Divergence.Trim())
                                                                                                 && p.PayDocEntry <= 0 && listOfStatusDownload.Contains(p.Status) && !p.IsProcessed && !p.CreateAdvanceCostumer).ToList();
            int progressStep = 0;
            string workerMessage = "Iniciando de baixa de boletos do retorno bancários!";
            SetProgressWorker(worker, progressStep, occurrencesIdentifieds.Count, workerMessage);

            //Logando dos contratos
            var sboCompanyService = SboCompanyService.Instance;
            // The contract's company is connected first. Each occurrence then connects its bill's
            // own company before starting its DI transaction.
            sboCompanyService.ConnetCompanies(contract.CompanyID);
            List<ReturnBankOcurrence> updateErrorOccurrences = new List<ReturnBankOcurrence>();
            foreach (ReturnBankOcurrence occr in occurrencesIdentifieds)
            {
                occr.LogDoProcessamento = "";
                ReturnBankOcurrence newOccurrence = DbMeldeVel.CreateObject<ReturnBankOcurrence>();
                newOccurrence.CopyBy(occr);

                using (TransManager tran = TransManager.GetTrans())
                {
                    try
                    {
                        BillOfExchange boe = DbMeldeVel.GetByKey<BillOfExchange>(occr.BillOfExchange, "Boletos");

                        if (occurrencesIdentifieds.Count > 500)
                        {
                            if (progressStep % 500 == 0)
                            {
                                workerMessage = string.Format("Processando ocorrencias {0} de {1} ", progressStep, occurrencesIdentifieds.Count);
                                SetProgressWorker(worker, progressStep, occurrencesIdentifieds.Count, workerMessage);
                            }
                        }
                        else
                        {
                            workerMessage = "Processando Ocorrência do Nosso Número[" + boe.OurNumber + "]";
                            SetProgressWorker(worker, progressStep, occurrencesIdentifieds.Count, workerMessage);
                        }

                        sboCompanyService.ConnetCompanies(boe.CompanyID);
                        sboCompanyService.StartTransaction();
                        progressStep++;
                        string prjCodeInvoceOrInstallment = GetPrjCode(sboCompanyService[boe.CompanyID].CompanyDB, boe.DocEntry, boe.DocType, contract.PrjCode);
                        int businessPlaceId = GetBusinessPlaceId(company, boe.CompanyID);

                        #region  Added Payment
                        // A bill that is already downloaded gets no second payment, but its fields
                        // are still updated below.
                        if (occr.Status == BoeStatusEnum.Downloaded && boe.Status != BoeStatusEnum.Downloaded)
                        {
                            decimal valuePaid = GetValuePaid(occr, boe, contract);
                            ProcessAccountDownload(worker, sboCompanyService, returnBank, contract, memoJournal, occurrencesIdentifieds, progressStep, occr, boe, prjCodeInvoceOrInstallment,
                                                   businessPlaceId, valuePaid);
                        }

                        if (occr.Status == BoeStatusEnum.LowOnRegistry)
                        {
                            // For LowOnRegistry only the part above the registry cost is paid, so
                            // paid 110 with a cost of 10 pays 100.
                            decimal valueRest = GetValuePaid(occr, boe, contract) - occr.LowInRegistry;
                            ProcessAccountDownload(worker, sboCompanyService, returnBank, contract, memoJournal, occurrencesIdentifieds, progressStep, occr, boe, prjCodeInvoceOrInstallment,
                                                   businessPlaceId, valueRest);
                        }

                        // DiscountDown pays into the discount account. That account comes from the
                        // contract when the bill belongs to the contract's company, and from
                        // ContractBankCompany for other companies.
                        if (occr.Status == BoeStatusEnum.DiscountDown)
                        {

                            //Conta no contrato do adiantamento da NF quando é na mesma company
                            //Conta no contrato do adiantamento da NF quando é em filial
                            string accountCode = boe.CompanyID == contract.CompanyID ? contract.AccountDiscount : GetContractCompany(boe.ContractBank, boe.CompanyID).AccountDiscount;

                            string memoJournalHist = GetJournalHist(memoJournal, occr, sboCompanyService, boe, contract, returnBank);

                            IEnumerable<BillOfExchangeInstallment> installments = GetInstallmentsBy(boe);
                            workerMessage = "Realizando Baixa do Desconto de Duplicata do Contas à Receber da Ocorrêcnia do Nosso Número [" + boe.OurNumber + "]";
                            SetProgressWorker(worker, progressStep, occurrencesIdentifieds.Count, workerMessage);

                            decimal valuePaid = GetValuePaid(occr, boe, contract);
                            int docEntry = AddPayment
                            (
                                sboCompanyService[boe.CompanyID], accountCode, returnBank, occr, boe,
                                memoJournalHist, prjCodeInvoceOrInstallment, valuePaid, installments.ToList(), contract, businessPlaceId
                            );

                            AddHist(boe.ID, docEntry, ((int)BoObjectTypes.oIncomingPayments).To<int>(), boe.CompanyID, occr.Situation, occr.Status);
                        }

                        // NotChanged status or mode and the DontChange situation leave the bill as
                        // it is. A situation set by hand is never overwritten.
                        if (occr.Status != BoeStatusEnum.NotChanged) boe.Status = occr.Status;
                        if (occr.ModeEnum != BoeModeEnum.NotChanged) boe.ModeId = occr.ModeEnum;
                        if (occr.Situation != BillOfExchangeSituation.DontChange.ID && !boe.SituationByHand) boe.Situation = occr.Situation;
                        if (!string.IsNullOrEmpty(occr.OurNumber) && !contract.LayoutReturn.ToUpper().Equals(_layoutDeDebitoAutomatico.ToUpper()) && (!_contractService.IsCaixa(occr.Bank) || !contract.LayoutReturn.Equals(LayoutSigCb400))) boe.OurNumber = occr.OurNumber;

                        workerMessage = "Finalizando transações.";
                        SetProgressWorker(worker, progressStep, occurrencesIdentifieds.Count, workerMessage);

                        // The slip and occurrence are saved locally before the SAP transaction is
                        // committed, so an error while saving still rolls back the payment.
                        boe.Update();
                        occr.IsProcessed = true;
                        occr.Update();

                        sboCompanyService.EndTransaction(BoWfTransOpt.wf_Commit);
                        tran.Complete();


                        #endregion
                    }
                    catch (Exception e)
                    {
                        newOccurrence.LogDoProcessamento = e.Message;
                        newOccurrence.StateRecord = eState.Modified;
                        updateErrorOccurrences.Add(newOccurrence);
                        countOfErrors++;
                        if (Log.IsErrorEnabled) Log.Error("Erro na retorno :", e);
                        if (SboCompanyService.Instance.InTransaction) sboCompanyService.EndTransaction(BoWfTransOpt.wf_RollBack);
                        if (!InvokedByService)
                            throw;
                    }
                }
            }
            try
            {
                DbMeldeVel.SaveLines(updateErrorOccurrences);
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                throw;
            }
            return countOfErrors;
        }

        /// <summary>
        /// The shared path for Downloaded and LowOnRegistry. It requires the payment flag and picks
        /// AccountDown from the contract or from the company contract. It then builds the memo and
        /// the installment list, adds the payment for valuePaid, and records a history row with the
        /// payment's key.
        /// </summary>
        private void ProcessAccountDownload(BackgroundWorker worker, SboCompanyService dicSboComp, ReturnBank returnBank, ContractBank contract,
            string memoJournal, List<ReturnBankOcurrence> occurrencesIdentifieds, int progressStep, ReturnBankOcurrence occr, BillOfExchange boe,
            string prjCode, int bplIdFilial, decimal valuePaid)
        {

            CheckIfIsPayment(boe, occr, contract.NotDownloadBoeWithoutPayment);
            string accountCode = boe.CompanyID == contract.CompanyID ? contract.AccountDown : GetContractCompany(boe.ContractBank, boe.CompanyID).AccountDown;
            string memoJournalHist = GetJournalHist(memoJournal, occr, dicSboComp, boe, contract, returnBank);
            IEnumerable<BillOfExchangeInstallment> installments = GetInstallmentsBy(boe);

            worker.StepProgress(progressStep, occurrencesIdentifieds.Count, "Realizando Baixa do Contas à Receber da Ocorrência do Nosso Número [{0}]".Fmt(boe.OurNumber));

            int docEntry = AddPayment
            (
                dicSboComp[boe.CompanyID], accountCode, returnBank, occr, boe,
                memoJournalHist, prjCode, valuePaid, installments.ToList(), contract, bplIdFilial
            );
            AddHist(boe.ID, docEntry, ((int)BoObjectTypes.oIncomingPayments).To<int>(), boe.CompanyID, occr.Situation, occr.Status);
        }

        /// <summary>
        /// Uses the logged-in company's branch when the bill is in the same company, and the branch
        /// of the bill's company otherwise.
        /// </summary>
        private int GetBusinessPlaceId(CompanyLocal company, int boeCompanyId)
        {
            if (company.Id == boeCompanyId) return company.BPLId;
            var companyLocal = DbMeldeVel.GetByKey<CompanyLocal>(boeCompanyId, "Empresa");
            return companyLocal.BPLId;
        }

        /// <summary>
        /// A single bill is turned into one installment built from its own fields, so AddPayment
        /// handles single and grouped bills the same way.
        /// </summary>
        private IEnumerable<BillOfExchangeInstallment> GetInstallmentsBy(BillOfExchange boe)
        {
            if (!boe.IsInstGrouped)
            {
                var document = new BillOfExchangeInstallment() { InstallmentId = boe.InstallmentID, DocEntry = boe.DocEntry, DiscountValue = boe.ValueDiscount, FineValue = boe.ValueFineLate, Document = boe.Document, DocType = boe.DocType.To<int>(), DocumentValue = boe.ValueDocument, WithholdingTaxLine = boe.WithholdingTaxLine };
                return new List<BillOfExchangeInstallment>() { document };
            }
            boe.FillInstallmentsIfEmpty();
            return boe.Installments;
        }

        /// <summary>
        /// A closed installment must already be flagged for credit or an advance, or set to
        /// NotChanged, before processing can start.
        /// </summary>
        private void ThrowExeptionInsallClosedHasntCreditCustomer(IEnumerable<ReturnBankOcurrence> occurrencesIdentifieds)
        {
            if (occurrencesIdentifieds.Any(c => c.InstallmentClosed && !c.CreateCreditCustomer && !c.CreateAdvanceCostumer && c.Status != BoeStatusEnum.NotChanged))
                throw new Exception("Boletos com parcelas fechadas não podem ser processados, verifique a necessidade de geração de crédito para o cliente está habilitado.");
        }

        /// <summary>
        /// For example, return 123 gives "Retorno Bancario 123".
        /// </summary>
        private string GetJournalMemo(int returnBank)
        {
            return string.Format("Retorno Bancario {0}", returnBank);
        }

        /// <summary>
        /// When the user recorded a manual bank debit, posts the difference between the computed
        /// TotalDebitBank and the manual amount between the bank account and AccountDown. Computed
        /// 500 with manual 480 credits 20 to the bank account and debits it to AccountDown.
        /// Computed 480 with manual 500 reverses the sides.
        /// </summary>
        private void AddTotalDebitJournalEntryIfNeeded(ReturnBank returnBank)
        {
            decimal totalDebitoBancoLancadoManualmente = returnBank.TotalDebitBank - returnBank.TotalDebitBankManual;
            if (returnBank.DebitBankManual && totalDebitoBancoLancadoManualmente != 0)
            {
                // The company indexer is given the contract's company id, as used elsewhere.
                ContractBank contractBank = DbMeldeVel.GetByKey<ContractBank>(returnBank.ContractBank);
                Company company = SboCompanyService.Instance[contractBank.CompanyID];
                CompanyLocal company2 = DbMeldeVel.GetByKey<CompanyLocal>(contractBank.CompanyID, "Empresa");
                var pMemo = GetJournalMemo(returnBank.ID);
                List<JournalEntry> journalEntryList = new List<JournalEntry>();

                if (totalDebitoBancoLancadoManualmente < 0)
                {
                    totalDebitoBancoLancadoManualmente = Math.Abs(totalDebitoBancoLancadoManualmente);
                    //Débito
                    journalEntryList.Add(new JournalEntry()
                    {
                        AccountCode = contractBank.AccountAccounting,
                        Credit = 0,
                        Debit = totalDebitoBancoLancadoManualmente
                    });
                    //Crédito
                    journalEntryList.Add(new JournalEntry()
                    {
                        AccountCode = contractBank.AccountDown,
                        Credit = totalDebitoBancoLancadoManualmente,
                        Debit = 0
                    });
                }
                else
                {
                    totalDebitoBancoLancadoManualmente = Math.Abs(totalDebitoBancoLancadoManualmente);
                    //Crédito
                    journalEntryList.Add(new JournalEntry()
                    {
                        AccountCode = contractBank.AccountAccounting,
                        Credit = totalDebitoBancoLancadoManualmente,
                        Debit = 0
                    });
                    //Débito
                    journalEntryList.Add(new JournalEntry()
                    {
                        AccountCode = contractBank.AccountDown,
                        Credit = 0,
                        Debit = totalDebitoBancoLancadoManualmente
                    });
                }

                // Dated now rather than with an occurrence date, and tagged with the contract's
                // project.
                SetPrjDate(contractBank.PrjCode, DateTime.Now, company2.BPLId, journalEntryList);
                AddJournalEntry(company, returnBank, pMemo, contractBank, journalEntryList);
            }
        }

        /// <summary>
        /// Protects against a file that belongs to another contract: the bill's contract must equal
        /// the return's contract.
        /// </summary>
        private static void CheckIfContractIsOfBoe(ReturnBank returnBank, BillOfExchange boe)
        {
            if (boe.ContractBank != returnBank.ContractBank)
                throw new Exception("Contrato do boleto não é igual ao contrato do retorno, você pode ter selecionado um arquivo inválido.");
        }

        /// <summary>
        /// For a single bill, the contract's JournalMemo template is filled from the bill's
        /// document. Grouped bills, and templates that come out blank, use the default memo. The
        /// result is cut to 50 characters.
        /// </summary>
        private string GetJournalHist(string memoJournal, ReturnBankOcurrence occr, SboCompanyService dicSboComp, BillOfExchange boe, ContractBank contract, ReturnBank returnBank)
        {
            string memoJournalHist = string.Empty;
            if (!boe.IsInstGrouped) memoJournalHist = GetJournalMemoFields(contract, returnBank, boe, occr, dicSboComp[boe.CompanyID].CompanyDB);
            if (string.IsNullOrWhiteSpace(memoJournalHist))
                memoJournalHist = memoJournal;
            return memoJournalHist.Length > 50 ? memoJournalHist.Substring(0, 50) : memoJournalHist;
        }

        /// <summary>
        /// Stamps the project, date and branch on every line of every list. AddJournalEntry uses
        /// these three values to split the lists into entries.
        /// </summary>
        private static void SetPrjDate(string pPrjCode, DateTime pDate, int bplId, params List<JournalEntry>[] pJournais)
        {
            foreach (List<JournalEntry> list in pJournais)
            {
                foreach (JournalEntry entry in list)
                {
                    entry.PrjCode = pPrjCode;
                    entry.DateOcrr = pDate;
                    entry.BplId = bplId;
                }
            }
        }

        /// <summary>
        /// Each list is split by branch, project and date. Within a split, lines with the same
        /// account and cash flow item are summed, so each split gives one journal entry. For
        /// example, credits of 100 and 50 to account A and debits of 100 and 50 to B become one
        /// entry with A credited 150 and B debited 150. Each entry is then recorded as a
        /// ReturnBankAccountingEntry of the return.
        /// </summary>
        private void AddJournalEntry(Company pCompany, ReturnBank returnBank, string pMemoJournal, ContractBank contract,
                                        params List<JournalEntry>[] pJournais)
        {
            foreach (List<JournalEntry> pLines in pJournais)
            {

                var journalsGroupByFilialAndPrjCodeAndDateOcr = from p in pLines
                                                                group p by new { p.BplId, p.PrjCode, p.DateOcrr } into g
                                                                select g;
                foreach (var journalsInFilialGroupByPrjCode in journalsGroupByFilialAndPrjCodeAndDateOcr)
                {
                    var oooo = from obj in journalsInFilialGroupByPrjCode
                               group obj by new { obj.AccountCode, obj.ItemFormulario } into g
                               select new JournalEntry { AccountCode = g.Key.AccountCode, ItemFormulario = g.Key.ItemFormulario, Credit = g.Sum(l => l.Credit), Debit = g.Sum(l => l.Debit) };

                    // Splits whose total is zero are skipped only when
                    // NotAddJournalEntryWithoutValue is set.
                    if (oooo.Sum(c => c.Credit + c.Debit) == 0 && returnBank.NotAddJournalEntryWithoutValue) continue;

                    int docEntry = AddJournalEntry(pCompany, returnBank, oooo.ToList(), journalsInFilialGroupByPrjCode.Key.DateOcrr, pMemoJournal, journalsInFilialGroupByPrjCode.Key.PrjCode, journalsInFilialGroupByPrjCode.Key.BplId, contract);

                    ReturnBankAccountingEntry entry = DbMeldeVel.CreateObject<ReturnBankAccountingEntry>();
                    entry.LcmDocEntry = docEntry;
                    entry.ReturnOfBank = returnBank.ID;
                    entry.LcmDebit = oooo.Sum(c => c.Debit);
                    entry.LcmCredit = oooo.Sum(c => c.Credit);
                    entry.DataLancamento = journalsInFilialGroupByPrjCode.Key.DateOcrr;
                    entry.SetAutoLog(false);
                    entry.Add();
                }
            }
        }

        /// <summary>
        /// Returns empty for the journal document type. Otherwise it returns the contract's project
        /// or the project on the document header, depending on Setting. With UseTaxLogon and the
        /// document source, that project is then replaced by the project of its MatrizConsolidadora
        /// entity.
        /// </summary>
        private string GetPrjCode(string pCompanyDb, int pDocEntry, BoeDocTypeEnum eDocType, string pPrjCode)
        {
            Setting setting = Setting.GetSetting(true);
            string prjCode = string.Empty;
            // The nolock hint is added only when not on HANA.
            string dbAlias = Connection.Instance.IsHana ? "" : " with (nolock)";

            if (!ValidateDocumentObjectType((eDocumentObjectType)eDocType)) return prjCode;

            switch (setting.PrjCodeSourceEnum)
            {
                case PrjCodeSourceEnum.Contract:
                    prjCode = pPrjCode;
                    break;
                case PrjCodeSourceEnum.Install:
                    string sql = "Select \"Project\" From {0}  {1}  Where \"DocEntry\" = {2}"
                        .Fmt(DocumentObjectType.GetTableNameMaster(eDocType, pCompanyDb), dbAlias, pDocEntry);
                    prjCode = Connection.Instance.SqlExecuteScalar<string>(sql);
                    break;
            }

            if (setting.UseTaxLogon && setting.PrjCodeSourceEnum == PrjCodeSourceEnum.Install)
            {
                string taxOneDb;
                // The entity table is read from a fixed database name when the environment is not
                // hosted, and from the company database when it is. Outside HANA the db..table
                // form is needed, hence the second dot.
                if (!Connection.Instance.ConnectionParameter.IsHostedEnvironment) taxOneDb = "\"SBO_TaxOne\"";
                else taxOneDb = pCompanyDb ?? "";

                var taxOneDbWithDot = taxOneDb + ".";
                if (!Connection.Instance.IsHana)
                {
                    taxOneDbWithDot += ".";
                }

                string sql = "Select \"PrjCode\" From " + taxOneDbWithDot +
                             "\"Entidade\" " + dbAlias + " Where \"Id\" In ( " +
                             "Select \"MatrizConsolidadora\" From  " + taxOneDbWithDot +
                             "\"Entidade\" " + dbAlias + " Where \"PrjCode\" = '" + prjCode?.Replace("'", "''") + "' ) ";
                prjCode = Connection.Instance.SqlExecuteScalar<string>(sql);
            }

            return prjCode;
        }

        /// <summary>
        /// Writes one history row for the bill, with the created document's key and type, the
        /// acting user and the new situation and status. Its own change log is switched off.
        /// </summary>
        private void AddHist(int pBoeId, int pDocEntry, int pObjType, int pCompanyId, int situation, BoeStatusEnum status)
        {
            BillOfExchangeHist hist = DbMeldeVel.CreateObject<BillOfExchangeHist>();
            hist.BillOfExchange = pBoeId;
            hist.DocType = pObjType;
            hist.DocEntry = pDocEntry;
            hist.CompanId = pCompanyId;
            hist.UserName = Connection.Instance.ConnectionParameter.UserName;
            hist.DateCreate = DateTime.Now;
            hist.Situation = situation;
            hist.Status = status;
            hist.SetAutoLog(false);
            hist.Add();
        }

        /// <summary>
        /// Extras are fine, interest and other increases, less the discount, except for
        /// IsBancoDoBrasil FEBRABAN240, which does not subtract the discount. The installment is
        /// capped at a positive paid amount, extras are added, and a larger credit wins.
        /// Installment 100, fine 2, interest 1, discount 5 and paid 98 give 98 - 2 = 96; with
        /// credit 97 the result is 97.
        /// </summary>
        public decimal GetValuePaid(ReturnBankOcurrence pOcc, BillOfExchange pBoe, ContractBank contract)
        {
            decimal valuePaid = (_contractService.IsBancoDoBrasil(pOcc.Bank) && contract.LayoutReturn.Equals(LayoutFebraban240)) ? pOcc.ValueFine + pOcc.ValueInterest + pOcc.OtherIncreases :
                                pOcc.ValueFine + pOcc.ValueInterest + pOcc.OtherIncreases - pOcc.ValueDiscount;
            decimal installmentValue = pBoe.InstallmentValue;
            if (_contractService.IsItau(pOcc.Bank) && contract.LayoutReturn.Equals(LayoutFebraban240) && contract.AddBankRateToTheAmountOfCredit)
            {
                // IsItau FEBRABAN240 contracts that add the bank rate to credit take the rate off
                // the installment first. Installment 100 with rate 2 starts from 98.
                installmentValue -= pOcc.CollectionRate;
            }
            if (installmentValue > pOcc.ValuePaid && pOcc.ValuePaid > 0)
            {
                installmentValue = pOcc.ValuePaid;
            }
            var valueToPay = installmentValue + valuePaid;
            if (pOcc.ValueCredit > valueToPay)
                valueToPay = pOcc.ValueCredit;
            return valueToPay;
        }

        /// <summary>
        /// Builds one DI journal entry with every date set to pDate and adds it. On failure it
        /// throws with the DI error code and text; on success it returns the new key. The COM
        /// object is released in every case.
        /// </summary>
        private int AddJournalEntry(Company pCompanyDi, ReturnBank returnBank, IEnumerable<JournalEntry> pLines, DateTime pDate, string pMemo, string pPrjCode, int bplId,
            ContractBank contractBank)
        {
            JournalEntries oLcm = pCompanyDi.GetBusinessObject(BoObjectTypes.oJournalEntries) as JournalEntries;
            try
            {
                oLcm.DueDate = pDate;
                oLcm.TaxDate = pDate;
                oLcm.ReferenceDate = pDate;
                oLcm.VatDate = pDate;
                oLcm.Memo = pMemo;
                if (!string.IsNullOrEmpty(pPrjCode))
                    oLcm.ProjectCode = pPrjCode;

                var isFirstJournalEntry = true;
                ContractBank bank = DbMeldeVel.GetByKey<ContractBank>(returnBank.ContractBank);
                CompanyLocal pCompany = DbMeldeVel.GetByKey<CompanyLocal>(bank.CompanyID);
                DimensionService dimensionService = new DimensionService(pCompany.CompanyDb);
                foreach (var item in pLines)
                {
                    // The DI line cursor starts on an empty first line, so Lines.Add is called
                    // only before each additional line.
                    if (isFirstJournalEntry)
                        isFirstJournalEntry = false;
                    else
                        oLcm.Lines.Add();

                    oLcm.Lines.AccountCode = item.AccountCode;
                    oLcm.Lines.Credit = Convert.ToDouble(item.Credit);
                    oLcm.Lines.Debit = Convert.ToDouble(item.Debit);
                    oLcm.Lines.ReferenceDate1 = pDate;
                    oLcm.Lines.ReferenceDate2 = pDate;
                    oLcm.Lines.VatDate = pDate;
                    oLcm.Lines.DueDate = pDate;
                    oLcm.Lines.TaxDate = pDate;
                    // A cash flow item is set only for lines that carry one, which are the
                    // collection-rate credits.
                    if (item.ItemFormulario > 0)
                        oLcm.Lines.PrimaryFormItems.CashFlowLineItemID = item.ItemFormulario;

                    dimensionService.FillJournalByReturn(oLcm, returnBank);

                    if (bplId != 0) oLcm.Lines.BPLID = bplId;
                    if (!String.IsNullOrEmpty(pPrjCode))
                        oLcm.Lines.ProjectCode = pPrjCode;
                }

                if (oLcm.Add() != 0)
                    throw new Exception("{0} - {1}\n{2}".Fmt(pCompanyDi.GetLastErrorCode(), pCompanyDi.GetLastErrorDescription(), "Processo: Adição de Lançamento Contábil"));

                return pCompanyDi.GetNewObjectKey().To<int>();
            }
            finally
            {
                if (oLcm != null) Marshal.ReleaseComObject(oLcm);
            }
        }

        /// <summary>
        /// Creates one incoming payment per branch found among the bill's installments. The cash
        /// sum and collection rate are split by each branch's share of the total, and the discount
        /// is applied per installment. A closed-installment error under DoNotGenerateCredit turns
        /// the occurrence into a NotChanged divergence instead of failing, while other errors
        /// throw. The bill and the occurrence get the payment key, which is 0 when the payment was
        /// not added, and are marked processed.
        /// </summary>
        private int AddPayment(Company pDiCompany, string pCashAccount, ReturnBank returnBank, ReturnBankOcurrence occr, BillOfExchange boe,
                               string pMemo, string pPrjCode, decimal pCashSum, List<BillOfExchangeInstallment> installments, ContractBank contractBank, int bplIdFilial)
        {
            Payments oPgto = null;
            int outDocEntry = 0;
            try
            {
                //Obter filial de cada invoice.
                var invoicesInInstallment = installments.GroupBy(x => new { x.DocEntry, x.DocType }).ToList();
                // For invoice and down payment bills, each installment takes the branch of its
                // source document. Other document types take the branch passed in.
                if (boe.DocType == BoeDocTypeEnum.DownPayments || boe.DocType == BoeDocTypeEnum.Invoice)
                {
                    foreach (var grupoDeNota in invoicesInInstallment)
                    {
                        var notaSbo = B1Helper.GetDocument(grupoDeNota.Key.DocEntry, (eDocumentObjectType)grupoDeNota.Key.DocType, pDiCompany.CompanyDB);
                        var parcelas = installments.Where(p => p.DocType == grupoDeNota.Key.DocType && p.DocEntry == grupoDeNota.Key.DocEntry).ToList();
                        foreach (var parcela in parcelas)
                        {
                            parcela.BplId = notaSbo.BPLId;
                        }
                    }
                }
                else
                {
                    installments.ForEach(p => p.BplId = bplIdFilial);
                }

                //Obtendo as filiais.
                List<int> filiais = installments.GroupBy(g => g.BplId).Select(x => x.Key).ToList();

                var dickDocEntryInvoiceInstallment = new Dictionary<int, decimal>();

                // totalMaster uses the installment value, or the document value when the
                // installment value is 0. Both the branch share and the discount factor divide by
                // it.
                decimal totalMaster = installments.Sum(x => x.InstallmentValue == 0 ? x.DocumentValue : x.InstallmentValue);
                // With more than one installment the discount is split by installment value: a
                // discount of 10 over installments of 60 and 40 gives 6 and 4. Shares below 0.01
                // become 0, and the difference between the sum of the shares and the rounded
                // discount is then added to the entry that FirstOrDefault returns.
                if (occr.ValueDiscount > 0)
                {
                    decimal fatorDesconto = occr.ValueDiscount / totalMaster;
                    var parcelasDocumentoArr = installments.ToArray();
                    if (parcelasDocumentoArr.ToList().Count > 1 && occr.ValueDiscount > 0)
                    {
                        foreach (var parcelaDoDocumento in parcelasDocumentoArr.OrderByDescending(x => x.InstallmentValue))
                        {
                            decimal valueDiscount = Math.Round(parcelaDoDocumento.InstallmentValue * fatorDesconto, 6);
                            if (valueDiscount < new decimal(0.01))
                            {
                                valueDiscount = new decimal(0.00);
                            }
                            dickDocEntryInvoiceInstallment.Add(parcelaDoDocumento.Id, valueDiscount);
                        }
                        decimal totalCalculoDaBaixaDoDesconto = dickDocEntryInvoiceInstallment.Sum(x => x.Value) - Math.Round(occr.ValueDiscount, 6);
                        var aSerDescontado = dickDocEntryInvoiceInstallment.FirstOrDefault();
                        dickDocEntryInvoiceInstallment[aSerDescontado.Key] = aSerDescontado.Value + totalCalculoDaBaixaDoDesconto;
                    }
                }

                // For example, a cash sum of 103 over branches holding 60 and 40 of a total of 100
                // gives 61.80 and 41.20. A FEBRABAN240 collection rate of 2 that the contract adds
                // to credit adds 1.20 and 0.80.
                foreach (int filialId in filiais)
                {
                    var parcelasPorFilial = installments.Where(p => p.BplId == filialId).ToList();
                    var totalVencimentoPagamento = parcelasPorFilial.Sum(x => x.InstallmentValue == 0 ? x.DocumentValue : x.InstallmentValue);
                    var fatorDeConvercao = totalVencimentoPagamento / totalMaster;

                    decimal collectionBankRateConverted;
                    decimal collectionBankRate = contractBank.AddBankRateToTheAmountOfCredit && contractBank.LayoutReturn.Equals(LayoutFebraban240) ? occr.CollectionRate : 0;

                    collectionBankRateConverted = 0;

                    if (collectionBankRate > 0)
                    {
                        collectionBankRateConverted = Math.Round(fatorDeConvercao * collectionBankRate, 2);
                    }

                    oPgto = pDiCompany.GetBusinessObject(BoObjectTypes.oIncomingPayments) as Payments;
                    BusinessPartner bpl = B1Helper.GetBusinessPartner(boe.CardCode, pDiCompany.CompanyDB);
                    oPgto.DocObjectCode = (BoObjectTypes)BoPaymentsObjectType.bopot_IncomingPayments; // the SAPbobsCOM stand-in types DocObjectCode as BoObjectTypes (same value, 24)
                    oPgto.DocType = BoRcptTypes.rCustomer;
                    oPgto.CardCode = boe.CardCode;
                    oPgto.CardName = bpl.CardName;
                    oPgto.CashAccount = pCashAccount;
                    oPgto.CashSum = Math.Round(pCashSum * fatorDeConvercao, 2).To<double>()
                        + collectionBankRateConverted.To<double>();
                    oPgto.DueDate = ObterDataDeVencimentoContasReceber(occr, contractBank);
                    oPgto.DocDate = ObterDataDeLancamentoContasReceber(occr, contractBank);
                    oPgto.TaxDate = ObterDataDoDocumentoContasReceber(occr, contractBank);
                    oPgto.JournalRemarks = pMemo;
                    if (filialId != 0) oPgto.BPLID = filialId;
                    if (!String.IsNullOrEmpty(pPrjCode))
                        oPgto.ProjectCode = pPrjCode;


                    ContractBank contract = DbMeldeVel.GetByKey<ContractBank>(returnBank.ContractBank);
                    // An occurrence flagged for customer credit or an advance gets a payment with
                    // no invoices linked, so the amount is posted on account.
                    if (!occr.CreateCreditCustomer && !occr.CreateAdvanceCostumer)
                    {
                        DimensionService dimensionService = new DimensionService(pDiCompany.CompanyDB);

                        //Definindo valores das parcelas
                        bool isFirst = true;
                        foreach (BillOfExchangeInstallment parcela in parcelasPorFilial)
                        {
                            if (!isFirst)
                            {
                                oPgto.Invoices.Add();
                            }
                            oPgto.Invoices.DocEntry = parcela.DocEntry.To<int>();
                            oPgto.Invoices.InvoiceType = (BoRcptInvTypes)parcela.DocType;

                            //Lançamentos contábeis não possuem exigência de parcela
                            if (parcela.DocType != _oDocumentObjectTypeLcm)
                            {
                                oPgto.Invoices.InstallmentId = parcela.InstallmentId;
                                if (!contractBank.NaoContabilizarDescontoNoRetorno)
                                    oPgto.Invoices.TotalDiscount = dickDocEntryInvoiceInstallment.Count > 0 ? dickDocEntryInvoiceInstallment[parcela.Id].To<double>() : Math.Round(occr.ValueDiscount.To<double>(), 6);
                            }
                            else
                            {
                                oPgto.Invoices.DocLine = parcela.InstallmentId;
                            }

                            oPgto.Invoices.SumApplied = Math.Round(pCashSum * fatorDeConvercao, 2).To<double>() +
                                                        parcela.WithholdingTaxLine.To<double>() +
                                                        collectionBankRateConverted.To<double>();
                            dimensionService.FillPaymentByReturn(oPgto, returnBank);
                            isFirst = false;
                        }
                    }

                    // closedInstall holds the DI error code this method treats as a closed
                    // installment. Only that code under DoNotGenerateCredit is turned into a
                    // divergence; every other failure throws through
                    // ThrowIfTheErrorIsInstallmentClosed.
                    var closedInstall = -10;
                    var errorAddingPayment = 0;
                    if (oPgto.Add() != 0)
                    {
                        errorAddingPayment = pDiCompany.GetLastErrorCode();
                        if (errorAddingPayment != closedInstall)
                        {
                            ThrowIfTheErrorIsInstallmentClosed(pDiCompany, boe);
                        }

                        //Uma parcela que está fechada envolvida no processo.
                        if (errorAddingPayment == closedInstall && contract.InstallmentClosedBehaviorEnum != InstallmentClosedBehaviorEnum.DoNotGenerateCredit)
                        {
                            ThrowIfTheErrorIsInstallmentClosed(pDiCompany, boe);
                        }

                        occr.Status = BoeStatusEnum.NotChanged;
                        occr.Divergence = "Parcela baixada ou cancelada!";
                        occr.InstallmentClosed = true;
                    }

                    //Atualizando informações para geração do histórico do boleto.
                    if (errorAddingPayment == 0)
                    {
                        outDocEntry = pDiCompany.GetNewObjectKey().To<int>();
                        // Dimensions are copied to the payment's journal entry only when both the
                        // return and the contract enable cost centers.
                        if (returnBank.EnableCenterCost && contract.EnableCenterCostForJournalEntries)
                        {
                            UpdateCenterCostForJournalPayment(pDiCompany, outDocEntry, returnBank, boe, contract);
                        }

                    }

                    boe.PayDocEntry = outDocEntry;
                    occr.PayDocEntry = outDocEntry;
                    occr.IsProcessed = true;
                    boe.Update();
                    occr.Update();
                }

                return outDocEntry;
            }
            finally
            {
                if (oPgto != null) Marshal.ReleaseComObject(oPgto);
            }
        }

        /// <summary>
        /// Always throws. The message names the grouped bill, or the single installment with its
        /// document.
        /// </summary>
        private static void ThrowIfTheErrorIsInstallmentClosed(Company pDiCompany, BillOfExchange boe)
        {
            if (boe.IsInstGrouped)
            {
                throw new Exception("{0}:{1}\nProcesso: Baixa de Parcela de Boleto Agrupado: Nosso Número [{2}] "
                    .Fmt(pDiCompany.GetLastErrorCode(), pDiCompany.GetLastErrorDescription(), boe.OurNumber));

            }
            throw new Exception("{0}:{1}\nProcesso: Baixa de Parcela {2} do documento {3} , serial : {4} , boleto : {5} "
                 .Fmt(pDiCompany.GetLastErrorCode(), pDiCompany.GetLastErrorDescription(), boe.InstallmentID,
                 boe.DocEntry, boe.Document, boe.OurNumber));
        }

        /// <summary>
        /// The three date helpers differ only under DataOcorrenciaEDataCredito, where the posting
        /// and due dates use the occurrence date and the document date uses the credit date. With
        /// the occurrence on the 10th and the credit on the 12th, DataDoCredito gives the 12th to
        /// all three dates, while that mode gives the 10th, the 12th and the 10th. A missing credit
        /// date (MinValue) always falls back to the occurrence date.
        /// </summary>
        private DateTime ObterDataDeLancamentoContasReceber(ReturnBankOcurrence occr, ContractBank contractBank)
        {
            switch (contractBank.TipoDataBaixaRetornoEnum)
            {
                case DataBaixaRetornoEnum.DataDaOcorrencia:
                    return occr.OccurrenceDate;
                case DataBaixaRetornoEnum.DataDoCredito:
                    return occr.CreditDate == DateTime.MinValue ? occr.OccurrenceDate : occr.CreditDate;
                case DataBaixaRetornoEnum.DataOcorrenciaEDataCredito:
                    return occr.OccurrenceDate;
                default:
                    return occr.OccurrenceDate;
            }
        }

        /// <summary>
        /// Gives the payment's TaxDate. It is the only one of the three that uses the credit date
        /// under DataOcorrenciaEDataCredito.
        /// </summary>
        private DateTime ObterDataDoDocumentoContasReceber(ReturnBankOcurrence occr, ContractBank contractBank)
        {
            switch (contractBank.TipoDataBaixaRetornoEnum)
            {
                case DataBaixaRetornoEnum.DataDaOcorrencia:
                    return occr.OccurrenceDate;
                case DataBaixaRetornoEnum.DataDoCredito:
                    return occr.CreditDate == DateTime.MinValue ? occr.OccurrenceDate : occr.CreditDate;
                case DataBaixaRetornoEnum.DataOcorrenciaEDataCredito:
                    return occr.CreditDate == DateTime.MinValue ? occr.OccurrenceDate : occr.CreditDate;
                default:
                    return occr.OccurrenceDate;
            }
        }

        /// <summary>
        /// Gives the payment's DueDate, with the same rules as the posting date.
        /// </summary>
        private DateTime ObterDataDeVencimentoContasReceber(ReturnBankOcurrence occr, ContractBank contractBank)
        {
            switch (contractBank.TipoDataBaixaRetornoEnum)
            {
                case DataBaixaRetornoEnum.DataDaOcorrencia:
                    return occr.OccurrenceDate;
                case DataBaixaRetornoEnum.DataDoCredito:
                    return occr.CreditDate == DateTime.MinValue ? occr.OccurrenceDate : occr.CreditDate;
                case DataBaixaRetornoEnum.DataOcorrenciaEDataCredito:
                    return occr.OccurrenceDate;
                default:
                    return occr.OccurrenceDate;
            }
        }

        /// <summary>
        /// Finds the journal entry behind the incoming payment through TransId in the ORCT table.
        /// It then fills dimensions on the lines whose account type (expenses, revenues or other)
        /// the contract enables, and updates the entry. A missing entry or account throws with the
        /// "-2028" text in the message.
        /// </summary>
        private void UpdateCenterCostForJournalPayment(Company company, int sboPayDocEntry, ReturnBank returnBank, BillOfExchange boe, ContractBank contract)
        {
            string dbName = "\"" + company.CompanyDB + "\"";
            string withNoLock = " ";
            if (!Connection.Instance.IsHana)
            {
                dbName += ".";
                withNoLock = " with(nolock) ";
            }
            string sql = "SELECT \"TransId\" FROM {0}.\"ORCT\" {1} Where \"DocEntry\" = {2}".Fmt(dbName, withNoLock, sboPayDocEntry);

            int transId = Connection.Instance.SqlExecuteScalar<int>(sql);
            if (transId == 0)
                throw new Exception("{0}:{1}\nProcesso: Baixa de Parcela {2} do documento {3} , serial : {4} , boleto : {5} "
                        .Fmt("-2028", "Não encontrado lançamento contábil", boe.InstallmentID, boe.DocEntry, boe.Document, boe.OurNumber));

            JournalEntries journalEntries = company.GetBusinessObject(BoObjectTypes.oJournalEntries) as JournalEntries;
            if (!journalEntries.GetByKey(transId))
                throw new Exception("{0}:{1}\nProcesso: Baixa de Parcela {2} do documento {3} , serial : {4} , boleto : {5} "
                    .Fmt("-2028", "Não encontrado lançamento contábil", boe.InstallmentID, boe.DocEntry, boe.Document, boe.OurNumber));

            DimensionService dimensionService = new DimensionService(company.CompanyDB);
            for (int i = 0; i < journalEntries.Lines.Count; i++)
            {
                journalEntries.Lines.SetCurrentLine(i);
                ChartOfAccounts pAccount = company.GetBusinessObject(BoObjectTypes.oChartOfAccounts) as ChartOfAccounts;
                if (!pAccount.GetByKey(journalEntries.Lines.AccountCode))
                    throw new Exception("{0}:{1}\nProcesso: Baixa de Parcela {2} do documento {3} , serial : {4} , boleto : {5} "
                     .Fmt("-2028", "Não encontrado conta do lançamento contábil", boe.InstallmentID,
                     boe.DocEntry, boe.Document, boe.OurNumber));

                if (contract.UpdateJournalEntryExpenses && pAccount.AccountType == BoAccountTypes.at_Expenses ||
                    contract.UpdateJournalEntryRevenues && pAccount.AccountType == BoAccountTypes.at_Revenues ||
                    contract.UpdateJournalEntryOther && pAccount.AccountType == BoAccountTypes.at_Other)
                {
                    dimensionService.FillJournalByReturn(journalEntries, returnBank);
                }
            }

            if (journalEntries.Update() != 0)
            {
                throw new Exception("{0}:{1}\nProcesso: Baixa de Parcela {2} do documento {3} , serial : {4} , boleto : {5} "
                        .Fmt(company.GetLastErrorCode(), company.GetLastErrorDescription(), boe.InstallmentID, boe.DocEntry, boe.Document, boe.OurNumber));
            }
        }

        /// <summary>
        /// The journal document type has no document table, so a document is built from the bill's
        /// own fields. The contract's JournalMemo template is then filled from that document and
        /// the return.
        /// </summary>
        private string GetJournalMemoFields(ContractBank pContract, ReturnBank pReturnBank, BillOfExchange pBillOfExchange, ReturnBankOcurrence pReturnBankOcurrence, string pCompanyDb)
        {
            Document oDocument;
            if (pBillOfExchange.DocType.To<int>() != _oDocumentObjectTypeLcm)
            {
                oDocument = B1Helper.GetDocument(pBillOfExchange.DocEntry, (eDocumentObjectType)pBillOfExchange.DocType.To<int>(), pCompanyDb);
            }
            else
            {
                oDocument = new Document()
                {
                    CardCode = pBillOfExchange.CardCode,
                    CardName = pBillOfExchange.CardName,
                    Serial = pBillOfExchange.Document.To<int>(),
                    DocEntry = pBillOfExchange.DocEntry
                };

            }

            var Dictionary = GetJournalMemoFields(oDocument, pReturnBank);
            var stringTemplate = new StringTemplate(Dictionary, pContract.JournalMemo);
            return stringTemplate.GetString();
        }

        /// <summary>
        /// Supplies the values the memo template can use: card code and name, serial, DocEntry and
        /// the return's ID, each keyed by its field name.
        /// </summary>
        public Dictionary<string, object> GetJournalMemoFields(Document pDocument, ReturnBank pReturnBank)
        {
            Dictionary<string, object> oDictionary = new Dictionary<string, object>
            {
                { Document.FieldsName.CardCode, pDocument.CardCode },
                { Document.FieldsName.CardName, pDocument.CardName },
                { Document.FieldsName.Serial, pDocument.Serial },
                { Document.FieldsName.DocEntry, pDocument.DocEntry },
                { ReturnBank.FieldsName.ID, pReturnBank.ID }
            };

            return oDictionary;
        }

        private ContractBankCompany GetContractCompany(int pContratId, int pCompanyId)
        {
            ContractBankCompany cCont = DbMeldeVel.CreateObject<ContractBankCompany>();
            if (!cCont.GetByKey(pContratId, pCompanyId))
                throw new Exception("Não encontrado o contrato : [{0}] para empresa [{1}]"
                    .Fmt(pContratId, pCompanyId));

            return cCont;
        }

        /// <summary>
        /// Returns the bill-link columns of every occurrence of one return.
        /// </summary>
        public DataTable GetByRetornOfBankWithBoe(int pReturn)
        {
            ReturnBankOcurrence oRetO = DbMeldeVel.CreateObject<ReturnBankOcurrence>();

            TableQuery query = new TableQuery(oRetO, true, "T0");
            query.Fields.Add(oRetO.Collumns[ReturnBankOcurrence.FieldsName.DocType]);
            query.Fields.Add(oRetO.Collumns[ReturnBankOcurrence.FieldsName.CompanyId]);
            query.Fields.Add(oRetO.Collumns[ReturnBankOcurrence.FieldsName.CardCode]);
            query.Fields.Add(oRetO.Collumns[ReturnBankOcurrence.FieldsName.CardName]);
            query.Fields.Add(oRetO.Collumns[ReturnBankOcurrence.FieldsName.DocEntry]);
            query.Fields.Add(oRetO.Collumns[ReturnBankOcurrence.FieldsName.Document]);
            query.Fields.Add(oRetO.Collumns[ReturnBankOcurrence.FieldsName.InstallmentId]);
            query.Fields.Add(oRetO.Collumns[ReturnBankOcurrence.FieldsName.IsInstGrouped]);
            query.Where.Add(new QueryParam(oRetO.Collumns[ReturnBankOcurrence.FieldsName.ReturnOfBank], pReturn));

            return oRetO.GetData(query);
        }

        /// <summary>
        /// Returns the journal entries recorded for a return by AddJournalEntry.
        /// </summary>
        public DataTable GetByRetornOfBankWithAccounting(int pReturn)
        {
            ReturnBankAccountingEntry accounting = DbMeldeVel.CreateObject<ReturnBankAccountingEntry>();
            return accounting.GetByReturn(pReturn);
        }

        /// <summary>
        /// Returns false for the journal document type. Otherwise it counts rows of the document's
        /// master table with the given DocEntry and status 'C', and converts the count to bool. On
        /// HANA, bracket quoting and the db..table form are rewritten into the double-quoted
        /// db.table form.
        /// </summary>
        public bool IsDocumentClosed(string companyDb, int pDocEntry, eDocumentObjectType pDocumentObjectType)
        {
            if (!ValidateDocumentObjectType(pDocumentObjectType)) return false;

            string strTableName = DocumentObjectType.GetTableNameMaster(pDocumentObjectType, companyDb);
            if (Connection.Instance.IsHana)
            {
                strTableName = strTableName.Replace("[", "\"");
                strTableName = strTableName.Replace("]", "\"");
                strTableName = strTableName.Replace("..", ".");
            }
            var sql = "Select count(1) From {0}  Where \"DocEntry\" = {1} And \"DocStatus\" = 'C'".Fmt(strTableName, pDocEntry);
            return Connection.Instance.SqlExecuteScalar<bool>(sql);
        }

        /// <summary>
        /// Returns false for the journal document type. It throws when the type is not defined in
        /// eDocumentObjectType or is None, naming the numeric type.
        /// </summary>
        private bool ValidateDocumentObjectType(eDocumentObjectType pDocumentObjectType)
        {
            if (pDocumentObjectType.To<int>() == _oDocumentObjectTypeLcm)
            {
                return false;
            }

            if (!Enum.IsDefined(typeof(eDocumentObjectType), pDocumentObjectType) || pDocumentObjectType == eDocumentObjectType.None)
                throw new Exception("Existem boletos identificados com tipo de documento de origem [{0}] incompatível com o Add-on!".Fmt(pDocumentObjectType.To<int>()));

            return true;
        }

        /// <summary>
        /// Checks the installment table named by the document's table suffix plus "6" for a row
        /// with the installment id whose InsTotal less PaidToDate is 0. Outside HANA the database
        /// name gets a second dot for the db..table form.
        /// </summary>
        public bool IsInstallmentPayed(string companyDb, int pDocEntry, int instllmentId, eDocumentObjectType pDocumentObjectType)
        {
            if (!ValidateDocumentObjectType(pDocumentObjectType)) return false;

            string databaseName = "\"" + companyDb + "\"";
            if (!Connection.Instance.IsHana)
            {
                databaseName += ".";
            }
            var sql = "Select Count(1) From {0}.\"{1}6\" Where \"DocEntry\" = {2} And \"InstlmntID\" = {3}  And (\"InsTotal\" - \"PaidToDate\") = 0 ".Fmt(databaseName,
                DocumentObjectType.GetTableNameSufix(pDocumentObjectType), pDocEntry, instllmentId);
            return Connection.Instance.SqlExecuteScalar<bool>(sql);
        }

        public CompanyLocal GetCompany(int pCompanyId)
        {
            return DbMeldeVel.GetByKey<CompanyLocal>(pCompanyId, "Empresa");
        }

        /// <summary>
        /// These are the three statuses that lead to an incoming payment. ValidateReturn and
        /// ProcessDownloadsTitles both use this set.
        /// </summary>
        public bool HaveToAddPayment(BoeStatusEnum status)
        {
            return status == BoeStatusEnum.Downloaded || status == BoeStatusEnum.DiscountDown || status == BoeStatusEnum.LowOnRegistry;
        }

        /// <summary>
        /// Compares the database name of the given company with the logged-in one.
        /// </summary>
        public bool EhAMesmaCompanyDb(int companyId, CompanyLocal companyLogada)
        {
            return DbMeldeVel.GetByKey<CompanyLocal>(companyId).CompanyDb == companyLogada.CompanyDb;
        }

        /// <summary>
        /// One journal line before grouping. PrjCode, DateOcrr and BplId decide which entry the
        /// line lands in, and AccountCode and ItemFormulario decide which line it is summed into.
        /// </summary>
        private class JournalEntry
        {
            public string PrjCode { get; set; }
            public DateTime DateOcrr { get; set; }
            public string AccountCode { get; set; }
            public decimal Credit { get; set; }
            public decimal Debit { get; set; }
            public int BplId { get; set; }
            public int ItemFormulario { get; set; }
        }

        private static readonly ILog Log = LogManager.GetLogger(typeof(ReturnBankService).Name);

        #region LAYOUT CNAB400
        /// <summary>
        /// Writes the literal "COBRANCA" and "237" into two fixed spans of the header record
        /// through InsertWithRemove.
        /// </summary>
        internal static string ObterHeader(string linha)
        {
            string correcaoHeaderBrarovel = linha.InsertWithRemove(12, 19, "COBRANCA");
            correcaoHeaderBrarovel = correcaoHeaderBrarovel.InsertWithRemove(77, 79, "237");
            return correcaoHeaderBrarovel;
        }
        #endregion

        #region BANCO ABC
        /// <summary>
        /// Writes "341" into the span InsertWithRemove(1, 3) covers. The same replacement is used
        /// for type '1' records and for every other record.
        /// </summary>
        internal static string ObterHeaderComBancoAbc(string linha)
        {
            string correcaoHeaderAbcCorrespondenteItau = linha.InsertWithRemove(1, 3, "341");
            return correcaoHeaderAbcCorrespondenteItau;
        }

        internal static string ObterLinha1ComBancoAbc(string linha)
        {
            string correcaoLinha1AbcCorrespondenteItau = linha.InsertWithRemove(1, 3, "341");
            return correcaoLinha1AbcCorrespondenteItau;
        }

        /// <summary>
        /// Replaces the leading code span with "341". It then copies the three characters at offset
        /// 43 of the original line into the span that starts at 38.
        /// </summary>
        internal static string ObterLinha3SegmentoTComBancoAbc(string linha)
        {
            string correcaoLinha3SegmentoTAbcCorrespondenteItau = linha.InsertWithRemove(1, 3, "341");
            string numeroBanco = linha.Substring(43, 3);
            correcaoLinha3SegmentoTAbcCorrespondenteItau = correcaoLinha3SegmentoTAbcCorrespondenteItau.InsertWithRemove(38, 40, numeroBanco);
            return correcaoLinha3SegmentoTAbcCorrespondenteItau;
        }

        #endregion
    }
}
