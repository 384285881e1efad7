/*
 * Supplies three code tables keyed by two-character string codes: document species with
 * descriptions, species with abbreviations, and remittance actions with descriptions. Each table
 * overrides a TabelasDoBanco method. Every call builds a new Dictionary, so a caller can change
 * its copy without affecting later calls. Lookups must use the exact key text, such as "01" and
 * not "1".
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab240
{
    public partial class TabelasDoBancoSantander240 : TabelasDoBanco
    {
        /// <summary>
        /// Most descriptions carry trailing spaces, so compare or display them after trimming.
        /// </summary>
        public override Dictionary<string, string> ObterEspeciesDeDocumentos()
        {
            // The collection initializer calls Add for each entry, so a repeated key would make
            // every call throw ArgumentException.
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
              {"32", "BDP – Boleto de Proposta      "},
              {"97", "CH - Cheque                   "},
              {"98", "ND - Nota Promissória Direta  "},
              {"99", "OUT - Outros                  "}
          };
        }

        /// <summary>
        /// The keys differ from ObterEspeciesDeDocumentos: "30" appears only here, while "18" and
        /// "25" appear only there, so a code found in one table can raise KeyNotFoundException from
        /// the indexer of the other.
        /// </summary>
        public override Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            // "07" and "30" both map to "LC", so reversing this map by abbreviation keeps only one
            // of them.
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
              {"98", "ND"},
              {"99", "OUT"}
          };
        }

        /// <summary>
        /// The entries are not in numeric order ("18" sits between "09" and "10"). Lookups go by
        /// key, but code that enumerates the result should not depend on listing order.
        /// </summary>
        public override Dictionary<string, string> ObterAcoesDaRemessa()
        {
            // Most descriptions end in trailing spaces and some include asterisks as part of the
            // text, so display code needs to trim them.
            return new Dictionary<string, string>
            {
              {"01", "Entrada de boleto                                                      "},
              {"02", "Pedido de baixa                                                        "},
              {"04", "Concessão de abatimento                                                "},
              {"05", "Cancelamento de abatimento                                             "},
              {"06", "Alteração de vencimento                                                "},
              {"07", "Alteração da identificação do boleto na empresa (Controle Participante)"},
              {"08", "Alteração seu número                                                   "},
              {"09", "Pedido de Protesto                                                     "},
              {"18", "Pedido de Sustação de Protesto                                         "},
              {"10", "Concessão de Desconto                                                  "},
              {"11", "Cancelamento de desconto                                               "},
              {"12", "Transferência de Titularidade automática                               "},
              {"15", "Transferência da carteira Simples para a carteira Cessão**             "},
              {"16", "Baixa de Cessão por Descaracterização***                               "},
              {"17", "Baixa de Cessão por Pagamento***                                       "},
              {"31", "Alteração de outros dados*                                             "},
              {"47", "Alteração do Valor Nominal do boleto                                   "},
              {"48", "Alteração do Valor Mínimo ou Percentual Mínimo                         "},
              {"49", "Alteração do Valor Máximo ou Percentual Máximo                         "},
              {"98", "Não Protestar (Antes de iniciar o ciclo de protesto )                  "}
          };
        }
    }
}
