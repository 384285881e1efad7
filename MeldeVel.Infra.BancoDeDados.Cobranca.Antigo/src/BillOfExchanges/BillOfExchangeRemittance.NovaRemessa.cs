/*
 * Post-processes bank remittance text files and supports building and cancelling remittances. The
 * Set* methods each read a whole file, rewrite fixed-column fields on the lines selected by a
 * record-type character, and write the lines back over the same file. GetFileName expands date,
 * sequence and month tokens in a contract's file-name pattern, and its contract overload probes
 * sequence numbers against processed remittances. Cancel reverts a remittance and its bills in one
 * transaction. The static line helpers and the es/et/eu structs patch single remittance lines from
 * document data; the ref structs carry state between calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using CobreBemX;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.ContractsBanks;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Extensions;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Remittances;
using Obberel.DI;
using Obberel.DI.B1.Documents;
using Obberel.Framework;
using log4net;
 using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Sbo;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.BillOfExchanges
{
	public partial class BillOfExchangeRemittance
	{
		#region Attributes

		private readonly ContractService _contraService = new ContractService();
		private readonly string _remitenceActionRemitence = "01";

		/// <summary>
		/// Only lines longer than 66 characters with 'R' at index 13 and '1' at index 65 are
		/// changed; they get "2" written at position 66, and every other line is copied unchanged.
		/// The Debug.Print calls before and after the edit only produce output in DEBUG builds.
		/// </summary>
		private void SetCodigoDaMultaDeveSerPercentual(string fileName)
		{
			var lines = File.ReadAllLines(fileName).ToList();
			var newLines = new List<string>();

			foreach (var l in lines)
			{
				var newLine = l;

				Debug.Print(newLine);
				if (l.Length > 66 && l[13] == 'R' && l[65] == '1')
					newLine = newLine.InsertWithRemove(66, 66, "2");
				Debug.Print(newLine);

				newLines.Add(newLine);
			}

			File.WriteAllLines(fileName, newLines.ToArray());
		}
		
		/// <summary>
		/// The first character of each line picks the record; only lines starting with '1' are
		/// edited, and position 108 gets "1" in BoeModeEnum.Normal mode and "2" in any other mode.
		/// </summary>
		private void SetInfoForCitiBank(string pFileName, BoeModeEnum pMode)
		{
			var lines = File.ReadAllLines(pFileName).ToList();
			var newLines = new List<string>();

			foreach (var l in lines)
			{
				var newLine = l;
				var isZero = l[0];
				Debug.Print(newLine);
				switch (isZero)
				{
					case '1':
						newLine = newLine.InsertWithRemove(108, 108, pMode == BoeModeEnum.Normal ? "1" : "2");
						break;
				}
				Debug.Print(newLine);
				newLines.Add(newLine);
			}

			File.WriteAllLines(pFileName, newLines.ToArray());
		}

		/// <summary>
		/// The switch uses the first character of the original line as the record type: '0' header,
		/// '1' detail, '9' trailer. Accents are removed once before editing and again before
		/// saving, so the inserted texts are also accent-free.
		/// </summary>
		private void SetInfoForIndustrial(string pFileName, IContaCorrente pConta, ContractBank pContract)
		{			
			var lines = File.ReadAllLines(pFileName).ToList();
			var newLines = new List<string>();

			foreach (var l in lines)
			{
				var linha = l.NoAccents();
				Debug.Print(linha);

				switch (l[0])
				{
					case '0':
						linha = linha.InsertWithRemove(47, 76, "Banco Industrial do Brasil    ");
						linha = linha.InsertWithRemove(80, 94, "BCO INDUSTRIAL ");
						linha = linha.InsertWithRemove(101, 114, "              ");
						break;
					case '1':
						linha = linha.InsertWithRemove(4, 17, "12345678000190");//CNPJ da Empresa
						linha = linha.InsertWithRemove(18, 31, pContract.TransferorCode);
						// The 13 characters are read from the unmodified l, so the zeroing of
						// 63–70 two lines below does not change what is copied here.
						linha = linha.InsertWithRemove(71, 83, l.Substring(63, 13));
					   linha = linha.InsertWithRemove(32, 37, "      ");//Tipo de Inscrição e Nro de Inscrição do Sacado
						 linha = linha.InsertWithRemove(63, 70, "00000000"); //Data do Vencimento
						linha = linha.InsertWithRemove(108, 108, "4");//Espécie de Titulo
						linha = linha.InsertWithRemove(140, 142, "237");
						// A null NomeCedente becomes empty, and the name is padded or cut to
						// exactly 30 characters so it fills 352–381.
						linha = linha.InsertWithRemove(352, 381, (pConta.NomeCedente ?? string.Empty).PadRight(30).Substring(0, 30));
						// Protest is written as two digits; for example, 5 becomes "05".
						linha = linha.InsertWithRemove(392, 393, pContract.Protest.ToString("00"));
						// "1" only when the currency symbol is exactly "R$"; any other symbol
						// writes "0".
						linha = linha.InsertWithRemove(394, 394, pContract.CurrencySimbol.Equals("R$") ? "1" : "0");
						break;
					case '9':
						linha = linha.InsertWithRemove(2, 23, "                      ");
						linha = linha.InsertWithRemove(392, 394, "   ");
						break;
				}
				Debug.Print(linha);
				newLines.Add(linha.NoAccents());
			}

			File.WriteAllLines(pFileName, newLines.ToArray());

		}

		/// <summary>
		/// Only lines with 'P' at index 13 are changed. Insert at 223 followed by Remove(224, 1)
		/// drops the character that was pushed right, so a one-character code replaces index 223
		/// and keeps the line length.
		/// </summary>
		private void SetLowReturnCode(string pFileName, string pLowerReturnCode)
		{
			var lines = File.ReadAllLines(pFileName).ToList();
			var newLines = new List<string>();

			foreach (var l in lines)
			{
				if (l[13] == 'P')
				{
					Debug.Print(l);
					newLines.Add(l.Insert(223, pLowerReturnCode).Remove(224, 1));
					Debug.Print(newLines.Last());
				}
				else
				{
					newLines.Add(l);
				}
			}

			File.WriteAllLines(pFileName, newLines.ToArray());
		}
		
		#endregion

		#region Methods

		/// <summary>
		/// Tries sequence numbers from pSeqFileStart to pSeqFileEnd inclusive and returns the first
		/// expanded name that no processed remittance of this contract uses. If every number in the
		/// range is taken, the result is an empty string, which callers have to check.
		/// </summary>
		public string GetFileName(ContractBank contract, int pSequenceRem, int pSeqFileStart, int pSeqFileEnd)
		{
			for (int sequenceFile = pSeqFileStart; sequenceFile <= pSeqFileEnd; sequenceFile++)
			{
				var fileName = GetFileName(contract.RemittanceFileName, sequenceFile, pSequenceRem);
				if(!ExisFileProcessed(fileName, contract.ID))
					return fileName;
			}
			return string.Empty;
		}

		/// <summary>
		/// The name counts as used only when a Remittance row has this description, this contract
		/// and Processed status; rows with any other status do not block the name.
		/// </summary>
		private bool ExisFileProcessed(string pNewFile, int contractId)
		{
			var remi = DbMeldeVel.CreateObject<Remittance>();
			var queryRem = new TableQuery(remi, false);
			queryRem.Where.Add(new QueryParam(remi.Collumns[Remittance.FieldsName.Description],pNewFile));
			queryRem.Where.Add(new QueryParam(remi.Collumns[Remittance.FieldsName.ContractBank], contractId));
			queryRem.Where.Add(new QueryParam(remi.Collumns[Remittance.FieldsName.Status],RemittanceStatusType.Processed.To<int>()));
			
			return remi.GetData(queryRem).Rows.Count > 0;
		}

	  

		private static readonly ILog Log = LogManager.GetLogger(typeof(BillOfExchangeRemittance).Name);

		#endregion Events

		#region Methods

	   
		/// <summary>
		/// Each token type is replaced once, at its first occurrence. For example, with pattern
		/// "CB{SeqFile:N3}.REM" and pSequenceFile 7, "N3" becomes the width 3, so the result is
		/// "CB007.REM".
		/// </summary>
		public string GetFileName(string pFileFormat, int pSequenceFile, int pSequenceRem)
		{
			pFileFormat.CheckForArgumentNull(nameof(pFileFormat));

			if (pFileFormat.Contains("{Date:"))
			{

				int posInicio = pFileFormat.IndexOf("{Date:", StringComparison.Ordinal);
				int posFinal = pFileFormat.IndexOf("}", posInicio, StringComparison.Ordinal);

				string strReplace = pFileFormat.Substring(
					posInicio + "{Date:".Length, posFinal - (posInicio + "{Date:".Length));

				// The text between "{Date:" and "}" is used as a .NET date format string on the
				// current local time.
				string dateFormat = DateTime.Now.ToString(strReplace);

				// The whole token, braces included, is removed (posFinal - posInicio + 1
				// characters) before the formatted text is inserted at the same spot.
				pFileFormat = pFileFormat.Remove(posInicio, posFinal - posInicio + 1);
				pFileFormat = pFileFormat.Insert(posInicio, dateFormat);
			}

			if (pFileFormat.Contains("{SeqFile:"))
			{

				var posInicio = pFileFormat.IndexOf("{SeqFile:", StringComparison.Ordinal);
				var posFinal = pFileFormat.IndexOf("}", posInicio, StringComparison.Ordinal);

				var strReplace = pFileFormat.Substring(posInicio+ "{SeqFile:".Length, 
					posFinal - (posInicio + "{SeqFile:".Length));
				
				// The width comes from the token text with every 'N' removed, and the number is
				// padded on the left with zeros. A number already wider than that width is kept as
				// it is.
				string sequenceFileStr = pSequenceFile.ToString().PadLeft(strReplace.Replace("N", "").To<int>(), '0');

				pFileFormat = pFileFormat.Remove(posInicio, posFinal - posInicio + 1);
				pFileFormat = pFileFormat.Insert(posInicio, sequenceFileStr);
			}

			if (pFileFormat.Contains("{SeqRem:")) //Sequencia da Remessa
			{

				var posInicio = pFileFormat.IndexOf("{SeqRem:", StringComparison.Ordinal);
				var posFinal = pFileFormat.IndexOf("}", posInicio, StringComparison.Ordinal);

				var strReplace = pFileFormat.Substring(posInicio + "{SeqRem:".Length,
					posFinal - (posInicio + "{SeqRem:".Length));

				string sequenceFileStr = pSequenceRem.ToString().PadLeft(strReplace.Replace("N", "").To<int>(), '0');

				pFileFormat = pFileFormat.Remove(posInicio, posFinal - posInicio + 1);
				pFileFormat = pFileFormat.Insert(posInicio, sequenceFileStr);
            }

			if (pFileFormat.Contains("{MesRem:")) //Mês da Remessa
			{

				var posInicio = pFileFormat.IndexOf("{MesRem:", StringComparison.Ordinal);
				var posFinal = pFileFormat.IndexOf("}", posInicio, StringComparison.Ordinal);

				// Whatever follows "{MesRem:" is ignored; only the current month is used.
				var currentMonth = DateTime.Today.ToString("MM").To<int>();


				// Months 1 to 9 become a single digit, and 10, 11 and 12 become "O", "N" and "D",
				// so the month always takes one character.
				string strMonth = (currentMonth == 10) ? "O" : (currentMonth == 11) ? "N" : (currentMonth == 12) ? "D" : currentMonth.ToString();
				
				pFileFormat = pFileFormat.Remove(posInicio, posFinal - posInicio + 1);
				pFileFormat = pFileFormat.Insert(posInicio, strMonth);
			}

			return pFileFormat;
		}

		/// <summary>
		/// Throws before any change if any bill is not in Remittance status. Each bill must have
		/// exactly one matching line in pRemittance.Boes, because Single throws on none or several.
		/// trans.Complete is reached only after the bills are saved and the remittance is updated.
		/// </summary>
		public bool Cancel(Remittance pRemittance)
		{
			using (var trans = TransManager.GetTrans("default", true))
			{
				var boes = pRemittance.GetBOEs(pRemittance.ID);

				if (boes.Exists(p => p.Status != BoeStatusEnum.Remittance))
					throw new Exception("Existem boletos com status diferente de remessa. Essa remessa não pode ser cancelada");

				pRemittance.Status = RemittanceStatusType.Open;

				foreach (var boe in boes)
				{
					var rbillOfExchange = pRemittance.Boes.Single(p => p.BillOfExchangeID == boe.ID);

					boe.Status = rbillOfExchange.CancelBoeStatus;

					// DateTime.MinValue marks a line with no stored due date; in that case the
					// bill keeps its current DueDate.
					if (rbillOfExchange.BoeDueDate != DateTime.MinValue)
						boe.DueDate = rbillOfExchange.BoeDueDate;

					boe.StateRecord = eState.Add;
				}

				var billOfExchange = DbMeldeVel.CreateObject<BillOfExchange>();
				billOfExchange.SaveLines(boes);

				pRemittance.Update();

				trans.Complete();
				return true;
			}
		}

		#region DueDate

		/// <summary>
		/// True when any remittance action of the contract has this code and is marked as a
		/// due-date command.
		/// </summary>
		public bool IsDueDate(int pContractId, string pAction)
		{
			var contract = DbMeldeVel.GetByKey<ContractBank>(pContractId, "Contrato");

			return contract.RemittanceActions.Any(c => c.Code == pAction && c.DueDateCommand);
		}

		#endregion DueDate

		#region Discounts

		/// <summary>
		/// True when any action with this code is marked as a discount command or as an abatement
		/// change.
		/// </summary>
		public bool IsConcessaoDeDesconto(int pContractId, string pAction)
		{
			var contract = DbMeldeVel.GetByKey<ContractBank>(pContractId, "Contrato");

			return contract.RemittanceActions.Any(c => c.Code == pAction && (c.DiscountComissionCommand || c.AbatementChange));
		}

		#endregion Discounts

		#region NewRemittance

	   #region DebitoCC

		/// <summary>
		/// Returns an empty list when the contract does not validate registrations or its layout,
		/// after trimming and uppercasing, differs from LayoutForDebitoCc. Otherwise each bill is
		/// loaded, and it is reported when its CardCode has no entry in ContractBankCustomersIdBank
		/// or the entry is marked Excluded.
		/// </summary>
		public List<BillOfExchange> ValidadeBoeForRemittanceDebitoCc(List<RemittanceBillOfExchange> boesForRemittance,
			Remittance remittance)
		{
			var contract = DbMeldeVel.GetByKey<ContractBank>(remittance.ContractBank);
			var listBoesInvalidForRemittance = new List<BillOfExchange>();

			if (!contract.ValidarCadastroNaRemessaDebitoCc || !contract.LayoutRemittance.Trim().ToUpper().Equals(LayoutForDebitoCc))
				return listBoesInvalidForRemittance;
			
			// Called before the per-bill loop, which reads contract.ContractBankCustomersIdBank.
			contract.GetByKey();
			
			boesForRemittance.ForEach(b =>
			{
				var boe = DbMeldeVel.GetByKey<BillOfExchange>(b.BillOfExchangeID);
				
				var customerIdBankFound = contract.ContractBankCustomersIdBank.FirstOrDefault(x => x.CardCode == boe.CardCode);

				if (customerIdBankFound == null || customerIdBankFound.Excluded)
				{
					listBoesInvalidForRemittance.Add(boe);
				}

			});

			return listBoesInvalidForRemittance;
		}

		#endregion


		/// <summary>
		/// "0".PadLeft(3, '0') yields "000", which fills the three positions 164–166.
		/// </summary>
		internal static string ZerarDiasDeProtesto(string linha)
		{
			/*dias de inclusao de protesto*/
			string novaLinha = linha.InsertWithRemove(164, 166, "0".PadLeft(3, '0'));

			return novaLinha;
		}

		internal static string ic(string linha)
		{
			string novaLinha = linha.InsertWithRemove(14, 16, "0".PadLeft(3, '0'));

			return novaLinha;
		}

		/// <summary>
		/// Blanks 180–199 with 20 spaces and writes zeros over 208–210, 211–215, 217–228 and 231,
		/// with each filler as wide as its range.
		/// </summary>
		internal static string ie(string linha)
		{
			string novaLinha = linha.InsertWithRemove(180, 199, " ".PadLeft(20, ' '));
			novaLinha = novaLinha.InsertWithRemove(208, 210, "0".PadLeft(3, '0'));
			novaLinha = novaLinha.InsertWithRemove(211, 215, "0".PadLeft(5, '0'));
			novaLinha = novaLinha.InsertWithRemove(217, 228, "0".PadLeft(12, '0'));
			novaLinha = novaLinha.InsertWithRemove(231, 231, "0");

			return novaLinha;
		}

		/// <summary>
		/// Uses the last "ValorDesconto2" value in MeusDados; if it is missing or empty, the line
		/// is returned unchanged. For example, "12,50" loses its separators and becomes
		/// "0000001250" in 83–92, and 174–179 and 180–192 are zeroed.
		/// </summary>
		internal static string ig(string novaLinha, IDocumentoCobranca documento)
		{
			string strValorDesconto = string.Empty;

			foreach (IMeuDado dado in documento.MeusDados)
			{
				switch (dado.Nome)
				{
					case "ValorDesconto2":
						strValorDesconto = dado.Valor;
						break;

				}
			}

			if (!string.IsNullOrEmpty(strValorDesconto))
			{
				strValorDesconto = strValorDesconto.RemoveCharacter(".,").PadLeft(10, '0');
				novaLinha = novaLinha.InsertWithRemove(83, 92, strValorDesconto);

				novaLinha = novaLinha.InsertWithRemove(174, 179, '0'.ToString().PadLeft(6, '0'));
				novaLinha = novaLinha.InsertWithRemove(180, 192, '0'.ToString().PadLeft(13, '0'));
			}

			return novaLinha;
		}

		/// <summary>
		/// When ValorDesconto2 is present, writes "777777" into 174–179 and the value, without
		/// separators and padded to 13 digits, into 180–192. For example, "1.234,56" becomes
		/// "0000000123456".
		/// </summary>
		internal static string ih(string novaLinha, IDocumentoCobranca documento)
		{
			string strValorDesconto = string.Empty;
			string strCodigoDesconto = string.Empty;

			foreach (IMeuDado dado in documento.MeusDados)
			{
				switch (dado.Nome)
				{
					case "CodigoDesconto2":
						strCodigoDesconto = dado.Valor;
						break;
					case "ValorDesconto2":
						strValorDesconto = dado.Valor;
						break;
				}
			}

			if (!string.IsNullOrEmpty(strValorDesconto))
			{
				strValorDesconto = strValorDesconto.RemoveCharacter(".,").PadLeft(13, '0');

				string codigoCorretoParaEsseBanco = string.Empty.PadLeft(6, '7');

				novaLinha = novaLinha.InsertWithRemove(174, 179, codigoCorretoParaEsseBanco);
				novaLinha = novaLinha.InsertWithRemove(180, 192, strValorDesconto);
			}

			return novaLinha;
		}

		/// <summary>
		/// b is a struct passed by ref, so the assignments reach the caller's copy. All six fields
		/// start empty, so an empty MeusDados leaves them all "". The override inside the loop
		/// means that, once any item is read, codigoDesconto2 ends as
		/// codigoDescontoPorDiaDeAntecipacao whenever DescontoPorDiaDeAnteripacao is set.
		/// </summary>
		private static void LerDadosDeDesconto(IDocumentoCobranca doc, ref es b)
		{
			b.codigoDesconto2 = "";
			b.valorDesconto2 = "";
			b.dataDesconto2 = "";
			b.codigoDesconto3 = "";
			b.valorDesconto3 = "";
			b.dataDesconto3 = "";

			foreach (IMeuDado dado in doc.MeusDados)
			{
				if (dado.Nome == "CodigoDesconto2")
				{
					b.codigoDesconto2 = dado.Valor;
				}
				if (dado.Nome == "ValorDesconto2")
				{
					b.valorDesconto2 = dado.Valor;
				}
				if (dado.Nome == "DataLimiteDesconto2")
				{
					b.dataDesconto2 = dado.Valor;
				}

				b.codigoDesconto2 = b.contract.DescontoPorDiaDeAnteripacao ? b.codigoDescontoPorDiaDeAntecipacao : b.codigoDesconto2;

				// With AdvancementDiscount3Enum None, the third-discount fields are never filled
				// and stay empty.
				if (b.contract.AdvancementDiscount3Enum == AdvancementDiscountBoeEnum.None) continue;

				if (dado.Nome == "CodigoDesconto3")
				{
					b.codigoDesconto3 = dado.Valor;
				}
				if (dado.Nome == "ValorDesconto3")
				{
					b.valorDesconto3 = dado.Valor;
				}
				if (dado.Nome == "DataLimiteDesconto3")
				{
					b.dataDesconto3 = dado.Valor;
				}

				b.codigoDesconto3 = b.contract.DescontoPorDiaDeAnteripacao ? b.codigoDescontoPorDiaDeAntecipacao : b.codigoDesconto3;
			}
		}

		/// <summary>
		/// Writes at most one discount: the second discount when its value is present, otherwise
		/// the third. Only the value decides which one is used. The code goes to 142, the date
		/// without slashes to 143–150, and the value padded to 15 digits to 151–165.
		/// </summary>
		internal static string ij(string novaLinha, IDocumentoCobranca documento)
		{
			string strCodigoDesconto = string.Empty;
			string strValorDesconto = string.Empty;
			string strDataDesconto = string.Empty;
			string strCodigoDesconto2 = string.Empty;
			string strValorDesconto2 = string.Empty;
			string strDataDesconto2 = string.Empty;

			foreach (IMeuDado dado in documento.MeusDados)
			{
				switch (dado.Nome)
				{
					case "CodigoDesconto2":
						strCodigoDesconto = dado.Valor;
						break;
					case "ValorDesconto2":
						strValorDesconto = dado.Valor;
						break;
					case "DataLimiteDesconto2":
						strDataDesconto = dado.Valor;
						break;
					case "CodigoDesconto3":
						strCodigoDesconto2 = dado.Valor;
						break;
					case "ValorDesconto3":
						strValorDesconto2 = dado.Valor;
						break;
					case "DataLimiteDesconto3":
						strDataDesconto2 = dado.Valor;
						break;
				}
			}

			if (!string.IsNullOrEmpty(strValorDesconto))
			{
				//Aqui ativa o valor de desconto caso exista
				strValorDesconto = strValorDesconto.RemoveCharacter(".,").PadLeft(15, '0');
				strDataDesconto = strDataDesconto.RemoveCharacter("/");

				novaLinha = novaLinha.InsertWithRemove(142, 142, strCodigoDesconto);
				novaLinha = novaLinha.InsertWithRemove(143, 150, strDataDesconto);
				novaLinha = novaLinha.InsertWithRemove(151, 165, strValorDesconto);
			}
			else if (!string.IsNullOrEmpty(strValorDesconto2)) // Aqui se o valor de desconto for vazio ativa o desconto 2 caso exista
			{
				strValorDesconto2 = strValorDesconto2.RemoveCharacter(".,").PadLeft(15, '0');
				strDataDesconto2 = strDataDesconto2.RemoveCharacter("/");

				novaLinha = novaLinha.InsertWithRemove(142, 142, strCodigoDesconto2);
				novaLinha = novaLinha.InsertWithRemove(143, 150, strDataDesconto2);
				novaLinha = novaLinha.InsertWithRemove(151, 165, strValorDesconto2);
			}

			return novaLinha;
		}

		/// <summary>
		/// Each call consumes the document at b.indiceDetalhe and then advances it, so calls must
		/// follow the detail lines in document order. Throws when no bill of this contract has the
		/// document's control key. The NFe key is appended only when one is found.
		/// </summary>
		private string AdicionarChaveNfeNaLinhaDetalhe(string linha, ref et b)
		{
			IDocumentoCobranca doc = b.conta.DocumentosCobranca[b.indiceDetalhe];
			string controlKey = doc.NumeroControle;

			b.billOfExchange = DbMeldeVel.GetAll<BillOfExchange>(
				new KeyValuePair<string, object>(BillOfExchange.FieldsName.ContractBank, b.contract.ID),
				new KeyValuePair<string, object>(BillOfExchange.FieldsName.ControlKey, controlKey)).FirstOrDefault();

			if (b.billOfExchange == null)
				throw new Exception("Boleto de Número de controle [" + controlKey + "] não encontrado");

			string outputLine = linha;

			string chaveNFe = ObterChaveNfeDoBoleto(ref b);
			if (!string.IsNullOrEmpty(chaveNFe))
				outputLine += chaveNFe;

			b.indiceDetalhe++;

			return outputLine;
		}

		/// <summary>
		/// Returns null when the bill's document or its Serial is null, or when no invoice is
		/// found; otherwise it returns the invoice's KeyNfe.
		/// </summary>
		private string ObterChaveNfeDoBoleto(ref et b)
		{
			Document doc = ObterDocumentoDoBoleto(b.billOfExchange);

			if (doc?.Serial == null)
				return null;

			InvProcess invProcess = GetInvoiceOneDocument(b.billOfExchange);

			if (invProcess == null)
				return null;

			return invProcess.KeyNfe;
		}

		/// <summary>
		/// The sequence in 395–400 is the number of lines already in b.novasLinha plus one; for
		/// example, an empty list gives "000001". Each filler is as wide as its range, such as 315
		/// spaces for 80–394.
		/// </summary>
		private static string MontarLinhaHeaderFactor(string linha, ref eu b)
		{
			string strAgencia = linha.Substring(0, 11);
			string novaLinha = linha.InsertWithRemove(1, 11, strAgencia);

			novaLinha = novaLinha.InsertWithRemove(12, 26, "FACTORCLIENTE".PadLeft(15));
			novaLinha = novaLinha.InsertWithRemove(27, 76, " ".PadRight(50, ' '));
			novaLinha = novaLinha.InsertWithRemove(77, 79, "EJS");
			novaLinha = novaLinha.InsertWithRemove(80, 394, " ".PadRight(315, ' '));
			novaLinha = novaLinha.InsertWithRemove(395, 400, (b.novasLinha.Count + 1).ToString("000000"));

			return novaLinha;
		}

		// State handed to LerDadosDeDesconto, AdicionarChaveNfeNaLinhaDetalhe/ObterChaveNfeDoBoleto and MontarLinhaHeaderFactor (declared by the build they come from, which is lost).
		private struct es { public ContractBank contract; public string codigoDescontoPorDiaDeAntecipacao, codigoDesconto2, valorDesconto2, dataDesconto2, codigoDesconto3, valorDesconto3, dataDesconto3; }
		/// <summary>
		/// Passed by ref so that indiceDetalhe and billOfExchange changes made by
		/// AdicionarChaveNfeNaLinhaDetalhe persist between calls.
		/// </summary>
		private struct et { public ContaCorrente conta; public ContractBank contract; public BillOfExchange billOfExchange; public int indiceDetalhe; }
		private struct eu { public List<string> novasLinha; }

		#endregion NewRemittance

		#endregion Methods
	}
}
