/*
 * Supplies the fixed lookup tables that the shared TabelasDoBanco base exposes for this layout:
 * remittance action codes, document kinds, their abbreviations, and return occurrence codes with
 * the boleto status each one maps to. Every method builds and returns a fresh collection on each
 * call, so a caller may change what it receives without affecting later results, and no state is
 * shared between calls. Code working through the base type reaches these tables by virtual
 * dispatch and matches file fields against string keys that are two-digit, zero-padded codes. The
 * two document tables are read together by key, while the occurrence list is searched by Codigo.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanrisul.Cnb150
{
    /// <summary>
    /// Code tables for this bank's layout. Descriptions are padded with trailing spaces, so callers
    /// comparing text should trim them.
    /// </summary>
    public class TabelasDoBancoBanrisulCbo150 : TabelasDoBanco
    {
        /// <summary>
        /// The collection initializer calls Add for each pair, so a repeated key would throw
        /// ArgumentException the first time this method runs. Codes are not contiguous (03 and 19
        /// through 30 are absent, among others), so reading an unlisted code with the indexer
        /// throws KeyNotFoundException, which TryGetValue avoids. A code parsed as the number 6
        /// must be formatted back as "06" to match, and its value then trims to "Alteração de
        /// Vencimento".
        /// </summary>
        public override Dictionary<string, string> ObterAcoesDaRemessa()
        {
            // Keys are two-digit action codes; "02" is the one the remittance treats as its
            // removal request.
            return new Dictionary<string, string>
            {
                {"01", "Entrada de Título                                     "},
                {"02", "Pedido de Baixa                                       "},
                {"04", "Concessão de Abatimento                               "},
                {"05", "Cancelamento de Abatimento                            "},
                {"06", "Alteração de Vencimento                               "},
                {"07", "Concessão de Desconto                                 "},
                {"08", "Cancelamento de Desconto                              "},
                {"09", "Protestar (transferir de Devolução para Protesto)     "},
                {"10", "Sustar Protesto e Baixar Título                       "},
                {"11", "Sustar Protesto e Manter em Carteira                  "},
                {"12", "Alteração de Juros de Mora                            "},
                {"13", "Dispensar Cobrança de Juros de Mora                   "},
                {"14", "Alteração de Valor/Percentual de Multa                "},
                {"15", "Dispensar Cobrança de Multa                           "},
                {"16", "Alteração do Valor de Desconto                        "},
                {"17", "Não conceder Desconto                                 "},
                {"18", "Alteração do Valor de Abatimento                      "},
                {"31", "Alteração de Outros Dados                             "},
                {"33", "Alteração dos Dados do Rateio de Crédito              "},
                {"34", "Pedido de Cancelamento dos Dados do Rateio de Crédito "},
                {"36", "Inclusão no Banco de Pagadores                        "},
                {"37", "Alteração no Banco de Pagadores                       "},
                {"38", "Exclusão no Banco de Pagadores                        "},
                {"40", "Serviços                                              "},
                {"47", "Alteração do Valor Nominal do Título                  "},
                {"48", "Alteração valor/percentual mínimo/máximo              "},
            };
        }

        /// <summary>
        /// Example: key "12" yields "Nota Promissória" once trimmed. Codes 26 to 29 are skipped,
        /// and "99" is the catch-all "Outros". The longest description, under "05", carries no
        /// trailing spaces, while the others do. As with the other dictionaries here, an absent key
        /// throws on indexer access, and a duplicate key throws while the dictionary is being
        /// built.
        /// </summary>
        public override Dictionary<string, string> ObterEspeciesDeDocumentos()
        {
            // Document kinds keyed by two-digit code; the abbreviation table below uses the same
            // keys.
            return new Dictionary<string, string>
            {
                {"01", "Cheque                           "},
                {"02", "Duplicata Mercantil              "},
                {"03", "Duplicata Mercantil p/ Indicação "},
                {"04", "Duplicata de Serviço             "},
                {"05", "Duplicata de Serviço p/ Indicação"},
                {"06", "Duplicata Rural                  "},
                {"07", "Letra de Câmbio                  "},
                {"08", "Nota de Crédito Comercial        "},
                {"09", "Nota de Crédito à Exportação     "},
                {"10", "Nota de Crédito Industrial       "},
                {"11", "Nota de Crédito Rural            "},
                {"12", "Nota Promissória                 "},
                {"13", "Nota Promissória Rural           "},
                {"14", "Triplicata Mercantil             "},
                {"15", "Triplicata de Serviço            "},
                {"16", "Nota de Seguro                   "},
                {"17", "Recibo                           "},
                {"18", "Fatura                           "},
                {"19", "Nota de Débito                   "},
                {"20", "Apólice de Seguro                "},
                {"21", "Mensalidade Escolar              "},
                {"22", "Parcela de Consórcio             "},
                {"23", "Nota Fiscal                      "},
                {"24", "Documento de Dívida              "},
                {"25", "Cédula de Produto Rural          "},
                {"30", "Encargos Condominiais            "},
                {"31", "Cartão de Crédito                "},
                {"32", "Boleto Proposta                  "},
                {"99", "Outros                           "}
            };
        }

        /// <summary>
        /// Unlike the descriptions, these values carry no padding and are either two or three
        /// letters long, so code writing them into a fixed-width field has to handle both lengths.
        /// Example: "03" gives "DMI" alongside "Duplicata Mercantil p/ Indicação", and "12" gives
        /// "NP". Adding a code to only one of the two tables leaves that key resolvable in one
        /// lookup but throwing in the other.
        /// </summary>
        public override Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            // Keys must stay aligned with ObterEspeciesDeDocumentos so a code resolves to both a
            // name and an abbreviation.
            return new Dictionary<string, string>
            {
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
                {"30", "EC"},
                {"31", "CC"},
                {"32", "BP"},
                {"99", "OU"}
            };
        }

        /// <summary>
        /// The result is a list rather than a dictionary, so nothing rejects a duplicate Codigo,
        /// and a search that takes the first match would silently ignore a later repeat. Match on
        /// Codigo rather than Descricao: the "00" text is padded with tab characters and a final
        /// space, so Trim() cleans it but TrimEnd(' ') does not. Several texts ("05", "19", "20",
        /// "31") also use an en dash where the others use a hyphen. StatusTitulo stores the enum
        /// value converted to int through To&lt;int&gt;(), so comparisons need that same
        /// conversion; for example, "01" holds Rejeitado as an int.
        /// </summary>
        public override List<OcorrenciaBancaria> OcorrenciaBancarias()
        {
            // StatusTitulo decides payment on return: only "00" and "31" are Baixado, so every other
            // listed code marks the line as not paid.
            return new List<OcorrenciaBancaria>
            {
                new OcorrenciaBancaria { Codigo = "00", Descricao = "Débito efetuado\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t ", StatusTitulo =StatusDeBoletoEnum.Baixado.To<int>()},
                new OcorrenciaBancaria { Codigo = "01", Descricao = "Débito não efetuado - Insuficiência de fundos                                     ", StatusTitulo =StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancaria { Codigo = "02", Descricao = "Débito não efetuado - Conta corrente não cadastrada                               ", StatusTitulo =StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancaria { Codigo = "04", Descricao = "Débito não efetuado - Outras restrições                                           ", StatusTitulo =StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancaria { Codigo = "05", Descricao = "Débito não efetuado – valor do débito excede valor limite aprovado.               ", StatusTitulo =StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancaria { Codigo = "10", Descricao = "Débito não efetuado - Agência em regime de encerramento                           ", StatusTitulo =StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancaria { Codigo = "12", Descricao = "Débito não efetuado - Valor inválido                                              ", StatusTitulo =StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancaria { Codigo = "13", Descricao = "Débito não efetuado - Data de lançamento inválida                                 ", StatusTitulo =StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancaria { Codigo = "14", Descricao = "Débito não efetuado - Agência inválida                                            ", StatusTitulo =StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancaria { Codigo = "15", Descricao = "Débito não efetuado - conta corrente inválida                                     ", StatusTitulo =StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancaria { Codigo = "18", Descricao = "Débito não efetuado - Data do débito anterior à do processamento                  ", StatusTitulo =StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancaria { Codigo = "19", Descricao = "Débito não efetuado – Agência/Conta não pertence ao CPF/CNPJ informado            ", StatusTitulo =StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancaria { Codigo = "20", Descricao = "Débito não efetuado – conta corrente conjunta não solidária                       ", StatusTitulo =StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancaria { Codigo = "30", Descricao = "Débito não efetuado - Sem contrato de débito automático                           ", StatusTitulo =StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancaria { Codigo = "31", Descricao = "Débito efetuado em data diferente da data informada – feriado na praça de débito  ", StatusTitulo =StatusDeBoletoEnum.Baixado.To<int>()},
                new OcorrenciaBancaria { Codigo = "96", Descricao = "Manutenção do Cadastro                                                            ", StatusTitulo =StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancaria { Codigo = "97", Descricao = "Cancelamento - Não encontrado                                                     ", StatusTitulo =StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancaria { Codigo = "98", Descricao = "Cancelamento - Não efetuado, fora do tempo hábil                                  ", StatusTitulo =StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancaria { Codigo = "99", Descricao = "Cancelamento - cancelado conforme solicitação                                     ", StatusTitulo =StatusDeBoletoEnum.Rejeitado.To<int>()},
            };
        }
    }
}
