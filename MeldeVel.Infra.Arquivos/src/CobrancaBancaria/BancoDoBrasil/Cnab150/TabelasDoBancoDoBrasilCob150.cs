/*
 * Supplies the code tables for Banco do Brasil 150-position automatic debit. They cover return
 * occurrence codes with their description and resulting title status, document species codes with
 * abbreviations or full names, and remittance action codes with descriptions. Each method builds a
 * new collection on every call, so a caller may change what it gets without affecting later calls.
 * RetornoBancoDoBrasilCob150DebitoCc matches F-record return codes against OcorrenciaBancarias by
 * exact code. RemessaBancoDoBrasilCob150DebitoCc uses the code "02", which appears in
 * ObterAcoesDaRemessa.
 */
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Tipos.Extensoes;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cnab150
{
    using static StatusDeBoletoEnum;

    /// <summary>
    /// Implements the TabelasDoBanco overrides for this layout; no state is held, and every value
    /// comes from the literals below.
    /// </summary>
    public class TabelasDoBancoDoBrasilCob150 : TabelasDoBanco
    {
        /// <summary>
        /// Maps each return code to a description and to StatusTitulo, converted from
        /// StatusDeBoletoEnum with To&lt;int&gt;(). "00" and "31" give Baixado, and every other
        /// listed code gives Rejeitado. The reader marks an occurrence as paid only when
        /// StatusTitulo is 4, so whether Baixado converts to 4 decides whether those two codes
        /// count as payments.
        /// </summary>
        public override List<OcorrenciaBancaria> OcorrenciaBancarias()
        {
            // Descriptions end in runs of tabs and spaces that are part of the string; code that
            // compares or displays Descricao receives them unless it trims.
            return new List<OcorrenciaBancaria>
            {
                new OcorrenciaBancaria
                {
                    // Codigo is compared as text, so the two-character form with its leading zero
                    // must match the return file exactly, e.g. "1" would not match "01". Codes
                    // absent here, such as "03" or "06", have no entry, so the reader leaves those
                    // occurrences without motive descriptions and marks them as not paid.
                    Codigo = "00",
                    Descricao = "Débito efetuado\t\t\t\t\t\t\t\t\t\t\t                        ",
                    StatusTitulo = Baixado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "01",
                    Descricao = "Débito não efetuado - Insuficiência de fundos \t\t\t\t\t\t\t\t\t    ",
                    StatusTitulo = Rejeitado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "02",
                    Descricao = "Débito não efetuado - Conta corrente não cadastrada \t\t\t\t\t\t\t\t",
                    StatusTitulo = Rejeitado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "04",
                    Descricao = "Débito não efetuado - Outras restrições \t\t\t\t\t\t\t\t\t\t\t",
                    StatusTitulo = Rejeitado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "05",
                    Descricao = "Débito não efetuado – valor do débito excede valor limite aprovado. \t\t\t\t",
                    StatusTitulo = Rejeitado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "10",
                    Descricao = "Débito não efetuado - Agência em regime de encerramento \t\t\t\t\t\t\t",
                    StatusTitulo = Rejeitado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "12",
                    Descricao = "Débito não efetuado - Valor inválido \t\t\t\t\t\t\t\t\t\t\t\t",
                    StatusTitulo = Rejeitado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "13",
                    Descricao = "Débito não efetuado - Data de lançamento inválida \t\t\t\t\t\t\t\t    ",
                    StatusTitulo = Rejeitado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "14",
                    Descricao = "Débito não efetuado - Agência inválida \t\t\t\t\t\t\t\t\t\t\t",
                    StatusTitulo = Rejeitado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "15",
                    Descricao = "Débito não efetuado - conta corrente inválida \t\t\t\t\t\t\t\t\t    ",
                    StatusTitulo = Rejeitado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "18",
                    Descricao = "Débito não efetuado - Data do débito anterior à do processamento \t\t\t\t\t",
                    StatusTitulo = Rejeitado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "30",
                    Descricao = "Débito não efetuado - Sem contrato de débito automático \t\t\t\t\t\t\t",
                    StatusTitulo = Rejeitado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "31",
                    Descricao = "Débito efetuado em data diferente da data informada – feriado na praça de débito \t",
                    StatusTitulo = Baixado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "96",
                    Descricao = "Manutenção do Cadastro “97” = Cancelamento - Não encontrado \t\t\t\t\t\t",
                    StatusTitulo = Rejeitado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "98",
                    Descricao = "Cancelamento - Não efetuado, fora do tempo hábil \t\t\t\t\t\t\t\t\t",
                    StatusTitulo = Rejeitado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "99",
                    Descricao = "Cancelamento - cancelado conforme solicitação \t\t\t\t\t\t\t\t\t    ",
                    StatusTitulo = Rejeitado.To<int>()
                }
            };
        }

        /// <summary>
        /// Maps the species code to its abbreviation, e.g. "01" to "DM" and "25" to "DAU". There
        /// are thirteen codes with gaps, such as "04" and "11"; looking those up with the indexer
        /// throws KeyNotFoundException, and TryGetValue returns false.
        /// </summary>
        public override Dictionary<string, string> ObterEspeciesDeDocumentos()
        {
            // Adding a code twice to this initializer would throw ArgumentException on the first
            // call, so each key must appear only once.
            return new Dictionary<string, string>
            {
                { "01", "DM" },              // Duplicata Mercantil
                { "02", "NP" },              // Nota Promissória
                { "03", "NS" },              // Nota de Seguro
                { "05", "REC" },             // Recibo
                { "08", "LC" },              // Letra de Câmbio
                { "09", "WAR" },             // Warrant
                { "10", "CH" },              // Cheque
                { "12", "DS" },              // Duplicata de Serviço
                { "13", "ND" },              // Nota de Débito
                { "15", "AS" },              // Apólice de seguro
                { "25", "DAU"},              // Dívida Ativa da União
                { "26", "DAE"},              // Dívida Ativa de Estado
                { "27", "DAM"}              // Dívida Ativa de Município
            };
        }

        /// <summary>
        /// Uses the same keys as ObterEspeciesDeDocumentos, but the values here are full names.
        /// Each is padded with trailing spaces to 26 characters, e.g. "01" gives "Duplicata
        /// Mercantil" followed by 7 spaces. Trim the value before comparing it or showing it where
        /// the padding is not wanted.
        /// </summary>
        public override Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            // Any new name added here should keep the 26-character width so that every value has
            // the same length.
            return new Dictionary<string, string>
            {
                { "01", "Duplicata Mercantil       " },              // Duplicata Mercantil
                { "02", "Nota Promissória          " },              // Nota Promissória
                { "03", "Nota de Seguro            " },              // Nota de Seguro
                { "05", "Recibo                    " },              // Recibo
                { "08", "Letra de Câmbio           " },              // Letra de Câmbio
                { "09", "Warrant                   " },              // Warrant
                { "10", "Cheque                    " },              // Cheque
                { "12", "Duplicata de Serviço      " },              // Duplicata de Serviço
                { "13", "Nota de Débito            " },              // Nota de Débito
                { "15", "Apólice de Seguro         " },              // Apólice de seguro
                { "25", "Dívida Ativa da União     " },              // Dívida Ativa da União
                { "26", "Dívida Ativa de Estado    " },              // Dívida Ativa de Estado
                { "27", "Dívida Ativa de Município " }              // Dívida Ativa de Município
            };
        }

        /// <summary>
        /// Maps remittance action codes to descriptions padded with trailing spaces to a common
        /// width. "02" (Solicitação de baixa) is the value the remittance generator compares with
        /// AcaoRemessa to set CodigoDoMovimento 1 on every E record. The keys are not contiguous:
        /// 13 to 15, 17 to 30 and 41 to 84 have no entries.
        /// </summary>
        public override Dictionary<string, string> ObterAcoesDaRemessa()
        {
            // As with the other dictionaries, a repeated key would make the initializer throw
            // ArgumentException when the method is called.
            return new Dictionary<string, string>
            {
                { "01", "Registro de títulos                                  " },
                { "02", "Solicitação de baixa                                 " },
                { "03", "Pedido de débito em conta                            " },
                { "04", "Concessão de abatimento                              " },
                { "05", "Cancelamento de abatimento                           " },
                { "06", "Alteração de vencimento de título                    " },
                { "07", "Alteração do número de controle do participante      " },
                { "08", "Alteração do número do titulo dado pelo Beneficiário " },
                { "09", "Instrução para protestar                             " },
                { "10", "Instrução para sustar protesto                       " },
                { "11", "Instrução para dispensar juros                       " },
                { "12", "Alteração de nome e endereço do Pagador              " },
                { "16", "Alterar Juros de Mora                                " },
                { "31", "Conceder desconto                                    " },
                { "32", "Não conceder desconto                                " },
                { "33", "Retificar dados da concessão de desconto             " },
                { "34", "Alterar data para concessão de desconto              " },
                { "35", "Cobrar multa                                         " },
                { "36", "Dispensar multa                                      " },
                { "37", "Dispensar indexador                                  " },
                { "38", "Dispensar prazo limite de recebimento                " },
                { "39", "Alterar prazo limite de recebimento                  " },
                { "40", "Alterar modalidade (Vide Observações)                " },
                { "85", "Inclusão de Negativação Sem Protesto                 " },
                { "86", "Exclusão de Negativação Sem Protesto                 " },
            };
        }
    }
}
