/*
 * Supplies the code tables that TabelasDoBanco defines, for Bradesco CNAB 400. Return occurrences
 * are taken from the KSF variant's table. Three dictionaries are keyed by two-character code
 * strings. Each Obter method builds a new dictionary on every call, so a caller can change what it
 * gets back without affecting later calls.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400
{
	public partial class TabelasDoBancoBradescoCob400 : TabelasDoBanco
	{
		/// <summary>
		/// Bradesco's CNAB 400 return occurrences, as the KSF layout's table holds them.
		/// </summary>
		public override List<Bancos.Ocorrencias.OcorrenciaBancaria> OcorrenciaBancarias() => new Cnab400KSF.TabelasDoBancoBradescoCob400Ksf().OcorrenciaBancarias();

		/// <summary>
		/// Keys are two-character codes, the width of the Especie column. A lookup for "1" finds
		/// nothing where "01" does, and the indexer then throws KeyNotFoundException. Most
		/// descriptions carry trailing spaces up to 18 characters; "Recibo", for example, is
		/// followed by 12 spaces. Trim the text before display or comparison.
		/// </summary>
		public override Dictionary<string, string> ObterEspeciesDeDocumentos()
		{
			return new Dictionary<string, string>
			{
				{
					"01",
					"Duplicata Mercantil"
				},
				{
					"02",
					"Nota Promissória  "
				},
				{
					"03",
					"Nota de Seguro    "
				},
				{
					"04",
					"Cobrança Seriada  "
				},
				{
					"05",
					"Recibo            "
				},
				{
					"10",
					"Letras de Câmbio  "
				},
				{
					"11",
					"Nota de Débito    "
				},
				{
					"12",
					"Duplicata de Serv."
				},
				{
					"31",
					"Cartão de Crédito "
				},
				{
					"32",
					"Boleto de Proposta"
				},
				{
					"99",
					"Outros            "
				}
			};
		}

		/// <summary>
		/// Holds the same eleven keys as ObterEspeciesDeDocumentos, so a code found in one
		/// dictionary is also found in the other. The abbreviations are two or three characters
		/// long, with no padding.
		/// </summary>
		public override Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
		{
			return new Dictionary<string, string>
			{
				{
					"01",
					"DM"
				},
				{
					"02",
					"NP"
				},
				{
					"03",
					"NS"
				},
				{
					"04",
					"CS"
				},
				{
					"05",
					"RC"
				},
				{
					"10",
					"LC"
				},
				{
					"11",
					"ND"
				},
				{
					"12",
					"DS"
				},
				{
					"31",
					"CC"
				},
				{
					"32",
					"BDP"
				},
				{
					"99",
					"OUT"
				}
			};
		}

		/// <summary>
		/// Codes are two characters, like the CodigoOcorrencia column, and they are not contiguous:
		/// 09 is followed by 18. Descriptions are padded with trailing spaces so they line up. The
		/// longest, code 21, is 40 characters with no padding.
		/// </summary>
		public override Dictionary<string, string> ObterAcoesDaRemessa()
		{
			return new Dictionary<string, string>
			{
				{
					"01",
					"Remessa                                 "
				},
				{
					"02",
					"Pedido de baixa                         "
				},
				{
					"03",
					"Pedido de Protesto Falimentar           "
				},
				{
					"04",
					"Concessão de abatimento                 "
				},
				{
					"05",
					"Cancelamento de abatimento concedido    "
				},
				{
					"06",
					"Alteração de vencimento                 "
				},
				{
					"07",
					"Alteração do controle do participante   "
				},
				{
					"08",
					"Alteração de seu número                 "
				},
				{
					"09",
					"Pedido de protesto                      "
				},
				{
					"18",
					"Sustar protesto e baixar Título         "
				},
				{
					"19",
					"Sustar protesto e manter em carteira    "
				},
				{
					"20",
					"Alteração de valor*                     "
				},
				{
					"21",
					"Alteração de valor com emissão de Boleto"
				},
				{
					"22",
					"Transferência Cessão crédito ID. Prod.10"
				},
				{
					"23",
					"Transferência entre Carteiras           "
				},
				{
					"24",
					"Dev. Transferência entre Carteiras      "
				},
				{
					"31",
					"Alteração de outros dados               "
				},
				{
					"32",
					"Instrução de Negativação                "
				},
				{
					"45",
					"Pedido de Negativação                   "
				},
				{
					"46",
					"Excluir Negativação com baixa           "
				},
				{
					"47",
					"Excluir negativação e manter pendente   "
				},
				{
					"68",
					"Acerto nos dados do rateio de crédito   "
				},
				{
					"69",
					"Cancelamento do rateio de crédito       "
				}
			};
		}
	}
}
