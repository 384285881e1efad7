/*
 * Supplies this bank's code tables for billing files. The list of bank occurrences is taken from
 * TabelaFebrabanCob240, while the remittance action codes, document kinds and their abbreviations
 * are built here as dictionaries keyed by two-digit code strings. Each call builds a new
 * dictionary, so a caller can change what it gets back without affecting other callers.
 */
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanese
{
    public partial class TabelasDoBancoBanese : TabelasDoBanco
    {
        /// <summary>
        /// Delegates to the shared TabelaFebrabanCob240 list, so any change made there also applies
        /// to this bank.
        /// </summary>
        public override List<Bancos.Ocorrencias.OcorrenciaBancaria> OcorrenciaBancarias() => TabelaFebrabanCob240.OcorrenciaBancarias();

        public override Dictionary<string, string> ObterAcoesDaRemessa()
        {
            // The action codes are not contiguous (03, 09–11 and 17 are absent), so reading an
            // absent code with the indexer throws KeyNotFoundException; use TryGetValue when the
            // code comes from input.
            return new Dictionary<string, string>
            {
                { "01", "Entrada de Títulos\t\t\t\t\t\t\t\t\t " },
                { "02", "Pedido baixa                                           " },
                { "04", "Concessão de abatimento                                " },
                { "05", "Cancelamento de abatimento                             " },
                { "06", "Alteração de vencimento                                " },
                { "07", "Alteração de uso empresa                               " },
                { "08", "Alteração do Seu Número                                " },
                { "12", "Reembolso e transferência Desconto e Vendor            " },
                { "13", "Reembolso e devolução Desconto e Vendor                " },
                { "14", "Dados do sacador                                       " },
                { "15", "Dispensar Cobrança de Multa                            " },
                { "16", "Alteração do número de dias para protesto              " },
                { "18", "Alteração do nome do Pagador                           " },
                { "19", "Alteração do endereço do Pagador                       " },
                { "21", "Alteração do CEP do Pagador (mudança de portadora)     " },
                { "31", "Alteração de Outros Dados                              " },
                { "42", "Alteração de Espécie de Título                         " }
            };
        }

        public override Dictionary<string, string> ObterEspeciesDeDocumentos()
        {
            // Each description begins with the abbreviation that ObterSiglaEspeciesDeDocumentos
            // returns for the same key, except "99", whose abbreviation is "OUT". Values carry
            // trailing spaces up to a common width, so trim them before displaying or comparing.
            return new Dictionary<string, string>
            {
                { "02", "DM Duplicata Mercantil                " },
                { "04", "DS Duplicata de Serviço               " },
                { "08", "NCC Nota de Crédito Comercial         " },
                { "09", "NCE Nota de Crédito a Exportação      " },
                { "10", "NCI Nota de Crédito Industrial        " },
                { "11", "NCR Nota de Crédito Rural             " },
                { "12", "NP Nota Promissória                   " },
                { "17", "RC Recibo                             " },
                { "20", "AP Apólice de Seguro                  " },
                { "21", "ME Mensalidade Escolar                " },
                { "22", "PC Parcela de Consórcio               " },
                { "23", "NF Nota Fiscal                        " },
                { "99", "Outros                                " }
            };
        }

        public override Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            // Holds the same 13 keys as ObterEspeciesDeDocumentos, for example "12" gives "NP".
            // When a code is added, keep both tables in step.
            return new Dictionary<string, string>
            {
                { "02", "DM" },
                { "04", "DS" },
                { "08", "NCC" },
                { "09", "NCE" },
                { "10", "NCI" },
                { "11", "NCR" },
                { "12", "NP" },
                { "17", "RC" },
                { "20", "AP" },
                { "21", "ME" },
                { "22", "PC" },
                { "23", "NF" },
                { "99", "OUT" }
            };
        }
    }
}
