/*
 * Supplies the lookup tables for the FidcFromtis CNAB444 layout by overriding four TabelasDoBanco
 * members. Two tables cover document species, one by name and one by short code, and a third lists
 * remessa actions. The occurrence list turns those same action codes into boleto statuses. The two
 * species tables share the same 23 keys, and the action table and occurrence list share the same
 * 15 codes, so each pair stays aligned only when edited together. Every call builds a new
 * collection, so callers may modify a result without affecting later calls.
 */
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Tipos.Extensoes;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.FidcFromtis.CNAB444
{
    public class TabelasFidcFromtisCob444 : TabelasDoBanco
    {
        /// <summary>
        /// Keys are two-digit strings listed out of numeric order. Because the initializer uses the
        /// indexer, a repeated key silently overwrites the earlier value instead of throwing.
        /// Values are right-padded to differing widths, so compare them trimmed. Keys 51 and 87
        /// both map to the name Cheque.
        /// </summary>
        public override Dictionary<string, string> ObterEspeciesDeDocumentos()
        {
            return new Dictionary<string, string>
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
                ["71"] = "CCB PRE BALCAO        ",
            };
        }

        /// <summary>
        /// Uses the same keys as ObterEspeciesDeDocumentos and gives a space-padded short code for
        /// each. Both 51 and 87 yield CHQ, so mapping a short code back to a key is ambiguous. Key
        /// 60 keeps the full word Contrato rather than an abbreviation.
        /// </summary>
        public override Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            return new Dictionary<string, string>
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
                ["71"] = "CCBPB         ",
            };
        }

        /// <summary>
        /// Keys here are action codes, a key space separate from the species tables: 87 means
        /// Reativação here but Cheque among species. Every key has a matching entry in
        /// OcorrenciaBancarias, whose descriptions repeat these texts without the padding. For 06
        /// the two texts also differ in the case of one letter.
        /// </summary>
        public override Dictionary<string, string> ObterAcoesDaRemessa()
        {
            return new Dictionary<string, string>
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
                ["81"] = "Entrada por recompra troca de títulos, com liquidação para a consultoria  ",
                ["84"] = "Entrada por recompra troca de títulos, com liquidação para o cedente      ",
                ["87"] = "Reativação                                                                ",
            };
        }

        /// <summary>
        /// Maps each action code to a StatusDeBoletoEnum value stored as int. Cnab150DebitoCcLayout
        /// fills StatusTitulo from SituacaoDaOcorrenciaEnum instead, so the meaning of that int
        /// depends on which table produced it. Codes 01, 04 and 75 give Confirmado, and 06 gives
        /// AguardandoAlteracaoVencimento. Codes 14, 72, 73 and 87 give NaoAlterar. The buyback and
        /// deposit write-offs 71, 74, 76 and 77 give Cancelado, and 80, 81 and 84 give Baixado.
        /// </summary>
        public override List<OcorrenciaBancaria> OcorrenciaBancarias()
        {
            var ocorrencias =
                new List<OcorrenciaBancaria>
                {
                    new OcorrenciaBancaria { Codigo = "01", Descricao = "Remessa - aquisição de títulos", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
                    new OcorrenciaBancaria { Codigo = "04", Descricao = "Abatimento (mediante justificativa)", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
                    new OcorrenciaBancaria { Codigo = "06", Descricao = "Alteração de vencimento", StatusTitulo = StatusDeBoletoEnum.AguardandoAlteracaoVencimento.To<int>() },
                    new OcorrenciaBancaria { Codigo = "14", Descricao = "Pagamento parcial", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() },
                    new OcorrenciaBancaria { Codigo = "71", Descricao = "Baixa por recompra - com liquidação para a consultoria", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() },
                    new OcorrenciaBancaria { Codigo = "72", Descricao = "Recompra parcial sem adiantamento", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() },
                    new OcorrenciaBancaria { Codigo = "73", Descricao = "Recompra parcial com adiantamento", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() },
                    new OcorrenciaBancaria { Codigo = "74", Descricao = "Baixa por recompra - com liquidação para o cedente", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() },
                    new OcorrenciaBancaria { Codigo = "75", Descricao = "Vencimento alterado", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
                    new OcorrenciaBancaria { Codigo = "77", Descricao = "Baixa por depósito sacado", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() },
                    new OcorrenciaBancaria { Codigo = "76", Descricao = "Baixa por depósito consultoria", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() },
                    new OcorrenciaBancaria { Codigo = "80", Descricao = "Remessa - aquisição de títulos com liquidação para a consultoria", StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>() },
                    new OcorrenciaBancaria { Codigo = "81", Descricao = "Entrada por recompra troca de títulos, com liquidação para a consultoria", StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>() },
                    new OcorrenciaBancaria { Codigo = "84", Descricao = "Entrada por recompra troca de títulos, com liquidação para o cedente", StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>() },
                    new OcorrenciaBancaria { Codigo = "87", Descricao = "Reativação", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() },
                };

            // Any action code outside these 15 has no entry in the returned list.
            return ocorrencias;
        }
    }
}
