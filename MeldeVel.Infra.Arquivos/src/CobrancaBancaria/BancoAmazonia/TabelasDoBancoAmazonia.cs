/*
 * Maps two-digit string codes to text for bank 003: document types to padded descriptions and to
 * short abbreviations, and remittance actions to padded descriptions, while the occurrence list
 * comes from TabelaFebrabanCob240. Keys are strings with a leading zero, so a lookup with "1"
 * instead of "01" finds nothing. The two document-type tables are separate literals with no shared
 * source, so adding a code means editing both.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoAmazonia
{
    /// <summary>
    /// Code tables for bank 003. Each call returns a new dictionary, so callers may change the
    /// result.
    /// </summary>
    public class TabelasDoBancoAmazonia : TabelasDoBanco
    {
        /// <summary>
        /// Occurrences are not defined for this bank but taken from TabelaFebrabanCob240, so a
        /// change to that table also changes what this bank reports.
        /// </summary>
        public override List<Bancos.Ocorrencias.OcorrenciaBancaria> OcorrenciaBancarias() => TabelaFebrabanCob240.OcorrenciaBancarias();

        /// <summary>
        /// Descriptions are space-padded to a fixed width, so callers that compare them should trim
        /// first. Codes 25 to 30 and 99 have no abbreviation in the text, while the abbreviation
        /// table gives them one.
        /// </summary>
        public override Dictionary<string, string> ObterEspeciesDeDocumentos() 
            => new()
            {
                {"01", "CH Cheque                             "},
                {"02", "DM Duplicata Mercantil                "},
                {"03", "DMI Duplicata Mercantil p/ Indicação  "},
                {"04", "DS Duplicata de Serviço               "},
                {"05", "DSI Duplicata de Serviço p/ Indicação "},
                {"06", "DR Duplicata Rural                    "},
                {"07", "LC Letra de Câmbio                    "},
                {"08", "NCC Nota de Crédito Comercial         "},
                {"09", "NCE Nota de Crédito a Exportação      "},
                {"10", "NCI Nota de Crédito Industrial        "},
                {"11", "NCR Nota de Crédito Rural             "},
                {"12", "NP Nota Promissória                   "},
                {"13", "NPR Nota Promissória Rural            "},
                {"14", "TM Triplicata Mercantil               "},
                {"15", "TS Triplicata de Serviço              "},
                {"16", "NS Nota de Seguro                     "},
                {"17", "RC Recibo                             "},
                {"18", "FAT Fatura                            "},
                {"19", "ND Nota de Débito                     "},
                {"20", "AP Apólice de Seguro                  "},
                {"21", "ME Mensalidade Escolar                "},
                {"22", "PC Parcela de Consórcio               "},
                {"23", "NF Nota Fiscal                        "},
                {"24", "DD Documento de Dívida                "},
                {"25", "Cédulo de Produto Rural               "},
                {"26", "Warrant                               "},
                {"27", "Dívida Ativa de Estado                "},
                {"28", "Dívida Ativa de Município             "},
                {"29", "Dívida Ativa da União                 "},
                {"30", "Encargos Condominiais                 "},
                {"31", "CC Cartão de Crédito                  "},
                {"32", "BCP – Boleto de Proposta             "},
                {"99", "Outros                                "},
            };

        /// <summary>
        /// Used when printing to replace a document type code with its abbreviation. It must keep
        /// the same keys as ObterEspeciesDeDocumentos, or a code is printed unchanged.
        /// </summary>
        public override Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
            => new()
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
                { "32", "BCP" },
                { "99", "OUT" },
            };

        /// <summary>
        /// Remittance action codes, padded like the document descriptions. The codes have gaps (22,
        /// 25 to 29, 32, 36 to 39), so they must not be treated as a continuous range.
        /// </summary>
        public override Dictionary<string, string> ObterAcoesDaRemessa()
            => new()
            {
                {"01", "Entrada de Títulos                                    "},
                {"02", "Pedido de Baixa                                       "},
                {"03", "Protesto para Fins Falimentares                       "},
                {"04", "Concessão de Abatimento                               "},
                {"05", "Cancelamento de Abatimento                            "},
                {"06", "Alteração de Vencimento                               "},
                {"07", "Concessão de Desconto                                 "},
                {"08", "Cancelamento de Desconto                              "},

                {"09", "Protesto                                              "},
                {"10", "Sustar Protesto e Baixar Título                       "},
                {"11", "Sustar Protesto e Manter em Carteira                  "},

                {"12", "Alteração de Juros de Mora                            "},
                {"13", "Dispensar Cobrança de Juros de Mora                   "},
                {"14", "Alteração de Valor/Percentual de Multa                "},
                {"15", "Dispensar Cobrança de Multa                           "},
                {"16", "Alteração de Valor/Data de Desconto                   "},
                {"17", "Não conceder Desconto                                 "},
                {"18", "Alteração do Valor de Abatimento                      "},

                {"19", "Prazo Limite de Recebimento – Alterar                 "},
                {"20", "Prazo Limite de Recebimento - Dispensar               "},
                {"21", "Alterar número do título dado pelo cedente            "},
                {"23", "Alterar número controle do Participante               "},
                {"24", "Alterar dados do Sacado                               "},
                {"30", "Recusa da Alegação do Sacado                          "},
                {"31", "Alteração de Outros Dados                             "},
                {"33", "Alteração dos Dados do Rateio de Crédito              "},
                {"34", "Pedido de Cancelamento dos Dados do Rateio de Crédito "},
                {"35", "Pedido de Desagendamento do Débito Automático         "},
                {"40", "Alteração de Carteira                                 "},
                {"41", "Cancelar protesto                                     "},
                {"42", "Alteração de Espécie de Título                        "},
                {"43", "Transferência de carteira/modalidade de cobrança      "},
                {"44", "Alteração de contrato de cobrança                     "},

                {"45", "Negativação Sem Protesto                              "},
                {"46", "Solicitação de Baixa de Título Negativado Sem Protesto"},
            };
    }
}
