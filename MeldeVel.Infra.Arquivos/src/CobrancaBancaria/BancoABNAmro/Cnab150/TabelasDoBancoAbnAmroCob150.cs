/*
 * Supplies fixed lookup tables for one bank's 150-column collection layout by overriding the four
 * table methods of TabelasDoBanco: document-type descriptions, document-type abbreviations,
 * remittance action descriptions and return occurrences with a title status. Every method builds
 * its collection from literals at call time, so there is no shared state, no cache and no required
 * call order. Every table is keyed or matched by two-digit code strings. The return list stores
 * each status as an int, converted from StatusDeBoletoEnum through the To<int>() extension, so
 * code reading StatusTitulo compares it against the enum converted the same way.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoABNAmro.Cnab150
{
    /// <summary>
    /// Document-type, action and return-code tables for this bank's 150-column direct-debit layout.
    /// </summary>
    public class TabelasDoBancoAbnAmroCob150 : TabelasDoBanco
    {
        /// <summary>
        /// Descriptions carry trailing padding spaces, so callers comparing or displaying them may
        /// need to trim. Each call returns a new dictionary that callers may change freely.
        /// </summary>
        public override Dictionary<string, string> ObterEspeciesDeDocumentos()
        {
            // The collection initializer calls Add for each pair, so putting in a key that is
            // already present throws ArgumentException on every call, not just once. Lookups go
            // through the default ordinal string comparer: TryGetValue("12") finds "NP Nota
            // Promissória" plus its padding, while codes with no entry, such as "03", make
            // TryGetValue return false and the indexer throw KeyNotFoundException. Most
            // descriptions are padded to 30 characters, as in "DM Duplicata Mercantil" with 8
            // spaces, but the "01" entry is only 10 characters, so the widths are not uniform.
            return new Dictionary<string, string>()
            {
                {"01","Duplicata " },
                {"02","DM Duplicata Mercantil        " },
                {"04","DS Duplicata de Serviço       " },
                {"07","LC Letra de Câmbio            " },
                {"12","NP Nota Promissória           " },
                {"13","NPR Nota Promissória Rural    " },
                {"17","RC Recibo                     " },
                {"18","FAT Fatura                    " },
                {"20","AP Apólice de Seguro          " },
                {"25","Cédula de Produto Rural       " },
                {"31","BCC – Boleto Cartão de Crédito" },
                {"32","BDP – Boleto de Proposta      " },
            };
        }

        /// <summary>
        /// This key set differs from the document-type table: 30, 97 and 98 appear only here, and
        /// 18 and 25 only there. Both 07 and 30 map to "LC", so the mapping cannot be reversed
        /// uniquely.
        /// </summary>
        public override Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            // Abbreviations are two or three characters long, with "BCC", "BDP" and "NR" set
            // beside two-letter ones, so fixed-width output must allow for both lengths. An
            // abbreviation cannot be taken from the start of the matching description in the other
            // table. For example, "13" gives "NR" here while its description starts with "NPR",
            // and "01" gives "DP" while its description is just "Duplicata". Turning these values
            // into keys of another dictionary would throw on the second "LC", because codes 07 and
            // 30 share it.
            return new Dictionary<string, string>()
            {
                {"01","DP" },
                {"02","DM" },
                {"04","DS" },
                {"07","LC" },
                {"30","LC" },
                {"12","NP" },
                {"13","NR" },
                {"17","RC" },
                {"20","AP" },
                {"31","BCC" },
                {"32","BDP" },
                {"97","CH" },
                {"98","ND" },
            };
        }

        /// <summary>
        /// Remittance action codes with padded descriptions. Keys are two-digit strings, so "1"
        /// will not find "01".
        /// </summary>
        public override Dictionary<string, string> ObterAcoesDaRemessa()
        {
            // The action codes are their own key space, separate from the return codes. For
            // example, "12" here is a portfolio transfer action, while "12" in the occurrence list
            // is an invalid-value rejection, so the two tables must not be looked up with the same
            // variable by mistake. Codes that are skipped, such as "03" and "10", are absent, and
            // the indexer throws for them. Descriptions keep trailing spaces, as in "Sustar
            // Protesto e Manter em Carteira " with a single trailing space, so an exact string
            // comparison against untrimmed text is needed to match a value.
            return new Dictionary<string, string>()
            {
                {"01", "Entrada de Títulos                   "},
                {"02", "Pedido de Baixa                      "},
                {"04", "Concessão de Abatimento              "},
                {"05", "Cancelamento de Abatimento           "},
                {"06", "Alteração de Vencimento              "},
                {"07", "Concessão de Desconto                "},
                {"08", "Cancelamento de Desconto             "},
                {"09", "Protestar                            "},
                {"11", "Sustar Protesto e Manter em Carteira "},
                {"12", "Transferência de carteira FIDC       "},
                {"31", "Alteração de Seu Número              "},
                {"41", "Cancelar Protesto                    "},
                {"47", "Não Protestar                        "}
            };
        }
        /// <summary>
        /// Return codes with padded descriptions and a title status. Only "00" and "31" map to Baixado,
        /// which the reader treats as a payment. Every other code, including 80, maps to
        /// Rejeitado. Codes are unique, so a lookup by Codigo finds at most one entry. A new list
        /// is built on every call.
        /// </summary>
        public override List<OcorrenciaBancaria> OcorrenciaBancarias()
        {
            // The list holds 26 occurrences in ascending code order, and finding one means a
            // linear scan over Codigo. For example, Find(o => o.Codigo == "31") returns the
            // holiday-shifted debit entry with Baixado status, while "03" gives null from Find and
            // an exception from First. Codigo is compared as a string, so "0" does not match "00".
            // Each Descricao except code 81 carries trailing spaces, so the text must be trimmed
            // before display. Adding a code that is already present would not fail the way a
            // dictionary key does, and then the first matching entry wins.
            return new List<OcorrenciaBancaria>
            {
                new OcorrenciaBancaria()
                {
                    // "00" is also the code the reader skips as a reason when it is not found in
                    // the Motivos of the matched occurrence.
                    Codigo = "00", Descricao = "Débito efetuado.                                                                                       ", StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>()
                },

                new OcorrenciaBancaria()
                {
                    Codigo = "01", Descricao = "Débito não efetuado - Insuficiência de fundos.                                                         ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },

                new OcorrenciaBancaria()
                {
                    Codigo = "02", Descricao = "Débito não efetuado - Conta corrente não cadastrada.                                                   ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },

                new OcorrenciaBancaria()
                {
                    Codigo = "04", Descricao = "Débito não efetuado - Outras restrições.                                                               ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },

                new OcorrenciaBancaria()
                {
                    Codigo = "10", Descricao = "Débito não efetuado - Agência em regime de encerramento.                                               ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },

                new OcorrenciaBancaria()
                {
                    Codigo = "12", Descricao = "Débito não efetuado - Valor inválido.                                                                  ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },

                new OcorrenciaBancaria()
                {
                    Codigo = "13", Descricao = "Débito não efetuado - Data de lançamento inválida.                                                     ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },

                new OcorrenciaBancaria()
                {
                    Codigo = "14", Descricao = "Débito não efetuado - Agência inválida.                                                                ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },

                new OcorrenciaBancaria()
                {
                    Codigo = "15", Descricao = "Débito não efetuado - DAC da conta corrente inválido.                                                  ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },

                new OcorrenciaBancaria()
                {
                    Codigo = "18", Descricao = "Débito não efetuado - Data do débito anterior à do processamento.                                      ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },

                new OcorrenciaBancaria()
                {
                    Codigo = "19", Descricao = "Débito não efetuado - Agência/Conta não pertence ao CPF/CNPJ informado.                                ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },

                new OcorrenciaBancaria()
                {
                    Codigo = "20", Descricao = "Débito não efetuado - Conta corrente conjunta não solidária.                                           ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },

                new OcorrenciaBancaria()
                {
                    Codigo = "30", Descricao = "Débito não efetuado - Sem contrato de débito automático.                                               ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },

                new OcorrenciaBancaria()
                {
                    Codigo = "31", Descricao = "Débito efetuado em data diferente da data informada - Feriado na praça de Débito                       ", StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>()
                },

                new OcorrenciaBancaria()
                {
                    Codigo = "80", Descricao = "Débito Autorizado – Convênio/Lançamento autorizado pelo Cliente                                        ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },

                new OcorrenciaBancaria()
                {
                    Codigo = "81", Descricao = "Débito Não Autorizado – Convênio/Lançamento não autorizado pelo Cliente e prazo de autorização expirado", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },

                new OcorrenciaBancaria()
                {
                    Codigo = "88", Descricao = "Inclusão convênio misto recusada. Existe cancelamento nos últimos 60 dias                              ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },

                new OcorrenciaBancaria()
                {
                    Codigo = "89", Descricao = "Valor superior ao limite estabelecido pelo convênio                                                    ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },

                new OcorrenciaBancaria()
                {
                    Codigo = "90", Descricao = "Data inferior a data de início do convênio                                                             ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },

                new OcorrenciaBancaria()
                {
                    Codigo = "91", Descricao = "Valor superior ao limite estabelecido pelo consumidor                                                  ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },

                new OcorrenciaBancaria()
                {
                    Codigo = "92", Descricao = "Conta com bloqueio                                                                                     ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },

                new OcorrenciaBancaria()
                {
                    Codigo = "93", Descricao = "Conta não admite saldo negativo                                                                        ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },

                new OcorrenciaBancaria()
                {
                    Codigo = "94", Descricao = "Conta cancelada                                                                                        ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },

                new OcorrenciaBancaria()
                {
                    Codigo = "95", Descricao = "Conta não existe                                                                                       ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },

                new OcorrenciaBancaria()
                {
                    Codigo = "96", Descricao = "Erro genérico do sistema contas correntes                                                              ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },

                new OcorrenciaBancaria()
                {
                    Codigo = "97", Descricao = "Conta fechada. É necessário ativar a conta                                                             ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
            };
        }
    }
}
