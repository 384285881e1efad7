/*
 * Maps two-digit codes to labels for this bank's CNAB400 layout: document species names, their
 * abbreviations, and remittance actions. Each override builds a new dictionary on every call, so a
 * caller that edits one result does not change what later calls return.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoGuanabara.Cnab400
{
    /// <summary>
    /// Tabelas bancárias para CNAB400.
    /// </summary>
    public partial class TabelasDoBancoGuanabaraCob400 : TabelasDoBanco
    {
        #region Métodos Sobrescritos

        /// <inheritdoc/>
        public override Dictionary<string, string> ObterEspeciesDeDocumentos()
        {
            // Labels are padded with trailing spaces to 19 characters, the length of "Duplicata
            // Mercantil", so callers that compare or display text may need to trim.
            return new Dictionary<string, string>
            {
                ["01"] = "Duplicata Mercantil",
                ["02"] = "Nota Promissória   ",
                ["03"] = "Recibo             ",
                ["04"] = "Nota de Seguro     ",
                ["05"] = "Cheque             ",
                ["99"] = "Outros             "

            };
        }

        /// <inheritdoc/>
        public override Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            // The keys match those of ObterEspeciesDeDocumentos, so one code finds both the name
            // and its abbreviation.
            return new Dictionary<string, string>
            {
                ["01"] = "DM",
                ["02"] = "NP",
                ["03"] = "RC",
                ["04"] = "NS",
                ["05"] = "CH",
                ["99"] = "OUT"
            };
        }

        /// <inheritdoc/>
        public override Dictionary<string, string> ObterAcoesDaRemessa()
        {
            // The codes are not contiguous: a missing code such as "03" makes the indexer throw.
            // Labels are padded to 26 characters.
            return new Dictionary<string, string>
            {
                ["01"] = "Remessa                   ",
                ["02"] = "Pedido de Baixa           ",
                ["04"] = "Concessão de Abatimento   ",
                ["05"] = "Cancelamento de Abatimento",
                ["06"] = "Alteração do Vencimento   ",
                ["08"] = "Alteração do Seu Número   ",
                ["09"] = "Protestar                 ",
                ["10"] = "Não protestar             ",
                ["18"] = "Sustar o Protesto         ",
                ["31"] = "Alteração de Outros Dados ",
                ["32"] = "Baixa por Sido Protestado "

            };
        }

        #endregion Métodos Sobrescritos

        #region Construtores

        /// <summary>
        /// Construtor padrão.
        /// </summary>
        public TabelasDoBancoGuanabaraCob400() : base()
        {
        }

        #endregion Construtores
    }
}
