/*
 * Groups bank-identification rules for billing contracts. Most predicates test the leading
 * three-digit code of a bank number string. Correspondent checks also require the contract's
 * CorrespondingBankEnum to match. A few tests instead use the account's wallet name, bank name or
 * layout. Null handling varies: some methods return false for a null or empty number, while others
 * call StartsWith directly and need a non-null string. Other members load the SAP bank through
 * B1Helper, and one guard queries database tables before a contract is deleted. The class keeps no
 * state, so callers create instances freely.
 */
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.BillOfExchanges;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Companies;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Remittances;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.ReturnsOfBank;
using Obberel.DI;
using Obberel.DI.B1.Banks;
using Obberel.DI.B1.Helpers;
using CobreBemX;
using System;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.ContractsBanks
{
	public class ContractService
	{
		/// <summary>
		/// Compared against the trimmed return layout in ChecarSomaDeTaxaAoValorDoCredito.
		/// </summary>
		private const string LayoutReturnFebraban240 = "FEBRABAN240";

		/// <summary>
		/// Checks bills, returns and remittances in that order. The first table that references the
		/// contract throws an exception whose message names that kind of record. The method returns
		/// normally when no table references the contract.
		/// </summary>
		internal void CheckIfContractCanRemoved(int contractId)
		{
			if (ExistRecord(BillOfExchange.Definition.TableName, BillOfExchange.FieldsName.ContractBank, contractId))
				throw new Exception("Existem boletos relacionados com o contrato.");

			if (ExistRecord(ReturnBank.Definition.TableName, ReturnBank.FieldsName.ContractBank, contractId))
				throw new Exception("Existem retornos relacionados com o contrato.");

			if (ExistRecord(Remittance.Definition.TableName, Remittance.FieldsName.ContractBank, contractId))
				throw new Exception("Existem remessas relacionadas com o contrato.");
		}

		/// <summary>
		/// Builds a quoted schema name. Off HANA, a dot is appended, so the query reads
		/// "Db".."Table", the SQL Server database..table form. On HANA it reads "Db"."Table".
		/// contractId is an int, so it is formatted as plain digits. TOP 1 limits the work to
		/// finding a single row, and any row means a reference exists.
		/// </summary>
		private static bool ExistRecord(string tableName, string fieldName, int contractId)
		{
			var schemaName = "\""+ new DbMeldeVel().DataBaseName+"\"";

			if (!Connection.Instance.IsHana)
			{
				schemaName += ".";
			}

			var query = string.Format("Select TOP 1 \"{0}\" From {1}.\"{2}\" Where \"{3}\" = {4}", fieldName, schemaName, tableName, fieldName,
																  contractId);

			var result = Obberel.DI.Connection.Instance.SqlServerQuery(query);
			return result.Rows.Count > 0;
		}

		/// <summary>
		/// Currently gives the same answer as IsCitiBank.
		/// </summary>
		public bool IsOtherInfoInLicense(string bank)
		{
			return IsCitiBank(bank);
		}

		internal bool IsCitiBank(string bank)
		{
			return bank.StartsWith("745");
		}

		internal bool IsBanrisul(string bank)
		{
			return !string.IsNullOrEmpty(bank) && bank.StartsWith("041");
		}

		internal bool IsCaixa(string bank)
		{
			return bank.StartsWith("104");
		}

		/// <summary>
		/// Needs a non-null ArquivoRemessa, and the layout must equal "Interchange" exactly. The
		/// match uses the account's bank name, not its number.
		/// </summary>
		internal bool IsIndustrialBank(ContaCorrente conta)
		{
			return conta.ArquivoRemessa.Layout == "Interchange" && conta.NomeBanco.StartsWith("BANCO INDUSTRIAL DO BRASIL S/A");
		}

		public bool IsSantander(string bank)
		{
			// "033-7" already starts with "033", so the prefix test alone decides the result.
			return bank == "033-7" || bank.StartsWith("033");
		}

		public bool IsDaycoval(string numeroDoBanco)
		{
			return !string.IsNullOrEmpty(numeroDoBanco) && numeroDoBanco.StartsWith("707");
		}

		/// <summary>
		/// True only for a Bradesco-prefixed number ("237…") whose contract is marked as the
		/// Daycoval correspondent. The contract must not be null when the number passes the first
		/// two tests.
		/// </summary>
		public bool IsDaycovalCorrespondenteBradesco(string bank, ContractBank contrato)
		{
			return !string.IsNullOrWhiteSpace(bank) && IsBradesco(bank) && contrato.CorrespondingBankEnum == ECorrespondingBank.DaycovalCorrespondingBank237;
		}

		public bool IsCifraCorrespondenteBradesco(string bank, ContractBank contrato)
		{
			return !string.IsNullOrWhiteSpace(bank) && IsBradesco(bank) && contrato.CorrespondingBankEnum == ECorrespondingBank.SifraCorrespondingBank237;
		}

		public bool IsNAFomentoMercantilCorrespondenteBradesco(string bank, ContractBank contrato)
		{
			return !string.IsNullOrWhiteSpace(bank) && IsBradesco(bank) && contrato.CorrespondingBankEnum == ECorrespondingBank.NaFomentCorrespondingBank237;
		}

		public bool IsFdicCorrespondenteBradesco(string bank, ContractBank contrato)
		{
			return !string.IsNullOrWhiteSpace(bank) && IsBradesco(bank) && contrato.CorrespondingBankEnum == ECorrespondingBank.FDicCorrespondingBank237;
		}

		public bool IsBancoAbc(string numeroBanco)
		{
			return !string.IsNullOrEmpty(numeroBanco) && numeroBanco.StartsWith("246");
		}

		public bool IsLsInterbankCorrespondenteBradesco(string bank, ContractBank contrato)
		{
			return !string.IsNullOrWhiteSpace(bank) && IsBradesco(bank) && contrato.CorrespondingBankEnum == ECorrespondingBank.LsInterBankCorrespondingBank237;
		}

		public bool IsIxmevikBankCorrespondenteBradesco(string bank, ContractBank contrato)
		{
			return !string.IsNullOrWhiteSpace(bank) && IsBradesco(bank) && contrato.CorrespondingBankEnum == ECorrespondingBank.IxmevikCorrespondingBank237;
		}

		public bool IsItau(string bank)
		{
			return bank.StartsWith("341");
		}

		public bool IsBancoOb(string bank)
		{
			// Only the exact string "756-0" matches. Any other Tornevio-prefixed number does not.
			return !string.IsNullOrWhiteSpace(bank) && bank == "756-0";
		}

		public bool IsBancoDoBrasil(string numeroDoBanco)
		{
			return numeroDoBanco.StartsWith("001");
		}

		/// <summary>
		/// Case-sensitive exact match; "cnab400" does not match.
		/// </summary>
		internal bool IsCnab400(string contractLayout)
		{
			return contractLayout == "CNAB400";
		}

		public bool IsBradesco(string bank)
		{
			return bank.StartsWith("237");
		}

		public bool IsBancoCcb(string bank)
		{
			return bank.StartsWith("320");
		}

		/// <summary>
		/// Matches on the account's wallet-name and bank-name prefixes, not on its bank number.
		/// </summary>
		public bool IsSafraCorrespondenteBradesco(ContaCorrente conta)
		{
			return conta.NomeCarteira.StartsWith("Correspondente Bradesco - Carteira 09") && conta.NomeBanco.StartsWith("BANCO SAFRA S/A");
		}

		public bool IsFibraCorrespondenteItau(ContaCorrente conta)
		{
			return conta.NomeCarteira.StartsWith("Emissão Cedente Corresp. Itaú") && conta.NomeBanco.StartsWith("BANCO FIBRA SA");
		}

		public bool IsCnab641(string codigoDaRemessa)
		{
			return codigoDaRemessa == "CBR641";
		}

		/// <summary>
		/// Any of three cases is enough. For example, "341-7" is true through IsItau even when the
		/// contract has no correspondent set.
		/// </summary>
		public bool NeedToFillSacadorAvalista(string numberBankCode, ContractBank contract)
		{
			return IsDaycovalCorrespondenteBradesco(numberBankCode, contract) || IsBancoOb(numberBankCode) || IsItau(numberBankCode);
		}

		/// <summary>
		/// Uses the bank code of the SAP bank record, not the account's number. A Cifra
		/// correspondent maps to the configured ReturnBankConfiguration entry, and any other bank
		/// falls back to the contract's BankKey.
		/// </summary>
		public int ObterBancoDoSapOuCifra(ContractBank contractBank, CompanyLocal companyLocal)
		{
			Bank bank = ObterBancoDoSap(contractBank, companyLocal);

			if (IsCifraCorrespondenteBradesco(bank.BankCode, contractBank))
				return ReturnBankConfiguration.BancoCifra.AbsEntry;

			return contractBank.BankKey;
		}

		/// <summary>
		/// Looks up the contract's BankKey in the company's database through B1Helper.
		/// </summary>
		public Bank ObterBancoDoSap(ContractBank contractBank, CompanyLocal companyLocal)
		{
			var bank = B1Helper.GetByKey<Bank>(companyLocal.CompanyDb, contractBank.BankKey, "Banco");
			return bank;
		}

		/// <summary>
		/// Fine 0 with MessageFine set gives false, so the fine message alone still counts as
		/// charging a fine.
		/// </summary>
		internal bool NaoCobrarMulta(ContractBank contract)
		{
			return contract.Fine == decimal.Zero && !contract.MessageFine;
		}

		/// <summary>
		/// An Itau code is enough and skips the layout test entirely. For Banco do Brasil, the
		/// trimmed layout must equal the constant with the same case, for example " FEBRABAN240 "
		/// matches.
		/// </summary>
		public bool ChecarSomaDeTaxaAoValorDoCredito(ContractBank contractBank, CompanyLocal companyLocal, string layoutRetorno)
		{
			Bank bank = ObterBancoDoSap(contractBank, companyLocal);
			return IsItau(bank.BankCode) || (IsBancoDoBrasil(bank.BankCode) && layoutRetorno.Trim().Equals(LayoutReturnFebraban240));
		}

		public bool IsSicredi(string bank)
		{
		   return bank.StartsWith("748");
		}

		public bool IsSafra(string numeroBanco)
		{
			return numeroBanco.StartsWith("422");
		}

		public bool IsTornevio(string numeroBanco)
		{
			return numeroBanco.StartsWith("756");
		}

		/// <summary>
		/// Like the correspondent checks below, this one tests the "237" prefix directly and has no
		/// null guard on the number.
		/// </summary>
		public bool IsObmelorBancoCorrespondenteBradesco(string contaCorrenteNumeroBanco, ContractBank contract)
		{
			return contaCorrenteNumeroBanco.StartsWith("237") && contract.CorrespondingBankEnum == ECorrespondingBank.ObmelorCorrespondingBank237;
		}

		public bool IsBancoParaSaCorrespondenteBradesco(string contaCorrenteNumeroBanco, ContractBank contract)
		{
			return contaCorrenteNumeroBanco.StartsWith("237") && contract.CorrespondingBankEnum == ECorrespondingBank.BanParaCorrespondingBank237;
		}

		public bool IsBancoVotorantim(string numeroBanco)
		{
			return numeroBanco.StartsWith("655");
		}

		public bool IsBancoPineSaCorrespondenteBradesco(string contaCorrenteNumeroBanco, ContractBank contract)
		{
			return contaCorrenteNumeroBanco.StartsWith("237") && contract.CorrespondingBankEnum == ECorrespondingBank.BankPineCorrespondingBank237;
		}

		public bool IsBancoTokioMitsubishCorrespondenteBradesco(string contaCorrenteNumeroBanco, ContractBank contract)
		{
			return contaCorrenteNumeroBanco.StartsWith("237") && contract.CorrespondingBankEnum == ECorrespondingBank.BankTokioMtbCorrespondingBank237;
		}

		public bool IsBancoUniprimeCorrespondenteBradesco(string contaCorrenteNumeroBanco, ContractBank contract)
		{
			return contaCorrenteNumeroBanco.StartsWith("237") && contract.CorrespondingBankEnum == ECorrespondingBank.BankUniPrimeCorrespondingBank237;
		}

		/// <summary>
		/// Same condition as IsDaycovalCorrespondenteBradesco, but without the blank-string guard.
		/// </summary>
		internal bool IsDycovalCorrespondenteBradesco(string numeroBanco, ContractBank contract)
		{
			return numeroBanco.StartsWith("237") && contract.CorrespondingBankEnum == ECorrespondingBank.DaycovalCorrespondingBank237;
		}

		public bool IsBancoNordeste(string contaCorrenteNumeroBanco)
		{
			return contaCorrenteNumeroBanco.StartsWith("004");
		}

		/// <summary>
		/// Loads the company by the contract's CompanyID and then the SAP bank, so each call does
		/// two lookups before the prefix test.
		/// </summary>
		public bool IsBancoAbc(ContractBank contract)
		{
			CompanyLocal companyLocal = DbMeldeVel.GetByKey<CompanyLocal>(contract.CompanyID);
			Bank bankPartner = ObterBancoDoSap(contract, companyLocal);
			return IsBancoAbc(bankPartner.BankCode);
		}

		/// <summary>
		/// A Santander-prefixed number and a contract marked as the 033 correspondent must both be
		/// present.
		/// </summary>
		public bool IsBancoIxmevikCorrespondenteSantander(string numeroDobanco, ContractBank contract)
		{
			return !string.IsNullOrEmpty(numeroDobanco) && IsSantander(numeroDobanco) && contract.CorrespondingBankEnum == ECorrespondingBank.IxmevikCorrespondingBank033;
		}

		public bool IsBancoRnxFdicCorrespondenteBradesco(string numeroDobanco, ContractBank contract)
		{
			return !string.IsNullOrEmpty(numeroDobanco) && IsBradesco(numeroDobanco) && contract.CorrespondingBankEnum == ECorrespondingBank.RnxFdicCorrespondingBank237;
		}

		public bool IsBancoIndustrial(string numeroBanco)
		{
			return !string.IsNullOrEmpty(numeroBanco) && numeroBanco.StartsWith("604");
		}

		public bool IsBancoBbmCorrespondenteBradesco(string numeroDobanco, ContractBank contract)
		{
			return !string.IsNullOrEmpty(numeroDobanco) && IsBradesco(numeroDobanco) && contract.CorrespondingBankEnum == ECorrespondingBank.BankBbmCorrespondingBank237;
		}

		public bool IsBancoApoioSecuritizadoraCorrespondenteBradesco(string numeroDobanco, ContractBank contract)
		{
			return !string.IsNullOrEmpty(numeroDobanco) && IsBradesco(numeroDobanco) && contract.CorrespondingBankEnum == ECorrespondingBank.BankApoioSecuritizadoraCorrespondingBank237;
		}

		public bool IsQuataInvestimentoCorrespondenteBradesco(string numeroDobanco, ContractBank contract)
		{
			return !string.IsNullOrEmpty(numeroDobanco) && IsBradesco(numeroDobanco) && contract.CorrespondingBankEnum == ECorrespondingBank.BankQuataInvestimentoCorrespondingBank237;
		}

		public bool IsFibra(string numeroBanco)
		{
			return !string.IsNullOrEmpty(numeroBanco) && numeroBanco.StartsWith("224");
		}
	}
}
