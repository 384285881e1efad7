/*
 * Builds the bank's CNAB 240 lookup tables for this layout as one part of a partial class:
 * document kinds with their descriptions, the same kinds as short abbreviations, and the movement
 * codes a remittance can request. Each override creates a new dictionary keyed by a two-digit code
 * on every call, so a caller that edits a result does not alter later results. A separate constant
 * class holds the two document-type codes.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab240JALRAVIO
{
    public partial class TabelasDoBancoSantanderJalravio240 : TabelasDoBanco
    {
        /// <summary>
        /// Values keep their trailing padding spaces, so trim them before comparing or printing;
        /// the text for code 01 is shorter than the others.
        /// </summary>
        public override Dictionary<string, string> ObterEspeciesDeDocumentos()
        {
            // The collection initializer calls Add for each entry, so adding a repeated key would
            // throw ArgumentException every time this method runs.
            return new Dictionary<string, string>
            {
                { "01", "Duplicata " },
                { "02", "DM Duplicata Mercantil        " },
                { "04", "DS Duplicata de Serviço       " },
                { "07", "LC Letra de Câmbio            " },
                { "12", "NP Nota Promissória           " },
                { "13", "NPR Nota Promissória Rural    " },
                { "17", "RC Recibo                     " },
                { "18", "FAT Fatura                    " },
                { "20", "AP Apólice de Seguro          " },
                { "25", "Cédula de Produto Rural       " },
                { "31", "BCC – Boleto Cartão de Crédito" },
                { "32", "BDP – Boleto de Proposta      " },
                { "97", "CH - Cheque                   " },
                { "98", "ND - Nota Promissória Direta  " },
                { "99", "OUT - Outros                  " }
            };
        }

        /// <summary>
        /// Keys differ from the description table: 18 and 25 have no abbreviation here, and 30
        /// appears only here and shares "LC" with 07. A code looked up in one table can therefore
        /// be missing from the other.
        /// </summary>
        public override Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            /*
            Códigos de Espécies conhecidos.

            Fonte: 
            CNAB240 Santander v1.3.0 - Set/2018.pdf, página 75
            CNAB240 Santander v1.8 - Fev/2020.pdf, página 118
            */
            return new Dictionary<string, string>
            {
                { "01", "DP" },
                { "02", "DM" },
                { "04", "DS" },
                { "07", "LC" },
                { "30", "LC" },
                { "12", "NP" },
                { "13", "NR" },
                { "17", "RC" },
                { "20", "AP" },
                { "31", "BCC" },
                { "32", "BDP" },
                { "97", "CH" },
                { "98", "ND" },
                { "99", "OUT" }
            };
        }
        /// <summary>
        /// Entries are not in numeric order, since 18 sits after 09; lookups go by key, so the
        /// listed order carries no meaning. Values are padded with trailing spaces, and the
        /// asterisks are part of the stored text.
        /// </summary>
        public override Dictionary<string, string> ObterAcoesDaRemessa()
        {
            /*
            CNAB240 Santander v1.3.0 - Set/2018.pdf, página 50.
            CNAB240 Santander v1.8 - Fev/2020.pdf, página 87.
            */
            return new Dictionary<string, string>
            {
                { "01", "Entrada de boleto                                                      " },
                { "02", "Pedido de baixa                                                        " },
                { "04", "Concessão de abatimento                                                " },
                { "05", "Cancelamento de abatimento                                             " },
                { "06", "Alteração de vencimento                                                " },
                { "07", "Alteração da identificação do boleto na empresa (Controle Participante)" },
                { "08", "Alteração seu número                                                   " },
                { "09", "Pedido de Protesto                                                     " },
                { "18", "Pedido de Sustação de Protesto                                         " },
                { "10", "Concessão de Desconto                                                  " },
                { "11", "Cancelamento de desconto                                               " },
                { "12", "Transferência de Titularidade automática                               " },
                { "15", "Transferência da carteira Simples para a carteira Cessão**             " },
                { "16", "Baixa de Cessão por Descaracterização***                               " },
                { "17", "Baixa de Cessão por Pagamento***                                       " },
                { "31", "Alteração de outros dados*                                             " },
                { "47", "Alteração do Valor Nominal do boleto                                   " },
                { "48", "Alteração do Valor Mínimo ou Percentual Mínimo                         " },
                { "49", "Alteração do Valor Máximo ou Percentual Máximo                         " },
                { "98", "Não Protestar (Antes de iniciar o ciclo de protesto )                  " }
            };
        }
    }

    /// <summary>
    /// Both values are one-character strings, so they fill the one-column TipoDocumento field of
    /// the P segment record without padding.
    /// </summary>
    public class TipoDocumentoBancoSantanderJalravio
    {
        public const string Tradicional = "1";
        public const string Escritural = "2";
    }
}
