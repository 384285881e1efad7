/*
 * Builds, in memory, the code tables of one card-reconciliation layout, each table keyed by
 * acquirer: brands, products, capture types, adjustment reasons, adjustment types, the
 * reason-to-type relation, transaction types and credit statuses. ObterOperadoras is the hub.
 * Every table method except ObterProdutos calls it and writes one row for each source row and each
 * key, so its key set decides how large those tables are. No state is kept between calls and no
 * call order is needed. ObterProdutos writes its Operadora values as literals, so they stay as
 * written even if the acquirer dictionary changes.
 */
using System;
using System.Collections.Generic;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Equals
{
	/// <summary>
	/// Supplies the fixed code tables for card reconciliation. Except for products, each table is
	/// written once with Operadora "1" and then copied for every acquirer key returned by
	/// ObterOperadoras. Every call builds new lists and a new dictionary, so callers can change the
	/// results without affecting later calls.
	/// </summary>
	public class TabelasDaEquals : TabelasOperadoraCartao
	{
		/// <summary>
		/// Returns every brand once per acquirer, grouped by acquirer. The result size is brands ×
		/// acquirers. For example, 3 brands and 2 acquirers give 6 rows: the 3 brands with
		/// Operadora "1", then the same 3 with Operadora "2".
		/// </summary>
		public override List<BandeiraCartao> ObterBandeiras()
		{
			// The Operadora value written here is never used. The loop below replaces it with each
			// acquirer key, so a brand cannot be limited to one acquirer by editing it here.
			var bandeiras = new List<BandeiraCartao>
			{
			new BandeiraCartao { Codigo = "1", Operadora = "1", Descricao = "Visa\t             " },
			new BandeiraCartao { Codigo = "2", Operadora = "1", Descricao = "MasterCard\t         " },
			new BandeiraCartao { Codigo = "3", Operadora = "1", Descricao = "AMEX\t             " },
			new BandeiraCartao { Codigo = "4", Operadora = "1", Descricao = "Diners Club\t     " },
			new BandeiraCartao { Codigo = "5", Operadora = "1", Descricao = "Cabal\t             " },
			new BandeiraCartao { Codigo = "6", Operadora = "1", Descricao = "Elo\t             " },
			new BandeiraCartao { Codigo = "7", Operadora = "1", Descricao = "Hipercard\t         " },
			new BandeiraCartao { Codigo = "8", Operadora = "1", Descricao = "Banricompras\t     " },
			new BandeiraCartao { Codigo = "9", Operadora = "1", Descricao = "Good Card\t         " },
			new BandeiraCartao { Codigo = "10", Operadora = "1", Descricao = "Paypal \t         " },
			new BandeiraCartao { Codigo = "11", Operadora = "1", Descricao = "Sorocred\t         " },
			new BandeiraCartao { Codigo = "12", Operadora = "1", Descricao = "CredSystem\t         " },
			new BandeiraCartao { Codigo = "13", Operadora = "1", Descricao = "VerdeCard\t         " },
			new BandeiraCartao { Codigo = "14", Operadora = "1", Descricao = "CredZ\t             " },
			new BandeiraCartao { Codigo = "15", Operadora = "1", Descricao = "Unik\t             " },
			new BandeiraCartao { Codigo = "16", Operadora = "1", Descricao = "CUP\t             " },
			new BandeiraCartao { Codigo = "17", Operadora = "1", Descricao = "Sodexo\t             " },
			new BandeiraCartao { Codigo = "19", Operadora = "1", Descricao = "Planvale\t         " },
			new BandeiraCartao { Codigo = "20", Operadora = "1", Descricao = "Sapore\t             " },
			new BandeiraCartao { Codigo = "21", Operadora = "1", Descricao = "Ticket\t             " },
			new BandeiraCartao { Codigo = "22", Operadora = "1", Descricao = "Agiplan\t         " },
			new BandeiraCartao { Codigo = "23", Operadora = "1", Descricao = "Alelo\t             " },
			new BandeiraCartao { Codigo = "24", Operadora = "1", Descricao = "Aura\t             " },
			new BandeiraCartao { Codigo = "25", Operadora = "1", Descricao = "Avista\t             " },
			new BandeiraCartao { Codigo = "26", Operadora = "1", Descricao = "Bônus CBA\t         " },
			new BandeiraCartao { Codigo = "27", Operadora = "1", Descricao = "CooperCred\t         " },
			new BandeiraCartao { Codigo = "28", Operadora = "1", Descricao = "Discover\t         " },
			new BandeiraCartao { Codigo = "29", Operadora = "1", Descricao = "Green Card\t         " },
			new BandeiraCartao { Codigo = "30", Operadora = "1", Descricao = "JCB\t             " },
			new BandeiraCartao { Codigo = "31", Operadora = "1", Descricao = "Policard\t         " },
			new BandeiraCartao { Codigo = "33", Operadora = "1", Descricao = "Verocheque\t         " },
			new BandeiraCartao { Codigo = "35", Operadora = "1", Descricao = "Banescard\t         " },
			new BandeiraCartao { Codigo = "36", Operadora = "1", Descricao = "CredShop\t         " },
			new BandeiraCartao { Codigo = "37", Operadora = "1", Descricao = "BrasilCard\t         " },
			new BandeiraCartao { Codigo = "38", Operadora = "1", Descricao = "BanparaCard\t     " },
			new BandeiraCartao { Codigo = "39", Operadora = "1", Descricao = "Hiper\t             " },
			new BandeiraCartao { Codigo = "40", Operadora = "1", Descricao = "Bradesco\t         " },
			new BandeiraCartao { Codigo = "41", Operadora = "1", Descricao = "Senff\t             " },
			new BandeiraCartao { Codigo = "43", Operadora = "1", Descricao = "PagSeguro\t         " },
			new BandeiraCartao { Codigo = "46", Operadora = "1", Descricao = "Ecxcard\t         " },
			new BandeiraCartao { Codigo = "47", Operadora = "1", Descricao = "Dacasa\t             " },
			new BandeiraCartao { Codigo = "48", Operadora = "1", Descricao = "Banese\t             " },
			new BandeiraCartao { Codigo = "49", Operadora = "1", Descricao = "Banestes\t         " },
			new BandeiraCartao { Codigo = "50", Operadora = "1", Descricao = "Fortbrasil          " },
			new BandeiraCartao { Codigo = "51", Operadora = "1", Descricao = "Itaú\t             " },
			new BandeiraCartao { Codigo = "52", Operadora = "1", Descricao = "Própria\t         " },
			new BandeiraCartao { Codigo = "53", Operadora = "1", Descricao = "Conductor\t         " },
			new BandeiraCartao { Codigo = "54", Operadora = "1", Descricao = "Ibicred\t         " },
			new BandeiraCartao { Codigo = "55", Operadora = "1", Descricao = "Suppercard          " },
			new BandeiraCartao { Codigo = "56", Operadora = "1", Descricao = "Caixa\t             " },
			new BandeiraCartao { Codigo = "57", Operadora = "1", Descricao = "Maxxcard\t         " },
			new BandeiraCartao { Codigo = "58", Operadora = "1", Descricao = "Bradesco Corresponde" },
			new BandeiraCartao { Codigo = "59", Operadora = "1", Descricao = "Santander\t         " },
			new BandeiraCartao { Codigo = "60", Operadora = "1", Descricao = "PLENOCard\t         " },
			new BandeiraCartao { Codigo = "61", Operadora = "1", Descricao = "PersonalCard\t     " },
			new BandeiraCartao { Codigo = "62", Operadora = "1", Descricao = "CARDBAN\t         " },
			new BandeiraCartao { Codigo = "63", Operadora = "1", Descricao = "VALECARD\t         " },
			new BandeiraCartao { Codigo = "64", Operadora = "1", Descricao = "GRANDCARD\t         " },
			new BandeiraCartao { Codigo = "65", Operadora = "1", Descricao = "Argencard           " },
			new BandeiraCartao { Codigo = "66\t", Operadora = "1", Descricao = "Ticket Nación      " },
			new BandeiraCartao { Codigo = "67\t", Operadora = "1", Descricao = "Lider              " },
			new BandeiraCartao { Codigo = "68\t", Operadora = "1", Descricao = "Cencosud           " },
			new BandeiraCartao { Codigo = "69\t", Operadora = "1", Descricao = "CMR                " },
			new BandeiraCartao { Codigo = "70\t", Operadora = "1", Descricao = "IbiCap             " },
			new BandeiraCartao { Codigo = "71\t", Operadora = "1", Descricao = "Stelo              " },
			new BandeiraCartao { Codigo = "72\t", Operadora = "1", Descricao = "Losango            " },
			new BandeiraCartao { Codigo = "73\t", Operadora = "1", Descricao = "Melicard           " },
			new BandeiraCartao { Codigo = "74\t", Operadora = "1", Descricao = "Coopercard         " },
			new BandeiraCartao { Codigo = "75\t", Operadora = "1", Descricao = "VR Benefícios      " },
			new BandeiraCartao { Codigo = "76\t", Operadora = "1", Descricao = "Nutricash          " },
			new BandeiraCartao { Codigo = "77\t", Operadora = "1", Descricao = "Refeisul           " },
			new BandeiraCartao { Codigo = "78\t", Operadora = "1", Descricao = "Magna              " },
			new BandeiraCartao { Codigo = "79\t", Operadora = "1", Descricao = "Banco do Brasil    " },
			new BandeiraCartao { Codigo = "80\t", Operadora = "1", Descricao = "Valecard           " },
			new BandeiraCartao { Codigo = "82\t", Operadora = "1", Descricao = "BanriCard          " },
			new BandeiraCartao { Codigo = "84\t", Operadora = "1", Descricao = "Outras             " },
			new BandeiraCartao { Codigo = "99\t", Operadora = "1", Descricao = "Yalo               " },
			new BandeiraCartao { Codigo = "100", Operadora = "1", Descricao = "Americanas.com     " },
			new BandeiraCartao { Codigo = "104", Operadora = "1", Descricao = "Shoptime           " },
			new BandeiraCartao { Codigo = "105", Operadora = "1", Descricao = "Submarino          " },
			new BandeiraCartao { Codigo = "106", Operadora = "1", Descricao = "Ourocard           " },
			new BandeiraCartao { Codigo = "107", Operadora = "1", Descricao = "Extra              " },
			new BandeiraCartao { Codigo = "108", Operadora = "1", Descricao = "Ponto frio         " },
			new BandeiraCartao { Codigo = "109", Operadora = "1", Descricao = "Loja abril         " },
			new BandeiraCartao { Codigo = "110", Operadora = "1", Descricao = "Casas bahia        " },
			new BandeiraCartao { Codigo = "111", Operadora = "1", Descricao = "Carrefour PL       " },
			new BandeiraCartao { Codigo = "112", Operadora = "1", Descricao = "Magalu Pagamentos  " },
			new BandeiraCartao { Codigo = "113", Operadora = "1", Descricao = "Todo Cartões       " },
			new BandeiraCartao { Codigo = "114", Operadora = "1", Descricao = "SafetyPay          " },
			new BandeiraCartao { Codigo = "115", Operadora = "1", Descricao = "VegasCard          " },
			new BandeiraCartao { Codigo = "116", Operadora = "1", Descricao = "iFood Pagamentos   " },
			new BandeiraCartao { Codigo = "117", Operadora = "1", Descricao = "Meu Vale           " },
			new BandeiraCartao { Codigo = "118", Operadora = "1", Descricao = "Valeshop           " },
			new BandeiraCartao { Codigo = "119", Operadora = "1", Descricao = "UnionPay           " },
			new BandeiraCartao { Codigo = "120", Operadora = "1", Descricao = "Libercard          " },
			new BandeiraCartao { Codigo = "121", Operadora = "1", Descricao = "Americanas Empresas" },
			new BandeiraCartao { Codigo = "125", Operadora = "1", Descricao = "Clinique           " },
			new BandeiraCartao { Codigo = "126", Operadora = "1", Descricao = "Jo Malone          " },
			new BandeiraCartao { Codigo = "127", Operadora = "1", Descricao = "Lamer              " },
			new BandeiraCartao { Codigo = "128", Operadora = "1", Descricao = "MAC                " },
			new BandeiraCartao { Codigo = "129", Operadora = "1", Descricao = "Iti                " },
			new BandeiraCartao { Codigo = "130", Operadora = "1", Descricao = "Sem Parar          " },
			new BandeiraCartao { Codigo = "131", Operadora = "1", Descricao = "R2X                " },
			new BandeiraCartao { Codigo = "132", Operadora = "1", Descricao = "Verocard           " },
			new BandeiraCartao { Codigo = "133", Operadora = "1", Descricao = "Ben Visa Vale      " },
			new BandeiraCartao { Codigo = "134", Operadora = "1", Descricao = "Pix                " },
			new BandeiraCartao { Codigo = "135", Operadora = "1", Descricao = "Ifood Office       " },
			new BandeiraCartao { Codigo = "136", Operadora = "1", Descricao = "Movile Pay         " },
			new BandeiraCartao { Codigo = "137", Operadora = "1", Descricao = "VR                 " },
			new BandeiraCartao { Codigo = "138", Operadora = "1", Descricao = "Porto PL           " },
			new BandeiraCartao { Codigo = "139", Operadora = "1", Descricao = "Pic Pay            " },
			new BandeiraCartao { Codigo = "140", Operadora = "1", Descricao = "Sou Barato         " },
			new BandeiraCartao { Codigo = "141", Operadora = "1", Descricao = "Mercado Pago       " },
			new BandeiraCartao { Codigo = "142", Operadora = "1", Descricao = "Ame Digital        " },
			new BandeiraCartao { Codigo = "143", Operadora = "1", Descricao = "Conta Linx         " },
			new BandeiraCartao { Codigo = "144", Operadora = "1", Descricao = "Ban QI             " },
			new BandeiraCartao { Codigo = "145", Operadora = "1", Descricao = "Ipiranga           " },
			new BandeiraCartao { Codigo = "146", Operadora = "1", Descricao = "Merci              " },
			new BandeiraCartao { Codigo = "147", Operadora = "1", Descricao = "PagBank            " },
			new BandeiraCartao { Codigo = "148", Operadora = "1", Descricao = "Rappi              " },
			new BandeiraCartao { Codigo = "149", Operadora = "1", Descricao = "SafraPay           " },
			new BandeiraCartao { Codigo = "150", Operadora = "1", Descricao = "Boleto             " },
			new BandeiraCartao { Codigo = "151", Operadora = "1", Descricao = "Tricard            " },
			new BandeiraCartao { Codigo = "152", Operadora = "1", Descricao = "Algorix            " },
			new BandeiraCartao { Codigo = "153", Operadora = "1", Descricao = "Bancred            " },
			new BandeiraCartao { Codigo = "154", Operadora = "1", Descricao = "Natura Pagamentos  " },
			new BandeiraCartao { Codigo = "155", Operadora = "1", Descricao = "Claro Recarga      " },
			new BandeiraCartao { Codigo = "156", Operadora = "1", Descricao = "Oi Recarga         " },
			new BandeiraCartao { Codigo = "157", Operadora = "1", Descricao = "Vivo Recarga       " },
			new BandeiraCartao { Codigo = "158", Operadora = "1", Descricao = "Sicredi\t\t\t " },
			new BandeiraCartao { Codigo = "99", Operadora = "1", Descricao = "Outras\t         " },
			};

			// This list is filled fresh on each call and is not cached, so adding an acquirer to
			// ObterOperadoras also adds its brand rows.
			var bandeirasSaida = new List<BandeiraCartao>();
			// Acquirers are visited in the order the dictionary enumerates them, and that order
			// decides how the output is grouped.
			foreach (var operadora in this.ObterOperadoras())
			{
				// The inner loop runs over the whole brand list once for each acquirer. Each
				// acquirer's block therefore keeps the literal order of the list. With the 127
				// keys now in ObterOperadoras, every brand literal becomes 127 output rows, and
				// adding or removing one literal adds or removes 127 rows.
				foreach (var bandeira in bandeiras)
				{
					// The description and the code are trimmed, which removes the tab and space
					// padding in the literals. For example, "Visa\t             " becomes "Visa"
					// and "66\t" becomes "66".
					var bandeiraSaida = new BandeiraCartao()
					{
						Codigo = bandeira.Codigo.Trim(),
						Descricao = bandeira.Descricao.Trim(),
						Operadora = operadora.Key
					};

					// A new BandeiraCartao is added for every acquirer and brand pair rather than
					// reusing the literal object. Changing one output row therefore never changes
					// another row or the source list. Because the literal's Operadora is replaced,
					// two literals that differ only in Operadora would give identical output rows.
					bandeirasSaida.Add(bandeiraSaida);
				}
			}

			// If ObterOperadoras returned no keys, the outer loop would not run, and the caller
			// would get an empty list, not null. The rows are not sorted or filtered here, so they
			// reach the caller in loop order.
			return bandeirasSaida;

		}

		/// <summary>
		/// Products are listed per acquirer and are not copied for each one. Only the acquirers
		/// written here have products. A code such as "1" means different products under Operadora
		/// "2", "6", "31" and "64", so a product is identified by the pair of Codigo and Operadora,
		/// not by Codigo alone.
		/// </summary>
		public override List<ProdutoDoCartao> ObterProdutos()
		{
			// These descriptions are returned untrimmed, so any trailing spaces or tabs in the
			// literals reach the caller unchanged.
			return new List<ProdutoDoCartao>
			{
				new ProdutoDoCartao { Codigo = "001", Operadora = "1", Descricao = "Agiplan crédito à vista" },
				new ProdutoDoCartao { Codigo = "002", Operadora = "1", Descricao = "Agiplan parcelado loja" },
				new ProdutoDoCartao { Codigo = "003", Operadora = "1", Descricao = "Banescard crédito à vista" },
				new ProdutoDoCartao { Codigo = "004", Operadora = "1", Descricao = "Banescard parcelado loja" },
				new ProdutoDoCartao { Codigo = "005", Operadora = "1", Descricao = "Esplanada crédito à vista" },
				new ProdutoDoCartao { Codigo = "006", Operadora = "1", Descricao = "Credz crédito à vista" },
				new ProdutoDoCartao { Codigo = "007", Operadora = "1", Descricao = "Esplanada parcelado loja" },
				new ProdutoDoCartao { Codigo = "008", Operadora = "1", Descricao = "Credz parcelado loja" },
				new ProdutoDoCartao { Codigo = "009", Operadora = "1", Descricao = "Elo Crediário" },
				new ProdutoDoCartao { Codigo = "010", Operadora = "1", Descricao = "Mastercard crédito à vista" },
				new ProdutoDoCartao { Codigo = "011", Operadora = "1", Descricao = "Maestro" },
				new ProdutoDoCartao { Codigo = "012", Operadora = "1", Descricao = "Mastercard parcelado loja" },
				new ProdutoDoCartao { Codigo = "013", Operadora = "1", Descricao = "Elo Construcard" },
				new ProdutoDoCartao { Codigo = "014", Operadora = "1", Descricao = "Elo Agro Débito" },
				new ProdutoDoCartao { Codigo = "015", Operadora = "1", Descricao = "Elo Agro Custeio" },
				new ProdutoDoCartao { Codigo = "016", Operadora = "1", Descricao = "Elo Agro Investimento" },
				new ProdutoDoCartao { Codigo = "017", Operadora = "1", Descricao = "Elo Agro Custeio + Débito" },
				new ProdutoDoCartao { Codigo = "018", Operadora = "1", Descricao = "Elo Agro Investimento + Débito" },
				new ProdutoDoCartao { Codigo = "019", Operadora = "1", Descricao = "Discover crédito à vista" },
				new ProdutoDoCartao { Codigo = "020", Operadora = "1", Descricao = "Diners crédito à vista" },
				new ProdutoDoCartao { Codigo = "021", Operadora = "1", Descricao = "Diners parcelado loja" },
				new ProdutoDoCartao { Codigo = "022", Operadora = "1", Descricao = "Agro Custeio + Electron" },
				new ProdutoDoCartao { Codigo = "023", Operadora = "1", Descricao = "Agro Investimento + Electron" },
				new ProdutoDoCartao { Codigo = "024", Operadora = "1", Descricao = "FCO Investimento" },
				new ProdutoDoCartao { Codigo = "025", Operadora = "1", Descricao = "Agro Electron" },
				new ProdutoDoCartao { Codigo = "026", Operadora = "1", Descricao = "Agro Custeio" },
				new ProdutoDoCartao { Codigo = "027", Operadora = "1", Descricao = "Agro Investimento" },
				new ProdutoDoCartao { Codigo = "028", Operadora = "1", Descricao = "FCO Giro" },
				new ProdutoDoCartao { Codigo = "033", Operadora = "1", Descricao = "JCB" },
				new ProdutoDoCartao { Codigo = "036", Operadora = "1", Descricao = "Saque com cartão de Débito VISA" },
				new ProdutoDoCartao { Codigo = "037", Operadora = "1", Descricao = "Flex Car Visa Vale" },
				new ProdutoDoCartao { Codigo = "038", Operadora = "1", Descricao = "Credsystem crédito à vista" },
				new ProdutoDoCartao { Codigo = "039", Operadora = "1", Descricao = "Credsystem parcelado loja" },
				new ProdutoDoCartao { Codigo = "040", Operadora = "1", Descricao = "Visa Crédito à vista" },
				new ProdutoDoCartao { Codigo = "041", Operadora = "1", Descricao = "Visa Electron Débito à vista" },
				new ProdutoDoCartao { Codigo = "042", Operadora = "1", Descricao = "Visa Pedágio" },
				new ProdutoDoCartao { Codigo = "043", Operadora = "1", Descricao = "Visa Parcelado Loja" },
				new ProdutoDoCartao { Codigo = "044", Operadora = "1", Descricao = "Visa Electron Pré-Datado" },
				new ProdutoDoCartao { Codigo = "045", Operadora = "1", Descricao = "Alelo Refeição (Bandeira Visa/Elo)" },
				new ProdutoDoCartao { Codigo = "046", Operadora = "1", Descricao = "Alelo Alimentação (Bandeira Visa/Elo)" },
				new ProdutoDoCartao { Codigo = "058", Operadora = "1", Descricao = "Elo Cultura" },
				new ProdutoDoCartao { Codigo = "059", Operadora = "1", Descricao = "Alelo Auto" },
				new ProdutoDoCartao { Codigo = "061", Operadora = "1", Descricao = "Sorocred Crédito à vista" },
				new ProdutoDoCartao { Codigo = "062", Operadora = "1", Descricao = "Sorocred Parcelado Loja" },
				new ProdutoDoCartao { Codigo = "064", Operadora = "1", Descricao = "Visa Crediário" },
				new ProdutoDoCartao { Codigo = "065", Operadora = "1", Descricao = "Alelo Refeição (Bandeira Elo)" },
				new ProdutoDoCartao { Codigo = "066", Operadora = "1", Descricao = "Alelo Alimentação (Bandeira Elo)" },
				new ProdutoDoCartao { Codigo = "067", Operadora = "1", Descricao = "Visa Capital de Giro" },
				new ProdutoDoCartao { Codigo = "068", Operadora = "1", Descricao = "Visa Crédito Imobiliário" },
				new ProdutoDoCartao { Codigo = "069", Operadora = "1", Descricao = "Cultura Visa Vale" },
				new ProdutoDoCartao { Codigo = "070", Operadora = "1", Descricao = "Elo Crédito" },
				new ProdutoDoCartao { Codigo = "071", Operadora = "1", Descricao = "Elo Débito à vista" },
				new ProdutoDoCartao { Codigo = "072", Operadora = "1", Descricao = "Elo Parcelado loja" },
				new ProdutoDoCartao { Codigo = "079", Operadora = "1", Descricao = "Pagamento Carnê Visa Electron" },
				new ProdutoDoCartao { Codigo = "080", Operadora = "1", Descricao = "Visa Crédito Conversor de Moeda" },
				new ProdutoDoCartao { Codigo = "081", Operadora = "1", Descricao = "Mastercard Crédito Especializado (*)" },
				new ProdutoDoCartao { Codigo = "082", Operadora = "1", Descricao = "Amex crédito à vista " },
				new ProdutoDoCartao { Codigo = "083", Operadora = "1", Descricao = "Amex parcelado loja " },
				new ProdutoDoCartao { Codigo = "089", Operadora = "1", Descricao = "Elo Crédito Imobiliário" },
				new ProdutoDoCartao { Codigo = "091", Operadora = "1", Descricao = "Elo Crédito Especializado (*)" },
				new ProdutoDoCartao { Codigo = "094", Operadora = "1", Descricao = "Banescard Débito" },
				new ProdutoDoCartao { Codigo = "096", Operadora = "1", Descricao = "Cabal Crédito à vista" },
				new ProdutoDoCartao { Codigo = "097", Operadora = "1", Descricao = "Cabal Débito" },
				new ProdutoDoCartao { Codigo = "098", Operadora = "1", Descricao = "Cabal Parcelado Loja" },
				new ProdutoDoCartao { Codigo = "161", Operadora = "1", Descricao = "Hiper crédito à vista    " },
				new ProdutoDoCartao { Codigo = "162", Operadora = "1", Descricao = "Hiper débito à vista     " },
				new ProdutoDoCartao { Codigo = "163", Operadora = "1", Descricao = "Hiper parcelado loja     " },
				new ProdutoDoCartao { Codigo = "164", Operadora = "1", Descricao = "Hipercard crédito à vista" },
				new ProdutoDoCartao { Codigo = "165", Operadora = "1", Descricao = "Hipercard parcelado loja " },
				new ProdutoDoCartao { Codigo = "342", Operadora = "1", Descricao = "Master Pedágio" },
				new ProdutoDoCartao { Codigo = "377", Operadora = "1", Descricao = "Elo Carnê" },
				new ProdutoDoCartao { Codigo = "378", Operadora = "1", Descricao = "Master Carnê" },
				new ProdutoDoCartao { Codigo = "380", Operadora = "1", Descricao = "Mastercard Crédito Conversor de Moeda" },
				new ProdutoDoCartao { Codigo = "0", Operadora = "2", Descricao = "Outras Bandeiras" },
				new ProdutoDoCartao { Codigo = "1", Operadora = "2", Descricao = "Master Card" },
				new ProdutoDoCartao { Codigo = "2", Operadora = "2", Descricao = "Diners Club" },
				new ProdutoDoCartao { Codigo = "3", Operadora = "2", Descricao = "Visa" },
				new ProdutoDoCartao { Codigo = "4", Operadora = "2", Descricao = "Cabal" },
				new ProdutoDoCartao { Codigo = "5", Operadora = "2", Descricao = "Hipercard" },
				new ProdutoDoCartao { Codigo = "6", Operadora = "2", Descricao = "Sorocred" },
				new ProdutoDoCartao { Codigo = "7", Operadora = "2", Descricao = "CUP" },
				new ProdutoDoCartao { Codigo = "8", Operadora = "2", Descricao = "Credsystem (mais)" },
				new ProdutoDoCartao { Codigo = "9", Operadora = "2", Descricao = "Sicred" },
				new ProdutoDoCartao { Codigo = "JC", Operadora = "2", Descricao = "JCB" },
				new ProdutoDoCartao { Codigo = "A", Operadora = "2", Descricao = "Avista" },
				new ProdutoDoCartao { Codigo = "B", Operadora = "2", Descricao = "Banescard" },
				new ProdutoDoCartao { Codigo = "E", Operadora = "2", Descricao = "Elo" },
				new ProdutoDoCartao { Codigo = "J", Operadora = "2", Descricao = "JCB" },
				new ProdutoDoCartao { Codigo = "X", Operadora = "2", Descricao = "Amex" },
				new ProdutoDoCartao { Codigo = "Z", Operadora = "2", Descricao = "Credz" },
				new ProdutoDoCartao { Codigo = "001", Operadora = "4", Descricao = "American Express" },
                new ProdutoDoCartao { Codigo = "1"	, Operadora = "6", Descricao = "Título  \t\t\t\t\t\t\t\t\t" },
				new ProdutoDoCartao { Codigo = "2"	, Operadora = "6", Descricao = "Convênio                                   " },
				new ProdutoDoCartao { Codigo = "3"	, Operadora = "6", Descricao = "Crédito Digital                            " },
				new ProdutoDoCartao { Codigo = "00"	, Operadora = "6", Descricao = "Cupom Eletrônico                          " },
				new ProdutoDoCartao { Codigo = "CE"	, Operadora = "6", Descricao = "Cupom Eletrônico                          " },
				new ProdutoDoCartao { Codigo = "CP"	, Operadora = "6", Descricao = "Cupom Papel                               " },
				new ProdutoDoCartao { Codigo = "SM"	, Operadora = "6", Descricao = "Cartão Crédito MASTERCARD                 " },
				new ProdutoDoCartao { Codigo = "SV"	, Operadora = "6", Descricao = "Cartão Crédito VISA                       " },
				new ProdutoDoCartao { Codigo = "SR"	, Operadora = "6", Descricao = "Cartão Débito MAETRO                      " },
				new ProdutoDoCartao { Codigo = "SE"	, Operadora = "6", Descricao = "Cartão Débito VISA ELECTRON               " },
				new ProdutoDoCartao { Codigo = "PV"	, Operadora = "6", Descricao = "Pagamento Carnê – Débito VISA ELECTRON    " },
				new ProdutoDoCartao { Codigo = "PM"	, Operadora = "6", Descricao = "Pagamento Carnê – Débito MAESTRO          " },
				new ProdutoDoCartao { Codigo = "PR"	, Operadora = "6", Descricao = "Pagamento Recorrente                      " },
				new ProdutoDoCartao { Codigo = "BM"	, Operadora = "6", Descricao = "BNDES – Crédito Master                    " },
				new ProdutoDoCartao { Codigo = "BV"	, Operadora = "6", Descricao = "BNDES – Crédito Visa                      " },
				new ProdutoDoCartao { Codigo = "ED"	, Operadora = "6", Descricao = "Cartão Débito ELO                         " },
				new ProdutoDoCartao { Codigo = "EC"	, Operadora = "6", Descricao = "Cartão Crédito ELO                        " },
				new ProdutoDoCartao { Codigo = "AC"	, Operadora = "6", Descricao = "Cartão Crédito AMEX                       " },
				new ProdutoDoCartao { Codigo = "HC"	, Operadora = "6", Descricao = "Cartão Crédito HIPER / HIPERCARD          " },
			    new ProdutoDoCartao { Codigo = "1", Operadora = "31", Descricao = "Visa" },
			    new ProdutoDoCartao { Codigo = "2", Operadora = "31", Descricao = "MasterCard" },
			    new ProdutoDoCartao { Codigo = "3", Operadora = "31", Descricao = "AMEX" },
			    new ProdutoDoCartao { Codigo = "9", Operadora = "31", Descricao = "Hipercard" },
			    new ProdutoDoCartao { Codigo = "171", Operadora = "31", Descricao = "Elo" },
			    new ProdutoDoCartao { Codigo = "1033", Operadora = "31", Descricao = "Boleto Santader" },
			    new ProdutoDoCartao { Codigo = "1237", Operadora = "31", Descricao = "Boleto Bradesco" },
			    new ProdutoDoCartao { Codigo = "1341", Operadora = "31", Descricao = "Boleto Itau" },

				new ProdutoDoCartao { Codigo = "1", Operadora = "64", Descricao = "Visa" },
				new ProdutoDoCartao { Codigo = "2", Operadora = "64", Descricao = "MasterCard" },
				new ProdutoDoCartao { Codigo = "3", Operadora = "64", Descricao = "AMEX" },
				new ProdutoDoCartao { Codigo = "9", Operadora = "64", Descricao = "Hipercard" },
				new ProdutoDoCartao { Codigo = "171", Operadora = "64", Descricao = "Elo" },
				new ProdutoDoCartao { Codigo = "1033", Operadora = "64", Descricao = "Boleto Santader" },
				new ProdutoDoCartao { Codigo = "1237", Operadora = "64", Descricao = "Boleto Bradesco" },
			    new ProdutoDoCartao { Codigo = "1341", Operadora = "64", Descricao = "Boleto Itau" },

            };
		}

		/// <summary>
		/// The single capture type "00" is copied to every acquirer, so each acquirer gets exactly
		/// one capture-type row.
		/// </summary>
		public override List<TipoCapturaCartao> ObterTipoDeCaptura()
		{
			// There is only one source row, so the output has exactly one capture-type row per
			// acquirer key. With the 127 keys now listed, that is 127 rows, all with Codigo "00".
			// As in every expanded table, the Operadora "1" on the literal is replaced in the loop
			// below.
			var tipos = new List<TipoCapturaCartao>
			{
				new TipoCapturaCartao { Codigo = "00", Operadora = "1", Descricao = "Todos"}
			};

			// This is the same expansion used for brands: one output row per acquirer for each
			// source row, with the description trimmed.
			var tiposSaida = new List<TipoCapturaCartao>();
			// ObterOperadoras builds a new dictionary on each call, and this method does not share
			// one with the other tables. Each result reflects the keys at the time of its own
			// call. Because the literals are the same on every call, the key order matches the
			// order seen by ObterBandeiras on this instance.
			foreach (var operadora in this.ObterOperadoras())
			{
				// tipos has one element, so this loop runs once per acquirer. A second literal
				// added to tipos would make two rows per acquirer, still grouped by acquirer.
				foreach (var tipo in tipos)
				{
					// Codigo is copied without Trim, unlike in ObterBandeiras, so any tab or space
					// added to a capture-type code here would reach the caller. Descricao is
					// trimmed, so every literal must have a non-null Descricao. A null would throw
					// NullReferenceException during the copy and stop the whole method.
					var tipoSaida = new TipoCapturaCartao()
					{
						Codigo = tipo.Codigo,
						Descricao = tipo.Descricao.Trim(),
						Operadora = operadora.Key
					};

					// Each row is a new object, so callers may change or drop rows without
					// affecting the literal list, which is rebuilt on every call anyway.
					tiposSaida.Add(tipoSaida);
				}
			}

			// Returns one "00" row per acquirer. An empty acquirer dictionary would give an empty
			// list.
			return tiposSaida;


		}

		/// <summary>
		/// Returns adjustment reasons "1" to "16", copied for every acquirer with their padding
		/// trimmed. ObterRelacaoDeMotivoDeAjusteETipoDeAjuste refers to these codes, so a reason
		/// added or renumbered here needs a matching change there.
		/// </summary>
		public override List<MotivoAjusteCartao> ObterMotivosDeAjuste()
		{
			// These codes are the values that ObterRelacaoDeMotivoDeAjusteETipoDeAjuste writes
			// into MotivoAjuste. The Operadora "1" on each literal is discarded by the loop. The
			// descriptions are padded to different lengths, which has no effect on the output
			// because the loop trims them. For example, "Cancelamento" followed by its trailing
			// spaces comes back as "Cancelamento".
			var tipos = new List<MotivoAjusteCartao>
			{
				new MotivoAjusteCartao { Codigo = "1", Operadora = "1", Descricao = "Cancelamento                               " },
				new MotivoAjusteCartao { Codigo = "2", Operadora = "1", Descricao = "Chargeback                                   " },
				new MotivoAjusteCartao { Codigo = "3", Operadora = "1", Descricao = "Cobrança de Tecnologias (POS/PINPAD)       " },
				new MotivoAjusteCartao { Codigo = "4", Operadora = "1", Descricao = "Aceleração de Débito de Antecipação           " },
				new MotivoAjusteCartao { Codigo = "5", Operadora = "1", Descricao = "Outros Lançamentos                           " },
				new MotivoAjusteCartao { Codigo = "6", Operadora = "1", Descricao = "Reagendamento de Recebiveis                   " },
				new MotivoAjusteCartao { Codigo = "7", Operadora = "1", Descricao = "Estorno de Chargeback                       " },
				new MotivoAjusteCartao { Codigo = "8", Operadora = "1", Descricao = "Estorno de Cancelamento                       " },
				new MotivoAjusteCartao { Codigo = "9", Operadora = "1", Descricao = "Estorno de Cobrança de Tecnologias (POS/PINPAD)" },
				new MotivoAjusteCartao { Codigo = "10", Operadora = "1", Descricao = "Pagamento não identificado                    " },
				new MotivoAjusteCartao { Codigo = "11", Operadora = "1", Descricao = "Antecipação não identificada                  " },
				new MotivoAjusteCartao { Codigo = "12", Operadora = "1", Descricao = "Taxa de Antecipação de Recebíveis             " },
				new MotivoAjusteCartao { Codigo = "13", Operadora = "1", Descricao = "Retenção de Antecipação                       " },
				new MotivoAjusteCartao { Codigo = "14", Operadora = "1", Descricao = "Liquidação por aluguel de POS                 " },
				new MotivoAjusteCartao { Codigo = "15", Operadora = "1", Descricao = "Desagendamento por Cancelamento               " },
				new MotivoAjusteCartao { Codigo = "16", Operadora = "1", Descricao = "Desagendamento por Chargeback                 " },
			};

			// The output size is 16 × the number of acquirers, grouped by acquirer in dictionary
			// order.
			var tiposSaida = new List<MotivoAjusteCartao>();
			// Each pass appends all 16 reasons before the next acquirer starts, so the first 16
			// rows all belong to the first key enumerated. With the 127 keys now in
			// ObterOperadoras, the result holds 2032 reason rows.
			foreach (var operadora in this.ObterOperadoras())
			{
				// Reasons are visited in literal order. A reason's position inside each acquirer's
				// block is therefore its index in the list above, with codes "1" to "16" in that
				// sequence.
				foreach (var tipo in tipos)
				{
					// Codigo is copied exactly as written, so codes are not normalised here. A
					// code written as " 3" would not equal the "3" used in the relation table.
					// Descricao goes through Trim, which removes tabs and line breaks as well as
					// spaces, at both ends.
					var tipoSaida = new MotivoAjusteCartao()
					{
						Codigo = tipo.Codigo,
						Descricao = tipo.Descricao.Trim(),
						Operadora = operadora.Key
					};

					// Rows are new objects for each acquirer. The rows for key "2" are separate
					// instances from those for key "1", even though their Codigo and Descricao are
					// equal.
					tiposSaida.Add(tipoSaida);
				}
			}

			// Returns the reasons grouped by acquirer. No row object is shared between acquirers
			// or between calls.
			return tiposSaida;


		}

		/// <summary>
		/// Adjustment type "1" is Débito and "2" is Crédito. These are the values that TipoAjuste
		/// uses in the reason-to-type relation.
		/// </summary>
		public override List<TipoAjusteCartao> ObterTipoDeAjuste()
		{
			// There are two source rows, so every acquirer gets exactly two type rows, which is
			// 254 rows with 127 keys. Codes "1" and "2" must stay in step with the TipoAjuste
			// values in the relation table, which uses only these two.
			var tipos = new List<TipoAjusteCartao>
			{
				new TipoAjusteCartao{ Codigo = "1", Operadora = "1", Descricao = "Débito"},
				new TipoAjusteCartao{ Codigo = "2", Operadora = "1", Descricao = "Crédito"},
			};

			// The list is filled fresh on each call and nothing caches the expanded table, so a
			// change to ObterOperadoras shows up the next time this method is called.
			var tiposSaida = new List<TipoAjusteCartao>();
			// One pass per acquirer key, in the dictionary's enumeration order. On the same
			// instance this is the same order that the reasons and the relation use, since each
			// call rebuilds the dictionary from the same literals.
			foreach (var operadora in this.ObterOperadoras())
			{
				// Within each acquirer's pair, Débito comes before Crédito, following the literal
				// list.
				foreach (var tipo in tipos)
				{
					// Codigo is copied unchanged. Trim leaves "Débito" and "Crédito" as they are,
					// since neither has whitespace around it.
					var tipoSaida = new TipoAjusteCartao()
					{
						Codigo = tipo.Codigo,
						Descricao = tipo.Descricao.Trim(),
						Operadora = operadora.Key
					};

					// Each output row is independent of the literal and of the rows for other
					// acquirers.
					tiposSaida.Add(tipoSaida);
				}
			}

			// Returns the type pairs ordered by acquirer, then by type code as written.
			return tiposSaida;

		}

		/// <summary>
		/// Links each adjustment reason to its adjustment type, repeated for every acquirer.
		/// Reasons 1–5, 12 and 13 map to type "1" (Débito). Reasons 6–11 and 14–16 map to type "2"
		/// (Crédito).
		/// </summary>
		public override List<TipoMotivoAjusteCartao> ObterRelacaoDeMotivoDeAjusteETipoDeAjuste()
		{
			// Each MotivoAjuste must match a code in ObterMotivosDeAjuste, and each TipoAjuste
			// must match a code in ObterTipoDeAjuste. Every listed reason has exactly one type.
			var tipos = new List<TipoMotivoAjusteCartao>
			{
				new TipoMotivoAjusteCartao{ MotivoAjuste="1", TipoAjuste="1", Operadora="1" },
				new TipoMotivoAjusteCartao{ MotivoAjuste="2", TipoAjuste="1", Operadora="1" },
				new TipoMotivoAjusteCartao{ MotivoAjuste="3", TipoAjuste="1", Operadora="1" },
				new TipoMotivoAjusteCartao{ MotivoAjuste="4", TipoAjuste="1", Operadora="1" },
				new TipoMotivoAjusteCartao{ MotivoAjuste="5", TipoAjuste="1", Operadora="1" },
				new TipoMotivoAjusteCartao{ MotivoAjuste="6", TipoAjuste="2", Operadora="1" },
				new TipoMotivoAjusteCartao{ MotivoAjuste="7", TipoAjuste="2", Operadora="1" },
				new TipoMotivoAjusteCartao{ MotivoAjuste="8", TipoAjuste="2", Operadora="1" },
				new TipoMotivoAjusteCartao{ MotivoAjuste="9", TipoAjuste="2", Operadora="1" },
				new TipoMotivoAjusteCartao{ MotivoAjuste="10", TipoAjuste="2", Operadora="1" },
				new TipoMotivoAjusteCartao{ MotivoAjuste="11", TipoAjuste="2", Operadora="1" },
				new TipoMotivoAjusteCartao{ MotivoAjuste="12", TipoAjuste="1", Operadora="1" },
				new TipoMotivoAjusteCartao{ MotivoAjuste="13", TipoAjuste="1", Operadora="1" },
				new TipoMotivoAjusteCartao{ MotivoAjuste="14", TipoAjuste="2", Operadora="1" },
				new TipoMotivoAjusteCartao{ MotivoAjuste="15", TipoAjuste="2", Operadora="1" },
				new TipoMotivoAjusteCartao{ MotivoAjuste="16", TipoAjuste="2", Operadora="1" },
			};

			// The relation output has the same shape as ObterMotivosDeAjuste: 16 rows per
			// acquirer. On the same instance the two results have the same length, and each reason
			// row has exactly one relation row for the same acquirer and code.
			var tiposSaida = new List<TipoMotivoAjusteCartao>();
			// This method and ObterTipoDeAjuste expand over the same keys, so every relation row's
			// TipoAjuste also appears as a type row for its Operadora. For example, key "31" gets
			// the relation of reason "6" to type "2", and also a type row with Codigo "2".
			foreach (var operadora in this.ObterOperadoras())
			{
				// The inner loop follows literal order, so for every acquirer the TipoAjuste
				// values run 1,1,1,1,1,2,2,2,2,2,2,1,1,2,2,2 for reasons "1" to "16".
				foreach (var tipo in tipos)
				{
					// The rows have no description, so only the two codes are copied, along with
					// the acquirer key that replaces the literal "1".
					var tipoSaida = new TipoMotivoAjusteCartao()
					{
						MotivoAjuste = tipo.MotivoAjuste,
						TipoAjuste = tipo.TipoAjuste,
						Operadora = operadora.Key
					};

					// Each relation row is a new object, and its Operadora is always the
					// dictionary key, never the literal "1".
					tiposSaida.Add(tipoSaida);
				}
			}

			// Returns one row per reason per acquirer. There is no description field, so nothing
			// is trimmed.
			return tiposSaida;
		}

		/// <summary>
		/// The only transaction type is "00", which is copied to every acquirer. Its description is
		/// copied without Trim, since the literal has no padding.
		/// </summary>
		public override List<TipoTransacaoCartao> ObterTipoDeTransacao()
		{
			// There is one transaction type, so the output has exactly one row per acquirer. With
			// 127 keys that is 127 rows, all with Codigo "00".
			var tipos = new List<TipoTransacaoCartao>
			{
				new TipoTransacaoCartao { Codigo = "00", Operadora = "1", Descricao = "Outros"}
			};

			// The target list starts empty. If the acquirer dictionary had no keys it would stay
			// empty and be returned as it is.
			var tiposSaida = new List<TipoTransacaoCartao>();
			// One pass per acquirer key, in the same order as the other expanded tables built on
			// this instance.
			foreach (var operadora in this.ObterOperadoras())
			{
				// tipos holds one element, so this body runs once per acquirer.
				foreach (var tipo in tipos)
				{
					// Unlike in the reason and type tables, neither Codigo nor Descricao goes
					// through Trim here. Any whitespace later added to this literal would reach
					// callers unchanged, while the same padding in an adjustment reason would be
					// removed.
					var tipoSaida = new TipoTransacaoCartao()
					{
						Codigo = tipo.Codigo,
						Descricao = tipo.Descricao,
						Operadora = operadora.Key
					};

					// A fresh object is added for each acquirer, and the source literal itself is
					// never added.
					tiposSaida.Add(tipoSaida);
				}
			}

			// Returns the "00" row once per acquirer.
			return tiposSaida;

		}

		/// <summary>
		/// Credit status "00" is scheduled and "01" is settled. Both are copied to every acquirer,
		/// so each acquirer gets exactly two rows.
		/// </summary>
		public override List<StatusDoCreditoCartao> ObterStatusDoCredito()
		{
			// The two status codes are strings, so "01" keeps its leading zero and is not equal to
			// "1" for a caller comparing codes. Every acquirer gets both statuses, so with 127
			// keys the result has 254 rows.
			var status = new List<StatusDoCreditoCartao>
			{
				new StatusDoCreditoCartao { Codigo = "00", Operadora = "1", Descricao = "Agendado"},
				new StatusDoCreditoCartao { Codigo = "01", Operadora = "1", Descricao = "Liquidado"}
			};

			// Descriptions are copied as written. The literals carry no padding, so no Trim is
			// applied.
			var statusSaida = new List<StatusDoCreditoCartao>();
			// Outer loop over the acquirer keys. Each key's two rows are appended as a pair before
			// the next key is visited.
			foreach (var operadora in this.ObterOperadoras())
			{
				// ss walks the two literals in order, so "00" comes before "01" in each acquirer's
				// pair.
				foreach (var ss in status)
				{
					// Codigo and Descricao are copied exactly as written, and Operadora is taken
					// from the dictionary key. Because the codes are strings, their leading zeros
					// survive.
					var statusSaidaLinha = new StatusDoCreditoCartao()
					{
						Codigo = ss.Codigo,
						Descricao = ss.Descricao,
						Operadora = operadora.Key
					};

					// Each row added is a new instance, separate from the literal and from every
					// other acquirer's rows.
					statusSaida.Add(statusSaidaLinha);
				}
			}

			// Returns the status pairs grouped by acquirer. The length is always twice the number
			// of acquirer keys.
			return statusSaida;


		}

		/// <summary>
		/// Maps each acquirer key to its display name. The keys become the Operadora value in every
		/// expanded table. The names are returned with their padding, so callers that display them
		/// must trim them.
		/// </summary>
		public override Dictionary<string, string> ObterOperadoras()
		{
			// In a dictionary initializer, a repeated key overwrites the earlier entry and does
			// not throw, so a key listed twice would keep only its last name. The keys are
			// strings, so "01" and "1" would be separate acquirers.
			var Operadoras = new Dictionary<string, string>
			{
				["1"] = "Ralnodex                  ",
				["2"] = "Redecard               ",
				["3"] = "Hipercard              ",
				["4"] = "AMEX                   ",
				["5"] = "Banricompras           ",
				["6"] = "GetNet                 ",
				["7"] = "Good Card              ",
				["8"] = "Elavon                 ",
				["9"] = "Unik                   ",
				["10"] = "Cred-System            ",
				["11"] = "BradesCard             ",
				["12"] = "Sodexo                 ",
				["13"] = "Sorocred               ",
				["14"] = "Calcard                ",
				["15"] = "First Data             ",
				["16"] = "Aura                   ",
				["17"] = "Policard               ",
				["18"] = "Resomaq                ",
				["19"] = "BanPará                ",
				["20"] = "BrasilCard             ",
				["21"] = "CredShop               ",
                ["23"] = "Cetelem                ",
                ["24"] = "Bradesco               ",
				["25"] = "Paypal                 ",
				["28"] = "Verdecard              ",
				["30"] = "PagSeguro              ",
				["31"] = "Stone                  ",
				["32"] = "Ecxcard                ",
				["33"] = "DaCasa                 ",
				["34"] = "Banese                 ",
				["35"] = "Fortbrasil             ",
				["36"] = "Banestes               ",
				["37"] = "Itaú                   ",
				["38"] = "Conductor              ",
				["39"] = "Senff                  ",
				["40"] = "Ibi                    ",
				["41"] = "Stonev2                ",
				["43"] = "Caixa                  ",
				["44"] = "Maxxcard               ",
				["45"] = "Bradesco Correspondente",
				["46"] = "Santander              ",
				["47"] = "SOFTNEX                ",
				["48"] = "TELENET                ",
				["49"] = "CARDBAN                ",
				["50"] = "VALECARD               ",
				["51"] = "CABAL                  ",
				["52"] = "AVISTA                 ",
                ["53"] = "GRANDCARD              ",
                ["64"] = "Adyen                  ",
                ["75"] = "Safrapay               ",
                ["87"] = "Global Payments        ",

                ["42"] = "UnidaSul / Suppercard        ",
                ["54"] = "First Data Cono Sur          ",
                ["55"] = "Visa Argentina               ",
                ["56"] = "Stelo                        ",
                ["57"] = "Ticket                       ",
                ["58"] = "Losango                      ",
                ["59"] = "Bcash                        ",
                ["60"] = "Itau PL                      ",
                ["61"] = "Pagar.me                     ",
                ["62"] = "Mercado Pago                 ",
                ["63"] = "Coopercard                   ",
                ["65"] = "VR Benefícios                ",
                ["66"] = "Moip                         ",
                ["67"] = "Redetrel                     ",
                ["68"] = "Refeisul                     ",
                ["69"] = "Nutricash                    ",
                ["71"] = "Transbank                    ",
                ["72"] = "Débito Autorizado Itaú       ",
                ["73"] = "Débito Autorizado Santander  ",
                ["74"] = "Débito Autorizado Banco Bras ",
                ["76"] = "Banco do Brasil              ",
                ["77"] = "Green Card                   ",
                ["79"] = "Valecard                     ",
                ["80"] = "Yalo                         ",
                ["81"] = "Worldpay                     ",
                ["82"] = "SafetyPay                    ",
                ["83"] = "Up Brasil/ Planvale          ",
                ["84"] = "B2W                          ",
                ["86"] = "Zoop                         ",
                ["88"] = "Bbpl                         ",
                ["89"] = "Leadercard                   ",
                ["90"] = "Cnova                        ",
                ["91"] = "Ben Visa Vale                ",
                ["92"] = "Itau débito autorizado       ",
                ["93"] = "Itau Boleto                  ",
                ["94"] = "Sipag                        ",
                ["95"] = "Sicredi                      ",
                ["96"] = "Vtex                         ",
                ["97"] = "BB CNAB 240                  ",
                ["98"] = "Carrefour PL                 ",
                ["100"] = "Tendência                   ",
                ["101"] = "Todo Cartões                ",
                ["102"] = "Magalu Pagamentos           ",
                ["103"] = "iFood Pagamentos            ",
                ["104"] = "Meu Vale                    ",
                ["105"] = "Recarga Tim                 ",
                ["106"] = "PORTALCARD                  ",
                ["107"] = "BOURBON ADM CARTOES         ",
                ["108"] = "CARDSE                      ",
                ["109"] = "Vegas Card                  ",
                ["110"] = "Valeshop                    ",
                ["111"] = "Recarga Claro               ",
                ["112"] = "Beleza na Web               ",
                ["113"] = "Alelo                       ",
                ["114"] = "Libercard                   ",
                ["115"] = "Recarga Oi                  ",
                ["116"] = "Caixa                       ",
                ["117"] = "Recarga Vivo                ",
                ["118"] = "Rappi                       ",
                ["119"] = "Genova                      ",
                ["120"] = "LTM                         ",
                ["121"] = "Iti                         ",
                ["122"] = "Sem Parar                   ",
                ["123"] = "R2X                         ",
                ["124"] = "Adiq                        ",
                ["125"] = "Pic Pay                     ",
                ["126"] = "Verocard                    ",
                ["127"] = "Natura Pagamentos           ",
                ["128"] = "PayU                        ",
                ["129"] = "Porto PL                    ",
                ["130"] = "Ticket Log                  ",
                ["131"] = "Linx Pay                    ",
                ["132"] = "CitiBank                    ",
                ["134"] = "Qiwi                        ",
                ["135"] = "Paymee                      ",
                ["136"] = "Payly                       ",
            };

			// The keys are not in numeric order, because some were added after the first block.
			// Code that needs a sorted list must sort it itself.
			return Operadoras;
		}

	}
}
