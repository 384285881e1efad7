/*
 * Builds the CobreBemX account objects and per-slip documents used both to print bank slips and to
 * write remittance files, drawing on bank contracts, the company database and the slips
 * themselves. GetContaCorrente sets up a ContaCorrente from one contract: license file, branch and
 * account, our-number range, images, HTML layouts, address and bank-specific data entries.
 * GetDocumentoCobranca then adds one IDocumentoCobranca per slip to that account, with payer data,
 * dates, discounts, fine, interest and protest instructions, and entries for correspondent banks.
 * The private IsRemittance property is set by GetContaCorrente and read later by
 * AtribuirImagemMultaJuros, so the account must be built before its documents on the same
 * instance. GetContractBank finds the contract for a company and payment method, and
 * RecalcularBoletos combines these steps to recompute digitable lines and save the slips whose
 * line changed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using CobreBemX;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Archives;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.BillOfExchanges.NotaFiscal;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.ContractsBanks;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Extensions;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.InstructionsProtest;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Sbo;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Scripts;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Servico.Extensions;
using static MeldeVel.Infra.Tipos.Extensoes.ExtencoesParaArquivos;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Servico.Exceptions;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Settings;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.ReturnsOfBank;
using Obberel.DI;
using Obberel.DI.B1.Administrations;
using Obberel.DI.B1.BusinessPartners;
using Obberel.DI.B1.BusinessPlaces;
using Obberel.DI.B1.Counties;
using Obberel.DI.B1.Documents;
using Obberel.DI.B1.Helpers;
using Obberel.DI.B1.Banks;
using Obberel.Framework;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Companies;
using log4net;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.BillOfExchanges
{
    public class BillOfExchangeHelper
    {
        /// <summary>
        /// Layout names compared with contract layout strings. LayoutForDebitoCc and
        /// LayoutDebitoCcCnab240 are compared after Trim and ToUpper in GetDebitBranchAccount, and
        /// LayoutForDebitoCc after ToUpper only in ObterCodigodoConvenio. LayoutCaixaSigcb240 is
        /// compared with Equals, so case and spaces must match exactly there.
        /// </summary>
        private const string LayoutForDebitoCc = "DEBITOCC";
        /// <summary>
        /// Written into instruction 1 by FlagLayoutRemessa and into instruction 2 by
        /// ProtestoDiasUteis. Both run only on the IsItau CNAB400 remittance path in
        /// ChecaItauRemessaCnab400.
        /// </summary>
        private const string InstrucaoCobrancaItauCnab400ProtestarAposXxDiasUteisDoVencimentoSemAvisoAoSacado = "35";
        /// <summary>
        /// Matched with Contains against the account's bank name, so any bank name that includes
        /// this text passes the check in VerificaSafraComoCorrespondenteItauCarteira109.
        /// </summary>
        private const string BancoSafra = "BANCO SAFRA";
        /// <summary>
        /// The wallet code is compared with Equals, so only this exact text matches, with no
        /// trimming or padding.
        /// </summary>
        private const string CarteiraCodigo109 = "109";
        private const string LayoutFebraban240 = "FEBRABAN240";
        private const string LayoutDebitoCcCnab240 = "DEBITO240";
        private const string LayoutCnab400 = "CNAB400";
        /// <summary>
        /// Written as the "TipoOperacao" data entry when the account matches IsBancoNordeste and
        /// its wallet equals CodigoCarteira4.
        /// </summary>
        private const string CodigoOperacao21 = "21";
        private const string CodigoCarteira4 = "4";
        private const string LayoutCaixaSigcb240 = "SIGCB240";
        /// <summary>
        /// Used only through GeraLogSeForChamadoPelaApiEmDebug, so nothing is logged unless
        /// ChamadoPelaApiEmDebug is true.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger(typeof(BillOfExchangePrint));
        /// <summary>
        /// One ContractService per helper, used for most bank checks. GetContaCorrente and
        /// GetDebitBranchAccount also create their own instances for some checks.
        /// </summary>
        private readonly ContractService _contractService = new ContractService();
        /// <summary>
        /// Loaded once when the helper is built. ObtemQuemEmiteBoleto reads
        /// EnableConfigBpBoeGeneretedBy from it, so a changed setting needs a new helper.
        /// </summary>
        private readonly Setting _setting = Setting.GetSetting(true);
        /// <summary>
        /// The data-line description used as a key:
        /// VerificaNecessidadeDeAdicionarConvenioLiderParaOBancoDoBrasil adds a line with this
        /// description only when none exists yet.
        /// </summary>
        private string _VALOR_DO_CAMPO_PARA_CODIGO_CONVENIO_LIDER_DO_BANCO_DO_BRASIL = "CodigoConvenioLider";
        /// <summary>
        /// Compared with the length of the account's transferor mask to decide whether the lead
        /// agreement line is needed.
        /// </summary>
        private readonly int _tamanhoMascaraConvenio7Digitos = 7;

        /// <summary>
        /// Remittance action compared in AtribuirProtestoCustomizado. For IsBancoDoBrasil accounts
        /// any non-empty action other than this one clears instructions 1 and 2 and the protest
        /// days.
        /// </summary>
        private readonly string _remitenceActionRemitence = "01";

        /// <summary>
        /// Set on each GetContaCorrente call and read by AtribuirImagemMultaJuros. When one helper
        /// builds several accounts, the last call decides whether fine and interest texts are
        /// written. GetDocumentoCobranca's isRemitance argument does not change it.
        /// </summary>
        private bool IsRemittance { get; set; }

        /// <summary>
        /// When true, each step of GetContaCorrente and ObterEnderecoDoCedente writes a debug
        /// message through Log.
        /// </summary>
        public bool ChamadoPelaApiEmDebug { get; set; }

        /// <summary>
        /// Removes canceled slips from the caller's list in place and returns whether any were
        /// removed. The canceled ones are first copied to a separate list, because removing while
        /// enumerating the Where query would invalidate the enumeration. An empty list returns
        /// false.
        /// </summary>
        public bool AlertIfCanceledBoes(List<BillOfExchange> boes)
        {
            List<BillOfExchange> cancelled = boes.Where(b => b.Status == BoeStatusEnum.Canceled).ToList();
            foreach (BillOfExchange boe in cancelled)
            {
                boes.Remove(boe);
            }

            bool found = cancelled.Any();

            return found;
        }


        /// <summary>
        /// Builds a new ContaCorrente on each call, with nothing cached. Validation failures (our
        /// number, license, address) throw before the account is returned. Example:
        /// RecalcularBoletos calls this once per slip, so the license file and images are prepared
        /// again for each slip. pIsRemmittance switches remittance account, custom layouts,
        /// demonstrative handling and fine texts.
        /// </summary>
        public ContaCorrente GetContaCorrente(ContractBank contractBank, BoeModeEnum boeMode, bool pIsRemmittance = false)
        {
            // Stored first so that later GetDocumentoCobranca calls on this helper see the mode
            // the account was built for.
            IsRemittance = pIsRemmittance;
            // The thread apartment state is logged only in debug mode.
            GeraLogSeForChamadoPelaApiEmDebug(
                $"Tipo de Thread[{Thread.CurrentThread.GetApartmentState()}]");
            GeraLogSeForChamadoPelaApiEmDebug(
                $"Criando o ContaCorrente do contrato {contractBank.ID} no GetContaCorrente");
            // Created before validation. If a check below throws, the account is just dropped.
            var contaCorrente = new ContaCorrente();
            // Begin, end and next our number must all be filled before the account is built, or
            // this throws.
            CheckIfOurNumberExists(contractBank);

            GeraLogSeForChamadoPelaApiEmDebug(
                $"Obtendo licença do contrato {contractBank.ID} no GetContaCorrente");
            // The license is chosen by mode. For ABC remittances it is replaced by the Warranty
            // mode license before the null check, so a missing Warranty license also fails here.
            ContractBankLicense license = contractBank.Licenses.FirstOrDefault(p => p.ModeIdEnum == boeMode);
            // The mode record is used only for its description in the missing-license message.
            var mode = DbMeldeVel.GetByKey<BoeMode>(boeMode.To<int>());

            // The company and its bank are loaded only to ask IsBancoAbc about the bank code.
            var companyLocal = DbMeldeVel.GetByKey<CompanyLocal>(contractBank.CompanyID);
            Bank bancoDoSap = this._contractService.ObterBancoDoSap(contractBank, companyLocal);

            if (IsRemittance && _contractService.IsBancoAbc(bancoDoSap.BankCode))
            {
                license = contractBank.Licenses.FirstOrDefault(p => p.ModeIdEnum == BoeModeEnum.Warranty);
            }

            // The message names the requested mode, even when the Warranty license was the one
            // looked for and is missing.
            ValidaLicensaEstaNula(license, mode);

            GeraLogSeForChamadoPelaApiEmDebug(
                $"Criando o ContractService do contrato {contractBank.ID} no GetContaCorrente");
            // A second ContractService, used below for the IsCitiBank check and
            // IsOtherInfoInLicense.
            var contService = new ContractService();

            GeraLogSeForChamadoPelaApiEmDebug(
                $"Setando a licença para a ContaCorrente do contrato {contractBank.ID} no GetContaCorrente");
            // Passed by ref to CreateFile, which may replace the local reference. The resulting
            // path becomes ArquivoLicenca.
            Archive adeia = license?.Archive;
            // The license archive is written to the temp folder, and the library reads the license
            // from that path.
            SetLicenseFile(contaCorrente,
                ArchiveService.CreateFile(ref adeia,
                    Path.GetTempPath(), false, true));

            // Remittances with a separate remittance account enabled use that branch and account.
            // Every other case uses the contract's main ones.
            VerificaRemessaContratoAtivo(contractBank, pIsRemmittance, contaCorrente);

            // NumeroBanco is not assigned in this method before this point, so the value
            // ObterCodigodoConvenio reads is whatever the account holds after the license file is
            // set.
            contaCorrente.CodigoCedente = ObterCodigodoConvenio(contractBank, contaCorrente);

            // CheckIfOurNumberExists has already ensured these three values are non-empty. Their
            // order and format are not checked here.
            contaCorrente.InicioNossoNumero = contractBank.BeginOurNumber;
            contaCorrente.FimNossoNumero = contractBank.EndOurNumber;
            contaCorrente.ProximoNossoNumero = contractBank.NextOurNumber;

            // The payment place is overwritten only when the contract text is not blank. Otherwise
            // the account keeps its current value.
            ValidaPlacePaymentNaoEstaVazio(contractBank, contaCorrente);

            GeraLogSeForChamadoPelaApiEmDebug(
                $"Extraindo as imagens do banco para o contrato {contractBank.ID} no GetContaCorrente");
            // Either the custom image set for this contract or the default images folder. The same
            // folder receives the logo and is passed to the library as the barcode images path.
            var dirImages = contractBank.UseCustomImageForBanks ?
                BillOfExchangeImages.ExtractImagesCustomsAndGetPath(contractBank.CustomImageForBanksId)
                : BillOfExchangeImages.GetPathImages();

            // When the logo path does not point to an existing file, ArquivoLogotipo is left
            // untouched.
            if (contractBank.PathForImageLogo.VerificaSeOArquivoExiste())
            {
                // Only the file name is kept. Two logos with the same name in different folders
                // map to the same target file in the images folder.
                string logotipo = new FileInfo(contractBank.PathForImageLogo).Name;
                logotipo = Path.Combine(dirImages, logotipo);
                // The logo is copied into the images folder only when it differs, so an unchanged
                // file is not rewritten for every slip.
                if (!contractBank.PathForImageLogo.VerificaSeOsArquivosSaoIguais(logotipo))
                    File.Copy(contractBank.PathForImageLogo, logotipo, true);
                contaCorrente.PadroesBoleto.PadroesBoletoImpresso.ArquivoLogotipo = logotipo;
            }


            // Banrisul gets the "Agencia4Digitos" flag set to "S" on every account built here.
            if (_contractService.IsBanrisul(contaCorrente.NumeroBanco))
            {
                // Adding to MeusDados returns the new entry, which is then filled with name and
                // value.
                var myData = contaCorrente.MeusDados.Add;
                myData.Nome = "Agencia4Digitos";
                myData.Valor = "S";
            }

            // Set after the logo step, from the same folder chosen above.
            contaCorrente.PadroesBoleto.PadroesBoletoImpresso.CaminhoImagensCodigoBarras = dirImages;
            // The contract's slip layout name. VerificaLayoutCustomizado and
            // AtualizaCampanhaLayoutPersonalizado look for "Personalizado" and "Verso" inside this
            // same name.
            contaCorrente.PadroesBoleto.PadroesBoletoImpresso.LayoutBoleto = contractBank.LayoutBOE;

            GeraLogSeForChamadoPelaApiEmDebug(
                $"Verificando o Layout Customizado o contrato {contractBank.ID} no GetContaCorrente");
            // Custom HTML layouts are loaded only for printing, never for remittance files.
            if (!pIsRemmittance)
            {
                // Reads the contract's stored HTML bytes as UTF-8 into the receipt or back layout.
                VerificaLayoutCustomizado(contractBank, contaCorrente);
            }

            GeraLogSeForChamadoPelaApiEmDebug(
                $"Obtendo endereço do cendente do contrato {contractBank.ID} no GetContaCorrente");
            // Throws a wrapped exception when the company address cannot be read, which stops
            // building the account.
            AdministrationExtension company = ObterEnderecoDoCedente(contractBank);

            // Example: AddrType "Rua", Street "Alfa", StreetNo "10", ZipCode "12345", Block
            // "Centro", City "Cidade" and State "UF" give "Rua Alfa, 10, CEP: 12345 - Centro,
            // Cidade - UF". Null fields leave nothing between the separators.
            contaCorrente.PadroesBoleto.IdentificacaoCedente = FormataIdentificacaoCedente(company);

            // Sets demonstrative and cashier instructions, except for IsCitiBank remittances.
            VerificaRemessaBanco(contractBank, pIsRemmittance, contService, contaCorrente);

            // LayoutBanco runs after VerificaLayoutCustomizado. When the contract layout loads,
            // its stream overwrites any receipt HTML set before.
            LayoutBanco(contractBank, contaCorrente);

            // Runs after the IsBanrisul entry, so the contract's data lines, including any lead
            // agreement line added here, come after it in MeusDados.
            SetContractDataLines(contractBank, contaCorrente);

            // Return and remittance layout names are copied as stored in the contract.
            contaCorrente.ArquivoRetorno.Layout = contractBank.LayoutReturn;

            contaCorrente.ArquivoRemessa.Layout = contractBank.LayoutRemittance;

            // The first three characters of the bank number decide whether branch and other-info-1
            // come from the license instead of the contract.
            bool possuiAgenciaContaCorrente =
                contService.IsOtherInfoInLicense(contaCorrente.NumeroBanco.Substring(0, 3));

            // possuiAgenciaContaCorrente comes from the first three characters of NumeroBanco, so
            // a bank number shorter than three characters makes Substring throw. When it is true,
            // other-info-1 comes from the license.
            contaCorrente.OutroDadoConfiguracao1 =
                VerificaDadoConfiguracao1(contractBank, possuiAgenciaContaCorrente, license);

            // With license data the branch is the license branch. Otherwise the branch set by
            // VerificaRemessaContratoAtivo stays.
            contaCorrente.CodigoAgencia = VerificaCodigoAgencia(possuiAgenciaContaCorrente, license, contaCorrente);

            // Other-info-2 always comes from the contract here. Only the check below may replace
            // it.
            contaCorrente.OutroDadoConfiguracao2 = contractBank.OtherInfo2;

            // This must run last. For Safra acting as Itau with wallet 109 it overrides branch,
            // account and other-info values set above.
            VerificaSafraComoCorrespondenteItauCarteira109(contaCorrente, contractBank);

            GeraLogSeForChamadoPelaApiEmDebug(
                $"Retornando a conta corrrente  do contrato {contractBank.ID} no GetContaCorrente");
            return contaCorrente;
        }

        /// <summary>
        /// All three conditions must hold: IsItau on the bank number, BancoSafra in the bank name
        /// and wallet CarteiraCodigo109. Any one failing leaves the account as built.
        /// </summary>
        private void VerificaSafraComoCorrespondenteItauCarteira109(ContaCorrente contaCorrente,
            ContractBank contractBank)
        {
            if (!_contractService.IsItau(contaCorrente.NumeroBanco)
                || !contaCorrente.NomeBanco.Contains(BancoSafra)
                || !contaCorrente.CodigoCarteira.Equals(CarteiraCodigo109)
            )
                return;

            if (!String.IsNullOrEmpty(contractBank.OtherInfo1))
            {
                // Dashes are removed from OtherInfo1 before it becomes both the branch and
                // other-info-1.
                contaCorrente.OutroDadoConfiguracao1 = contractBank.OtherInfo1.RemoveCharacter("-", "");
                // The branch is replaced too, which also overrides a remittance branch set by
                // VerificaRemessaContratoAtivo.
                contaCorrente.CodigoAgencia = contractBank.OtherInfo1.RemoveCharacter("-", "");
            }

            if (!String.IsNullOrEmpty(contractBank.OtherInfo2))
            {
                contaCorrente.OutroDadoConfiguracao2 = contractBank.OtherInfo2;
                // The account number is replaced by OtherInfo2 as is, with no dash removal, unlike
                // OtherInfo1 above.
                contaCorrente.NumeroContaCorrente = contractBank.OtherInfo2;
            }
        }

        /// <summary>
        /// Keeps the debug check in one place so callers only pass the message text.
        /// </summary>
        private void GeraLogSeForChamadoPelaApiEmDebug(string mensagem)
        {
            if (ChamadoPelaApiEmDebug)
                Log.Debug(
                    mensagem);
        }

        /// <summary>
        /// Returns TransferorCode unchanged unless the remittance layout is DEBITOCC (any case) and
        /// IsBancoDoBrasil matches. Only that combination reformats the code.
        /// </summary>
        private string ObterCodigodoConvenio(ContractBank contractBank, ContaCorrente contaCorrente)
        {
            if (contractBank.LayoutRemittance.ToUpper() != LayoutForDebitoCc)
                return contractBank.TransferorCode;

            if (!this._contractService.IsBancoDoBrasil(contaCorrente.NumeroBanco))
                return contractBank.TransferorCode;

            // The name says seven, but the value used is 5.
            var mascaraConvenio7 = 5;
            // Pads on the left, so the number keeps its digits at the right end.
            var caractereParaPreenchimento = '0';
            // For Banco do Brasil debit-account layouts the transferor code is read as an integer,
            // then padded and cut to 5 characters. Example: "123" gives "00123", while "1234567"
            // keeps "12345". A non-numeric code depends on how To<int> handles it.
            var codigoCedente = contractBank.TransferorCode.To<int>().ToString()
                .PadLeft(mascaraConvenio7, caractereParaPreenchimento)
                .Substring(0, mascaraConvenio7);

            return codigoCedente;
        }

        /// <summary>
        /// Both checks use case-sensitive Contains on the layout name. A "Verso" layout whose back
        /// HTML is null falls to the receipt branch and loads Layout instead.
        /// </summary>
        private static void VerificaLayoutCustomizado(ContractBank contractBank, ContaCorrente conta)
        {
            // Layout names without "Personalizado" keep the library's standard layout, and no HTML
            // is set.
            if (!contractBank.LayoutBOE.Contains("Personalizado")) return;

            if (contractBank.LayoutBOE.Contains("Verso") && contractBank.LayoutVerso != null)
            {
                // The stored bytes are decoded as UTF-8, so the layout text must be saved in that
                // encoding.
                conta.PadroesBoleto.PadroesBoletoImpresso.PadroesVersoBoleto.HTMLVersoPersonalizado =
                    System.Text.Encoding.UTF8.GetString(contractBank.LayoutVerso.ToArray());
            }
            else if (contractBank.Layout != null)
            {
                conta.PadroesBoleto.PadroesBoletoImpresso.HTMLReciboPersonalizado =
                    System.Text.Encoding.UTF8.GetString(contractBank.Layout.ToArray());
            }
        }

        /// <summary>
        /// Replaces every "&lt;#IMAGEMCAMPANHA&gt;" tag with an image tag. It returns an empty
        /// string when there is no image path or neither dimension is positive, and callers then
        /// keep their layout unchanged. One positive dimension is enough to go on.
        /// </summary>
        private static string ObterLayoutPersonalizadoComImagemDeCampanha(ContractBank contractBank,
            string layoutPersonalizado)
        {
            if (contractBank.CampaignImagePath == null)
                return string.Empty;

            if (contractBank.CampaignImageDimensionWidth <= 0 &&
                contractBank.CampaignImageDimensionHeight <= 0)
                return string.Empty;

            var imageName = "";
            // When the file is missing, imageName stays empty and the tag is built with an empty
            // src.
            if (contractBank.CampaignImagePath.VerificaSeOArquivoExiste())
            {
                // Always the default images folder, even when GetContaCorrente used a custom image
                // set, and the src below holds only the file name.
                var dirImages = BillOfExchangeImages.GetPathImages();
                imageName = new FileInfo(contractBank.CampaignImagePath).Name;
                var campanhaImage = Path.Combine(dirImages, imageName);
                if (!contractBank.CampaignImagePath.VerificaSeOsArquivosSaoIguais(campanhaImage))
                    File.Copy(contractBank.CampaignImagePath, campanhaImage, true);
            }

            // Example: "logo.png" with width 300 and height 0 gives <img src="logo.png"
            // width=300px  height=0px >.
            var imagemCampanha = string.Format("<img src=\"{0}\" width={1}px  height={2}px >",
                imageName,
                contractBank.CampaignImageDimensionWidth,
                contractBank.CampaignImageDimensionHeight);

            var layout = layoutPersonalizado.Replace("<#IMAGEMCAMPANHA>", imagemCampanha);

            return layout;
        }

        /// <summary>
        /// Each contract data line becomes one MeusDados entry, with the description as name.
        /// Duplicate descriptions are not merged.
        /// </summary>
        private void SetContractDataLines(ContractBank contractBank, ContaCorrente conta)
        {
            // Runs first so that the lead agreement line, when added to the contract, is part of
            // the loop below.
            VerificaNecessidadeDeAdicionarConvenioLiderParaOBancoDoBrasil(contractBank, conta);
            foreach (ContractBankData data in contractBank.BankDataLines)
            {
                CobreBemX.IMeuDado myData = conta.MeusDados.Add;
                myData.Nome = data.Description;
                myData.Valor = data.Value;
            }
        }

        /// <summary>
        /// Changes the contract object in memory, not the account. Because RecalcularBoletos reuses
        /// one contract for many slips, the existence check below keeps a single lead agreement
        /// line.
        /// </summary>
        private void VerificaNecessidadeDeAdicionarConvenioLiderParaOBancoDoBrasil(ContractBank contractBank, ContaCorrente conta)
        {
            // Only IsBancoDoBrasil accounts go on.
            if (!this._contractService.IsBancoDoBrasil(conta.NumeroBanco))
                return;

            // The lead agreement code is added only for Banco do Brasil accounts whose transferor
            // mask is 7 characters long.
            if (conta.MascaraCodigoCedente.Length != this._tamanhoMascaraConvenio7Digitos)
                return;

            // A null list is replaced by a new one stored on the contract, so Exists and Add below
            // and the caller's loop all see the same list.
            var lines = contractBank.BankDataLines;
            if (lines == null)
            {
                lines = new List<ContractBankData>();
                contractBank.BankDataLines = lines;
            }
            // Added only when missing, so repeated calls on the same contract do not duplicate the
            // entry. The value is the transferor code.
            if (!contractBank.BankDataLines.Exists(x=>x.Description == this._VALOR_DO_CAMPO_PARA_CODIGO_CONVENIO_LIDER_DO_BANCO_DO_BRASIL))
            {
                contractBank.BankDataLines
                    .Add(new ContractBankData()
                    {
                        Description = this._VALOR_DO_CAMPO_PARA_CODIGO_CONVENIO_LIDER_DO_BANCO_DO_BRASIL,
                        Value = contractBank.TransferorCode
                    });
            }
        }

        /// <summary>
        /// Address is taken from the branch when the company has a business place, otherwise from
        /// the company record. The county name then replaces the city. Any failure, including a
        /// missing company, surfaces as one Exception with the base message.
        /// </summary>
        public AdministrationExtension ObterEnderecoDoCedente(ContractBank contractBank)
        {
            try
            {
                GeraLogSeForChamadoPelaApiEmDebug(
                    $"Obtendo a companyLocal do contrato {contractBank.ID} no ObterEnderecoDoCedente");
                // The second argument travels with the lookup and its meaning is not shown. The
                // company is loaded by the contract's CompanyID.
                var companyLocal = DbMeldeVel.GetByKey<CompanyLocal>(contractBank.CompanyID, "Empresa");

                GeraLogSeForChamadoPelaApiEmDebug(
                    $"Obtendo AdministrationExtension contrato {contractBank.ID} no ObterEnderecoDoCedente");
                // Built over the company's database so GetByKey and GetCounty below read from that
                // database.
                var company = new AdministrationExtension(companyLocal.CompanyDb);

                // A company with a business place (BPLId > 0) uses the branch address. Otherwise
                // the company's own record is loaded.
                if (companyLocal.BPLId > 0)
                {
                    GeraLogSeForChamadoPelaApiEmDebug(
                        $"Obtendo Dados da Filial pelo BPLID {companyLocal.BPLId} no ObterEnderecoDoCedente");
                    // City is not copied in this branch, so for branch addresses the city comes
                    // only from the county lookup below.
                    var ba = companyLocal.CompanyDb.GetByKey<BusinessPlace>(companyLocal.BPLId, "Filial");
                    company.AddrType = ba.AddrType;
                    company.Street = ba.Street;
                    company.StreetNo = ba.StreetNo;
                    company.Block = ba.Block;
                    company.State = ba.State;
                    company.Country = ba.Country;
                    company.County = ba.County;
                    company.ZipCode = ba.ZipCode;
                }
                else
                {
                    // Loads the company record into the same object, filling all address fields
                    // including City.
                    company.GetByKey();
                }

                GeraLogSeForChamadoPelaApiEmDebug($"Obtendo Dados do municipio {company.County} no ObterEnderecoDoCedente");
                // The county code is turned into an integer before the lookup. The county name
                // found here feeds the city in the next step.
                County d = B1Helper.GetCounty(company.County.To<int>(), companyLocal.CompanyDb);

                // The county name replaces the city only when the county lookup returns a name.
                company.City = string.IsNullOrEmpty(d.Name) ? company.City : d.Name;
                return company;
            }
            catch (Exception ex)
            {
                // The original exception is replaced by one that keeps only the base message.
                throw new Exception(
                    "Erro [" + ex.GetBaseException().Message + "] ao buscar os dados de endereço da Empresa do SAP");
            }
        }

        /// <summary>
        /// inLine is true when IsOtherInfoInLicense matched the bank, and then the license branch
        /// wins over the account branch.
        /// </summary>
        private static string VerificaCodigoAgencia(bool inLine, ContractBankLicense license, ContaCorrente conta)
        {
            return inLine ? license.Branch : conta.CodigoAgencia;
        }

        /// <summary>
        /// Same rule as VerificaCodigoAgencia for other-info-1: license when inLine, contract
        /// otherwise.
        /// </summary>
        private static string VerificaDadoConfiguracao1(ContractBank contractBank, bool inLine,
            ContractBankLicense license)
        {
            return inLine ? license.OtherInfo1 : contractBank.OtherInfo1;
        }

        /// <summary>
        /// LoadLayout runs on every call. Its result and a non-null Layout are both needed, and the
        /// stream is read from its current position to the end.
        /// </summary>
        private static void LayoutBanco(ContractBank contractBank, ContaCorrente conta)
        {
            if (contractBank.LoadLayout() && contractBank.Layout != null)
                conta.PadroesBoleto.PadroesBoletoImpresso.HTMLReciboPersonalizado =
                    new StreamReader(contractBank.Layout).ReadToEnd();
        }

        /// <summary>
        /// For IsCitiBank only printing gets demonstrative and cashier instructions. Every other
        /// bank gets them in both printing and remittance.
        /// </summary>
        private static void VerificaRemessaBanco(ContractBank contractBank, bool pIsRemmittance,
            ContractService contService, ContaCorrente conta)
        {
            // Trava para que o CODIGOTRANSFERIDO DO BANCO apareça apenas no arquivo de remessa, uma vez que no layout de envio o campo fica em brancos.
            if (contService.IsCitiBank(conta.NumeroBanco))
            {
                // Remittances of this bank skip the demonstrative and cashier instructions
                // entirely.
                VerificaRemessaNaoEstaVazia(contractBank, pIsRemmittance, conta);
            }
            else
            {
                conta.PadroesBoleto.Demonstrativo = contractBank.Demonstrative;
                conta.PadroesBoleto.InstrucoesCaixa = contractBank.InstructionForBillOfExchangeMemo;
            }
        }

        private static void VerificaRemessaNaoEstaVazia(ContractBank contractBank, bool pIsRemmittance,
            ContaCorrente conta)
        {
            // Trava para que o CODIGOTRANSFERIDO DO BANCO apareça apenas no arquivo de remessa, uma vez que no layout de envio o campo fica em brancos.
            if (pIsRemmittance) return;
            // Reached only when printing.
            conta.PadroesBoleto.Demonstrativo = contractBank.Demonstrative;
            conta.PadroesBoleto.InstrucoesCaixa = contractBank.InstructionForBillOfExchangeMemo;
        }

        /// <summary>
        /// Throws a plain Exception naming the mode description. A null mode would fail while
        /// building the message.
        /// </summary>
        private static void ValidaLicensaEstaNula(ContractBankLicense license, BoeMode mode)
        {
            if (license == null)
                throw new Exception("Não encontrado licença na modalidade [{0}]".Fmt(mode.Description));
        }

        /// <summary>
        /// Null, empty or whitespace payment place leaves LocalPagamento as it was.
        /// </summary>
        private static void ValidaPlacePaymentNaoEstaVazio(ContractBank contractBank, ContaCorrente conta)
        {
            if (!string.IsNullOrWhiteSpace(contractBank.PlacePayment))
                conta.LocalPagamento = contractBank.PlacePayment;
        }

        /// <summary>
        /// The remittance branch and account are used only when both the call is a remittance and
        /// the contract enables them. Printing always uses the main ones.
        /// </summary>
        private static void VerificaRemessaContratoAtivo(ContractBank contractBank, bool pIsRemmittance,
            ContaCorrente conta)
        {
            if (pIsRemmittance && contractBank.RemittanceAccountEnabled)
            {
                conta.CodigoAgencia = contractBank.RemittanceBranch;
                conta.NumeroContaCorrente = contractBank.RemittanceAccount;
            }
            else
            {
                conta.CodigoAgencia = contractBank.Branch;
                conta.NumeroContaCorrente = contractBank.Account;
            }
        }

        /// <summary>
        /// Plain concatenation with fixed separators. Empty fields produce doubled separators such
        /// as ", ,".
        /// </summary>
        private static string FormataIdentificacaoCedente(AdministrationExtension company)
        {
            return company.AddrType + " " + company.Street + ", " +
                   company.StreetNo + ", CEP: " + company.ZipCode + " - " +
                   company.Block + ", " + company.City + " - " +
                   company.State;
        }

        /// <summary>
        /// Only presence is checked. Order, range and numeric form of begin, end and next are not
        /// validated here.
        /// </summary>
        private static void CheckIfOurNumberExists(ContractBank contractBank)
        {
            if (string.IsNullOrEmpty(contractBank.BeginOurNumber) ||
                string.IsNullOrEmpty(contractBank.EndOurNumber) ||
                string.IsNullOrEmpty(contractBank.NextOurNumber))
                throw new Exception("Os valores de nosso número devem sempre serem preenchidos, verifique o contrado!");
        }

        /// <summary>
        /// Queries contracts by company and payment method code. More than one throws, exactly one
        /// is returned, and none returns null, unless validateIfNullContract sends it to the
        /// company-group lookup, which throws when that also fails.
        /// </summary>
        public ContractBank GetContractBank(int companyId, string pPayCode, bool validateIfNullContract = true)
        {
            // Loaded up front only for the error messages of the two checks below.
            var company = DbMeldeVel.GetByKey<CompanyLocal>(companyId, "Empresa");

            ContractBank objContract = DbMeldeVel.CreateObject<ContractBank>();

            var query = new TableQuery(objContract, false);

            query.Where.Add(new QueryParam(objContract.Collumns[ContractBank.FieldsName.CompanyID], companyId));
            query.Where.Add(new QueryParam(objContract.Collumns[ContractBank.FieldsName.PayMethCode], pPayCode));

            List<ContractBank> contracts = objContract.FillCollection<ContractBank>(query, null);

            // More than one contract for the company and payment method is a configuration error.
            // SingleOrDefault below relies on this check.
            ComMaisDeUmContrato(pPayCode, contracts, company);

            // At most one item remains after ComMaisDeUmContrato, so SingleOrDefault cannot throw
            // here.
            ContractBank contrato = contracts.SingleOrDefault();

            if (validateIfNullContract)
                contrato = ContratoNulo(companyId, pPayCode, contrato, company);

            return contrato;
        }

        /// <summary>
        /// Looks up by contract ID only and returns null when none exists, with no group fallback.
        /// </summary>
        public ContractBank GetContractBank(int contratoId)
        {
            var dbContract = DbMeldeVel.CreateObject<ContractBank>();
            var query = new TableQuery(dbContract, false);
            query.Where.Add(new QueryParam(dbContract.Collumns[ContractBank.FieldsName.ID], contratoId));
            return dbContract.FillCollection<ContractBank>(query, null).FirstOrDefault();
        }

        private static ContractBank ContratoNulo(int companyId, string pPayCode, ContractBank contrato, CompanyLocal company)
        {
            // Without a direct contract, the company-group link is tried next. Only after both
            // lookups fail does it throw ContractNotFoundException.
            if (contrato == null)
            {
                // The group link table is queried with the same company and payment method code.
                ContractBankCompany objContractGroup = DbMeldeVel.CreateObject<ContractBankCompany>();

                TableQuery qGroup = new TableQuery(objContractGroup, false);

                qGroup.Where.Add(new QueryParam(objContractGroup.Collumns[ContractBankCompany.FieldsName.CompanyID],
                    companyId));
                qGroup.Where.Add(new QueryParam(objContractGroup.Collumns[ContractBankCompany.FieldsName.PayMethCode],
                    pPayCode));

                // Only the first matching link is used when several exist.
                ContractBankCompany contractGroup =
                    objContractGroup.FillCollection<ContractBankCompany>(qGroup, null).FirstOrDefault();

                // A link whose contract ID cannot be loaded leaves contrato null and leads to the
                // throw below.
                if (contractGroup != null)
                    contrato = DbMeldeVel.GetByKey<ContractBank>(contractGroup.ContractBank);
            }

            // Reached with null both when no link exists and when the linked contract could not be
            // loaded.
            if (contrato == null)
                throw new ContractNotFoundException("Não encontrado contrato para a empresa [{0}]:[{1}] e o meio de pagamento [{2}] "
                    .Fmt((object)company.Id, (object)company.CompanyName, (object)pPayCode));

            return contrato;
        }

        /// <summary>
        /// Two or more matches throw, naming the company database and payment method. Zero or one
        /// passes.
        /// </summary>
        private static void ComMaisDeUmContrato(string pPayCode, List<ContractBank> contracts, CompanyLocal company)
        {
            if (contracts.Count > 1)
            {
                throw new Exception("A procura pelo contrato para a empresa [" + company.CompanyDb +
                                    "] para o meio de pagamento [" +
                                    pPayCode + "] resultou em mais de um registro, verifique a configuração de contratos."
                    );
            }
        }

        /// <summary>
        /// Only stores the path. The library reads the license from it when it needs it.
        /// </summary>
        public void SetLicenseFile(ContaCorrente pConta, string pFilePath)
        {
            pConta.ArquivoLicenca = pFilePath;
        }

        /// <summary>
        /// Adds one new document to the account on each call, so calling twice for the same slip
        /// adds two documents. Steps run in a fixed order: document value before Intrucoes, which
        /// multiplies by it; protest days before AtribuirProtestoCustomizado; fine and interest
        /// values before the texts; and bank-specific overrides last.
        /// </summary>
        internal IDocumentoCobranca GetDocumentoCobranca(ContractBank contract, ContaCorrente contaCorrente,
            BillOfExchange billOfExchange, bool isRemitance = false, string acaoDaRemessa = null)
        {

            // The company comes from the slip's CompanyID, not the contract's, and its database is
            // used for every partner lookup below.
            var companyLocal = DbMeldeVel.GetByKey<CompanyLocal>(billOfExchange.CompanyID, "Empresa");
            string companyDb = companyLocal.CompanyDb;

            BusinessPartner bpartner = B1Helper.GetBusinessPartner(billOfExchange.CardCode, companyDb);
            // The partner's default bill-to address is read with address type atB.
            BusinessPartnerAddress bpAdress = B1Helper.GetBusinessPartnerAddress(bpartner.CardCode, bpartner.BillToDef,
                eAdresType.atB, companyDb);
            // Fiscal IDs feed the CNPJ and CPF fields below.
            var bpFiscalId = B1Helper.GetBusinessPartnerFiscalId(bpartner.CardCode, companyDb);

            // Add creates the document inside the account's collection and returns it for filling.
            IDocumentoCobranca doc = contaCorrente.DocumentosCobranca.Add;
            // The remittance action is set only for remittances. AtribuirProtestoCustomizado later
            // reads it to decide the Banco do Brasil instructions.
            if (isRemitance)
                doc.AcaoCobrancaRemessa = acaoDaRemessa;
            // State and foreign name are written onto the caller's slip object, so they remain set
            // after this call.
            billOfExchange.Uf = bpAdress.State;
            billOfExchange.CardFName = bpartner.CardFName;
            // Loads grouped installments before ChecaDemostrativoAgrupado reads pBoe.Installments.
            VerificaBoletosAgrupados(billOfExchange);
            // Runs before the generic IsBradesco step below, so a matching bank can receive two
            // CodigoUsoBanco or CodigoCIP entries.
            VerificaBancoDaycovalOuTorneVio(contract, contaCorrente, doc, isRemitance);

            // Adds the correspondent wallet entry for linked-mode slips when
            // IsSafraCorrespondenteBradesco matches.
            VerificaSafraCorrespondeBradesco(contaCorrente, billOfExchange, doc);

            RemoverCodigoCipPadraoParaBradesco(contaCorrente, doc, isRemitance);

            // This check passes the bank name to IsTornevio, while Intrucoes passes the bank
            // number.
            VerificaDataJurosMoraTornevio(contaCorrente, billOfExchange, doc);

            // For IsBradesco, IsBancoDoBrasil or IsBanrisul accounts this adds CodigoUsoBanco with
            // the contract value, shown as a blank in HTML when empty or zero.
            RemoverUsoDoBancoParaBradescoBancoDoBrasilBanrisul(contract, contaCorrente, doc, isRemitance);

            // Runs after SeForTorneVio and SeForBancoDayCoval, so a non-empty DrawerGuarantor
            // replaces what they set when printing.
            AtribuiSacadorAvalista(contract, doc, isRemitance);

            // Both are set from fixed fiscal ID slots. Whichever the partner lacks stays empty.
            doc.CNPJSacado = bpFiscalId.TaxId0;
            doc.CPFSacado = bpFiscalId.TaxId4;

            // On the printed slip the payer name is cut to 49 characters. Remittances get the full
            // name.
            doc.NomeSacado = isRemitance ? bpartner.CardName : bpartner.CardName.MaxLength(49);

            // Declared here and assigned after the discounts, when ObtemQuemEmiteBoleto has been
            // asked.
            BoeGeneratedbyEnum boeGeneratedby;

            // The email record is added only when the partner has a non-blank email and the
            // contract has the bank send slips by email.
            if (!string.IsNullOrEmpty(bpartner.E_Mail?.Trim()) && contract.BancoEnviaBoletoPorEmail)
            {
                // "GeraRegistroEmail" = "S" plus the address entry, with the partner's name as
                // display name.
                var meuDado = doc.MeusDados.Add;
                meuDado.Nome = "GeraRegistroEmail";
                meuDado.Valor = "S";
                var sacadoEmail = doc.EnderecosEmailSacado.Add;
                sacadoEmail.Endereco = bpartner.E_Mail;
                sacadoEmail.Nome = bpartner.CardName;
            }

            // The wallet is compared with Equals against CodigoCarteira4, so wallet text must
            // match exactly.
            if (_contractService.IsBancoNordeste(contaCorrente.NumeroBanco) && contaCorrente.CodigoCarteira.Equals(CodigoCarteira4))
            {
                var tipoOperacao = doc.MeusDados.Add;
                tipoOperacao.Nome = "TipoOperacao";
                tipoOperacao.Valor = CodigoOperacao21;
            }

            // Example: AddrType "Rua", Street "Alfa", StreetNo "10" and Building "B" give "Rua
            // Alfa, 10 - B", with accents removed from each part.
            doc.EnderecoSacado = FormataEnderecoComTipoRuaNumeroComplemento(bpAdress);
            doc.BairroSacado = bpAdress.Block.NoAccents();
            // The county code on the address is turned into an integer and resolved to its name
            // without accents.
            doc.CidadeSacado = GetCountyName(bpAdress.County.To<int>(), companyDb);
            doc.EstadoSacado = bpAdress.State;
            doc.CepSacado = bpAdress.ZipCode.RemoveCharacter("-.","");

            // Sets the down/return code and instruction 3 or instruction 1 value from the
            // contract.
            VerificaLowReturnoCodeNone(contract, doc, contaCorrente);

            // Always the slip ID in invariant culture, whatever the layout. DEBITO240 contracts
            // that identify slips by control number use this same value as document number.
            doc.NumeroControle = billOfExchange.ID.ToString(CultureInfo.InvariantCulture);
            // May be overridden below by the SIGCB240 rule and again in GetDebitBranchAccount for
            // debit layouts.
            doc.NumeroDocumento = ChecaBoletosAgrupadosUsuarioDoNumeroDeDocumento(contract, billOfExchange, companyDb);

            var bancoChecado = _contractService.IsCaixa(contaCorrente.NumeroBanco);
            var layoutDoContratoChecado = contract.LayoutRemittance.Equals(LayoutCaixaSigcb240);
            var paraRemessaBtfinChecado = isRemitance;
            // For Caixa SIGCB240 remittances the document number is always the slip ID, overriding
            // the value set just above.
            if (bancoChecado && layoutDoContratoChecado && paraRemessaBtfinChecado)
            {
                doc.NumeroDocumento = billOfExchange.ID.ToString(CultureInfo.InvariantCulture);
            }

            // Santander never gets a carnet installment number. Grouped slips are always numbered
            // 1.
            if (!_contractService.IsSantander(contaCorrente.NumeroBanco))
            {
                // A slip's own installment ID is used unless it is grouped.
                doc.NumeroParcelaCarnet = billOfExchange.InstallmentID;

                if (billOfExchange.IsInstGrouped)
                {
                    doc.NumeroParcelaCarnet = 1;
                }
            }


            // The three dates use "dd/MM/yyyy". The processing date is the document date, not
            // today. AtribuirImagemMultaJuros parses DataVencimento back in this format.
            doc.DataDocumento = billOfExchange.DocDate.ToString("dd/MM/yyyy");
            doc.DataVencimento = billOfExchange.DueDate.ToString("dd/MM/yyyy");
            doc.DataProcessamento = billOfExchange.DocDate.ToString("dd/MM/yyyy");

            // Runs before the flat discount below, which may replace the discount deadline set by
            // advancement discount 1.
            DescontoAntecipadoAtivo(contract, billOfExchange, doc, companyDb);
            boeGeneratedby = this.ObtemQuemEmiteBoleto(contract, bpartner);
            // True only when the resolved emitter is Bank. Carrier and any other value give false.
            doc.BancoEmiteBoleto = boeGeneratedby == BoeGeneratedbyEnum.Bank;
            // These four values are copied straight from the contract.
            doc.BancoGeraNossoNumero = contract.BankGenerateOurNumber;
            doc.Aceite = contract.Accepted;
            doc.Moeda = contract.CurrencySimbol;
            doc.TipoDocumentoCobranca = contract.DocumentType;

            // Does nothing unless the remittance layout is DEBITOCC or DEBITO240, and can throw
            // when the partner has no account and no customer identification.
            GetDebitBranchAccount(contract, companyLocal, billOfExchange, doc, contaCorrente);
            // Our number is copied only when the slip has one, trimmed for some banks by
            // GetOurNumber.
            VerificaNossoNumeroNaoEstaVazio(contaCorrente, billOfExchange, doc, contract);
            // An empty digitable line leaves the document's own value, which the library fills
            // when it calculates.
            VerificaLinhaDigitavelNaoEstaVazia(billOfExchange, doc);
            // Sets ValorDocumento, which Intrucoes multiplies by the fine and interest
            // percentages, so it must run before Intrucoes.
            VerificaBoletoForeignCurrency(billOfExchange, doc, companyDb, contaCorrente);
            // The discount deadline is the due date whenever a flat discount exists. This may
            // override the date set by advancement discount 1.
            doc.ValorDesconto = billOfExchange.ValueDiscount.To<double>();

            // Any positive flat discount moves the deadline to the due date.
            if (doc.ValorDesconto > 0)
            {
                doc.DataLimiteDesconto = billOfExchange.DueDate.ToString("dd/MM/yyyy");
            }

            // Abatement and other increases are copied as amounts with no condition.
            doc.ValorAbatimento = billOfExchange.ValueAbatment.To<double>();
            doc.ValorOutrosAcrescimos = billOfExchange.OtherIncreases.To<double>();

            // Fine and interest values must be set before AtribuirImagemMultaJuros reads them to
            // build the texts.
            Intrucoes(contract, doc, contaCorrente);

            // Example: a fine offset of 2 days gives a DataInicioMulta two days after the due
            // date. With offset 0 it equals the due date.
            if (contract.Fine > 0)
            {
                IMeuDado meuDado = doc.MeusDados.Add;
                meuDado.Nome = "DataInicioMulta";
                meuDado.Valor = billOfExchange.DueDate.AddDays(contract.AplicarMultaAposDiaDoVencimento)
                    .ToString("dd/MM/yyyy");
            }

            // Contract instruction codes apply only when their flags are on.
            // AtribuirProtestoCustomizado and the IsItau CNAB400 step may replace them afterwards.
            if (contract.InformarCodigoDeInstrucao1)
            {
                doc.InstrucaoCobranca1 = contract.CodigoDeInstrucao1;
            }

            if (contract.InformarCodigoDeInstrucao2)
            {
                doc.InstrucaoCobranca2 = contract.CodigoDeInstrucao2;
            }

            // The per-partner protest setup has priority. The contract values are the fallback.
            var protestDay = GetProtestDay(contract, billOfExchange.CardCode);
            // The values come from the partner's protest setup when one exists, otherwise from the
            // contract.
            doc.DiasProtesto = protestDay.Days;
            doc.ProtestoDiasUteis = protestDay.ProtestInBusinessDays;

            // The message flags are the inverse of the setup flags. AtribuirImagemMultaJuros
            // resets the fine and interest flags when printing.
            doc.NaoGerarMensagemProtesto = !protestDay.MessageProtest;
            doc.NaoGerarMensagemMulta = !contract.MessageFine;
            doc.NaoGerarMensagemJuros = !contract.MessageInterest;
            // This runs after the protest days are set, because it reads DiasProtesto and may
            // reset it to 0.
            AtribuirProtestoCustomizado(contaCorrente, contract, doc);

            // Dates a bank-issued flat discount to the due date when advancement discounts are
            // off.
            SetBankDateOfDiscount(contract, billOfExchange, doc);

            // Runs after AtribuirProtestoCustomizado, so the text shows the days that remain after
            // any reset to 0.
            AtribuirImagemProtesto(contaCorrente, doc);

            // Skipped for remittances through the IsRemittance property, not through isRemitance.
            AtribuirImagemMultaJuros(contaCorrente, doc, contract);

            // The Itau CNAB400 remittance changes run after the generic protest and message flags
            // so they can override them.
            ChecaItauRemessaCnab400(contract, contaCorrente, isRemitance, doc, contaCorrente);

            // Replaces the document's demonstrative with the note and installment list when the
            // contract asks.
            VerificaNumeroDeNota(contract, billOfExchange, companyDb, doc);

            // Runs after VerificaNumeroDeNota so the slip comments come after the note numbers.
            BoletosComComentarios(contract, billOfExchange, doc);



            // Each correspondent-bank routine returns at once unless its bank matches, so in
            // practice at most the matching one adds data.
            AtribuirDadosDoDocumentoParaCifra(contaCorrente, contract, billOfExchange, companyLocal, doc, isRemitance);
            // Each of these adds three note entries for its bank when the company uses electronic
            // invoices and a note is found.
            AtribuirDadosDoDocumentoParaFdic(contaCorrente, contract, billOfExchange, companyLocal, doc);
            AtribuirDadosDoDocumentoParaLsInterBank(contaCorrente, contract, billOfExchange, companyLocal, doc);
            AtribuirDadosDoDocumentoParaObmelorBank(contaCorrente, contract, billOfExchange, companyLocal, doc);
            AtribuirDadosDoDocumentoParaOBancoParaSa(contaCorrente, contract, billOfExchange, companyLocal, doc);
            AtribuirDadosDoDocumentoParaOBancoBBMCorrespondenteBradesco(contaCorrente, contract, billOfExchange, companyLocal, doc);
            AtribuirDadosDoDocumentoParaBancoFibra(contaCorrente, contract, billOfExchange, companyLocal, doc, isRemitance);

            // The table, campaign and address tags go only into printed layouts. Each is skipped
            // for remittances.
            if (contract.UseQueryLayout && !isRemitance)
            {
                AtualizaLayoutBoletoComTabela(contract, contaCorrente, billOfExchange);
            }

            // The campaign image is inserted only into printed custom layouts.
            if (contract.CampaignImagePath != null && !isRemitance)
                AtualizaCampanhaLayoutPersonalizado(contract, contaCorrente);


            // Replaces the contract's recipient tag with the document's destination address in
            // printed layouts.
            if (contract.UseTagAddressRecipient && !isRemitance)
            {
                AtualizaEnderecoDeDestinatarioNoPagadorDoBoleto(contract, contaCorrente, companyLocal, billOfExchange);
            }

            return doc;
        }

        /// <summary>
        /// Adds a CodigoCIP entry with no value assigned here. When printing it becomes
        /// "&amp;nbsp;" through ObterValorEspacoEmHtml.
        /// </summary>
        private void RemoverCodigoCipPadraoParaBradesco(ContaCorrente contaCorrente, IDocumentoCobranca doc,
            bool isRemitance)
        {
            if (!this._contractService.IsBradesco(contaCorrente.NumeroBanco))
                return;

            var userCodeMyData = doc.MeusDados.Add;
            userCodeMyData.Nome = "CodigoCIP";

            //Se não for remessa imprime o espaço em branco no HTMLReciboPersonalizado pois o processo automatico de brancos é realizado ao criar o arquivo de remessa
            if (!isRemitance)
                ObterValorEspacoEmHtml(userCodeMyData);
        }

        /// <summary>
        /// Adds six entries from the electronic invoice for accounts IsFibra accepts, when the
        /// company uses electronic invoices and the lookup returns a note. Otherwise nothing is
        /// added.
        /// </summary>
        private void AtribuirDadosDoDocumentoParaBancoFibra(ContaCorrente contaCorrente,
            ContractBank contract,
            BillOfExchange billOfExchange,
            CompanyLocal companyLocal,
            IDocumentoCobranca doc,
            bool isRemitance)
        {
            if (!_contractService.IsFibra(contaCorrente.NumeroBanco))
                return;

            if (!companyLocal.UseTaxNfe)
                return;

            var dadosNotaFiscalEletronica = new DadosDaNotaFiscalEletronica();

            // Looked up by document type, company database and document entry of the slip. A null
            // result adds nothing.
            var notaFiscalEletronica =
                dadosNotaFiscalEletronica.ObterChaveDaNotaFiscal(billOfExchange.DocType, companyLocal.CompanyDb,
                    billOfExchange.DocEntry);

            if (notaFiscalEletronica == null)
                return;

            var chaveDaNota = doc.MeusDados.Add;
            chaveDaNota.Nome = "CHAVE_DA_NOTA";
            chaveDaNota.Valor = notaFiscalEletronica.ChaveDaNota;

            var statusDaNota = doc.MeusDados.Add;
            statusDaNota.Nome = "STATUS_DA_NOTA";
            statusDaNota.Valor = notaFiscalEletronica.StatusDaNota;

            var tipoDeEmissao = doc.MeusDados.Add;
            tipoDeEmissao.Nome = "TIPO_DA_NOTA";
            tipoDeEmissao.Valor = notaFiscalEletronica.TipoDeEmissao;

            var numeroDaNota = doc.MeusDados.Add;
            numeroDaNota.Nome = "NUMERO_DA_BOTA";
            numeroDaNota.Valor = notaFiscalEletronica.NumeroDaNota;

            var dataEmissao = doc.MeusDados.Add;
            dataEmissao.Nome = "DATA_EMISSAO";
            // Day, month and four-digit year with no separators.
            dataEmissao.Valor = notaFiscalEletronica.DataEmissao.ToString("ddMMyyyy");

            var valorTotalDaNota = doc.MeusDados.Add;
            valorTotalDaNota.Nome = "VALOR_TOTAL";
            // "N2" formatting with separators removed gives the value in cents. Example: 1234.5
            // gives "1.234,50" or "1,234.50" depending on culture, and either way "123450".
            valorTotalDaNota.Valor = notaFiscalEletronica.ValorTotal.ToString("N2")
                .RemoveCharacter(".,", "");
        }

        /// <summary>
        /// Adds key, status and emission type of the electronic invoice for accounts
        /// IsBancoBbmCorrespondenteBradesco accepts with this contract, when the company uses
        /// electronic invoices and a note exists.
        /// </summary>
        private void AtribuirDadosDoDocumentoParaOBancoBBMCorrespondenteBradesco(ContaCorrente contaCorrente,
            ContractBank contract,
            BillOfExchange billOfExchange,
            CompanyLocal companyLocal,
            IDocumentoCobranca doc)
        {
            if (!_contractService.IsBancoBbmCorrespondenteBradesco(contaCorrente.NumeroBanco, contract))
                return;

            if (!companyLocal.UseTaxNfe)
                return;

            var dadosNotaFiscalEletronica = new DadosDaNotaFiscalEletronica();

            var notaFiscalEletronica =
                dadosNotaFiscalEletronica.ObterChaveDaNotaFiscal(billOfExchange.DocType, companyLocal.CompanyDb,
                    billOfExchange.DocEntry);

            if (notaFiscalEletronica == null)
                return;

            var chaveDaNota = doc.MeusDados.Add;
            chaveDaNota.Nome = "CHAVE_DA_NOTA";
            chaveDaNota.Valor = notaFiscalEletronica.ChaveDaNota;

            var statusDaNota = doc.MeusDados.Add;
            statusDaNota.Nome = "STATUS_DA_NOTA";
            statusDaNota.Valor = notaFiscalEletronica.StatusDaNota;

            var tipoDeEmissao = doc.MeusDados.Add;
            tipoDeEmissao.Nome = "TIPO_DA_NOTA";
            tipoDeEmissao.Valor = notaFiscalEletronica.TipoDeEmissao;
        }

        /// <summary>
        /// Same three invoice entries as the other correspondent routines, gated by
        /// IsBancoParaSaCorrespondenteBradesco and the company's electronic invoice flag.
        /// </summary>
        private void AtribuirDadosDoDocumentoParaOBancoParaSa(ContaCorrente contaCorrente,
            ContractBank contract,
            BillOfExchange billOfExchange,
            CompanyLocal companyLocal,
            IDocumentoCobranca doc)
        {
            if (!_contractService.IsBancoParaSaCorrespondenteBradesco(contaCorrente.NumeroBanco, contract))
                return;

            if (!companyLocal.UseTaxNfe)
                return;

            var dadosNotaFiscalEletronica = new DadosDaNotaFiscalEletronica();

            var notaFiscalEletronica =
                dadosNotaFiscalEletronica.ObterChaveDaNotaFiscal(billOfExchange.DocType, companyLocal.CompanyDb,
                    billOfExchange.DocEntry);

            if (notaFiscalEletronica == null)
                return;

            var chaveDaNota = doc.MeusDados.Add;
            chaveDaNota.Nome = "CHAVE_DA_NOTA";
            chaveDaNota.Valor = notaFiscalEletronica.ChaveDaNota;

            var statusDaNota = doc.MeusDados.Add;
            statusDaNota.Nome = "STATUS_DA_NOTA";
            statusDaNota.Valor = notaFiscalEletronica.StatusDaNota;

            var tipoDeEmissao = doc.MeusDados.Add;
            tipoDeEmissao.Nome = "TIPO_DA_NOTA";
            tipoDeEmissao.Valor = notaFiscalEletronica.TipoDeEmissao;
        }

        /// <summary>
        /// Same three invoice entries, gated by IsObmelorBancoCorrespondenteBradesco and the
        /// company's electronic invoice flag. A missing note adds nothing.
        /// </summary>
        private void AtribuirDadosDoDocumentoParaObmelorBank(ContaCorrente contaCorrente,
            ContractBank contract,
            BillOfExchange billOfExchange,
            CompanyLocal companyLocal,
            IDocumentoCobranca doc)
        {
            if (!_contractService.IsObmelorBancoCorrespondenteBradesco(contaCorrente.NumeroBanco, contract))
                return;

            if (!companyLocal.UseTaxNfe)
                return;

            var dadosNotaFiscalEletronica = new DadosDaNotaFiscalEletronica();

            var notaFiscalEletronica =
                dadosNotaFiscalEletronica.ObterChaveDaNotaFiscal(billOfExchange.DocType, companyLocal.CompanyDb,
                    billOfExchange.DocEntry);

            if (notaFiscalEletronica == null)
                return;

            var chaveDaNota = doc.MeusDados.Add;
            chaveDaNota.Nome = "CHAVE_DA_NOTA";
            chaveDaNota.Valor = notaFiscalEletronica.ChaveDaNota;

            var statusDaNota = doc.MeusDados.Add;
            statusDaNota.Nome = "STATUS_DA_NOTA";
            statusDaNota.Valor = notaFiscalEletronica.StatusDaNota;

            var tipoDeEmissao = doc.MeusDados.Add;
            tipoDeEmissao.Nome = "TIPO_DA_NOTA";
            tipoDeEmissao.Valor = notaFiscalEletronica.TipoDeEmissao;
        }

        /// <summary>
        /// Works on the layouts already set on the account, so it must run after GetContaCorrente
        /// loaded them and after the table and campaign steps. Both layouts are replaced only when
        /// they exist, and the document address is read once.
        /// </summary>
        private void AtualizaEnderecoDeDestinatarioNoPagadorDoBoleto(ContractBank contract,
            ContaCorrente contaCorrente,
            CompanyLocal companyLocal,
            BillOfExchange billOfExchange)
        {
            var reciboPersonalizado = contaCorrente.PadroesBoleto.PadroesBoletoImpresso.HTMLReciboPersonalizado;
            var versoPersonalizado =
                contaCorrente.PadroesBoleto.PadroesBoletoImpresso.PadroesVersoBoleto.HTMLVersoPersonalizado;

            // Nothing is replaced when neither custom receipt nor back layout exists, or when
            // neither contains the contract's tag.
            if (reciboPersonalizado == null && versoPersonalizado == null)
                return;
            
            // Each layout is searched only when it is non-empty.
            var contemAsTagNoRecibo = false;
            if(!string.IsNullOrEmpty(reciboPersonalizado))
                contemAsTagNoRecibo = reciboPersonalizado.Contains(contract.TagAddressRecipient);

            var contemAsTagNoVerso = false;
            if (!string.IsNullOrEmpty(versoPersonalizado))
                contemAsTagNoVerso = versoPersonalizado.Contains(contract.TagAddressRecipient);

            if (!contemAsTagNoRecibo && !contemAsTagNoVerso)
                return;

            // The destination address comes from the document entry and type of the slip. A null
            // result leaves both layouts unchanged.
            var document = new DocumentAddressDestination();
            document = document.GetDocument(billOfExchange.DocEntry, billOfExchange.DocType.To<int>(),
                companyLocal.CompanyDb);

            if (document == null)
                return;

            // Formatted once and used for both receipt and back.
            var enderecoDestinatario = FormatarEnderecoDestinatario(companyLocal, document);

            if (reciboPersonalizado != null)
            {
                // Every occurrence of the tag is replaced, not only the first.
                var novoLayoutRecibo = reciboPersonalizado.Replace(contract.TagAddressRecipient, enderecoDestinatario);
                contaCorrente.PadroesBoleto.PadroesBoletoImpresso.HTMLReciboPersonalizado = novoLayoutRecibo;
            }

            if (versoPersonalizado == null)
                return;

            var novoLayoutVerso = versoPersonalizado.Replace(contract.TagAddressRecipient, enderecoDestinatario);
            contaCorrente.PadroesBoleto.PadroesBoletoImpresso.PadroesVersoBoleto.HTMLVersoPersonalizado =
                novoLayoutVerso;
        }

        /// <summary>
        /// Example: address "Rua Alfa, 10 -" (empty building), block "Centro", county "Cidade",
        /// state "UF" and zip "12345" give "&lt;br&gt;Rua Alfa, 10 -Centro - Cidade - UF - CEP:
        /// 12345", since the block is appended with no separator.
        /// </summary>
        private static string FormatarEnderecoDestinatario(CompanyLocal companyLocal,
            DocumentAddressDestination enderecoDestinatarios)
        {
            var enderecoDestinatario =
                "<br>" + FormataEnderecoComTipoRuaNumeroComplemento(enderecoDestinatarios);
            enderecoDestinatario += enderecoDestinatarios.BlockS.NoAccents();
            enderecoDestinatario =
                enderecoDestinatario + " - " +
                GetCountyName(enderecoDestinatarios.County.To<int>(), companyLocal.CompanyDb);
            enderecoDestinatario = enderecoDestinatario + " - " + enderecoDestinatarios.StateS;
            enderecoDestinatario = enderecoDestinatario + " - CEP: " + enderecoDestinatarios.ZipCodeS;
            return enderecoDestinatario;
        }

        /// <summary>
        /// Trim removes only outer spaces. An empty building leaves a trailing "-", as in "Rua
        /// Alfa, 10 -".
        /// </summary>
        private static string FormataEnderecoComTipoRuaNumeroComplemento(DocumentAddressDestination adress)
        {
            return (adress.AddrTypeS.NoAccents() + " " + adress.StreetS.NoAccents() + ", " +
                    adress.StreetNoS.NoAccents() + " - " + adress.BuildingS.NoAccents()).Trim();
        }

        /// <summary>
        /// Only for printing. Guarantor name and tax ID are set independently, and an empty tax ID
        /// adds no entry.
        /// </summary>
        private void AtribuiSacadorAvalista(ContractBank contract, IDocumentoCobranca doc, bool isRemitance)
        {
            if (isRemitance)
                return;

            if (!string.IsNullOrEmpty(contract.DrawerGuarantor)) doc.SacadorAvalista = contract.DrawerGuarantor;
            if (string.IsNullOrEmpty(contract.DrawerGuarantorCnpjCpf)) return;
            IMeuDado myData = doc.MeusDados.Add;
            myData.Nome = "SacadorAvalistaCNPJouCPF";
            myData.Valor = contract.DrawerGuarantorCnpjCpf;
        }

        /// <summary>
        /// For the debit-account layouts, fills debit branch, debit account and document number
        /// from the partner's default bank data, from its registered bank accounts, or from a
        /// stored customer identification. Other layouts return at once. A partner with neither an
        /// account nor an identification throws.
        /// </summary>
        private static void GetDebitBranchAccount(ContractBank contract, CompanyLocal companyLocal,
             BillOfExchange boe, IDocumentoCobranca doc, ContaCorrente contaCorrente)
        {
            // Trimmed and upper-cased so " debito240" still matches the constants.
            var layoutRemittance = contract.LayoutRemittance.Trim().ToUpper();

            if (!(layoutRemittance == LayoutForDebitoCc || layoutRemittance == LayoutDebitoCcCnab240))
                return;

            // DEBITO240 identifies each slip either by control number (the slip ID) or by our
            // number, as the contract says.
            var controlNumber = contract.IdentifyBOEBy == IdentifyBoeByType.ControlNumber
                ? doc.NumeroControle
                : boe.OurNumber;

            // Only the bank code before the dash is compared. Example: "001-9" gives "001".
            var boeBankNumero = contaCorrente.NumeroBanco.Split('-')[0];

            // The partner is loaded into SboBusinessPartner to read its default bank code, branch,
            // account and control key.
            var partner = new SboBusinessPartner(companyLocal.CompanyDb);
            partner.GetByKey(boe.CardCode);
            // Width of each half of the 12-character branch-plus-account document number.
            const int tamnhoNumeroDocumento = 6;
            const char caractereParaPreenchimento = '0';

            // Used only for the IsBancoDoBrasil checks below.
            var contractService = new ContractService();

            // Finds the stored customer identification for this contract and partner. Only the
            // first match is used.
            var customer = DbMeldeVel.GetAll<ContractBankCustomerIdBank>(
                new[]
                {
                    new KeyValuePair<string, object>(ContractBankCustomerIdBank.FieldsName.ContractBank,
                        contract.ID),
                    new KeyValuePair<string, object>(ContractBankCustomerIdBank.FieldsName.CardCode,
                        boe.CardCode)
                }).FirstOrDefault();

            string contaCorrenteDebito;

            int tamanhoContaCorrenteDebito5 = 5;
            int tamanhoContaCorrenteDebito6 = 6;

            // The partner's default bank account is used only when its bank code matches the bank
            // number before the dash. Otherwise the code falls back to the partner's registered
            // bank accounts for that bank.
            if (partner.BankCode == boeBankNumero)
            {
                // An account without a dash gets its check digit from BankCtlKey and the digits
                // are padded to 5 first. Example: "1234" with key "5" gives "012345". An account
                // with a dash keeps its own digit and only loses the dash before padding to 6.
                // Example: "1234-5" gives "012345".
                contaCorrenteDebito = !partner.DflAccount.Contains("-") ? 
                     partner?.DflAccount.Trim().PadLeft(tamanhoContaCorrenteDebito5, caractereParaPreenchimento) + partner?.BankCtlKey.Trim() : 
                    partner?.DflAccount?.Replace("-", "").PadLeft(tamanhoContaCorrenteDebito6, caractereParaPreenchimento);

                // The branch is the partner's default branch, unchanged.
                doc.AgenciaDebito = partner.DflBranch;
                doc.ContaCorrenteDebito = contaCorrenteDebito;

                // A stored customer identification overrides the computed document number and
                // account, except for the DEBITO240 layout, which always uses the control number.
                if (customer != null && layoutRemittance != LayoutDebitoCcCnab240)
                {
                    // Both the document number and the account become the stored identification
                    // values.
                    doc.NumeroDocumento = customer.CustomerIdEmp;
                    doc.ContaCorrenteDebito = customer.CustomerIdBank;
                }
                else if(layoutRemittance == LayoutDebitoCcCnab240)
                {
                    // DEBITO240 uses the control number or our number chosen above, and keeps the
                    // computed debit account.
                    doc.NumeroDocumento = controlNumber;
                }
                else if (layoutRemittance == LayoutForDebitoCc && contractService.IsBancoDoBrasil(boeBankNumero))
                {
                    // Here "agencia" is built from the account and "convenio" from the branch.
                    // ContaCorrenteDebito becomes six zeros followed by the first six digits of
                    // the account.
                    string agencia =
                        contaCorrenteDebito.PadLeft(tamnhoNumeroDocumento, caractereParaPreenchimento)
                            .Substring(0, tamnhoNumeroDocumento);

                    // Example: branch "123" gives convenio "000123". Only its length, always 6, is
                    // used below.
                    string convenio =
                        partner.DflBranch.PadLeft(tamnhoNumeroDocumento, caractereParaPreenchimento)
                            .Substring(0, tamnhoNumeroDocumento);

                    // Branch and account are each padded to 6 and cut to 6. Example: branch "123"
                    // and account "45678" give "000123045678".
                    doc.NumeroDocumento =
                        partner.DflBranch.PadLeft(tamnhoNumeroDocumento, caractereParaPreenchimento)
                            .Substring(0, tamnhoNumeroDocumento) +
                        contaCorrenteDebito.PadLeft(tamnhoNumeroDocumento, caractereParaPreenchimento)
                            .Substring(0, tamnhoNumeroDocumento);

                    // Example: account "012345" gives agencia "012345", and ContaCorrenteDebito
                    // becomes "000000012345".
                    doc.ContaCorrenteDebito = string.Empty
                                                  .PadLeft(convenio.Length, caractereParaPreenchimento) + agencia;
                }
                else
                {
                    // Example: branch "45" and account "0123456" give "000045" + "012345" =
                    // "000045012345", since the account is cut to its first six characters.
                    doc.NumeroDocumento = partner.DflBranch.PadLeft(tamnhoNumeroDocumento, caractereParaPreenchimento)
                        .Substring(0, tamnhoNumeroDocumento) +
                                          contaCorrenteDebito.PadLeft(tamnhoNumeroDocumento,
                                              caractereParaPreenchimento).Substring(0, tamnhoNumeroDocumento);
                    // Same 12-character value as the document number above.
                    doc.ContaCorrenteDebito =
                        partner.DflBranch.PadLeft(tamnhoNumeroDocumento, caractereParaPreenchimento)
                            .Substring(0, tamnhoNumeroDocumento)
                        + contaCorrenteDebito
                            .PadLeft(tamnhoNumeroDocumento, caractereParaPreenchimento)
                            .Substring(0, tamnhoNumeroDocumento);
                }
                // Returns so the registered-account lookup below runs only when the default bank
                // code differs.
                return;
            }

            // Accounts are filtered by the bank number before the dash and the partner code. Only
            // the first is used.
            var bpbankAccounts =
                new SboBankAccounts(companyLocal.CompanyDb);
            var bpbankAccount =
                bpbankAccounts.GetAll(boeBankNumero, boe.CardCode)
                    .FirstOrDefault();

            // Without a bank account, the customer bank identification must exist, or the
            // remittance cannot identify the debit.
            if (bpbankAccount == null)
            {
                // With no account, the stored customer identification is the only source. Without
                // it the slip cannot be debited and this throws.
                if (customer == null)
                    throw new Exception("Parceiro de negócio [" + boe.CardCode + " - " +
                                        boe.CardName +
                                        "] sem conta bancária cadastrada e sem identificação bancária para remessa de Debito CC");

                if (layoutRemittance == LayoutDebitoCcCnab240)
                {
                    // DEBITO240 uses the control number and leaves the debit account unset in this
                    // path.
                    doc.NumeroDocumento = controlNumber;
                }
                else
                {
                    doc.NumeroDocumento = customer.CustomerIdEmp;
                    doc.ContaCorrenteDebito = customer.CustomerIdBank;
                }

                return;
            }

            // Same rule as the partner default account: without a dash the ControlKey is appended
            // after padding to 5, and with a dash the dash is removed and the result is padded to
            // 6.
            contaCorrenteDebito =  !bpbankAccount.Account.Contains("-") ? 
                bpbankAccount?.Account.PadLeft(tamanhoContaCorrenteDebito5, caractereParaPreenchimento)
                                      + bpbankAccount?.ControlKey.Trim()  :
                bpbankAccount.Account.Replace("-", "").PadLeft(tamanhoContaCorrenteDebito6, caractereParaPreenchimento);

            // The branch comes from the registered account, unchanged.
            doc.AgenciaDebito = bpbankAccount.Branch;

            doc.ContaCorrenteDebito = contaCorrenteDebito;

            if (layoutRemittance == LayoutForDebitoCc && contractService.IsBancoDoBrasil(boeBankNumero))
            {
                var digito = contaCorrenteDebito.Length - 1;
                var valor = contaCorrenteDebito.Substring(0, digito);

                // Drops the last character as the check digit; the remaining digits are
                // left-padded with zeros to 14. Example: "123456-7" with the dash removed gives
                // "1234567", digito 6, valor "123456", giving "00000000123456". The other branch,
                // taken only when more than 14 digits precede the check digit, keeps the digits
                // after the fourteenth.
                doc.ContaCorrenteDebito = digito <= 14 ? valor.Substring(0, digito).PadLeft(14, caractereParaPreenchimento) : valor.Substring(14);
            }
            else if (customer != null && layoutRemittance != LayoutDebitoCcCnab240)
            {
                // The stored identification overrides only outside the IsBancoDoBrasil DEBITOCC
                // case, which is handled first.
                doc.NumeroDocumento = customer.CustomerIdEmp;
                doc.ContaCorrenteDebito = customer.CustomerIdBank;
            }
            else if (layoutRemittance == LayoutDebitoCcCnab240)
            {
                // DEBITO240 keeps the computed account and uses the control number.
                doc.NumeroDocumento = controlNumber;
            }
            else
            {
                // Example: branch "7" and account "98765" give "000007098765" as both document
                // number and debit account.
                doc.NumeroDocumento = bpbankAccount.Branch.PadLeft(tamnhoNumeroDocumento, caractereParaPreenchimento)
                    .Substring(0, tamnhoNumeroDocumento) +
                                      contaCorrenteDebito.PadLeft(tamnhoNumeroDocumento,
                                          caractereParaPreenchimento).Substring(0, tamnhoNumeroDocumento);
                doc.ContaCorrenteDebito =
                    bpbankAccount.Branch.PadLeft(tamnhoNumeroDocumento, caractereParaPreenchimento)
                        .Substring(0, tamnhoNumeroDocumento)
                    + contaCorrenteDebito
                        .PadLeft(tamnhoNumeroDocumento, caractereParaPreenchimento)
                        .Substring(0, tamnhoNumeroDocumento);
            }
        }

        /// <summary>
        /// Only "Personalizado" layouts are touched. For "Verso" layouts the back is updated first,
        /// then the receipt is also updated when present. An empty result from
        /// ObterLayoutPersonalizadoComImagemDeCampanha keeps the layout unchanged.
        /// </summary>
        public void AtualizaCampanhaLayoutPersonalizado(ContractBank contract, ContaCorrente contaCorrente)
        {
            if (!contract.LayoutBOE.Contains("Personalizado")) return;
            if (contract.LayoutBOE.Contains("Verso"))
            {
                var layoutVersoPersonalizado =
                     contaCorrente.PadroesBoleto.PadroesBoletoImpresso.PadroesVersoBoleto.HTMLVersoPersonalizado;
                if (layoutVersoPersonalizado != null)
                {
                    var layoutReceitaPersonalizado =
                        ObterLayoutPersonalizadoComImagemDeCampanha(contract, layoutVersoPersonalizado);
                    if (!string.IsNullOrEmpty(layoutReceitaPersonalizado))
                        contaCorrente.PadroesBoleto.PadroesBoletoImpresso.PadroesVersoBoleto.HTMLVersoPersonalizado =
                            layoutReceitaPersonalizado;
                }
            }

            var layoutPersonalizado = contaCorrente.PadroesBoleto.PadroesBoletoImpresso.HTMLReciboPersonalizado;
            if (layoutPersonalizado == null) return;

            var novoLayoutPersonalizado = ObterLayoutPersonalizadoComImagemDeCampanha(contract, layoutPersonalizado);

            if (!string.IsNullOrEmpty(novoLayoutPersonalizado))
            {
                contaCorrente.PadroesBoleto.PadroesBoletoImpresso.HTMLReciboPersonalizado =
                    novoLayoutPersonalizado;
            }
        }

        /// <summary>
        /// Runs the contract's query with parameters taken from the slip or company, builds HTML
        /// table rows from the result and replaces every "&lt;#TABELA&gt;" tag in receipt and back
        /// layouts. Reflection ties parameter names to property names, so a renamed property breaks
        /// the query.
        /// </summary>
        public void AtualizaLayoutBoletoComTabela(ContractBank contract, ContaCorrente contaCorrente,
            BillOfExchange boe)
        {
            var reciboPersonalizado = contaCorrente.PadroesBoleto.PadroesBoletoImpresso.HTMLReciboPersonalizado;
            var versoPersonalizado =
                contaCorrente.PadroesBoleto.PadroesBoletoImpresso.PadroesVersoBoleto.HTMLVersoPersonalizado;

            // Layout rows are built only when a custom receipt or back exists and the contract has
            // a query.
            if (reciboPersonalizado == null && versoPersonalizado == null)
                return;

            // The query text comes from the contract. Empty text stops here and leaves the layouts
            // as they are.
            string query = contract.QueryLayout;

            if (string.IsNullOrEmpty(query))
                return;

            // The returned table is read as parameter name in column 0 and value in column 1.
            DataTable queryParmDados = StringContractLayoutQuery.GetParamQuery(query);

            if (queryParmDados != null)
            {
                foreach (DataRow linha in queryParmDados.Rows)
                {
                    // Each query parameter is filled from the slip property with the same name.
                    // When that is null, the company property with that name is used. The enum
                    // document type is sent as its integer value.
                    var coluna = linha[0];

                    // Reflection on the slip's runtime type. A missing property yields null
                    // through ?. and moves to the company.
                    var value = boe
                        .GetType()
                        .GetProperty(coluna.ToString())?
                        .GetValue(boe, null);

                    if (value != null)
                    {
                        if (value.GetType() == typeof(BoeDocTypeEnum))
                        {
                            linha[1] = ((BoeDocTypeEnum)value).To<int>();
                        }
                        else
                        {
                            linha[1] = value;
                        }
                    }

                    else
                    {
                        // Loaded from the slip's CompanyID for each row that needs it.
                        var company = DbMeldeVel.GetByKey<CompanyLocal>(boe.CompanyID);

                        // A name that matches neither property throws here, because GetProperty
                        // returns null.
                        value =
                            company.GetType()
                                .GetProperty(coluna.ToString())
                                .GetValue(company, null);
                        // The company value is written even when it is null.
                        linha[1] = value;
                    }
                }
            }

            // The filled parameter table is passed back with the query, which returns the rows for
            // the table.
            DataTable queryDados = StringContractLayoutQuery.GetValidateQuery(query, queryParmDados);

            StringBuilder strBuilder = new StringBuilder();
            strBuilder.Append("");
            // A result with no rows leaves the builder empty, so the tags are replaced by nothing.
            ObterStringParaTabelaCustomizada(queryDados, strBuilder);

            if (reciboPersonalizado != null)
            {
                // Every "<#TABELA>" tag is replaced by the same rows.
                var newreciboPersonalizado = reciboPersonalizado.Replace("<#TABELA>", strBuilder.ToString());
                contaCorrente.PadroesBoleto.PadroesBoletoImpresso.HTMLReciboPersonalizado = newreciboPersonalizado;
            }

            if (versoPersonalizado == null)
                return;

            var newVersoPersonalizado = versoPersonalizado.Replace("<#TABELA>", strBuilder.ToString());
            contaCorrente.PadroesBoleto.PadroesBoletoImpresso.PadroesVersoBoleto.HTMLVersoPersonalizado =
                newVersoPersonalizado;
        }

        /// <summary>
        /// One &lt;tr&gt; per result row and one &lt;td&gt; per column, each wrapped in a small
        /// font tag. The type checks are separate ifs, but a value has one type, so at most one
        /// append runs per cell.
        /// </summary>
        private static void ObterStringParaTabelaCustomizada(DataTable queryDados, StringBuilder strBuilder)
        {
            if (queryDados.Rows.Count == 0)
                return;

            foreach (DataRow linha in queryDados.Rows)
            {
                strBuilder.Append("<tr>");
                // Only decimal, DateTime, string and int values are written. Any other type leaves
                // an empty cell.
                foreach (var coluna in linha.ItemArray)
                {
                    strBuilder.Append("<td><font small size=1px>");
                    var value = coluna;

                    // Example: 1234.5 prints as "1.234,50" or "1,234.50" depending on the current
                    // culture.
                    if (value is decimal)
                        strBuilder.Append(string.Format("{0:N2}", value));

                    if (value is DateTime)
                        strBuilder.Append(string.Format("{0:dd/MM/yyyy}", value));

                    if (value is string)
                        strBuilder.Append(string.Format("{0}", value));

                    if (value is int)
                        strBuilder.Append(string.Format("{0}", value));

                    strBuilder.Append("</font></td>");
                }

                strBuilder.Append("</tr>");
            }
        }

        /// <summary>
        /// Decides whether the bank or the carrier emits the slip. With per-partner setup on, a
        /// defined value on the partner wins, and Undefined falls back to the contract flag.
        /// </summary>
        private BoeGeneratedbyEnum ObtemQuemEmiteBoleto(ContractBank contract, BusinessPartner businessPartner)
        {
            // When per-partner emitter setup is off, or the partner's field is Undefined, the
            // contract decides bank or carrier.
            if (!_setting.EnableConfigBpBoeGeneretedBy)
                return contract.BankEmitBillOfExchange ? BoeGeneratedbyEnum.Bank : BoeGeneratedbyEnum.Carrier;

            // Registers the user field as an extra column on the partner and reloads it with
            // GetByKey, so the passed partner object is re-read and gains this column.
            var boeGeneratedby =
                new TableAdapterField("U_IB_BoletoGeradoPor", "Boleto Gerado por", 11);
            businessPartner.Collumns.Add(boeGeneratedby);
            businessPartner.GetByKey();
            // The stored integer is cast straight to the enum. A value with no enum member passes
            // through as is.
            BoeGeneratedbyEnum boeGeneration = (BoeGeneratedbyEnum)businessPartner.Collumns["U_IB_BoletoGeradoPor"].GetInt32();
            return boeGeneration == BoeGeneratedbyEnum.Undefined ? contract.BankEmitBillOfExchange ? BoeGeneratedbyEnum.Bank : BoeGeneratedbyEnum.Carrier : boeGeneration;
        }

        /// <summary>
        /// For accounts IsCifraCorrespondenteBradesco accepts: adds a phone entry, then the three
        /// invoice entries when the company uses electronic invoices and a note exists, then the
        /// bank-use code when printing. Any missing step ends the method, so later entries are
        /// skipped.
        /// </summary>
        private void AtribuirDadosDoDocumentoParaCifra(ContaCorrente contaCorrente, ContractBank contractBank,
            BillOfExchange billOfExchange, CompanyLocal companyLocal, IDocumentoCobranca doc, bool isRemitance)
        {
            if (!_contractService.IsCifraCorrespondenteBradesco(contaCorrente.NumeroBanco, contractBank))
                return;

            // A fresh partner object is loaded here, separate from the one GetDocumentoCobranca
            // read.
            BusinessPartner businessPartner = new BusinessPartner(companyLocal.CompanyDb);
            businessPartner.GetByKey(billOfExchange.CardCode);

            if (!string.IsNullOrEmpty(businessPartner.Phone1))
            {
                var telefone = doc.MeusDados.Add;
                // Example: Phone1 "1133334444" and Phone2 "1199998888" join into 20 characters,
                // under the 25 limit. A null Phone2 adds nothing.
                telefone.Nome = "Telefone1";
                // Both phone numbers are joined and cut to 25 characters.
                telefone.Valor = (businessPartner.Phone1 + businessPartner.Phone2).MaxLength(25);
            }

            if (!companyLocal.UseTaxNfe)
                return;

            var dadosNotaFiscalEletronica = new DadosDaNotaFiscalEletronica();

            var notaFiscalEletronica =
                dadosNotaFiscalEletronica.ObterChaveDaNotaFiscal(billOfExchange.DocType, companyLocal.CompanyDb,
                    billOfExchange.DocEntry);

            if (notaFiscalEletronica == null)
                return;

            var chaveDaNota = doc.MeusDados.Add;
            chaveDaNota.Nome = "CHAVE_DA_NOTA";
            chaveDaNota.Valor = notaFiscalEletronica.ChaveDaNota;

            var statusDaNota = doc.MeusDados.Add;
            statusDaNota.Nome = "STATUS_DA_NOTA";
            statusDaNota.Valor = notaFiscalEletronica.StatusDaNota;

            var tipoDeEmissao = doc.MeusDados.Add;
            tipoDeEmissao.Nome = "TIPO_DA_NOTA";
            tipoDeEmissao.Valor = notaFiscalEletronica.TipoDeEmissao;

            // The bank-use code appears only on the printed slip, never in the remittance.
            if (isRemitance)
                return;

            // O uso do banco é preenchido apenas no boleto.
            var codigoUsoBancoCifra = doc.MeusDados.Add;
            // The contract's bank-use code, blanked for HTML by the call below when empty or zero.
            codigoUsoBancoCifra.Nome = "CodigoUsoBanco";
            codigoUsoBancoCifra.Valor = contractBank.UseBankCode;
            ObterValorEspacoEmHtml(codigoUsoBancoCifra);
        }

        /// <summary>
        /// Same three invoice entries, gated by IsFdicCorrespondenteBradesco and the company's
        /// electronic invoice flag.
        /// </summary>
        private void AtribuirDadosDoDocumentoParaFdic(ContaCorrente contaCorrente, ContractBank contractBank,
            BillOfExchange billOfExchange, CompanyLocal companyLocal, IDocumentoCobranca doc)
        {
            if (!_contractService.IsFdicCorrespondenteBradesco(contaCorrente.NumeroBanco, contractBank))
                return;

            if (!companyLocal.UseTaxNfe)
                return;

            var dadosNotaFiscalEletronica = new DadosDaNotaFiscalEletronica();

            var notaFiscalEletronica =
                dadosNotaFiscalEletronica.ObterChaveDaNotaFiscal(billOfExchange.DocType, companyLocal.CompanyDb,
                    billOfExchange.DocEntry);

            if (notaFiscalEletronica == null)
                return;

            var chaveDaNota = doc.MeusDados.Add;
            chaveDaNota.Nome = "CHAVE_DA_NOTA";
            chaveDaNota.Valor = notaFiscalEletronica.ChaveDaNota;

            var statusDaNota = doc.MeusDados.Add;
            statusDaNota.Nome = "STATUS_DA_NOTA";
            statusDaNota.Valor = notaFiscalEletronica.StatusDaNota;

            var tipoDeEmissao = doc.MeusDados.Add;
            tipoDeEmissao.Nome = "TIPO_DA_NOTA";
            tipoDeEmissao.Valor = notaFiscalEletronica.TipoDeEmissao;
        }

        /// <summary>
        /// Same three invoice entries, gated by IsLsInterbankCorrespondenteBradesco and the
        /// company's electronic invoice flag.
        /// </summary>
        private void AtribuirDadosDoDocumentoParaLsInterBank(ContaCorrente contaCorrente, ContractBank contractBank,
            BillOfExchange billOfExchange, CompanyLocal companyLocal, IDocumentoCobranca doc)
        {
            if (!_contractService.IsLsInterbankCorrespondenteBradesco(contaCorrente.NumeroBanco, contractBank))
                return;

            if (!companyLocal.UseTaxNfe)
                return;

            var dadosNotaFiscalEletronica = new DadosDaNotaFiscalEletronica();

            var notaFiscalEletronica =
                dadosNotaFiscalEletronica.ObterChaveDaNotaFiscal(billOfExchange.DocType, companyLocal.CompanyDb,
                    billOfExchange.DocEntry);

            if (notaFiscalEletronica == null)
                return;

            var chaveDaNota = doc.MeusDados.Add;
            chaveDaNota.Nome = "CHAVE_DA_NOTA";
            chaveDaNota.Valor = notaFiscalEletronica.ChaveDaNota;

            var statusDaNota = doc.MeusDados.Add;
            statusDaNota.Nome = "STATUS_DA_NOTA";
            statusDaNota.Valor = notaFiscalEletronica.StatusDaNota;

            var tipoDeEmissao = doc.MeusDados.Add;
            tipoDeEmissao.Nome = "TIPO_DA_NOTA";
            tipoDeEmissao.Valor = notaFiscalEletronica.TipoDeEmissao;
        }

        /// <summary>
        /// Three cases, checked in order. An IsBancoDoBrasil remittance action other than "01"
        /// clears both instructions and the protest days. Otherwise a business-day protest of at
        /// most 5 days goes into instruction 2. Otherwise instruction 2 is "00" unless the contract
        /// sets its own.
        /// </summary>
        private void AtribuirProtestoCustomizado(ContaCorrente contaCorrente, ContractBank contract,
            IDocumentoCobranca doc)
        {
            // The protest days go into instruction 2 only for Banco do Brasil CNAB641 business-day
            // protest of at most 5 days.
            var protestoInBusinessDay = _contractService.IsBancoDoBrasil(contaCorrente.NumeroBanco) &&
                                        _contractService.IsCnab641(contract.LayoutRemittance) &&
                                        contract.ProtestInBusinessDays && doc.DiasProtesto <= 5;

            // Trava o código 00 na remeça para nao gerar a instrução de protesto as demais as instruções seram enviados com XX
            if (_contractService.IsBancoDoBrasil(contaCorrente.NumeroBanco) && !string.IsNullOrEmpty(doc.AcaoCobrancaRemessa) &&
                doc.AcaoCobrancaRemessa != _remitenceActionRemitence)
            {
                // A null or empty action, as when printing, skips this branch.
                doc.InstrucaoCobranca1 = "00";
                doc.InstrucaoCobranca2 = "00";
                doc.DiasProtesto = 0;
            }
            else if (protestoInBusinessDay)
            {
                // Example: 3 protest days give "03". 5 gives "05".
                doc.InstrucaoCobranca2 = doc.DiasProtesto.ToString().PadLeft(2, '0');
            }
            else if (!contract.InformarCodigoDeInstrucao2) doc.InstrucaoCobranca2 = "00";
        }

        /// <summary>
        /// Each of the three slots is independent and runs only when its type is not None. The
        /// master switch turns all of them off.
        /// </summary>
        private void DescontoAntecipadoAtivo(ContractBank contract, BillOfExchange pBoe, IDocumentoCobranca doc,
            string companyDb)
        {
            if (!contract.EnableAdvancementDiscount) return;

            if (contract.AdvancementDiscount1Enum != AdvancementDiscountBoeEnum.None)
                VerificaDescontoAvancado1(contract, pBoe, doc, companyDb);

            if (contract.AdvancementDiscount2Enum != AdvancementDiscountBoeEnum.None)
                VerificaDescontoAvancado2(contract, pBoe, doc, companyDb);

            if (contract.AdvancementDiscount3Enum != AdvancementDiscountBoeEnum.None)
                VerificaDescontoAvancado3(contract, pBoe, doc, companyDb);
        }

        /// <summary>
        /// A fixed percentage is passed as percent. The user-field amount is passed as value, so
        /// Desconto2 skips the percent step.
        /// </summary>
        private void VerificaDescontoAvancado2(ContractBank contract, BillOfExchange billOfExchange,
            IDocumentoCobranca doc, string companyDb)
        {
            switch (contract.AdvancementDiscount2Enum)
            {
                // Percent of the document value, with the contract's days before the due date.
                case AdvancementDiscountBoeEnum.PercentualFixed:
                    Desconto2(billOfExchange, doc, contract.AdvDiscountPrcnt2, contract.AdvDiscountDaysExp2,
                        contract);
                    break;
                case AdvancementDiscountBoeEnum.PortionUser:
                    double descontoPorCampoUsuario =
                        ObterDescontoPorCampoUsuario(billOfExchange, contract.AdvInstamentUserField2,
                            companyDb);
                    Desconto2(billOfExchange, doc, descontoPorCampoUsuario, contract.AdvDiscountDaysExp2,
                        contract, true);
                    break;
                case AdvancementDiscountBoeEnum.None:
                    break;
                default:
                    throw new Exception("[Desconto] Não foi possivel identificar o tipo do desconto.");
            }
        }

        /// <summary>
        /// Writes CodigoDesconto2, ValorDesconto2 and DataLimiteDesconto2. The code is the enum
        /// integer for daily anticipation or fixed value, and the amount is formatted "N2" in the
        /// current culture.
        /// </summary>
        private static void Desconto2(BillOfExchange pBoe, IDocumentoCobranca doc, double descontoPorcento,
            double descontoPorDia, ContractBank contract, bool descontoEmValor = false)
        {
            // The daily-anticipation mode splits the amount over 30 days. Example: a 3% discount
            // on 1000 is 30.00, and divided by 30 it is 1.00 per day.
            var descontoPorDiaDeAnteripacao = contract.DescontoPorDiaDeAnteripacao;
            // The code follows the contract's daily-anticipation flag, whether the amount came
            // from a percent or a user field.
            var codigoDesconto = descontoPorDiaDeAnteripacao
                ? CodigoDescontoEnum.ValorPorAntecipacaoDiaCorrido.To<int>().ToString()
                : CodigoDescontoEnum.ValorFixoAteDataInformada.To<int>().ToString();

            // Percent input becomes an amount of the document value. User-field input is already
            // an amount.
            var descPorcentoFormatados = descontoEmValor
                ? descontoPorcento
                : FormataMDadosValor2(pBoe, descontoPorcento);

            descPorcentoFormatados = descontoPorDiaDeAnteripacao ? (descPorcentoFormatados / 30) : descPorcentoFormatados;

            // A zero or negative discount adds no records for discount 2.
            if (descPorcentoFormatados <= 0) return;
            var myData = doc.MeusDados.Add;
            myData.Nome = "CodigoDesconto2";
            myData.Valor = codigoDesconto;
            var myData2 = doc.MeusDados.Add;
            myData2.Nome = "ValorDesconto2";
            myData2.Valor = descPorcentoFormatados.ToString("N2");
            var myData3 = doc.MeusDados.Add;
            myData3.Nome = "DataLimiteDesconto2";
            myData3.Valor = FormataMDadosValor3(pBoe, descontoPorDia);
        }

        /// <summary>
        /// Example: 5 days before the due date gives the date five days earlier, in "dd/MM/yyyy".
        /// </summary>
        private static string FormataMDadosValor3(BillOfExchange pBoe, double descontoPorDia)
        {
            var valorComDiasDescontados = pBoe.DueDate.AddDays(-descontoPorDia);
            return valorComDiasDescontados.ToString("dd/MM/yyyy");
        }

        private static double FormataMDadosValor2(BillOfExchange pBoe, double descontoPorcento)
        {
            // This is the percentage applied to the document value. Example: 10000 at 2% gives
            // 200.
            return pBoe.ValueDocument.To<double>() * (descontoPorcento / 100);
        }

        /// <summary>
        /// A fixed percentage goes to Desconto1 as percent. The user-field amount is converted back
        /// to a percentage there.
        /// </summary>
        private void VerificaDescontoAvancado1(ContractBank contract, BillOfExchange billOfExchange,
            IDocumentoCobranca doc, string companyDb)
        {
            switch (contract.AdvancementDiscount1Enum)
            {
                case AdvancementDiscountBoeEnum.PercentualFixed:
                    Desconto1(billOfExchange, doc, contract.AdvDiscountPrcnt1, contract.AdvDiscountDaysExp1);
                    break;
                case AdvancementDiscountBoeEnum.PortionUser:
                    double descontoPorCampoUsuario =
                        ObterDescontoPorCampoUsuario(billOfExchange, contract.AdvInstamentUserField1,
                            companyDb);
                    Desconto1(billOfExchange, doc, descontoPorCampoUsuario, contract.AdvDiscountDaysExp1, true);
                    break;
                case AdvancementDiscountBoeEnum.None:
                    break;
                default:
                    throw new Exception("[Desconto por antecipação/ Contrato bancário] Não foi possivel identificar o tipo do desconto.");
            }
        }

        /// <summary>
        /// Reads the discount user field for the slip's own document and installment.
        /// </summary>
        private static decimal BuscaPercentualDesconto(BillOfExchange billOfExchange, string companyDb,
            string advInstamentUser)
        {
            // The user field comes from the document's installment table, which is the document
            // table suffix followed by "6".
            string objectTable = $"{DocumentObjectType.GetTableNameSufix(billOfExchange.DocType)}6";
            // Document entry and installment identify the row of that table.
            int docEntry = billOfExchange.DocEntry;
            // Example: user field name "Desc1" is read as "U_Desc1".
            string advInstamentUserUDFNAME = "U_" + advInstamentUser;
            var instalmentUser = billOfExchange.InstallmentID;
            return new BillOfExchangeCreate().GetDocUserField(companyDb, objectTable,
                advInstamentUserUDFNAME, docEntry, instalmentUser);
        }

        /// <summary>
        /// Same lookup as BuscaPercentualDesconto, but with document entry, installment and type
        /// given by the caller, for the installments of a grouped slip.
        /// </summary>
        private decimal BuscaPercentualDescontoPorParcela(int docEntry, int instalmentId, BoeDocTypeEnum docType,
            string companyDb, string advInstamentUser)
        {
            string objectTable = $"{DocumentObjectType.GetTableNameSufix(docType)}6";
            string advInstamentUserUDFNAME = "U_" + advInstamentUser;
            return new BillOfExchangeCreate().GetDocUserField(companyDb, objectTable,
                advInstamentUserUDFNAME, docEntry, instalmentId);
        }

        /// <summary>
        /// Returns an amount, not a percentage.
        /// </summary>
        private double ObterDescontoPorCampoUsuario(BillOfExchange billOfExchange, string advInstamentUser,
            string companyDb)
        {
            double value = 0;
            // Grouped slips add up the percentage of each installment applied to its own value. A
            // single slip uses the installment's user field on the document value.
            if (billOfExchange.IsInstGrouped)
            {
                // The slip's installments are read by its ID.
                var installments = DbMeldeVel.GetAll<BillOfExchangeInstallment>
                (new KeyValuePair<string, object>
                    (BillOfExchangeInstallment.FieldsName.BoeId, billOfExchange.ID));

                foreach (var installment in installments)
                {
                    var percentualDesconto =
                        BuscaPercentualDescontoPorParcela(installment.DocEntry, installment.InstallmentId.To<int>(),
                            billOfExchange.DocType, companyDb, advInstamentUser);

                    // Example: installments of 500 at 2% and 300 at 5% give 10 + 15 = 25.
                    value += installment.InstallmentValue.To<double>() * ((double)percentualDesconto / 100);
                }

                return value;
            }

            var descontoPercentual = BuscaPercentualDesconto(billOfExchange, companyDb, advInstamentUser);
            // Example: document value 10000 with a 1.5% field gives 150.
            value = billOfExchange.ValueDocument.To<double>() * ((double)descontoPercentual / 100);
            return value;
        }

        /// <summary>
        /// Sets the deadline even when the percentage is zero. A later flat discount on the slip
        /// replaces that deadline in GetDocumentoCobranca.
        /// </summary>
        private static void Desconto1(BillOfExchange billOfExchange, IDocumentoCobranca doc, double descontoPorcento,
            double advDiscontoDaysExp, bool descontoEmValor = false)
        {
            doc.DataLimiteDesconto = billOfExchange
                .DueDate.AddDays(-advDiscontoDaysExp)
                .ToString("dd/MM/yyyy");

            if (descontoEmValor)
            {
                // A value discount is turned back into a percentage of the document, rounded to 6
                // places. Example: 150 on 10000 gives 1.5. A document value of zero makes this
                // divide by zero.
                doc.PercentualDesconto = Math.Round((descontoPorcento / billOfExchange.ValueDocument.To<double>()) * 100, 6);
            }
            else
                doc.PercentualDesconto = descontoPorcento.To<double>();
        }

        /// <summary>
        /// Same pattern as discounts 1 and 2, for the third slot.
        /// </summary>
        private void VerificaDescontoAvancado3(ContractBank contract, BillOfExchange billOfExchange,
            IDocumentoCobranca doc, String companyDb)
        {
            switch (contract.AdvancementDiscount3Enum)
            {
                case AdvancementDiscountBoeEnum.PercentualFixed:
                    Desconto3(billOfExchange, doc, contract.AdvDiscountPrcnt3, contract.AdvDiscountDaysExp3);
                    break;
                case AdvancementDiscountBoeEnum.PortionUser:
                    double descontoPorCampoUsuario =
                        ObterDescontoPorCampoUsuario(billOfExchange, contract.AdvInstamentUserField3,
                            companyDb);
                    Desconto3(billOfExchange, doc, descontoPorCampoUsuario, contract.AdvDiscountDaysExp3, true);
                    break;
                case AdvancementDiscountBoeEnum.None:
                    break;
                default:
                    throw new Exception("[Desconto] Não foi possivel identificar o tipo do desconto.");
            }
        }

        private static void Desconto3(BillOfExchange pBoe, IDocumentoCobranca doc, double descontoPorcento,
            double descontoPorDia, bool descontoEmValor = false)
        {
            // Discount 3 is skipped when the amount is not positive. Its code is always "1".
            if (descontoPorcento <= 0) return;

            // A user-field amount is formatted "N2". A percentage is turned into an amount by
            // FormataMDados5.
            var descPorcentoFormatados =
                descontoEmValor ? descontoPorcento.ToString("N2") : FormataMDados5(pBoe, descontoPorcento);

            var myData = doc.MeusDados.Add;
            myData.Nome = "CodigoDesconto3";
            myData.Valor = "1";
            var myData2 = doc.MeusDados.Add;
            myData2.Nome = "ValorDesconto3";
            myData2.Valor = descPorcentoFormatados;
            var myData3 = doc.MeusDados.Add;
            myData3.Nome = "DataLimiteDesconto3";
            myData3.Valor = FormataMDados6(pBoe, descontoPorDia);
        }

        /// <summary>
        /// Example: 10 days gives the date ten days before the due date.
        /// </summary>
        private static string FormataMDados6(BillOfExchange pBoe, double descontoPorDia)
        {
            var valor = pBoe.DueDate.AddDays(-descontoPorDia);
            return valor.ToString("dd/MM/yyyy");
        }

        /// <summary>
        /// Example: 10000 at 1.5% gives "150.00" or "150,00" by culture.
        /// </summary>
        private static string FormataMDados5(BillOfExchange pBoe, double descontoPorcento)
        {
            return string.Format("{0:n2}",
                pBoe.ValueDocument.To<double>() * (descontoPorcento / 100));
        }

        /// <summary>
        /// Example: AddrType "Av", Street "Beta", StreetNo "20" and Building "" give "Av Beta, 20
        /// -".
        /// </summary>
        private static string FormataEnderecoComTipoRuaNumeroComplemento(BusinessPartnerAddress adress)
        {
            return (adress.AddrType.NoAccents() + " " + adress.Street.NoAccents() + ", "
                    + adress.StreetNo.NoAccents() + " - " + adress.Building.NoAccents()).Trim();
        }

        /// <summary>
        /// Replaces the document demonstrative instead of appending to it, so the contract's
        /// demonstrative is not on the document when this runs.
        /// </summary>
        private void VerificaNumeroDeNota(ContractBank contract, BillOfExchange pBoe, string companyDb,
            IDocumentoCobranca doc)
        {
            if (!contract.CheckIfNumberNote) return;

            // The label starts the text. Numbers from GetDocNumber follow it.
            string demonstrative = "Número(s) da(s) Nota(s) e Parcela: ";
            demonstrative = ChecaDemostrativoAgrupado(contract, pBoe, companyDb, demonstrative);

            doc.PadroesBoleto.Demonstrativo = demonstrative;
        }

        private string ChecaDemostrativoAgrupado(ContractBank contract, BillOfExchange pBoe, string companyDb,
            string demonstrative)
        {
            // Grouped example: installments "123_1" and "124_2" give "...Parcela: , 123_1, 124_2",
            // since each is preceded by ", ". A single slip gives "...Parcela:   123_1" after two
            // more spaces.
            if (pBoe.IsInstGrouped)
            {
                demonstrative = pBoe.Installments.Aggregate(demonstrative,
                    (current, installment) =>
                        FormataDemostrativeAgrupados(contract, companyDb, current, installment));
            }
            else
            {
                demonstrative = FormataDemonstrative(contract, pBoe, companyDb, demonstrative);
            }

            return demonstrative;
        }

        private string FormataDemostrativeAgrupados(ContractBank contract, string companyDb, string current,
            BillOfExchangeInstallment installment)
        {
            // Each installment uses its own document, type, entry and installment ID.
            return current + ", " + GetDocNumber(companyDb, contract,
                       installment.Document, installment.DocType,
                       installment.DocEntry, installment.InstallmentId);
        }

        private string FormataDemonstrative(ContractBank contract, BillOfExchange pBoe, string companyDb,
            string demonstrative)
        {
            return demonstrative + "  " + GetDocNumber(companyDb, contract, pBoe.Document, pBoe.DocType.To<int>(),
                       pBoe.DocEntry,
                       pBoe.InstallmentID);
        }

        /// <summary>
        /// Underscores become spaces in both parts, which are joined by a newline. Example: "Nota
        /// 123_1" and comment "ver_obs" give "Nota 123 1\nver obs". A null demonstrative leaves the
        /// text starting with the newline.
        /// </summary>
        private void BoletosComComentarios(ContractBank contract, BillOfExchange pBoe, IDocumentoCobranca doc)
        {
            if (!contract.BoeWithInvoiceComments)
                return;
            const string space = " ";
            var docDemonstrative = doc.PadroesBoleto.Demonstrativo?.Replace("_", space);
            var boeComment = pBoe.Comments?.Replace("_", space);
            doc.PadroesBoleto.Demonstrativo = docDemonstrative + "\n" + boeComment;
        }

        /// <summary>
        /// pConta and contaCorrente are the same account in the call from GetDocumentoCobranca.
        /// IsCnab400 is checked on the return layout, not the remittance layout.
        /// </summary>
        private void ChecaItauRemessaCnab400(ContractBank contract, IContaCorrente pConta, bool isRemitance,
            IDocumentoCobranca doc, ContaCorrente contaCorrente)
        {
            // Only Itau remittances with a CNAB400 return layout take this path. The plain & is
            // not short-circuiting, but both operands are plain booleans.
            bool itauRemessaCnab400 = _contractService.IsItau(pConta.NumeroBanco) & isRemitance &&
                                      _contractService.IsCnab400(contract.LayoutReturn);
            // Turns off the library messages, sets instruction 1 and, for business-day protest,
            // instruction 2.
            if (itauRemessaCnab400)
            {
                NaoGeraMensagemMultaJurosProtesto(doc);
                FlagLayoutRemessa(contract, doc);
                ProtestoDiasUteis(doc, contract);
            }

            bool fibraCorrespondenteItauRemessaCnab400 = itauRemessaCnab400 &&
                                                         _contractService.IsFibraCorrespondenteItau(contaCorrente);
            if (fibraCorrespondenteItauRemessaCnab400)
            {
                InstrucaoFibraLayoutRemessa(contract, doc);
            }
        }

        /// <summary>
        /// Remittance records then carry no fine, interest or protest message text.
        /// </summary>
        private static void NaoGeraMensagemMultaJurosProtesto(IDocumentoCobranca doc)
        {
            doc.NaoGerarMensagemMulta = true;
            doc.NaoGerarMensagemJuros = true;
            doc.NaoGerarMensagemProtesto = true;
        }

        /// <summary>
        /// Neither branch runs when the contract has no protest message, and instruction 1 then
        /// keeps its value.
        /// </summary>
        private static void FlagLayoutRemessa(ContractBank contract, IDocumentoCobranca doc)
        {
            // Instruction "34" is used for calendar-day protest with days set and no instruction 1
            // of its own. Any other case with protest messages uses "35".
            if (contract.MessageProtest && !contract.ProtestInBusinessDays &&
                contract.Protest > 0 && !contract.InformarCodigoDeInstrucao1)
                doc.InstrucaoCobranca1 = "34";
            else if (contract.MessageProtest)
                doc.InstrucaoCobranca1 = InstrucaoCobrancaItauCnab400ProtestarAposXxDiasUteisDoVencimentoSemAvisoAoSacado;
        }

        /// <summary>
        /// Only the contract's protest days decide the code.
        /// </summary>
        private static void InstrucaoFibraLayoutRemessa(ContractBank contract, IDocumentoCobranca doc)
        {
            // Fibra over Itau: "10" when the contract has no protest days, otherwise "09".
            doc.InstrucaoCobranca1 = contract.Protest == 0 ? "10" : "09";
        }

        /// <summary>
        /// Only business-day protest with messages on sets instruction 2. Otherwise instruction 2
        /// stays as AtribuirProtestoCustomizado left it.
        /// </summary>
        private static void ProtestoDiasUteis(IDocumentoCobranca doc, ContractBank contract)
        {
            if (contract.ProtestInBusinessDays && contract.MessageProtest)
            {
                doc.InstrucaoCobranca2 = InstrucaoCobrancaItauCnab400ProtestarAposXxDiasUteisDoVencimentoSemAvisoAoSacado;
            }
        }

        /// <summary>
        /// Not gated by IsRemittance, so it runs for remittances too when messages and business
        /// days are on.
        /// </summary>
        private void AtribuirImagemProtesto(ContaCorrente pConta, IDocumentoCobranca doc)
        {
            // The business-day protest text is written by this code into the cashier instructions,
            // and the library message is turned off so it does not show twice.
            if (!doc.NaoGerarMensagemProtesto && doc.ProtestoDiasUteis)
            {
                // Example: 5 days give "<b>Protestar 5 dias uteis apos o vencimento</b><br>",
                // placed before any existing cashier instructions.
                var instrucao = $"<b>Protestar {doc.DiasProtesto} dias uteis apos o vencimento</b><br>";
                doc.NaoGerarMensagemProtesto = true;
                if (!string.IsNullOrEmpty(doc.PadroesBoleto.InstrucoesCaixa))
                {
                    if (!doc.PadroesBoleto.InstrucoesCaixa.Contains(instrucao))
                    {
                        doc.PadroesBoleto.InstrucoesCaixa = instrucao + doc.PadroesBoleto.InstrucoesCaixa;
                    }
                }
                else
                    doc.PadroesBoleto.InstrucoesCaixa = instrucao;
            }
        }

        /// <summary>
        /// Builds the printed fine and interest texts. With percentages it uses the document's
        /// percentages and amounts derived from the document value; otherwise it uses the amounts
        /// set by Intrucoes. It covers three cases: both, fine only, interest only. Library
        /// messages are then turned off so the texts do not show twice.
        /// </summary>
        internal void AtribuirImagemMultaJuros(IContaCorrente conta, IDocumentoCobranca doc, ContractBank contract)
        {
            // Remittances keep the library's own flags. The texts below are only for printing.
            if (IsRemittance)
                return;
            // The IsSafra wording starts with "A partir de" and puts fine and interest on separate
            // lines with their own dates.
            var isSafra = _contractService.IsSafra(conta.NumeroBanco);

            // Re-derived from the contract, overriding the values from GetDocumentoCobranca and
            // any Itau flags for printing.
            doc.NaoGerarMensagemMulta = !contract.MessageFine;
            doc.NaoGerarMensagemJuros = !contract.MessageInterest;

            // The dates are parsed back from the formatted due date, so DataVencimento must stay
            // in "dd/MM/yyyy".
            var dataDuo = DateTime.ParseExact(doc.DataVencimento, "dd/MM/yyyy", null);
            // Example: an offset of 3 gives the date three days after the due date.
            dataDuo = dataDuo.AddDays(contract.AplicarMultaAposDiaDoVencimento);
            var dataMulta = dataDuo.ToString("dd/MM/yyyy");
            // An offset of zero prints "o vencimento" instead of a date.
            var applyMultaAfterDay = contract.AplicarMultaAposDiaDoVencimento > 0 ? dataMulta : "o vencimento";
            // Parsed again so the interest offset is counted from the due date, not from the fine
            // date.
            dataDuo = DateTime.ParseExact(doc.DataVencimento, "dd/MM/yyyy", null);
            dataDuo = dataDuo.AddDays(contract.AplicarJurosAposDiaDoVencimento);
            var dataJuros = dataDuo.ToString("dd/MM/yyyy");
            var applyJurosAfterDay = contract.AplicarJurosAposDiaDoVencimento > 0 ? dataJuros : "o vencimento";

            // The monthly wording is used when CheckIfCodeInterest is on, daily otherwise.
            var codeInterest = contract.CheckIfCodeInterest ? " ao mês" : " ao dia";

            if (contract.FineInPercent)
            {
                // Zero or negative percentages switch off their own text, which picks the case
                // below.
                if (doc.PercentualMultaAtraso <= 0) doc.NaoGerarMensagemMulta = true;
                if (doc.PercentualJurosDiaAtraso <= 0) doc.NaoGerarMensagemJuros = true;

                // Fine and interest amounts come from the percentages. Example: 2% and 1% on 1000
                // give 20.00 and 10.00.
                double valorMultaPercentual = doc.PercentualMultaAtraso / 100 * doc.ValorDocumento;
                // PercentualJurosDiaAtraso is read as percent of the document value per period, so
                // 1% on 1000 shows 10.00.
                double valorJuroPercentual = doc.PercentualJurosDiaAtraso / 100 * doc.ValorDocumento;

                // Both texts are joined into one instruction, or two lines for IsSafra.
                if (!doc.NaoGerarMensagemMulta && !doc.NaoGerarMensagemJuros)
                {
                    string instrucao =
                        contract.PercentageInBillOfExchange
                            ? $"<b>Apos {applyMultaAfterDay} cobrar Multa de {doc.PercentualMultaAtraso:n2}% e Juros de  {doc.PercentualJurosDiaAtraso:n2}% {codeInterest}</b><br>"
                            : $"<b>Apos {applyMultaAfterDay} cobrar Multa de R$ {valorMultaPercentual:n2} e Juros de R$ {valorJuroPercentual:n2} {codeInterest}</b><br>";

                    if (isSafra)
                    {
                        instrucao = contract.PercentageInBillOfExchange
                            ? $"<b>A apartir de {applyMultaAfterDay} cobrar Multa de {doc.PercentualMultaAtraso:n2}% </b><br>" +
                              $"<b>A partir de {applyJurosAfterDay} cobrar Juros de  {doc.PercentualJurosDiaAtraso:n2}% {codeInterest}</b><br>"
                            : $"<b>A partir de {applyMultaAfterDay} cobrar Multa de R$ {valorMultaPercentual:n2} </b><br>" +
                              $"<b> A partir de {applyJurosAfterDay} cobrar Juros de R$ {valorJuroPercentual:n2} {codeInterest}</b><br>";
                    }

                    // Both library messages are turned off because this text replaces them.
                    doc.NaoGerarMensagemMulta = true;
                    doc.NaoGerarMensagemJuros = true;
                    // The text is put in front only when not already present, so a repeat does not
                    // add it twice. The contract memo is added after it each time.
                    if (!string.IsNullOrEmpty(doc.PadroesBoleto.InstrucoesCaixa))
                    {
                        // Repeating with the same text does nothing. A different text is placed in
                        // front of the existing instructions, with the memo added after them.
                        if (!doc.PadroesBoleto.InstrucoesCaixa.Contains(instrucao))
                        {
                            doc.PadroesBoleto.InstrucoesCaixa = instrucao + doc.PadroesBoleto.InstrucoesCaixa +
                                                                contract.InstructionForBillOfExchangeMemo;
                        }
                    }
                    else
                        doc.PadroesBoleto.InstrucoesCaixa += instrucao + contract.InstructionForBillOfExchangeMemo;
                }
                else if (!doc.NaoGerarMensagemMulta)
                {
                    string instructionMulta =
                        contract.PercentageInBillOfExchange
                            ? $"<b>Apos {applyMultaAfterDay} cobrar Multa de {doc.PercentualMultaAtraso:n2}%<br></b>"
                            : $"<b>Apos {applyMultaAfterDay} cobrar Multa de R$ {valorMultaPercentual:n2}</b><br>";
                    if (isSafra)
                    {
                        instructionMulta = contract.PercentageInBillOfExchange
                            ? $"<b>A partir de {applyMultaAfterDay} cobrar Multa de {doc.PercentualMultaAtraso:n2}%<br></b>"
                            : $"<b>A partir de {applyMultaAfterDay} cobrar Multa de R$ {valorMultaPercentual:n2}</b><br>";
                    }
                    doc.NaoGerarMensagemMulta = true;

                    if (!string.IsNullOrEmpty(doc.PadroesBoleto.InstrucoesCaixa))
                    {
                        if (!doc.PadroesBoleto.InstrucoesCaixa.Contains(instructionMulta))
                        {
                            doc.PadroesBoleto.InstrucoesCaixa = instructionMulta + doc.PadroesBoleto.InstrucoesCaixa +
                                                                contract.InstructionForBillOfExchangeMemo;
                        }
                    }
                    else
                        doc.PadroesBoleto.InstrucoesCaixa += instructionMulta +
                                                             contract.InstructionForBillOfExchangeMemo;
                }
                else
                {
                    // Neither fine nor interest applies, so nothing is written.
                    if (doc.NaoGerarMensagemJuros) return;
                    string instructionInterest =
                        contract.PercentageInBillOfExchange
                            ? $"<b>Apos {applyJurosAfterDay} cobrar Juros de {doc.PercentualJurosDiaAtraso}% {codeInterest}<br></b>"
                            : $"<b>Apos {applyJurosAfterDay} cobrar Juros de R$ {valorJuroPercentual:n2} {codeInterest}<br></b>";
                    if (isSafra)
                    {
                        instructionInterest = contract.PercentageInBillOfExchange
                            ? $"<b>A partir de {applyJurosAfterDay} cobrar Juros de {doc.PercentualJurosDiaAtraso}% {codeInterest}<br></b>"
                            : $"<b>A partir de {applyJurosAfterDay} cobrar Juros de R$ {valorJuroPercentual:n2} {codeInterest}<br></b>";
                    }
                    doc.NaoGerarMensagemJuros = true;
                    if (!string.IsNullOrEmpty(doc.PadroesBoleto.InstrucoesCaixa))
                    {
                        if (!doc.PadroesBoleto.InstrucoesCaixa.Contains(instructionInterest))
                        {
                            doc.PadroesBoleto.InstrucoesCaixa = instructionInterest +
                                                                doc.PadroesBoleto.InstrucoesCaixa +
                                                                contract.InstructionForBillOfExchangeMemo;
                        }
                    }
                    else
                        doc.PadroesBoleto.InstrucoesCaixa = instructionInterest +
                                                            contract.InstructionForBillOfExchangeMemo;
                }
            }
            else
            {
                // Amount mode: amounts set by Intrucoes are printed as they are. Zero or negative
                // amounts switch off their own text.
                if (doc.ValorMultaAtraso <= 0) doc.NaoGerarMensagemMulta = true;
                if (doc.ValorJurosDiaAtraso <= 0) doc.NaoGerarMensagemJuros = true;
                if (!doc.NaoGerarMensagemMulta && !doc.NaoGerarMensagemJuros)
                {
                    // Example: fine 20 and interest 1 give "Apos o vencimento cobrar Multa de R$
                    // 20.00 e Juros de R$ 1.00" plus the daily or monthly wording, with separators
                    // by culture.
                    var instrucao =
                        $"<b>Apos {applyMultaAfterDay} cobrar Multa de R$ {doc.ValorMultaAtraso:n2} e Juros de R$ {doc.ValorJurosDiaAtraso:n2} {codeInterest}</b><br>";

                    if (isSafra)
                    {
                        instrucao =
                            $"<b>A partir de {applyMultaAfterDay} cobrar Multa de R$ {doc.ValorMultaAtraso:n2} </b><br>" +
                            $"<b>A partir de {applyJurosAfterDay} cobrar Juros de R$ {doc.ValorJurosDiaAtraso:n2} {codeInterest}</b><br>";
                    }

                    doc.NaoGerarMensagemMulta = true;
                    doc.NaoGerarMensagemJuros = true;
                    if (!string.IsNullOrEmpty(doc.PadroesBoleto.InstrucoesCaixa))
                    {
                        if (!doc.PadroesBoleto.InstrucoesCaixa.Contains(instrucao))
                        {
                            doc.PadroesBoleto.InstrucoesCaixa = instrucao + doc.PadroesBoleto.InstrucoesCaixa +
                                                                contract.InstructionForBillOfExchangeMemo;
                        }
                    }
                    else
                        doc.PadroesBoleto.InstrucoesCaixa = instrucao + contract.InstructionForBillOfExchangeMemo;
                }
                else if (!doc.NaoGerarMensagemMulta)
                {
                    var instructionMulta =
                        $"<b>Apos {applyMultaAfterDay} cobrar Multa de R$ {doc.ValorMultaAtraso:n2} <br></b>";

                    if (isSafra)
                    {
                        instructionMulta =
                            $"<b>A partir de {applyMultaAfterDay} cobrar Multa de R$ {doc.ValorMultaAtraso:n2} <br></b>";
                    }
                  
                    doc.NaoGerarMensagemMulta = true;
                    if (!string.IsNullOrEmpty(doc.PadroesBoleto.InstrucoesCaixa))
                    {
                        if (!doc.PadroesBoleto.InstrucoesCaixa.Contains(instructionMulta))
                        {
                            doc.PadroesBoleto.InstrucoesCaixa = instructionMulta + doc.PadroesBoleto.InstrucoesCaixa +
                                                                contract.InstructionForBillOfExchangeMemo;
                        }
                    }
                    else
                        doc.PadroesBoleto.InstrucoesCaixa = instructionMulta +
                                                            contract.InstructionForBillOfExchangeMemo;
                }
                else
                {
                    var instructionInterest =
                        $"<b>Apos {applyJurosAfterDay} cobrar Juros de R$ {doc.ValorJurosDiaAtraso:n2} {codeInterest}<br></b>";

                    if (isSafra)
                    {
                        instructionInterest =
                            $"<b>A partir de {applyJurosAfterDay} cobrar Juros de R$ {doc.ValorJurosDiaAtraso:n2} {codeInterest}<br></b>";
                    }
                 
                    doc.NaoGerarMensagemJuros = true;
                    if (!string.IsNullOrEmpty(doc.PadroesBoleto.InstrucoesCaixa))
                    {
                        if (!doc.PadroesBoleto.InstrucoesCaixa.Contains(instructionInterest))
                        {
                            doc.PadroesBoleto.InstrucoesCaixa = instructionInterest +
                                                                doc.PadroesBoleto.InstrucoesCaixa +
                                                                contract.InstructionForBillOfExchangeMemo;
                        }
                    }
                    else
                        doc.PadroesBoleto.InstrucoesCaixa = instructionInterest +
                                                            contract.InstructionForBillOfExchangeMemo;
                }
            }
        }

        /// <summary>
        /// Fills fine and interest on the document. Percent mode multiplies by ValorDocumento, so
        /// the document value must be set first. Example: fine 2, interest 1 and value 1000 give
        /// amounts 20 and 10 and percentages 2 and 1. Amount mode copies 2 and 1 as amounts.
        /// </summary>
        private void Intrucoes(ContractBank contract, IDocumentoCobranca doc, IContaCorrente conta)
        {
            if (_contractService.IsTornevio(conta.NumeroBanco) && contract.CheckIfCodeInterest)
            {
                // For Tornevio with monthly interest the interest is passed only as a percentage. No
                // daily interest value is set.
                doc.ValorMultaAtraso = contract.Fine.To<double>() * doc.ValorDocumento / 100;
                // The fine amount is derived from the percentage. The fine and interest
                // percentages are copied from the contract.
                doc.PercentualMultaAtraso = contract.Fine.To<double>();
                doc.PercentualJurosDiaAtraso = contract.Interest.To<double>();
            }
            else if (contract.FineInPercent)
            {
                doc.ValorMultaAtraso = contract.Fine.To<double>() * doc.ValorDocumento / 100;
                doc.ValorJurosDiaAtraso = contract.Interest.To<double>() * doc.ValorDocumento / 100;
                doc.PercentualMultaAtraso = contract.Fine.To<double>();
                doc.PercentualJurosDiaAtraso = contract.Interest.To<double>();
            }
            else
            {
                // The contract values are used as currency amounts, with no percentages set.
                doc.ValorMultaAtraso = contract.Fine.To<double>();
                doc.ValorJurosDiaAtraso = contract.Interest.To<double>();
            }
        }

        /// <summary>
        /// Foreign-currency slips pass the currency quantity and the slip currency. Only IsItau
        /// also gets a local value. Local slips set only the document value.
        /// </summary>
        private void VerificaBoletoForeignCurrency(BillOfExchange pBoe, IDocumentoCobranca doc, string companyDb,
            ContaCorrente contaCorrente)
        {
            if (pBoe.IsForeignCurrency)
            {
                doc.QuantidadeMoeda = pBoe.ValueDocument.To<double>();
                doc.Moeda = pBoe.BoeCurrency;
                if (!_contractService.IsItau(contaCorrente.NumeroBanco)) return;

                // The source document is read only to get its exchange rate.
                var invoice = new Document(companyDb, pBoe.DocType);
                invoice.GetByKey(pBoe.DocEntry);
                // For Itau foreign-currency slips the value is converted with the document rate
                // and rounded to 2 places. Other banks keep only the currency quantity.
                doc.ValorDocumento = Math.Round((invoice.DocRate * pBoe.ValueDocument).To<double>(), 2);
            }
            else
            {
                // Local-currency value copied as is.
                doc.ValorDocumento = pBoe.ValueDocument.To<double>();
            }
        }

        /// <summary>
        /// A stored digitable line is copied. RecalcularBoletos compares it with the one the
        /// library calculates.
        /// </summary>
        private static void VerificaLinhaDigitavelNaoEstaVazia(BillOfExchange pBoe, IDocumentoCobranca doc)
        {
            if (!string.IsNullOrEmpty(pBoe.DigitalLine)) doc.LinhaDigitavel = pBoe.DigitalLine;
        }

        /// <summary>
        /// The length check here keeps GetOurNumber from receiving an empty our number.
        /// </summary>
        private void VerificaNossoNumeroNaoEstaVazio(ContaCorrente pConta, BillOfExchange pBoe, IDocumentoCobranca doc,
            ContractBank contract)
        {
            if (!string.IsNullOrEmpty(pBoe.OurNumber))
                doc.NossoNumero = GetOurNumber(pConta, pBoe.OurNumber);
        }

        /// <summary>
        /// The down/return code is sent as its enum integer unless it is None. The days then go to
        /// instruction 3 or, for IsSantander, to instruction 1's value.
        /// </summary>
        private void VerificaLowReturnoCodeNone(ContractBank contract, IDocumentoCobranca doc,
            ContaCorrente contaCorrente)
        {
            if (contract.LowReturnCode != LowReturnCodeType.None)
                doc.CodigoBaixaDevolucao = contract.LowReturnCode.To<int>().ToString(CultureInfo.InvariantCulture);
            // Down/return adds instruction 3 with its days for every bank except Santander, which
            // uses the value of instruction 1 instead.
            if (contract.LowReturnCode != LowReturnCodeType.DownReturn) return;
            if (!_contractService.IsSantander(contaCorrente.NumeroBanco))
            {
                doc.InstrucaoCobranca3 = contract.LowReturnCode.To<int>().ToString();
                doc.ValorInstrucaoCobranca3 = contract.DiasParaBaixaOuDevolucao;
            }
            else
                doc.ValorInstrucaoCobranca1 = contract.DiasParaBaixaOuDevolucao;
        }

        /// <summary>
        /// Example: a single slip for document "123456", installment 2 and no custom number gives
        /// "123456_2". A grouped slip with ID 77 gives "77".
        /// </summary>
        public string ChecaBoletosAgrupadosUsuarioDoNumeroDeDocumento(ContractBank contract, BillOfExchange pBoe,
            string companyDb)
        {
            // Grouped slips, or contracts that use the ID, send the slip ID as document number.
            // Otherwise it is "document_installment" or the custom number.
            return pBoe.IsInstGrouped || contract.CheckIfUseIdForDocNum
                ? pBoe.ID.ToString(CultureInfo.InvariantCulture)
                : GetDocNumber(companyDb, contract,
                    pBoe.Document, pBoe.DocType.To<int>(),
                    pBoe.DocEntry, pBoe.InstallmentID);
        }

        /// <summary>
        /// Adds the correspondent wallet entry with value "2" when IsTornevio matches the bank
        /// name.
        /// </summary>
        private void VerificaDataJurosMoraTornevio(IContaCorrente pConta, BillOfExchange pBoe, IDocumentoCobranca doc)
        {
            if (!_contractService.IsTornevio(pConta.NomeBanco)) return;
            IMeuDado myData = doc.MeusDados.Add;
            myData.Nome = "NumeroCarteiraBancoCorrespondido";
            myData.Valor = "2";
        }

        /// <summary>
        /// caso banco safra com contrato na modalidade de vinculado, adicionamos o item "NumeroCarteiraBancoCorrespondido" com o valor "2" para gerar seu boleto como bradesco 
        /// </summary>
        /// <param name="pConta">Conta Corrente</param>
        /// <param name="pBoe">Boleto</param>
        /// <param name="doc">Documento</param>
        private void VerificaSafraCorrespondeBradesco(ContaCorrente pConta, BillOfExchange pBoe, IDocumentoCobranca doc)
        {
            // Only the linked mode adds the entry. An account matching both this and the check
            // above receives the entry twice.
            if (_contractService.IsSafraCorrespondenteBradesco(pConta)
                && pBoe.ModeId == BoeModeEnum.Linked)
            {
                IMeuDado myData = doc.MeusDados.Add;
                myData.Nome = "NumeroCarteiraBancoCorrespondido";
                myData.Valor = "2";
            }
        }

        /// <summary>
        /// Both checks run independently, so an account matching both gets the entries of each.
        /// </summary>
        private void VerificaBancoDaycovalOuTorneVio(ContractBank contract, IContaCorrente conta, IDocumentoCobranca doc, bool isRemitance)
        {
            SeForBancoDayCoval(contract, conta, doc, isRemitance);
            SeForTorneVio(contract, conta, doc);
        }

        /// <summary>
        /// Runs when IsBancoOb matches. The guarantor tax ID entry is added even when empty, and
        /// the guarantor name is set directly.
        /// </summary>
        private void SeForTorneVio(ContractBank contract, IContaCorrente conta, IDocumentoCobranca doc)
        {
            if (!_contractService.IsBancoOb(conta.NumeroBanco)) return;

            IMeuDado myData = doc.MeusDados.Add;
            myData.Nome = "SacadorAvalistaCNPJouCPF";
            myData.Valor = contract.DrawerGuarantorCnpjCpf;

            doc.SacadorAvalista = contract.DrawerGuarantor;
        }

        /// <summary>
        /// For IsDaycovalCorrespondenteBradesco accounts this adds CodigoUsoBanco (blank in HTML
        /// when printing and empty or zero) and CodigoCIP from the contract, and sets the guarantor
        /// name.
        /// </summary>
        private void SeForBancoDayCoval(ContractBank contract, IContaCorrente conta, IDocumentoCobranca doc, bool isRemitance)
        {
            if (!_contractService.IsDaycovalCorrespondenteBradesco(conta.NumeroBanco, contract)) return;

            var myCodigoUsoBanco = doc.MeusDados.Add;
            myCodigoUsoBanco.Nome = "CodigoUsoBanco";
            myCodigoUsoBanco.Valor = contract.UseBankCode;

            if (!isRemitance)
                ObterValorEspacoEmHtml(myCodigoUsoBanco);

            var myDataCodigoCip = doc.MeusDados.Add;
            myDataCodigoCip.Nome = "CodigoCIP";
            myDataCodigoCip.Valor = contract.CipCode;

            doc.SacadorAvalista = contract.DrawerGuarantor;
        }

        /// <summary>
        /// Passes if any one of the three bank checks matches.
        /// </summary>
        private void RemoverUsoDoBancoParaBradescoBancoDoBrasilBanrisul(ContractBank contract,
            IContaCorrente conta, IDocumentoCobranca doc, bool isRemitance)
        {
            if (!_contractService.IsBradesco(conta.NumeroBanco)
                && !this._contractService.IsBancoDoBrasil(conta.NumeroBanco)
                && !_contractService.IsBanrisul(conta.NumeroBanco))
                return;

            var codigoUsoBancoParaBradesco = doc.MeusDados.Add;
            codigoUsoBancoParaBradesco.Nome = "CodigoUsoBanco";
            codigoUsoBancoParaBradesco.Valor = contract.UseBankCode;

            //Se não for remessa imprime o espaço em branco no HTMLReciboPersonalizado pois o processo automatico de brancos é realizado ao criar o arquivo de remessa
            if (!isRemitance)
                ObterValorEspacoEmHtml(codigoUsoBancoParaBradesco);
        }

        /// <summary>
        /// Example: "000" reads as 0 and becomes "&amp;nbsp;". "12" is kept.
        /// </summary>
        private static void ObterValorEspacoEmHtml(IMeuDado userCodeMyData)
        {
            // Zero, empty or null values are printed as a non-breaking space so the HTML field
            // keeps its place.
            if (userCodeMyData.Valor.IsEmpty() || userCodeMyData.Valor == null ||
                userCodeMyData.Valor.To<int>() == 0)
            {
                userCodeMyData.Valor = "&nbsp;";
            }
        }

        /// <summary>
        /// Installments already present are kept, so filling happens at most once per slip object.
        /// </summary>
        private static void VerificaBoletosAgrupados(BillOfExchange pBoe)
        {
            // The installments of a grouped slip are loaded only when not already loaded.
            if (pBoe.IsInstGrouped && pBoe.Installments.IsEmpty())
            {
                pBoe.FillInstallments();
            }
        }

        /// <summary>
        /// Loads the county by ID from the company database and returns its name without accents.
        /// </summary>
        public static string GetCountyName(int countyId, string companyDb)
        {
            var county = new County(companyDb)
            {
                AbsID = countyId
            };
            county.GetByKey();
            return county.Name.NoAccents();
        }

        /// <summary>
        /// Example: no advancement discounts, bank-emitted slips and a flat discount of 100 set the
        /// deadline to the due date. Any advancement discount setup skips this.
        /// </summary>
        private static void SetBankDateOfDiscount(ContractBank contract, BillOfExchange boe, IDocumentoCobranca doc)
        {
            // The bank-issued flat discount is dated to the due date only when advancement
            // discounts are off.
            var isDueDateAdvencementDiscountEnable = !contract.EnableAdvancementDiscount && contract.BankEmitBillOfExchange && boe.ValueDiscount != 0;

            if (isDueDateAdvencementDiscountEnable)
                doc.DataLimiteDesconto = boe.DueDate.ToString("dd/MM/yyyy");
        }

        /// <summary>
        /// Without custom numbering the result is the document and installment joined by "_".
        /// Otherwise GetDocNumberService builds it from type, entry and installment.
        /// </summary>
        private string GetDocNumber(string companyDb, ContractBank contractBank, string document, int docType,
            int docEntry, int installmentId)
        {
            if (!contractBank.UseCustomNumber)
                return $"{document}_{installmentId}";
            var svc = new GetDocNumberService();
            return svc.GetDocNumber(companyDb, (eDocumentObjectType)docType, docEntry, installmentId);
        }

        /// <summary>
        /// Returns the partner's protest setup for this contract when one exists. Otherwise it
        /// builds one from the contract's message flag, business-day flag and days.
        /// </summary>
        private static InstructionProtest GetProtestDay(ContractBank contract, string cardCode)
        {
            var partnersProtest = DbMeldeVel.GetAll<InstructionProtestPartner>(
                new KeyValuePair<string, object>(InstructionProtestPartner.FieldsName.ContractBankId, contract.ID),
                new KeyValuePair<string, object>(InstructionProtestPartner.FieldsName.CardCode, cardCode));

            // At most one protest setup may exist per partner and contract. Two or more stop the
            // slip.
            if (partnersProtest.Count > 1)
                throw new Exception("Foi encontrado mais de uma configuração de protesto para o parceiro : [{0}] no contrato [{1}] ".Fmt(cardCode, contract.ID));

            // Exactly one setup remains here, so Single cannot throw.
            if (!partnersProtest.IsEmpty())
            {
                var instrProtestPart = partnersProtest.Single();
                // The link holds only the setup's key, and the full setup is loaded by it.
                var instProtest = DbMeldeVel.GetByKey<InstructionProtest>(instrProtestPart.InstructionProtestId);
                return instProtest;
            }

            return new InstructionProtest
            {
                MessageProtest = contract.MessageProtest,
                ProtestInBusinessDays = contract.ProtestInBusinessDays,
                Days = contract.Protest
            };
        }

        private string GetOurNumber(ContaCorrente contaCorrente, string ourNumber)
        {
            // Santander wallet "ECR" and Daycoval both remove the last character of our number
            // before sending it.
            if (_contractService.IsSantander(contaCorrente.NumeroBanco) && contaCorrente.CodigoCarteira == "ECR")
                return RemoveChequerCharecter(ourNumber);
            // Example: "1234567" becomes "123456". Other banks get the our number unchanged.
            if (!_contractService.IsDaycoval(contaCorrente.NumeroBanco)) return ourNumber;
            ourNumber = ourNumber.Substring(0, ourNumber.Length - 1);
            return ourNumber;
        }

        /// <summary>
        /// Blank input returns empty. Otherwise the last character is removed, as in "98765" giving
        /// "9876".
        /// </summary>
        private string RemoveChequerCharecter(string ourNumber)
        {
            if (string.IsNullOrWhiteSpace(ourNumber))
                return string.Empty;
            return ourNumber.Remove(ourNumber.Length - 1, 1);
        }

        /// <summary>
        /// Builds a throwaway account holding only the license path, and reads the license
        /// properties from it.
        /// </summary>
        public ContractBankLicenseProperty GetLicenseProperties(string pLicense)
        {
            var conta = new ContaCorrente();
            SetLicenseFile(conta, pLicense);
            return new ContractBankLicenseProperty(conta);
        }

        public void ValidateDueDate(DateTime pDueDate, ContractBank pContract)
        {
            // The allowed date is today plus the contract minimum, compared by date only. Example:
            // a minimum of 3 days on the 10th refuses due dates before the 13th.
            DateTime dueDateAllowed = DateTime.Now.AddDays(pContract.MinimumDaysForDueDate);
            // The allowed limit is a date at midnight, while pDueDate is compared with its time,
            // so any time on the allowed day passes.
            if (pDueDate < dueDateAllowed.Date)
                throw new DueDateNotAllowedException(
                    $"Data de vencimento [{pDueDate:d}] é inferior a data de vencimento permitida no contrato [{dueDateAllowed:d}]");
        }

        /// <summary>
        /// Builds an in-memory slip with fixed sample values and saves nothing. The ID is the
        /// company ID, the document date is today at midnight, and the due date is one month ahead
        /// at the current time.
        /// </summary>
        public BillOfExchange GetTestBoe(CompanyLocal company)
        {
            DateTime toDay = DateTime.Now;
            return new BillOfExchange
            {
                ID = company.Id,
                OurNumber = "Nosso Número",
                Status = BoeStatusEnum.None,
                Situation = 1,
                DocEntry = 989898,
                CardCode = "C0001",
                ContractBank = 1,
                CompanyID = 1,
                DocDate = new DateTime(toDay.Year, toDay.Month, toDay.Day, 00, 00, 00),
                DueDate = toDay.AddMonths(1),
                InstallmentID = 1,
                InstallmentValue = 0M,
                Correction = 0M,
                InterestContractual = new decimal(2),
                InterestDayOfContract = 1,
                FineContract = new decimal(20),
                ValueAbatment = 0,
                ValueDiscount = new decimal(100),
                ValueFineLate = 2,
                ValueInterestDaysOfLate = 1,
                OtherIncreases = 1,
                ValueDocument = new decimal(10000),
                DigitalLine = "Linha Digitável",
                Document = "777777",
                ControlKey = 1000009,
                DocType = BoeDocTypeEnum.Invoice,
                ModeId = BoeModeEnum.None,
                Comments = "Observações",
                PayDocEntry = 32,
                SituationByHand = true,
                IsInstGrouped = false,
                NumberOfPrints = 1,
                NumberOfEmailSent = 1,
                BoeCurrency = "Moeda do boleto",
                IsForeignCurrency = false,
                DataDeEnvio = DateTime.Now,
                Doc = new Document(new Document()) { NumAtCard = "IMPORTAÇÂO DE NFE - 22222" },
            };
        }

        /// <summary>
        /// Checks for a pending cancellation before reporting progress, so a cancelled run stops at
        /// the next slip.
        /// </summary>
        private void SetProgressWorker(BackgroundWorker worker, int progressStep, int ocurrencesCout,
            string workerMessage)
        {
            worker.ThowIfTherIsCancelationPeding();
            worker.StepProgress(progressStep, ocurrencesCout, workerMessage);
        }

        /// <summary>
        /// Groups slips by contract, loads each contract once, builds a fresh account and document
        /// per slip, lets the library calculate, and saves only slips whose digitable line changed.
        /// Progress counts all slips, and cancellation is checked before each report.
        /// </summary>
        public void RecalcularBoletos(List<BillOfExchange> boes, BackgroundWorker worker = null)
        {
            int progressStep = 0;

            // The contract is loaded once per group. A new account and document are built for each
            // slip.
            foreach (var contractGroup in boes.GroupBy(x => x.ContractBank))
            {
                // The contract key comes from the group. A missing contract stops the whole run.
                ContractBank contract = DbMeldeVel
                    .GetByKey<ContractBank>(contractGroup.Key, "Contrato");

                // Loaded here once per contract. GetContaCorrente calls LoadLayout again for each
                // slip through LayoutBanco.
                contract.LoadLayout();

                // The list is scanned again for each contract, and ToList snapshots the matches so
                // updating a slip cannot disturb the loop.
                foreach (var boe in boes.Where(x => x.ContractBank == contractGroup.Key).ToList())
                {
                    string workerMessage = "Verificando o boleto de Nosso Número [" + boe.OurNumber + "]";

                    SetProgressWorker(worker, progressStep, boes.Count, workerMessage);

                    // Built as printing, not remittance, using the contract's mode, so custom
                    // layouts and fine texts are applied as on a printed slip.
                    var contaCorrente = GetContaCorrente(contract, contract.ModeId, false);

                    // Adds the slip as the only document of this new account, so the calculation
                    // below covers just this slip.
                    var doc = GetDocumentoCobranca(contract, contaCorrente, boe);

                    // Calculation fills LinhaDigitavel on doc. A slip whose line is unchanged is
                    // skipped without saving.
                    contaCorrente.CalcularDadosBoletos();

                    // Counted before the unchanged check, so skipped slips still advance progress.
                    progressStep++;

                    // A slip with a null DigitalLine throws here.
                    if (boe.DigitalLine.Equals(doc.LinhaDigitavel)) continue;


                    // Reported only for slips whose line changed.
                    workerMessage = "Recalculado a linha digitável do boleto de Nosso Número [" + boe.OurNumber + "]";

                    SetProgressWorker(worker, progressStep, boes.Count, workerMessage);

                    // The new line replaces the stored one on the slip object before saving.
                    boe.DigitalLine = doc.LinhaDigitavel;
                    // A changed line is saved and marked as recalculated.
                    boe.LinhaDigitavelRecalculada = true;
                    // Marked as updated so Update writes the record.
                    boe.StateRecord = eState.Updated;
                    boe.Update();
                }
            }
        }
    }
}
