/*
 * Supplies the lookup tables for this CNAB 240 layout by overriding TabelasDoBanco. Bank
 * occurrences are delegated to TabelasDoBancoItau, while document species, their abbreviations and
 * remittance actions are fixed code-to-text dictionaries. Each dictionary method builds a fresh
 * dictionary on every call, so a caller can change its copy without affecting later calls. The
 * two-character keys line up with two-character record fields such as EspecieTitulo and
 * CodigoMovimentoRemessa.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab240SOF.Cnab240
{
    /// <summary>
    /// Holds no state; every override returns a newly built object.
    /// </summary>
    public class TabelasDoBancoItauCob240Ixmevik : TabelasDoBanco
    {
        /// <summary>
        /// Itaú's return occurrences (TabelasDoBancoItau).
        /// </summary>
        public override List<Bancos.Ocorrencias.OcorrenciaBancaria> OcorrenciaBancarias() => new BancoItau.TabelasDoBancoItau().OcorrenciaBancarias();

        /// <summary>
        /// Each description starts with its abbreviation and is padded with trailing spaces, so
        /// code that compares or displays the plain text must Trim it. The keys must stay identical
        /// to those of ObterSiglaEspeciesDeDocumentos.
        /// </summary>
        public override Dictionary<string, string> ObterEspeciesDeDocumentos()
        {
            // A duplicate key in this initializer would throw ArgumentException on every call,
            // because the entries are added one by one.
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
                { "24", "DD Documento de Dívida                " },
                { "99", "Outros                                " },
            };
        }

        /// <summary>
        /// Uses the same 25 keys as ObterEspeciesDeDocumentos, and each value is the first word of
        /// that description. The exception is 99, whose description Outros has no abbreviation and
        /// maps to OUT here.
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
                { "99", "OUT" }
            };
        }
        /// <summary>
        /// The codes are not contiguous: 03 and 12 to 29 are absent. A lookup on such a code needs
        /// TryGetValue or ContainsKey to avoid KeyNotFoundException.
        /// </summary>
        public override Dictionary<string, string> ObterAcoesDaRemessa()
        {
            // The last four entries are marked (não disponível) in their text and have no trailing
            // space padding.
            return new Dictionary<string, string>
            {
                { "01", "Entrada de Títulos                     " },
                { "02", "Pedido de Baixa                        " },
                { "04", "Concessão de Abatimento                " },
                { "05", "Cancelamento de Abatimento             " },
                { "06", "Alteração de Vencimento                " },
                { "07", "Concessão de Desconto                  " },
                { "08", "Cancelamento de Desconto               " },
                { "09", "Protestar                              " },
                { "10", "Sustar Protesto e Baixar Título        " },
                { "11", "Sustar Protesto e Manter em Carteira   " },
                { "30", "Recusa da Alegação do Sacado           " },
                { "31", "Alteração de Outros Dados(não disponível)" },
                { "94", "Sustar e Alterar Vencimento(não disponível)" },
                { "95", "Alteração do ‘Campo Livre’ (não disponível)" },
                { "96", "Alteração do Campo ‘Seu Número’ (não disponível)" }
            };
        }
    }
}
