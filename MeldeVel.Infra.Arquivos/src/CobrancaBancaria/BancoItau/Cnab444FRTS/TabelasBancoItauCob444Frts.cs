/*
 * Holds this layout's code tables: document species names, their abbreviations, remittance
 * actions, and return occurrence codes with the title status each one implies. Each method builds
 * a new collection on every call, so changes a caller makes do not reach later calls. The return
 * reader looks up OcorrenciaBancarias by Codigo and treats a Cancelado status as a payment. The
 * action table and the occurrence table use the same fifteen codes.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab444FRTS
{
    #region

    using System.Collections.Generic;
    using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
    using MeldeVel.Infra.Tipos.Extensoes;

    #endregion

    /// <summary>
    /// Supplies this layout's values for the TabelasDoBanco table methods.
    /// </summary>
    public class TabelasBancoItauCob444Frts : TabelasDoBanco
    {
        /// <summary>
        /// Keyed by a two-digit species code. Codes 51 and 87 share the name Cheque, and 06 and 14
        /// are the physical variants of promissory notes and service duplicates. Trailing spaces
        /// are part of several values.
        /// </summary>
        public override Dictionary<string, string> ObterEspeciesDeDocumentos() => new()
        {
            ["01"] = "Duplicata Mercantil ",
            ["02"] = "Nota Promissória    ",
            ["03"] = "Nota de Seguro      ",
            ["04"] = "Cobrança Seriada    ",
            ["05"] = "Recibo              ",
            ["10"] = "Letras de Câmbio    ",
            ["11"] = "Nota de Débito      ",
            ["31"] = "Cartão de Crédito   ",
            ["51"] = "Cheque              ",
            ["87"] = "Cheque              ",
            ["52"] = "CHEQUE - MANUAL     ",
            ["60"] = "Contrato            ",
            ["41"] = "CCB Digital         ",
            ["13"] = "Precatórios         ",
            ["14"] = "Duplicata de Serviço Físico",
            ["06"] = "Nota Promissória Física",
            ["65"] = "FATURA DE CARTAO DE CREDITO",
            ["21"] = "RENEGOCIACAO DA DIVIDA",
            ["61"] = "Contrato Físico       ",
            ["62"] = "Confissão de Dívida   ",
            ["64"] = "ASSUNCAO DE DIVIDA    ",
            ["70"] = "CCB PRE DIGITAL       ",
            ["71"] = "CCB PRE BALCAO        "
        };

        /// <summary>
        /// Uses the same 23 keys as ObterEspeciesDeDocumentos and maps each species to an
        /// abbreviation padded with trailing spaces. Codes 51 and 87 both map to CHQ, and 01 and 14
        /// map to DM and DSF.
        /// </summary>
        public override Dictionary<string, string> ObterSiglaEspeciesDeDocumentos() => new()
        {
            ["01"] = "DM            ",
            ["02"] = "NP            ",
            ["03"] = "NS            ",
            ["04"] = "CS            ",
            ["05"] = "RCB           ",
            ["10"] = "LC            ",
            ["11"] = "NB            ",
            ["31"] = "CC            ",
            ["51"] = "CHQ           ",
            ["87"] = "CHQ           ",
            ["52"] = "CQM           ",
            ["60"] = "Contrato      ",
            ["41"] = "CCBD          ",
            ["13"] = "PRE           ",
            ["14"] = "DSF           ",
            ["06"] = "NPF           ",
            ["65"] = "FCC           ",
            ["21"] = "RED           ",
            ["61"] = "CF            ",
            ["62"] = "CD            ",
            ["64"] = "AD            ",
            ["70"] = "CCBPD         ",
            ["71"] = "CCBPB         "
        };

        /// <summary>
        /// Remittance action codes with descriptions padded with trailing spaces. The codes match
        /// one for one those in OcorrenciaBancarias, where the descriptions have no padding.
        /// </summary>
        public override Dictionary<string, string> ObterAcoesDaRemessa() => new()
        {
            ["01"] = "Remessa - aquisição de títulos                                            ",
            ["04"] = "Abatimento (mediante justificativa)                                       ",
            ["06"] = "Alteração de Vencimento                                                   ",
            ["14"] = "Pagamento parcial                                                         ",
            ["71"] = "Baixa por recompra - com liquidação para a consultoria                    ",
            ["72"] = "Recompra parcial sem adiantamento                                         ",
            ["73"] = "Recompra parcial com adiantamento                                         ",
            ["74"] = "Baixa por recompra - com liquidação para o cedente                        ",
            ["75"] = "Vencimento alterado                                                       ",
            ["77"] = "Baixa por depósito sacado                                                 ",
            ["76"] = "Baixa por depósito consultoria                                            ",
            ["80"] = "Remessa - aquisição de títulos com liquidação para a consultoria          ",
            ["81"] =
                "Entrada por recompra troca de títulos, com liquidação para a consultoria  ",
            ["84"] =
                "Entrada por recompra troca de títulos, com liquidação para o cedente      ",
            ["87"] = "Reativação                                                                "
        };

        /// <summary>
        /// Grouped by status: 71, 74, 76 and 77 are Cancelado, which the return reader counts as
        /// payments; 80, 81 and 84 are Baixado; 14, 72, 73 and 87 are NaoAlterar; 01, 04 and 75 are
        /// Confirmado; and 06 alone is AguardandoAlteracaoVencimento.
        /// </summary>
        public override List<OcorrenciaBancaria> OcorrenciaBancarias() => new()
        {
            new OcorrenciaBancaria
            {
                // Codigo must equal the detail's IdentificacaoOcorrencia exactly, with no
                // trimming, for the return reader's FirstOrDefault to find the entry; if a code
                // appeared twice, the first entry would win.
                Codigo = "01",
                Descricao = "Remessa - aquisição de títulos",
                StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
            },
            new OcorrenciaBancaria
            {
                Codigo = "04",
                Descricao = "Abatimento (mediante justificativa)",
                StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
            },
            new OcorrenciaBancaria
            {
                Codigo = "06",
                Descricao = "Alteração de vencimento",
                StatusTitulo = StatusDeBoletoEnum.AguardandoAlteracaoVencimento.To<int>()
            },
            new OcorrenciaBancaria
            {
                Codigo = "14",
                Descricao = "Pagamento parcial",
                StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
            },
            new OcorrenciaBancaria
            {
                Codigo = "71",
                Descricao = "Baixa por recompra - com liquidação para a consultoria",
                StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>()
            },
            new OcorrenciaBancaria
            {
                Codigo = "72",
                Descricao = "Recompra parcial sem adiantamento",
                StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
            },
            new OcorrenciaBancaria
            {
                Codigo = "73",
                Descricao = "Recompra parcial com adiantamento",
                StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
            },
            new OcorrenciaBancaria
            {
                Codigo = "74",
                Descricao = "Baixa por recompra - com liquidação para o cedente",
                StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>()
            },
            new OcorrenciaBancaria
            {
                Codigo = "75",
                Descricao = "Vencimento alterado",
                StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
            },
            new OcorrenciaBancaria
            {
                Codigo = "77",
                Descricao = "Baixa por depósito sacado",
                StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>()
            },
            new OcorrenciaBancaria
            {
                Codigo = "76",
                Descricao = "Baixa por depósito consultoria",
                StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>()
            },
            new OcorrenciaBancaria
            {
                Codigo = "80",
                Descricao = "Remessa - aquisição de títulos com liquidação para a consultoria",
                StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>()
            },
            new OcorrenciaBancaria
            {
                Codigo = "81",
                Descricao =
                    $"Entrada por recompra troca de títulos, com liquidação para a consultoria",
                StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>()
            },
            new OcorrenciaBancaria
            {
                Codigo = "84",
                Descricao =
                    "Entrada por recompra troca de títulos, com liquidação para o cedente",
                StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>()
            },
            new OcorrenciaBancaria
            {
                Codigo = "87",
                Descricao = "Reativação",
                StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
            }
        };
    }
}
