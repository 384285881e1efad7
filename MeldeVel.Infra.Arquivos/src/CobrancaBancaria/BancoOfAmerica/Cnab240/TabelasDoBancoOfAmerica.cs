/*
 * Supplies this bank's CNAB 240 billing code tables by overriding the TabelasDoBanco members.
 * Return codes come from the shared FEBRABAN table, while document species, their abbreviations
 * and remittance actions are listed here. Each table is keyed by a two-digit code string, matching
 * the two-column zero-padded EspecieTitulo and CodigoMovimentoRemessa fields of the segment P
 * record. Every call builds a new dictionary, so a caller can change the one it receives without
 * affecting later calls.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoOfAmerica.Cnab240
{
    public partial class TabelasDoBancoOfAmerica : TabelasDoBanco
    {
        /// <summary>
        /// Returns the list from the shared FEBRABAN CNAB 240 table as that call gives it.
        /// </summary>
        public override List<Bancos.Ocorrencias.OcorrenciaBancaria> OcorrenciaBancarias() => TabelaFebrabanCob240.OcorrenciaBancarias();

        /// <summary>
        /// Descriptions carry trailing blanks, and codes 30 and 99 have no abbreviation prefix; the
        /// abbreviations are kept in ObterSiglaEspeciesDeDocumentos under the same keys. The codes
        /// are not contiguous, so indexing with an absent key such as 03 throws
        /// KeyNotFoundException, while TryGetValue returns false.
        /// </summary>
        public override Dictionary<string, string> ObterEspeciesDeDocumentos()
        {
            return new Dictionary<string, string>()
            {
                { "01", "CH Cheque                             " },
                { "02", "DM Duplicata Mercantil                " },
                { "04", "DS Duplicata de Serviço               " },
                { "07", "LC Letra de Câmbio                    " },
                { "12", "NP Nota Promissória                   " },
                { "16", "NS Nota de Seguro                     " },
                { "17", "RC Recibo                             " },
                { "19", "ND Nota de Débito                     " },
                { "21", "ME Mensalidade Escolar                " },
                { "24", "DD Documento de Dívida                " },
                { "30", "Encargos condominiais                 " },
                { "31", "CC Cartão de Crédito                  " },
                { "99", "Outros                                "},
            };
        }

        /// <summary>
        /// Each abbreviation is six characters, blank-padded on the right; for example, CH is
        /// followed by four blanks. Code 30 uses EC and code 99 uses OUT.
        /// </summary>
        public override Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            return new Dictionary<string, string>()
            {
                { "01", "CH    " },
                { "02", "DM    " },
                { "04", "DS    " },
                { "07", "LC    " },
                { "12", "NP    " },
                { "16", "NS    " },
                { "17", "RC    " },
                { "19", "ND    " },
                { "21", "ME    " },
                { "24", "DD    " },
                { "30", "EC    " },
                { "31", "CC    " },
                { "99", "OUT   " },
            };
        }

        /// <summary>
        /// Maps the code sent in CodigoMovimentoRemessa to its description. Descriptions carry
        /// trailing blanks, so trim them before comparing text. Codes are not contiguous, so an
        /// absent code such as 03 is not in the table.
        /// </summary>
        public override Dictionary<string, string> ObterAcoesDaRemessa()
        {
            return new Dictionary<string, string>()
            {
                { "01", "Entrada de Títulos                                        " },
                { "02", "Pedido de Baixa                                           " },
                { "04", "Concessão de Abatimento                                   " },
                { "05", "Cancelamento de Abatimento                                " },
                { "06", "Alteração de Vencimento                                   " },
                { "07", "Concessão de Desconto                                     " },
                { "08", "Cancelamento de Desconto                                  " },
                { "09", "Protestar                                                 " },
                { "10", "Sustar Protesto e Baixar Título                           " },
                { "11", "Sustar Protesto e Manter em Carteira                      " },
                { "12", "Alteração de Juros de Mora                                " },
                { "13", "Dispensar Cobrança de Juros de Mora                       " },
                { "14", "Alteração de Valor / Percentual de Multa                  " },
                { "15", "Dispensar Cobrança de Multa                               " },
                { "16", "Alteração de Valor / Data de Desconto                     " },
                { "17", "Não conceder Desconto                                     " },
                { "18", "Alteração do Valor de Abatimento                          " },
                { "19", "Prazo Limite de Recebimento - Alterar                     " },
                { "23", "Alterar dados do Pagador                                  " },
                { "31", "Alteração de Outros Dados                                 " },
                { "41", "Cancelar protesto                                         " },
                { "47", "Alteração do Valor Nominal do Título                      " },
                { "48", "Alteração do Valor Mínimo/ Percentual                     " },
                { "49", "Alteração do Valor Máximo/ Percentual                     " },
            };
        }
    }
}
