/*
 * Builds a read-only snapshot of the billing options held in a CobreBemX ContaCorrente's license:
 * remittance, return and slip layouts, document types, remittance actions, field labels and input
 * masks. Only the internal constructor can create it. The private constructor first fills every
 * collection and most strings with empty values, and SetProperty then overwrites them from the
 * account. A ContractService instance supplies the bank-number prefix tests that add bank-specific
 * layouts and documents and override some masks.
 */
using Obberel.DI.B1.Helpers;
using CobreBemX;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.ContractsBanks
{
	public class ContractBankLicenseProperty
	{
		/// <summary>
		/// Created inside SetProperty and used only for its bank-prefix predicates.
		/// </summary>
		private ContractService _contractService;

		/// <summary>
		/// Gives safe defaults so an account without a license file still yields empty lists and
		/// strings. NumberBankCode is not in the chain, so it stays null in that case, and
		/// HasOtherInfo stays false.
		/// </summary>
		private ContractBankLicenseProperty()
		{
			LayoutsBillOfExchange = new List<string>();
			LayoutsRemmitence = new List<string>();
			LayoutsReturn = new List<string>();
			Documents = new List<KeyValuePair<string, string>>();
			RemittanceActions = new List<KeyValuePair<string, string>>();

			OtherInfo1Label = OtherInfo2Label = OtherInfo1Mask = OtherInfo2Mask = Assignor = BankCode = BranchLabel = AccountLabel = TransferorCodeLabel =
			BranchMask = AccountMask = OurNumberMask = TransferorCodeMask = string.Empty;
		}

		internal ContractBankLicenseProperty(ContaCorrente pAccount) : this()
		{
			SetProperty(pAccount);
		}

		public bool HasOtherInfo { get; private set; }
		public string OtherInfo1Label { get; private set; }
		public string OtherInfo2Label { get; private set; }
		public string OtherInfo1Mask { get; private set; }
		public string OtherInfo2Mask { get; private set; }
		
		public List<string> LayoutsBillOfExchange { get; private set; }
		public List<string> LayoutsRemmitence { get; private set; }
		public List<string> LayoutsReturn { get; private set; }
		public List<KeyValuePair<string, string>> Documents { get; private set; }
		public List<KeyValuePair<string, string>> RemittanceActions { get; private set; }
		public string BranchLabel { get; private set; }
		public string AccountLabel { get; private set; }
		public string TransferorCodeLabel { get; private set; }
		public string BranchMask { get; private set; }
		public string AccountMask { get; private set; }
		public string OurNumberMask { get; private set; }
		public string TransferorCodeMask { get; private set; }
		public string Assignor { get; private set; }
		public string BankCode { get; private set; }
		public string NumberBankCode { get; private set; }

		/// <summary>
		/// Runs in this order: layouts, documents, labels and masks, the bank-number check, then
		/// remittance actions. If the bank number is missing, the exception leaves the constructor,
		/// so no partly filled object reaches the caller.
		/// </summary>
		private void SetProperty(ContaCorrente account)
		{
			_contractService = new ContractService();

			// With no license file nothing is added, not even the "PD" document or the default
			// "01" remittance action below.
			if (account.ArquivoLicenca == null)
				return;

			if (account.LayoutsArquivoRemessa != null)
			{
				foreach (var layout in account.LayoutsArquivoRemessa)
					LayoutsRemmitence.Add(layout.ToString());

				// The extra layout is appended only when the account has a remittance layout list.
				// IsBancoAbc returns false for a null or empty number.
				if (_contractService.IsBancoAbc(account.NumeroBanco))
					LayoutsRemmitence.Add("FEBRABAN240");
			}

			if (account.LayoutsArquivoRetorno != null)
			{
				foreach (var layout in account?.LayoutsArquivoRetorno)
					LayoutsReturn.Add(layout.ToString());
			}

			if (account.LayoutsBoleto != null)
			{
				foreach (var layout in account.LayoutsBoleto)
					LayoutsBillOfExchange.Add(layout.ToString());
			}

			if (account.TiposDocumentosCobranca != null)
			{
				foreach (ITipoDocumentoCobranca documento in account.TiposDocumentosCobranca)
					Documents.Add(new KeyValuePair<string, string>(documento.Codigo, documento.Nome));

				// These two entries are added only when the license supplies a document-type list.
				if (_contractService.IsSantander(account.NumeroBanco))
				{
					Documents.Add(new KeyValuePair<string, string>("BDP", "Boleto De Proposta"));
					Documents.Add(new KeyValuePair<string, string>("01", "Duplicata"));
				}
			}

			// KeyValuePair compares both key and value, so an existing "PD" entry with different
			// text does not match, and a second "PD" entry is added. Sorting by key happens only
			// when this entry is added; for example, "PD", "BDP" and "01" end up as "01", "BDP",
			// "PD".
			var sacadAvalistaPf = new KeyValuePair<string, string>("PD", "Cobrança com emissão total do bloqueto pelo cliente");

			if (!Documents.Contains(sacadAvalistaPf))
			{
				Documents.Add(sacadAvalistaPf);
				Documents = Documents.OrderBy(c => c.Key).ToList();
			}

			// The flag depends only on the first header; a second header alone leaves it false.
			HasOtherInfo = account.CabecalhoOutroDadoConfiguracao1 != null;
			OtherInfo1Label = account.CabecalhoOutroDadoConfiguracao1;
			OtherInfo2Label = account.CabecalhoOutroDadoConfiguracao2;
			OtherInfo1Mask = account.MascaraOutroDadoConfiguracao1;
			OtherInfo2Mask = account.MascaraOutroDadoConfiguracao2;

			BranchLabel = account.CabecalhoCodigoAgencia;
			AccountLabel = account.CabecalhoContaCorrente;
			TransferorCodeLabel = account.CabecalhoCodigoCedente;
			BranchMask = account.MascaraCodigoAgencia;
			TransferorCodeMask = account.MascaraCodigoCedente;

			// Besides overriding the license masks, this adds a parameter to the account's
			// MeusDados collection, so the passed account is changed as well.
			if (_contractService.IsBanrisul(account.NumeroBanco))
			{
				var param = account.MeusDados.Add;
				param.Nome = "Agencia4Digitos";
				param.Valor = "S";
				BranchMask = "0000.00";
				TransferorCodeMask = "0000000000.0.00";
			}
			
			// Runs after the block above; the two prefixes differ, so at most one of the overrides
			// applies.
			if (_contractService.IsBancoAbc(account.NumeroBanco))
			{
				TransferorCodeMask = "00000000000000000000";
			}

			AccountMask = account.MascaraContaCorrente;
			OurNumberMask = account.MascaraNossoNumero;
			Assignor = account.NomeCedente;

			// Checked only after the labels and masks are set; a null or empty number aborts
			// construction.
			if (string.IsNullOrEmpty(account.NumeroBanco))
				throw new Exception("Não foi possivel identificar o Banco!\nArquivo de licença com problema!");

			// Keeps the three-digit prefix, for example "033-7" gives "033". A number shorter than
			// three characters throws ArgumentOutOfRangeException here.
			BankCode = account.NumeroBanco.Substring(0, 3);
			NumberBankCode = account.NumeroBanco;

			if (account.AcoesCobrancaRemessa != null)
			{
				foreach (IAcaoCobrancaRemessa action in account.AcoesCobrancaRemessa)
				{
					RemittanceActions.Add(new KeyValuePair<string, string>(action.Codigo, action.Descricao));
				}
			}

			// The "01" fallback is used only when the license provides no actions at all.
			if(!RemittanceActions.Any())
			{
				RemittanceActions.Add(new KeyValuePair<string, string>("01","Remessa"));
			}
		}
	}
}
