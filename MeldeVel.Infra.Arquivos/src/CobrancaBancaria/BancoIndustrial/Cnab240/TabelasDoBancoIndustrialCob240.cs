/*
 * Supplies the code tables for this bank's CNAB 240 collection files by overriding TabelasDoBanco.
 * Occurrence codes come from the shared TabelaFebrabanCob240 table. Document kinds, their
 * abbreviations and remittance actions are built here as dictionaries keyed by two-digit codes.
 * Every call builds and returns a new dictionary, so a caller can change one result without
 * affecting what later calls return.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoIndustrial.Cnab240
{
    public class TabelasDoBancoIndustrialCob240 : TabelasDoBanco
    {
        /// <summary>
        /// Delegates to TabelaFebrabanCob240 instead of keeping a bank-specific list, so any change
        /// made there applies here too.
        /// </summary>
        public override List<Bancos.Ocorrencias.OcorrenciaBancaria> OcorrenciaBancarias() => TabelaFebrabanCob240.OcorrenciaBancarias();

        #region Métodos Implementados

        /// <summary>
        /// Keys are two-character strings with a leading zero, matching segment P's two-column
        /// species field. "02" finds its entry but "2" does not: the indexer then throws
        /// KeyNotFoundException, while TryGetValue returns false. Descriptions keep their trailing
        /// padding, so callers that display or compare them get the spaces as well.
        /// </summary>
        public override Dictionary<string, string> ObterEspeciesDeDocumentos()
        {
            // Dictionary.Add throws ArgumentException on a repeated key, so a duplicated code in
            // this list fails on every call rather than at build time.
            var tabela = new Dictionary<string, string>();
            tabela.Add("01", "CH Cheque                             ");
            tabela.Add("02", "DM Duplicata Mercantil                ");
            tabela.Add("03", "DMI Duplicata Mercantil p/ Indicação  ");
            tabela.Add("04", "DS Duplicata de Serviço               ");
            tabela.Add("05", "DSI Duplicata de Serviço p/ Indicação ");
            tabela.Add("06", "DR Duplicata Rural                    ");
            tabela.Add("07", "LC Letra de Câmbio                    ");
            tabela.Add("08", "NCC Nota de Crédito Comercial         ");
            tabela.Add("09", "NCE Nota de Crédito a Exportação      ");
            tabela.Add("10", "NCI Nota de Crédito Industrial        ");
            tabela.Add("11", "NCR Nota de Crédito Rural             ");
            tabela.Add("12", "NP Nota Promissória                   ");
            tabela.Add("13", "NPR Nota Promissória Rural            ");
            tabela.Add("14", "TM Triplicata Mercantil               ");
            tabela.Add("15", "TS Triplicata de Serviço              ");
            tabela.Add("16", "NS Nota de Seguro                     ");
            tabela.Add("17", "RC Recibo                             ");
            tabela.Add("18", "FAT Fatura                            ");
            tabela.Add("19", "ND Nota de Débito                     ");
            tabela.Add("20", "AP Apólice de Seguro                  ");
            tabela.Add("21", "ME Mensalidade Escolar                ");
            tabela.Add("22", "PC Parcela de Consórcio               ");
            tabela.Add("23", "NF Nota Fiscal                        ");
            tabela.Add("24", "DD Documento de Dívida „              ");
            tabela.Add("25", "Cédula de Produto Rural „             ");
            tabela.Add("26", "Warrant „                             ");
            tabela.Add("27", "Dívida Ativa de Estado „              ");
            tabela.Add("28", "Dívida Ativa de Município „           ");
            tabela.Add("29", "Dívida Ativa da União „               ");
            tabela.Add("30", "Encargos condominiais „               ");
            tabela.Add("31", "CC Cartão de Crédito „                ");
            tabela.Add("99", "Outros                                ");
            return tabela;
        }

        /// <summary>
        /// Uses the same 32 keys as ObterEspeciesDeDocumentos, so one code works in both tables.
        /// For 01 to 24 and for 31, the abbreviation is the first word of the description. For 25
        /// to 30 and for 99, the descriptions carry no such prefix, so abbreviations must come from
        /// this table rather than be split from the text.
        /// </summary>
        public override Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            var tabela = new Dictionary<string, string>();
            tabela.Add("01", "CH");
            tabela.Add("02", "DM");
            tabela.Add("03", "DMI");
            tabela.Add("04", "DS");
            tabela.Add("05", "DSI");
            tabela.Add("06", "DR");
            tabela.Add("07", "LC");
            tabela.Add("08", "NCC");
            tabela.Add("09", "NCE");
            tabela.Add("10", "NCI");
            tabela.Add("11", "NCR");
            tabela.Add("12", "NP");
            tabela.Add("13", "NPR");
            tabela.Add("14", "TM");
            tabela.Add("15", "TS");
            tabela.Add("16", "NS");
            tabela.Add("17", "RC");
            tabela.Add("18", "FAT");
            tabela.Add("19", "ND");
            tabela.Add("20", "AP");
            tabela.Add("21", "ME");
            tabela.Add("22", "PC");
            tabela.Add("23", "NF");
            tabela.Add("24", "DD");
            tabela.Add("25", "CPR");
            tabela.Add("26", "WAR");
            tabela.Add("27", "DAE");
            tabela.Add("28", "DAM");
            tabela.Add("29", "DAU");
            tabela.Add("30", "EC");
            tabela.Add("31", "CC");
            tabela.Add("99", "OUT");
            return tabela;
        }

        /// <summary>
        /// Holds 11 codes with gaps, among them 03 and 12 to 29, so a lookup for any code outside
        /// this list finds nothing. Each key is two characters wide, matching the AcaoRemessa
        /// columns of the P, Q and R segments.
        /// </summary>
        public override Dictionary<string, string> ObterAcoesDaRemessa()
        {
            var tabela = new Dictionary<string, string>();
            tabela.Add("01", "Entrada de Títulos\t\t\t\t\t");
            tabela.Add("02", "Pedido de Baixa                       ");
            tabela.Add("04", "Concessão de Abatimento               ");
            tabela.Add("05", "Cancelamento de Abatimento            ");
            tabela.Add("06", "Alteração de Vencimento               ");
            tabela.Add("07", "Concessão de Desconto                 ");
            tabela.Add("08", "Cancelamento de Desconto              ");
            tabela.Add("09", "Protestar                             ");
            tabela.Add("10", "Sustar Protesto e Baixar Título       ");
            tabela.Add("11", "Sustar Protesto e Manter em Carteira  ");
            tabela.Add("30", "Recusa da Alegação do Sacado          ");
            return tabela;
        }
      
        #endregion Métodos Implementados
    }
}
