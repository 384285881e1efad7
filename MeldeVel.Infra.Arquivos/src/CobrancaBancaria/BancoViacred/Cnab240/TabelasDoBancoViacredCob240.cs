/*
 * Supplies this bank's lookup tables for the 240-column charging layout by overriding
 * TabelasDoBanco. Occurrence codes are passed through unchanged from TabelaFebrabanCob240.
 * Document species, their short codes and remittance actions are built here as dictionaries keyed
 * by two-character code strings. Each call constructs a fresh dictionary, so a caller that changes
 * one does not affect later calls, but the table is rebuilt every time. The species and short-code
 * tables hold the same thirty-three keys, so a code found in one can be looked up in the other.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoViacred.Cnab240
{
    public class TabelasDoBancoViacredCob240 : TabelasDoBanco
    {
        /// <summary>
        /// Returns whatever TabelaFebrabanCob240 gives, with no additions or changes for this bank.
        /// </summary>
        public override List<Bancos.Ocorrencias.OcorrenciaBancaria> OcorrenciaBancarias() => TabelaFebrabanCob240.OcorrenciaBancarias();

        /// <summary>
        /// Most descriptions begin with the short code, as "02" gives "DM Duplicata Mercantil", and
        /// all carry trailing spaces, so callers should Trim() before display or comparison.
        /// </summary>
        public override Dictionary<string, string> ObterEspeciesDeDocumentos()
        {
            // Codes 33 to 98 have no entry, so a species outside this set makes the indexer throw
            // KeyNotFoundException; TryGetValue or ContainsKey avoids that.
            return new Dictionary<string, string>
            {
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
                { "24", "DD Documento de Dívida „              " },
                { "25", "Cédula de Produto Rural „             " },
                { "26", "Warrant „                             " },
                { "27", "Dívida Ativa de Estado „              " },
                { "28", "Dívida Ativa de Município „           " },
                { "29", "Dívida Ativa da União „               " },
                { "30", "Encargos condominiais „               " },
                { "31", "CC Cartão de Crédito „                " },
                { "32", "BDP – Boleto de Proposta              " },
                { "99", "Outros                                " },
            };
        }

        /// <summary>
        /// Short codes for the same keys as ObterEspeciesDeDocumentos. For 25 through 30 and 99 the
        /// long description has no leading code, so those short forms, such as "CPR" for "25",
        /// exist only here.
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
                { "26", "WAR" },
                { "27", "DAE" },
                { "28", "DAM" },
                { "29", "DAU" },
                { "30", "EC" },
                { "31", "CC" },
                { "32", "BDP" },
                { "99", "OUT" },
            };
        }

        /// <summary>
        /// Keys skip many numbers, such as 03 and 12 to 30, so an unknown action code makes the
        /// indexer throw KeyNotFoundException; TryGetValue avoids that. Entry "01" is padded with
        /// tab characters and a space rather than spaces alone, and Trim() removes both.
        /// </summary>
        public override Dictionary<string, string> ObterAcoesDaRemessa()
        {
            return new Dictionary<string, string>
            {
                { "01", "Entrada de Títulos\t\t\t\t\t\t\t\t\t " },
                { "02", "Pedido de Baixa                                        " },
                { "04", "Concessão de Abatimento                                " },
                { "05", "Cancelamento de Abatimento                             " },
                { "06", "Alteração de Vencimento                                " },
                { "07", "Concessão de Desconto                                  " },
                { "08", "Cancelamento de Desconto                               " },
                { "09", "Protesto                                               " },
                { "10", "Sustar Protesto e Baixar Título                        " },
                { "11", "Sustar Protesto e Manter em Carteira                   " },
                { "31", "Alteração de outros dados (Somente endereço do pagador)" },
                { "41", "Cancelar instrução automática de protesto              " },
                { "90", "Alterar tipo de emissão - Cooperativa/EE               " },
                { "93", "Inclusão Negativação via Serasa                        " },
                { "94", "Exclusão Negativação via Serasa                        " },
                { "95", "Envio de SMS ao pagador                                " },
                { "96", "Cancelamento Instrução de SMS                          " }
            };
        }
    }
}
