/*
 * Supplies this debit layout's bank-specific lookup tables by overriding the TabelasDoBanco hooks:
 * document species descriptions and their abbreviations, the remittance actions, and the return
 * occurrence codes with the boleto status each one maps to. Every method builds and returns a new
 * collection on each call, so a caller that edits what it receives does not change what later
 * calls return. All keys are two-character strings, so a lookup must use the zero-padded form,
 * such as "01" rather than "1". The remittance builder above writes the same two-character action
 * and movement values.
 */
using System.Collections.Generic;

using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoTornevio.Cnab150
{
	/// <summary>
	/// Lookup tables for this layout; the codes are the bank's two-character values.
	/// </summary>
	public class TabelasDoBancoTornevio150 : TabelasDoBanco
	{
		/// <summary>
		/// The descriptions carry trailing spaces of uneven length, and callers receive them padded
		/// as they stand.
		/// </summary>
		public override Dictionary<string, string> ObterEspeciesDeDocumentos()
		{
			// A duplicate key in this collection initializer would throw ArgumentException the
			// moment the method is called, not at compile time. The entry for "01" carries no
			// abbreviation prefix, unlike most entries, and code "25" has a description here but
			// no entry in the abbreviation table below, so a lookup of its abbreviation by the
			// same key finds nothing.
			return new Dictionary<string, string>
			{
				{"01", "Duplicata "},
				{"02", "DM Duplicata Mercantil        "},
				{"04", "DS Duplicata de Serviço       "},
				{"07", "LC Letra de Câmbio            "},
				{"12", "NP Nota Promissória           "},
				{"13", "NPR Nota Promissória Rural    "},
				{"17", "RC Recibo                     "},
				{"18", "FAT Fatura                    "},
				{"20", "AP Apólice de Seguro          "},
				{"25", "Cédula de Produto Rural       "},
				{"31", "BCC – Boleto Cartão de Crédito"},
				{"32", "BDP – Boleto de Proposta      "}
			};
		}
		/// <summary>
		/// Code "30" shares the "LC" abbreviation with "07", and "18" has no abbreviation in this
		/// table even though the species table lists it.
		/// </summary>
		public override Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
		{
			// Duplicate values such as the two "LC" entries are allowed, but a duplicate key would
			// throw when the method runs. Codes "97" and "98" exist only here and have no species
			// description, so a caller joining the two tables by key must handle a code that is
			// present in just one of them.
			return new Dictionary<string, string>
			{
				{"01", "DP"},
				{"02", "DM"},
				{"04", "DS"},
				{"07", "LC"},
				{"30", "LC"},
				{"12", "NP"},
				{"13", "NR"},
				{"17", "RC"},
				{"20", "AP"},
				{"31", "BCC"},
				{"32", "BDP"},
				{"97", "CH"},
				{"98", "ND"}
			};
		}
		/// <summary>
		/// "02" is the action that makes the remittance mark its debits with movement code 1.
		/// </summary>
		public override Dictionary<string, string> ObterAcoesDaRemessa()
		{
			// RemessaBancoTornevioCob150 compares AcaoRemessa with the literal "02" rather than
			// reading this table, so renaming or adding a key here changes the choices shown to
			// users but not which remittances set movement code 1. Both descriptions carry
			// trailing spaces, so callers that display or compare them may need to trim.
			return new Dictionary<string, string>
			{
				{"01","Entrada de Títulos                   "},
				{"02","Pedido de Baixa                      "}
			};
		}


		/// <summary>
		/// A return code is matched exactly against these codes, and an unmatched code yields no
		/// status and no payment flag.
		/// </summary>
		public override List<OcorrenciaBancaria> OcorrenciaBancarias()
		{
			// Each StatusTitulo casts the enum to int before calling To<int>, so the stored value
			// is the enum's underlying number, not its name. Apart from the two debit codes named
			// below, the list also holds register maintenance ("96") and cancellation replies
			// ("97" to "99"), and these map to Rejeitado as well, including "99", which reports a
			// cancellation done as requested. The descriptions are padded with trailing spaces, so
			// callers that display or compare them may need to trim.
			return new List<OcorrenciaBancaria>() {
				new OcorrenciaBancaria()
				{
					// Only "00" and "31", which also reports a debit, map to Baixado; every other
					// code maps to Rejeitado.
					Codigo = "00",
					Descricao = "Débito efetuado                                                 ",
					StatusTitulo = ((int)StatusDeBoletoEnum.Baixado).To<int>()
				},
				new OcorrenciaBancaria()
				{
					Codigo = "01",
					Descricao = "Débito não efetuado - Insuficiência de fundos                                   ",
					StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
				},
				new OcorrenciaBancaria()
				{
					Codigo = "02",
					Descricao = "Débito não efetuado - Conta não cadastrada                                      ",
					StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
				},
				new OcorrenciaBancaria()
				{
					Codigo = "04",
					Descricao = "Débito não efetuado - Outras restrições                                         ",
					StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
				},
				new OcorrenciaBancaria()
				{
					Codigo = "05",
					Descricao = "Débito não efetuado – valor do débito excede valor limite aprovado.             ",
					StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
				},
				new OcorrenciaBancaria()
				{
					Codigo = "10",
					Descricao = "Débito não efetuado - Agência em regime de encerramento                         ",
					StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
				},
				new OcorrenciaBancaria()
				{
					Codigo = "12",
					Descricao = "Débito não efetuado - Valor inválido                                            ",
					StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
				},
				new OcorrenciaBancaria()
				{
					Codigo = "13",
					Descricao = "Débito não efetuado - Data de lançamento inválida                               ",
					StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
				},
				new OcorrenciaBancaria()
				{
					Codigo = "14",
					Descricao = "Débito não efetuado - Agência inválida                                          ",
					StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
				},
				new OcorrenciaBancaria()
				{
					Codigo = "15",
					Descricao = "Débito não efetuado - conta inválida                                            ",
					StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
				},
				new OcorrenciaBancaria()
				{
					Codigo = "18",
					Descricao = "Débito não efetuado - Data do débito anterior à do processamento                ",
					StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
				},
				new OcorrenciaBancaria()
				{
					Codigo = "19",
					Descricao = "Débito não efetuado – Agência/Conta não pertence ao CPF/CNPJ informado          ",
					StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
				},
				new OcorrenciaBancaria()
				{
					Codigo = "20",
					Descricao = "Débito não efetuado – conta conjunta não solidária                              ",
					StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
				},
				new OcorrenciaBancaria()
				{
					Codigo = "30",
					Descricao = "Débito não efetuado - Sem contrato de débito automático                         ",
					StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
				},
				new OcorrenciaBancaria()
				{
					Codigo = "31",
					Descricao = "Débito efetuado em data diferente da data informada – feriado na praça de débito",
					StatusTitulo = ((int)StatusDeBoletoEnum.Baixado).To<int>()
				},
				new OcorrenciaBancaria()
				{
					Codigo = "96",
					Descricao = "Manutenção do Cadastro                                                          ",
					StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
				},
				new OcorrenciaBancaria()
				{
					Codigo = "97",
					Descricao = "Cancelamento - Não encontrado                                                   ",
					StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
				},
				new OcorrenciaBancaria()
				{
					Codigo = "98",
					Descricao = "Cancelamento - Não efetuado, fora do tempo hábil                                ",
					StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
				},
				new OcorrenciaBancaria()
				{
					Codigo = "99",
					Descricao = "Cancelamento - cancelado conforme solicitação                                   ",
					StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
				}
			};
		}
	}
}
