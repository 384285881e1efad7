/*
 * Supplies the bank-specific code tables for this CNAB 240 layout by overriding four
 * TabelasDoBanco members: return occurrence codes with the title status each implies, document
 * species with long and short names, and remittance instruction codes. Each method builds a new
 * collection on every call, so a caller may modify the result without affecting later calls. Every
 * key is a two-digit zero-padded string, so lookups must use "06", not "6". Descriptions carry
 * trailing padding: spaces in most entries and tab characters in a few. This matters to any code
 * that compares, trims or prints them.
 */
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Tipos.Extensoes;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSicredi.Cnab240
{
    /// <summary>
    /// Adds no fields of its own; all behaviour is in the overridden table methods.
    /// </summary>
    public class TabelasDoBancoSicredi240 : TabelasDoBanco
    {
        /// <summary>
        /// Maps each return occurrence code to a description and a status converted to int from
        /// StatusDeBoletoEnum. Of the 30 entries, 02 maps to Confirmado, 06 and 09 to Baixado, 25
        /// to BaixaEmCartorio, and 03, 24, 26, 36, 81 and 83 to Rejeitado. The remaining 20 map to
        /// NaoAlterar. For example, code "26" yields Rejeitado, while "30", described as a rejected
        /// data change, yields NaoAlterar.
        /// </summary>
        public override List<OcorrenciaBancaria> OcorrenciaBancarias()
        {
            // A list rather than a dictionary, so nothing prevents two entries from sharing a
            // code; here the codes are all distinct and in ascending order.
            var retorno = new List<OcorrenciaBancaria> {
                new OcorrenciaBancaria{Codigo = "02", Descricao = "Entrada confirmada\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t", StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Confirmado)},
                new OcorrenciaBancaria{Codigo = "03", Descricao = "Entrada rejeitada                                                          ", StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)},
                new OcorrenciaBancaria{Codigo = "06", Descricao = "Liquidação                                                                 ", StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Baixado)},
                new OcorrenciaBancaria{Codigo = "07", Descricao = "Confirmação do recebimento da instrução de desconto                        ", StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.NaoAlterar)},
                new OcorrenciaBancaria{Codigo = "08", Descricao = "Confirmação do recebimento do cancelamento do desconto                     ", StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.NaoAlterar)},
                new OcorrenciaBancaria{Codigo = "09", Descricao = "Baixa                                                                      ", StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Baixado)},
                new OcorrenciaBancaria{Codigo = "12", Descricao = "Confirmação do recebimento instrução de abatimento                         ", StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.NaoAlterar)},
                new OcorrenciaBancaria{Codigo = "13", Descricao = "Confirmação do recebimento instrução de cancelamento abatimento            ", StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.NaoAlterar)},
                new OcorrenciaBancaria{Codigo = "14", Descricao = "Confirmação do recebimento instrução alteração de vencimento               ", StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.NaoAlterar)},
                new OcorrenciaBancaria{Codigo = "17", Descricao = "Liquidação após baixa ou liquidação título não registrado                  ", StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.NaoAlterar)},
                new OcorrenciaBancaria{Codigo = "19", Descricao = "Confirmação do recebimento instrução de protesto                           ", StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.NaoAlterar)},
                new OcorrenciaBancaria{Codigo = "20", Descricao = "Confirmação do recebimento instrução de sustação/cancelamento de protesto\t", StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.NaoAlterar)},
                new OcorrenciaBancaria{Codigo = "23", Descricao = "Remessa a cartório (aponte em cartório)                                    ", StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.NaoAlterar)},
                new OcorrenciaBancaria{Codigo = "24", Descricao = "Retirada de cartório e manutenção em carteira                              ", StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)},
                new OcorrenciaBancaria{Codigo = "25", Descricao = "Protestado e baixado (baixa por ter sido protestado)                       ", StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.BaixaEmCartorio)},
                new OcorrenciaBancaria{Codigo = "26", Descricao = "Instrução rejeitada                                                        ", StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)},
                new OcorrenciaBancaria{Codigo = "27", Descricao = "Confirmação do pedido de alteração de outros dados                         ", StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.NaoAlterar)},
                new OcorrenciaBancaria{Codigo = "28", Descricao = "Débito de tarifas custas                                                   ", StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.NaoAlterar)},
                new OcorrenciaBancaria{Codigo = "30", Descricao = "Alteração de dados rejeitada                                               ", StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.NaoAlterar)},
                new OcorrenciaBancaria{Codigo = "36", Descricao = "Baixa rejeitada                                                            ", StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)},
                new OcorrenciaBancaria{Codigo = "51", Descricao = "Título DDA reconhecido pelo pagador                                        ", StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.NaoAlterar)},
                new OcorrenciaBancaria{Codigo = "52", Descricao = "Título DDA não reconhecido pelo pagador                                    ", StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.NaoAlterar)},
                new OcorrenciaBancaria{Codigo = "78", Descricao = "Confirmação de recebimento de pedido de negativação                        ", StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.NaoAlterar)},
                new OcorrenciaBancaria{Codigo = "79", Descricao = "Confirmação de recebimento de pedido de exclusão de negativação            ", StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.NaoAlterar)},
                new OcorrenciaBancaria{Codigo = "80", Descricao = "Confirmação de entrada de negativação                                      ", StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.NaoAlterar)},
                new OcorrenciaBancaria{Codigo = "81", Descricao = "Entrada de negativação rejeitada                                           ", StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)},
                new OcorrenciaBancaria{Codigo = "82", Descricao = "Confirmação de exclusão de negativação                                     ", StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.NaoAlterar)},
                new OcorrenciaBancaria{Codigo = "83", Descricao = "Exclusão de Negativação rejeitada                                          ", StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)},
                new OcorrenciaBancaria{Codigo = "84", Descricao = "Exclusão de negativação por outros motivos                                 ", StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.NaoAlterar)},
                new OcorrenciaBancaria{Codigo = "85", Descricao = "Ocorrência informacional por outros motivos                                ", StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.NaoAlterar)}
            };

            return retorno;
        }

        /// <summary>
        /// Maps each document species code to its abbreviation followed by a long name, for example
        /// "12" to "NP nota promissória" plus trailing spaces. The eleven keys are the same as in
        /// ObterSiglaEspeciesDeDocumentos, so a code found in one table is also found in the other.
        /// </summary>
        public override Dictionary<string, string> ObterEspeciesDeDocumentos()
        {
            // The index-initializer form assigns through the indexer, so a repeated key would
            // silently replace the earlier value instead of throwing as Add would. Reading a
            // missing key through the indexer throws KeyNotFoundException, so codes taken from a
            // file are better read with TryGetValue.
            return new Dictionary<string, string>
            {
                ["03"] = "DMI duplicata mercantil por indicação" + "\t",
                ["05"] = "DSI duplicata de serviço por indicação",
                ["06"] = "DR duplicata rural                    ",
                ["07"] = "LC letra de câmbio                    ",
                ["12"] = "NP nota promissória                   ",
                ["13"] = "NPR nota promissória rural            ",
                ["16"] = "NS nota de seguro                     ",
                ["17"] = "RC recibo                             ",
                ["19"] = "ND nota de débito                     ",
                ["32"] = "Boleto Proposta                       ",
                ["99"] = "Outros                                "
            };
        }

        /// <summary>
        /// Short abbreviations for the same species codes. Most match the first word of the long
        /// name, but "32" gives "BDP" and "99" gives "OUT", which do not appear in the long
        /// descriptions.
        /// </summary>
        public override Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            return new Dictionary<string, string>
            {
                ["03"] = "DMI",
                ["05"] = "DSI",
                ["06"] = "DR",
                ["07"] = "LC",
                ["12"] = "NP",
                ["13"] = "NPR",
                ["16"] = "NS",
                ["17"] = "RC",
                ["19"] = "ND",
                ["32"] = "BDP",
                ["99"] = "OUT"
            };
        }

        /// <summary>
        /// Maps remittance instruction codes to descriptions. The 18 keys run 01, 02, 04 to 13, 16,
        /// 17, 31, 45, 75 and 76, so a code such as "03" or "14" has no entry. The longest text,
        /// "Excluir negativação e manter em carteira", is 40 characters, and the others are
        /// space-padded towards that width, except "01", which uses tabs and two spaces.
        /// </summary>
        public override Dictionary<string, string> ObterAcoesDaRemessa()
        {
            return new Dictionary<string, string>
            {
                ["01"] = "Entrada de títulos" + "\t\t\t\t\t  ",
                ["02"] = "Pedido de baixa                         ",
                ["04"] = "Concessão de abatimento                 ",
                ["05"] = "Cancelamento de abatimento              ",
                ["06"] = "Alteração de vencimento                 ",
                ["07"] = "Concessão de desconto                   ",
                ["08"] = "Cancelamento de desconto                ",
                ["09"] = "Protestar                               ",
                ["10"] = "Sustar protesto e baixar título         ",
                ["11"] = "Sustar protesto e manter em carteira    ",
                ["12"] = "Alteração de juros de mora              ",
                ["13"] = "Dispensar cobrança de juros de mora     ",
                ["16"] = "Alteração do valor de desconto          ",
                ["17"] = "Não conceder desconto                   ",
                ["31"] = "Alteração de outros dados               ",
                ["45"] = "Negativação sem protesto                ",
                ["75"] = "Excluir negativação e manter em carteira",
                ["76"] = "Excluir negativação e baixar            "
            };
        }
    }
}
