/*
 * Supplies the Banestes bank's fixed lookup tables for bank collection files, each mapping a
 * two-digit code string to text. Each method overrides a member of TabelasDoBanco and builds a
 * fresh dictionary on every call, so callers can change the result without affecting later calls.
 * The tables share no state and need no call order.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanestes
{
    public partial class TabelasDoBancoBanestes : TabelasDoBanco
    {
        #region Métodos de Obtenção das Tabelas de Chaves/Valores

        #region Métodos Públicos

        /// <summary>
        /// Maps each document species code to a label made of its abbreviation and full name,
        /// padded with trailing spaces to a common width. For example, "03" gives "DMI Duplicata
        /// Mercantil p/ Indicação" followed by padding.
        /// </summary>
        public override Dictionary<string, string> ObterEspeciesDeDocumentos()
        {
            // The keys are not contiguous: 01 to 24, then 32 and 99, which makes 26 entries.
            // Looking up an absent code such as "25" with the indexer throws KeyNotFoundException,
            // so callers that may meet other codes need TryGetValue. A repeated key in this
            // initializer would throw ArgumentException on every call.
            return new Dictionary<string, string>()
            { {"01","CH Cheque                             "},
              {"02","DM Duplicata Mercantil                "},
              {"03","DMI Duplicata Mercantil p/ Indicação  "},
              {"04","DS Duplicata de Serviço               "},
              {"05","DSI Duplicata de Serviço p/ Indicação "},
              {"06","DR Duplicata Rural                    "},
              {"07","LC Letra de Câmbio                    "},
              {"08","NCC Nota de Crédito Comercial         "},
              {"09","NCE Nota de Crédito a Exportação      "},
              {"10","NCI Nota de Crédito Industrial        "},
              {"11","NCR Nota de Crédito Rural             "},
              {"12","NP Nota Promissória                   "},
              {"13","NPR Nota Promissória Rural            "},
              {"14","TM Triplicata Mercantil               "},
              {"15","TS Triplicata de Serviço              "},
              {"16","NS Nota de Seguro                     "},
              {"17","RC Recibo                             "},
              {"18","FAT Fatura                            "},
              {"19","ND Nota de Débito                     "},
              {"20","AP Apólice de Seguro                  "},
              {"21","ME Mensalidade Escolar                "},
              {"22","PC Parcela de Consórcio               "},
              {"23","NF Nota Fiscal                        "},
              {"24","DD Documento de Crédito               "},
              {"32","BDP – Boleto de Proposta              "},
              {"99","Outros                                "} };
        }

        /// <summary>
        /// Gives only the abbreviation for each species code. Its keys match
        /// ObterEspeciesDeDocumentos, so adding a code to one table without the other leaves one
        /// lookup failing. Code "99" maps to "OUT", although its full label carries no
        /// abbreviation.
        /// </summary>
        public override Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            // Each abbreviation matches the leading word of the corresponding label in the species
            // table. For example, "18" gives "FAT" here and "FAT Fatura" there.
            return new Dictionary<string, string>()
            { {"01","CH"},
              {"02","DM"},
              {"03","DMI"},
              {"04","DS"},
              {"05","DSI"},
              {"06","DR"},
              {"07","LC"},
              {"08","NCC"},
              {"09","NCE"},
              {"10","NCI"},
              {"11","NCR"},
              {"12","NP"},
              {"13","NPR"},
              {"14","TM"},
              {"15","TS"},
              {"16","NS"},
              {"17","RC"},
              {"18","FAT"},
              {"19","ND"},
              {"20","AP"},
              {"21","ME"},
              {"22","PC"},
              {"23","NF"},
              {"24","DD"},
              {"32","BDP"},
              {"99","OUT"} };
        }

        /// <summary>
        /// Maps each remittance instruction code to its padded description, such as "02" to a
        /// request for write-off or "09" to immediate protest.
        /// </summary>
        public override Dictionary<string, string> ObterAcoesDaRemessa()
        {
            // The table has 24 codes, including 01, 02, 04 to 20, 23, 24, 34, 75 and 76. Codes
            // such as "03" or "21" are absent and so fail an indexer lookup.
            return new Dictionary<string, string>()
            { {"01", "Remessa" + "\t\t\t\t\t\t\t\t\t\t\t\t "},
              {"02", "Pedido baixa                                           "},
              {"04", "Concessão de abatimento                                "},
              {"05", "Cancelamento de abatimento                             "},
              {"06", "Alteração de vencimento                                "},
              {"07", "Alteração de uso empresa                               "},
              {"08", "Alteração do Seu Número                                "},
              {"09", "Protestar imediatamente                                "},
              {"10", "Sustação de protesto                                   "},
              {"11", "Não cobrar juros de mora                               "},
              {"12", "Concessão de Desconto                                  "},
              {"13", "Cancelamento de Desconto Concedido                     "},
              {"14", "Alteração do Valor do Desconto                         "},
              {"15", "Alteração do Valor ou Percentual da Multa              "},
              {"16", "Dispensar cobrança de Multa                            "},
              {"17", "Alteração de Juros de Mora                             "},
              {"18", "Sustar Protesto                                        "},
              {"19", "Alteração do Valor de Abatimento                       "},
              {"20", "Sustar protesto e Baixar Titulo                        "},
              {"23", "Alterar Dados do Sacado                                "},
              {"24", "Incluir/Alterar Dados Sacador Avalista                 "},
              {"34", "Pedido de Baixa por pagamento direto ao cliente        "},
              {"75", "Mensagem para Titulo (Conforme Pagina 10)              "},
              {"76", "Mensagem para Titulo (Conforme Pagina 11)              "},
            };
        }

        #endregion

        #endregion
    }
}
