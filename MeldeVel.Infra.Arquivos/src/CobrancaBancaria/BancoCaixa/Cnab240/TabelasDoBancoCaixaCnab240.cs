/*
 * Supplies this bank's code tables by overriding TabelasDoBanco. Occurrence codes come from
 * TabelaFebrabanCob240, while document species, their abbreviations and remittance actions are
 * fixed lists. Each table method builds a new dictionary on every call, so a caller that edits its
 * copy does not change what later calls return. Keys are two-character strings, so lookups must
 * use the zero-padded form: "02" is found, "2" is not.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCaixa.Cnab240
{
    public class TabelasDoBancoCaixaCnab240 : TabelasDoBanco
    {
        /// <summary>
        /// Delegates entirely to TabelaFebrabanCob240; this class adds no occurrences of its own.
        /// </summary>
        public override List<Bancos.Ocorrencias.OcorrenciaBancaria> OcorrenciaBancarias() => TabelaFebrabanCob240.OcorrenciaBancarias();

        /// <summary>
        /// The descriptions carry trailing spaces up to the length of the longest one, "Duplicata
        /// de Serviço p/ Indicação", so callers that compare or display the text may need to trim
        /// it. The two-character keys match the width of EspecieTitulo in segment P. Codes 26 to 29
        /// and 33 to 98 are absent: the indexer throws KeyNotFoundException for them, and
        /// TryGetValue returns false.
        /// </summary>
        public override Dictionary<string, string> ObterEspeciesDeDocumentos()
        {
            return new Dictionary<string, string>
                    {
                        { "01", "Cheque                           " },
                        { "02", "Duplicata Mercantil              " },
                        { "03", "Duplicata Mercantil p/ Indicação " },
                        { "04", "Duplicata de Serviço             " },
                        { "05", "Duplicata de Serviço p/ Indicação" },
                        { "06", "Duplicata Rural                  " },
                        { "07", "Letra de Câmbio                  " },
                        { "08", "Nota de Crédito Comercial        " },
                        { "09", "Nota de Crédito à Exportação     " },
                        { "10", "Nota de Crédito Industrial       " },
                        { "11", "Nota de Crédito Rural            " },
                        { "12", "Nota Promissória                 " },
                        { "13", "Nota Promissória Rural           " },
                        { "14", "Triplicata Mercantil             " },
                        { "15", "Triplicata de Serviço            " },
                        { "16", "Nota de Seguro                   " },
                        { "17", "Recibo                           " },
                        { "18", "Fatura                           " },
                        { "19", "Nota de Débito                   " },
                        { "20", "Apólice de Seguro                " },
                        { "21", "Mensalidade Escolar              " },
                        { "22", "Parcela de Consórcio             " },
                        { "23", "Nota Fiscal                      " },
                        { "24", "Documento de Dívida              " },
                        { "25", "Cédula de Produto Rural          " },
                        { "30", "Encargos Condominiais            " },
                        { "31", "Cartão de Crédito                " },
                        { "32", "Boleto Proposta                  " },
                        { "99", "Outros                           " }
                    };
        }

        /// <summary>
        /// Uses the same 29 keys as ObterEspeciesDeDocumentos, so a code found in one table can be
        /// looked up in the other. The abbreviations have no padding.
        /// </summary>
        public override Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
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
                        { "30", "EC" },
                        { "31", "CC" },
                        { "32", "BP" },
                        { "99", "OU" }
                    };
        }

        /// <summary>
        /// The action codes are sparse: 03, 19 to 30, 32, 35, 39 and 41 to 46 are absent, so
        /// looking up "03" with the indexer throws. Each text carries trailing spaces, as in the
        /// species table.
        /// </summary>
        public override Dictionary<string, string> ObterAcoesDaRemessa()
        {
            return new Dictionary<string, string>
                        {
                            { "01", "Entrada de Título                                     " },
                            { "02", "Pedido de Baixa                                       " },
                            { "04", "Concessão de Abatimento                               " },
                            { "05", "Cancelamento de Abatimento                            " },
                            { "06", "Alteração de Vencimento                               " },
                            { "07", "Concessão de Desconto                                 " },
                            { "08", "Cancelamento de Desconto                              " },
                            { "09", "Protestar (transferir de Devolução para Protesto)     " },
                            { "10", "Sustar Protesto e Baixar Título                       " },
                            { "11", "Sustar Protesto e Manter em Carteira                  " },
                            { "12", "Alteração de Juros de Mora                            " },
                            { "13", "Dispensar Cobrança de Juros de Mora                   " },
                            { "14", "Alteração de Valor/Percentual de Multa                " },
                            { "15", "Dispensar Cobrança de Multa                           " },
                            { "16", "Alteração do Valor de Desconto                        " },
                            { "17", "Não conceder Desconto                                 " },
                            { "18", "Alteração do Valor de Abatimento                      " },
                            { "31", "Alteração de Outros Dados                             " },
                            { "33", "Alteração dos Dados do Rateio de Crédito              " },
                            { "34", "Pedido de Cancelamento dos Dados do Rateio de Crédito " },
                            { "36", "Inclusão no Banco de Pagadores                        " },
                            { "37", "Alteração no Banco de Pagadores                       " },
                            { "38", "Exclusão no Banco de Pagadores                        " },
                            { "40", "Serviços                                              " },
                            { "47", "Alteração do Valor Nominal do Título                  " },
                            { "48", "Alteração valor/percentual mínimo/máximo              " }
                        };
        }
    }
}
