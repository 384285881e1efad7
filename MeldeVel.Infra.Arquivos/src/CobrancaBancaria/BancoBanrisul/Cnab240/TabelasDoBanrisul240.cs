/*
 * Supplies the Banrisul CNAB 240 lookup tables by overriding the TabelasDoBanco members. Bank
 * occurrences come from the shared FEBRABAN table, while document species, their abbreviations and
 * remittance actions are Banrisul dictionaries keyed by two-digit code strings. Each dictionary
 * method builds a new instance on every call, so a caller that edits the result does not change
 * what later callers get. The keys line up with the two-character fields of the segment P record,
 * such as title species and movement code, and the document-type constants hold the values for its
 * one-character document type field.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanrisul.Cnab240 {
    public partial class TabelasDoBancoBanrisul240 : TabelasDoBanco {
        /// <summary>
        /// Delegates entirely to the FEBRABAN CNAB 240 table, so Banrisul shares that occurrence
        /// list and any change made there applies here as well.
        /// </summary>
        public override List<Bancos.Ocorrencias.OcorrenciaBancaria> OcorrenciaBancarias() => TabelaFebrabanCob240.OcorrenciaBancarias();


		/// <summary>
		/// Maps each species code to a display label, which usually starts with the abbreviation
		/// and then gives the description; labels carry trailing spaces, so trim them before
		/// comparing or fitting them into narrow output.
		/// </summary>
		public override Dictionary<string, string> ObterEspeciesDeDocumentos() {
			return new Dictionary<string, string>() {
				{"01", "CH Cheque                             "},
				{"02", "DM Duplicata Mercantil                "},
				{"03", "DMI Duplicata Mercantil p/ Indicação  "},
				{"04", "DS Duplicata de Serviço               "},
				{"05", "DSI Duplicata de Serviço p/ Indicação "},
				{"06", "DR Duplicata Rural                    "},
				{"07", "LC Letra de Câmbio                    "},
				{"08", "NCC Nota de Crédito Comercial         "},
				{"09", "NCE Nota de Crédito a Exportação      "},
				{"10", "NCI Nota de Crédito Industrial        "},
				{"11", "NCR Nota de Crédito Rural             "},
				{"12", "NP Nota Promissória                   "},
				{"13", "NPR Nota Promissória Rural            "},
				{"14", "TM Triplicata Mercantil               "},
				{"15", "TS Triplicata de Serviço              "},
				{"16", "NS Nota de Seguro                     "},
				{"17", "RC Recibo                             "},
				{"18", "FAT Fatura                            "},
				{"19", "ND Nota de Débito                     "},
				{"20", "AP Apólice de Seguro                  "},
				{"21", "ME Mensalidade Escolar                "},
				{"22", "PC Parcela de Consórcio               "},
				{"23", "NF Nota Fiscal                        "},
				{"24", "DD Documento de Dívida „              "},
				{"25", "Cédula de Produto Rural „             "},
				{"26", "Warrant „                             "},
				{"27", "Dívida Ativa de Estado „              "},
				{"28", "Dívida Ativa de Município „           "},
				{"29", "Dívida Ativa da União „               "},
				{"30", "Encargos condominiais „               "},
				{"31", "CC Cartão de Crédito „                "},
				{"32", "BDP – Boleto de Proposta              "},
				{"99", "Outros                                "}
			};
		}

		/// <summary>
		/// Uses exactly the same keys as ObterEspeciesDeDocumentos and gives a short code for each
		/// one, including species whose long label has no abbreviation, e.g. "25" gives "CPR" and
		/// "99" gives "OUT".
		/// </summary>
		public override Dictionary<string, string> ObterSiglaEspeciesDeDocumentos() {
			return new Dictionary<string, string>() {
				{"01", "CH"},
				{"02", "DM"},
				{"03", "DMI"},
				{"04", "DS"},
				{"05", "DSI"},
				{"06", "DR"},
				{"07", "LC"},
				{"08", "NCC"},
				{"09", "NCE"},
				{"10", "NCI"},
				{"11", "NCR"},
				{"12", "NP"},
				{"13", "NPR"},
				{"14", "TM"},
				{"15", "TS"},
				{"16", "NS"},
				{"17", "RC"},
				{"18", "FAT"},
				{"19", "ND"},
				{"20", "AP"},
				{"21", "ME"},
				{"22", "PC"},
				{"23", "NF"},
				{"24", "DD"},
				{"25", "CPR"},
				{"26", "WAR"},
				{"27", "DAE"},
				{"28", "DAM"},
				{"29", "DAU"},
				{"30", "EC"},
				{"31", "CC"},
				{"32", "BDP"},
				{"99", "OUT"}
			};
		}

		/// <summary>
		/// Keys are the two-digit values that fit the movement code field of segments P and Q, e.g.
		/// "02" for a write-off request; descriptions are padded with whitespace, so trim them
		/// before display.
		/// </summary>
		public override Dictionary<string, string> ObterAcoesDaRemessa() {
			return new Dictionary<string, string>() {
				{"01", "Remessa\t\t\t\t\t\t\t\t\t\t\t\t "},
				{"02", "Pedido baixa                                           "},
				{"04", "Concessão de abatimento                                "},
				{"05", "Cancelamento de abatimento                             "},
				{"06", "Alteração de vencimento                                "},
				{"07", "Alteração de uso empresa                               "},
				{"08", "Alteração do Seu Número                                "},
				{"09", "Protestar imediatamente                                "},
				{"10", "Sustação de protesto                                   "},
				{"11", "Não cobrar juros de mora                               "},
				{"12", "Reembolso e transferência Desconto e Vendor            "},
				{"13", "Reembolso e devolução Desconto e Vendor                "},
				{"14", "Dados do sacador                                       "},
				{"16", "Alteração do número de dias para protesto              "},
				{"17", "Protestar imediatamente para fins de falência          "},
				{"18", "Alteração do nome do Pagador                           "},
				{"19", "Alteração do endereço do Pagador                       "},
				{"20", "Alteração da cidade do Pagador                         "},
				{"21", "Alteração do CEP do Pagador (mudança de portadora)     "},
				{"68", "Acerto dos dados do rateio de crédito Vide item 2.6.1  "},
				{"69", "Cancelamento dos dados do rateio Vide item 2.6.1       " }
			};
		}
	}

	/// <summary>
	/// Holds the values for the one-character document type field of segment P, whose layout note
	/// gives 1 for traditional and 2 for escritural.
	/// </summary>
	public class TipoDeDocumentoBanrisul240 {
		public const string Tradicional = "1";
		public const string Escritural = "2";

	}
}
