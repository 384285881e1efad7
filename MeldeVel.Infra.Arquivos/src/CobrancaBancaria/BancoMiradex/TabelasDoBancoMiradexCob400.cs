/*
 * Supplies the fixed code tables for the bank's CNAB 400 collection: document species with
 * descriptions, their abbreviations, and the remittance actions. Each table is keyed by a
 * two-digit code string. Every method builds and returns a new dictionary on each call, so a
 * caller may change its copy without affecting later calls.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoMiradex
{
    public partial class TabelasDoBancoMiradexCob400 : TabelasDoBanco
    {
        public override Dictionary<string, string> ObterEspeciesDeDocumentos()
        {
            // Most descriptions are padded with trailing spaces while "Duplicata Mercantil" is
            // not, so trim before comparing or displaying. Keys must stay in step with
            // ObterSiglaEspeciesDeDocumentos, and both hold the same eleven codes.
            return new Dictionary<string, string>
            {
                { "01", "Duplicata Mercantil"    },
                { "02", "Nota Promissória  "     },
                { "03", "Nota de Seguro    "     },
                { "04", "Cobrança Seriada  "     },
                { "05", "Recibo            "     },
                { "10", "Letras de Câmbio  "     },
                { "11", "Nota de Débito    "     },
                { "12", "Duplicata de Serv."     },
                { "31", "Cartão de Crédito "     },
                { "32", "Boleto de Proposta"     },
                { "99", "Outros            "     }
            };
        }

        public override Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            // Abbreviations are two or three letters, for example "01" maps to "DM" and "05" to
            // "REC", so a fixed-width field holding them needs room for three characters.
            return new Dictionary<string, string>
            {
                { "01", "DM" },
                { "02", "NP" },
                { "03", "NS" },
                { "04", "CS" },
                { "05", "REC"},
                { "10", "LC" },
                { "11", "ND" },
                { "12", "DS" },
                { "31", "CC" },
                { "32", "BDP"},
                { "99", "OUT"}
            };
        }

        public override Dictionary<string, string> ObterAcoesDaRemessa()
        {
            // Codes are not contiguous (nothing between 09 and 18, for example), so an indexer
            // lookup on a missing code such as "10" throws KeyNotFoundException; TryGetValue
            // avoids that. Descriptions carry trailing spaces and need trimming for display.
            return new Dictionary<string, string>
            {
                {"01", "Remessa                                          " },
                {"02", "Pedido de baixa                                  " },
                {"03", "Pedido de Protesto Falimentar                    " },
                {"04", "Concessão de abatimento                          " },
                {"05", "Cancelamento de abatimento concedido             " },
                {"06", "Alteração de vencimento                          " },
                {"07", "Alteração do controle do participante            " },
                {"08", "Alteração de seu número                          " },
                {"09", "Pedido de protesto                               " },
                {"18", "Sustar protesto e baixar Título                  " },
                {"19", "Sustar protesto e manter em carteira             " },
                {"20", "Alteração de valor*                              " },
                {"21", "Alteração de valor com emissão de Boleto         " },
                {"22", "Transferência Cessão crédito ID. Prod.10         " },
                {"23", "Transferência entre Carteiras                    " },
                {"24", "Dev. Transferência entre Carteiras               " },
                {"31", "Alteração de outros dados                        " },
                {"45", "Pedido de Negativação                            " },
                {"46", "Excluir Negativação com baixa                    " },
                {"47", "Excluir negativação e manter pendente            " },
                {"68", "Acerto nos dados do rateio de Crédito            " },
                {"69", "Cancelamento do rateio de crédito                " }
            };
        }
    }
}
