/*
 * Supplies this bank's lookup tables by overriding TabelasDoBanco. The occurrence list is taken
 * from TabelaFebrabanCob240. Document species, their abbreviations and remittance actions are
 * built here as dictionaries keyed by two-digit string codes. Each method builds a new dictionary
 * on every call, so callers may change a result without affecting later calls, at the cost of
 * allocating each time.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoAbc
{
    public partial class TabelasDoBancoAbc : TabelasDoBanco
    {
        /// <summary>
        /// Delegates entirely, so this bank's occurrence list is whatever
        /// TabelaFebrabanCob240.OcorrenciaBancarias returns.
        /// </summary>
        public override List<Bancos.Ocorrencias.OcorrenciaBancaria> OcorrenciaBancarias() => TabelaFebrabanCob240.OcorrenciaBancarias();

        /// <summary>
        /// Maps species code to a label padded with trailing spaces, so text comparisons must trim
        /// or keep the padding. Keys are zero-padded: looking up "2" instead of "02" misses, and
        /// the indexer then throws KeyNotFoundException.
        /// </summary>
        public override Dictionary<string, string> ObterEspeciesDeDocumentos()
        {
            // Labels for codes 01 to 24 and 31 begin with the abbreviation that
            // ObterSiglaEspeciesDeDocumentos returns, while 25 to 30 and 99 hold only the name.
            // Both methods use the same 32 keys, so a code valid in one is valid in the other.
            return new Dictionary<string, string> {
                { "01", "CH Cheque                             " },
                { "02", "DM Duplicata Mercantil                " },
                { "03", "DMI Duplicata Mercantil p/ Indicação  " },
                { "04", "DS Duplicata de Serviço               " },
                { "05", "DSI Duplicata de Serviço p/ Indicação " },
                { "06", "DR Duplicata Rural                    " },
                { "07", "LC Letra de Câmbio                    " },
                { "08", "NCC Nota de Crédito Comercial         " },
                { "09", "NCE Nota de Crédito a Exportação      " },
                { "10", "NCI Nota de Crédito Industrial        " },
                { "11", "NCR Nota de Crédito Rural             " },
                { "12", "NP Nota Promissória                   " },
                { "13", "NPR Nota Promissória Rural            " },
                { "14", "TM Triplicata Mercantil               " },
                { "15", "TS Triplicata de Serviço              " },
                { "16", "NS Nota de Seguro                     " },
                { "17", "RC Recibo                             " },
                { "18", "FAT Fatura                            " },
                { "19", "ND Nota de Débito                     " },
                { "20", "AP Apólice de Seguro                  " },
                { "21", "ME Mensalidade Escolar                " },
                { "22", "PC Parcela de Consórcio               " },
                { "23", "NF Nota Fiscal                        " },
                { "24", "DD Documento de Dívida                " },
                { "25", "Cédulo de Produto Rural               " },
                { "26", "Warrant                               " },
                { "27", "Dívida Ativa de Estado                " },
                { "28", "Dívida Ativa de Município             " },
                { "29", "Dívida Ativa da União                 " },
                { "30", "Encargos Condominiais                 " },
                { "31", "CC Cartão de Crédito                  " },
                { "99", "Outros                                " }
            };
        }
        /// <summary>
        /// Abbreviations for the same species codes, unpadded and two or three characters long; for
        /// example "25" yields "CPR".
        /// </summary>
        public override Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            // Keys mirror ObterEspeciesDeDocumentos exactly; adding a species to only one of the
            // two methods leaves lookups by that code failing in the other table.
            return new Dictionary<string, string>
            {
                { "01", "CH" },
                { "02", "DM" },
                { "03", "DMI" },
                { "04", "DS" },
                { "05", "DSI" },
                { "06", "DR" },
                { "07", "LC" },
                { "08", "NCC" },
                { "09", "NCE" },
                { "10", "NCI" },
                { "11", "NCR" },
                { "12", "NP" },
                { "13", "NPR" },
                { "14", "TM" },
                { "15", "TS" },
                { "16", "NS" },
                { "17", "RC" },
                { "18", "FAT" },
                { "19", "ND" },
                { "20", "AP" },
                { "21", "ME" },
                { "22", "PC" },
                { "23", "NF" },
                { "24", "DD" },
                { "25", "CPR" },
                { "26", "War" },
                { "27", "DAE" },
                { "28", "DAM" },
                { "29", "DAU" },
                { "30", "EC" },
                { "31", "CC" },
                { "99", "OUT" }
            };
        }

        /// <summary>
        /// Maps remittance action codes to padded labels. The set is sparse: 03, 12 to 29 and 31 to
        /// 46 are absent, so only the 14 listed keys are recognized actions.
        /// </summary>
        public override Dictionary<string, string> ObterAcoesDaRemessa()
        {
            // For example, "09" yields the protest label while "12" finds nothing: TryGetValue
            // returns false and the indexer throws.
            return new Dictionary<string, string>{
                {"01", "Entrada de Títulos                     "},
                {"02", "Pedido de Baixa                        "},
                {"04", "Concessão de Abatimento                "},
                {"05", "Cancelamento de Abatimento             "},
                {"06", "Alteração de Vencimento                "},
                {"07", "Concessão de Desconto                  "},
                {"08", "Cancelamento de Desconto               "},
                {"09", "Protestar                              "},
                {"10", "Sustar Protesto e Baixar Título        "},
                {"11", "Sustar Protesto e Manter em Carteira   "},
                {"30", "Recusa da Alegação do Sacado           "},
                {"47", "Alteração do Valor Nominal do título   "},
                {"48", "Alteração do Valor Mínimo/Percentual   "},
                {"49", "Alteração do Valor Máximo/Percentual   "}
                };
        }
    }
}
