/*
 * Provides the fixed code tables for this layout: document kinds, their siglas, remittance actions
 * and return occurrences. Each occurrence maps a return code to a boleto status. Every method
 * builds a new collection on each call, so callers may change what they get without affecting
 * later calls. Keys are two-character codes, and the kind and sigla tables use the same nine keys.
 * Text values carry trailing spaces to a fixed width within each table, so comparisons and display
 * need to account for the padding.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BsFactoring
{
    /// <summary>
    /// Overrides the base bank tables with this layout's codes.
    /// </summary>
    public class TabelasBsFactoringCob444 : TabelasDoBanco
    {
        /// <summary>
        /// Codes run 01 to 05, then 10 to 12, then 99. Indexing with any other key throws
        /// KeyNotFoundException.
        /// </summary>
        public override Dictionary<string, string> ObterEspeciesDeDocumentos()
        {
            return new Dictionary<string, string>
            {
                ["01"] = "Duplicata             ",
                ["02"] = "Nota Promissória      ",
                ["03"] = "Nota de Seguro        ",
                ["04"] = "Cobrança Seriada      ",
                ["05"] = "Recibo                ",
                ["10"] = "Letras de Câmbio      ",
                ["11"] = "Nota de Débito        ",
                ["12"] = "Duplicata de Serviço  ",
                ["99"] = "Outros                "
            };
        }

        /// <summary>
        /// Uses the same keys as the document kinds, with short siglas such as "DM" for 01 and
        /// "OUT" for 99. The trailing spaces are kept when the processor copies a sigla into
        /// TipoDocumento.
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
                ["12"] = "DS            ",
                ["99"] = "OUT           "
            };
        }

        /// <summary>
        /// Action codes are not contiguous (01 to 09, 18, 19, 22 to 24, 31, 35, 68, 69, 99), and
        /// every description is padded to the same long width.
        /// </summary>
        public override Dictionary<string, string> ObterAcoesDaRemessa()
        {
            return new Dictionary<string, string>
            {
                ["01"] = "Remessa                                                                ",
                ["02"] = "Pedido de Baixa                                                        ",
                ["03"] = "Pedido de Protesto Falimentar                                          ",
                ["04"] = "Concessão de Abatimento                                                ",
                ["05"] = "Cancelamento de Abatimento Concedido                                   ",
                ["06"] = "Alteração de Vencimento                                                ",
                ["07"] = "Alteração do Controle do Participante                                  ",
                ["08"] = "Alteração de seu número                                                ",
                ["09"] = "Pedido de Protesto                                                     ",
                ["18"] = "Sustar protesto e baixar Título                                        ",
                ["19"] = "Sustar protesto e manter em carteira                                   ",
                ["22"] = "Transferência Cessão crédito                                           ",
                ["23"] = "Transferência entre Carteiras                                          ",
                ["24"] = "Dev. Transferência entre Carteiras                                     ",
                ["31"] = "Alteração de outros dados                                              ",
                ["35"] = "Desagendamento do débito automático                                    ",
                ["68"] = "Acerto nos dados do rateio de Crédito                                  ",
                ["69"] = "Cancelamento do rateio de crédito                                      ",
                ["99"] = "Recompra                                                               "
            };
        }

        /// <summary>
        /// Maps each return occurrence code to the integer value of a StatusDeBoletoEnum member.
        /// Confirmado, Cancelado, Baixado, AguardandoAlteracaoVencimento and NaoAlterar are used.
        /// </summary>
        public override List<OcorrenciaBancaria> OcorrenciaBancarias()
        {
            // Entries are not in code order (77 comes before 76). Codes 71, 74, 76 and 77 map to
            // Cancelado, codes 80, 81 and 84 to Baixado, and codes 14, 72, 73 and 87 to
            // NaoAlterar.
            var ocorrenciasBanco = new List<OcorrenciaBancaria>
            {
                new OcorrenciaBancaria
                    {Codigo = "01", Descricao = "Remessa - aquisição de títulos", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()},
                new OcorrenciaBancaria
                    {Codigo = "04", Descricao = "Abatimento (mediante justificativa)", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()},
                new OcorrenciaBancaria
                    {Codigo = "06", Descricao = "Alteração de vencimento", StatusTitulo = StatusDeBoletoEnum.AguardandoAlteracaoVencimento.To<int>()},
                new OcorrenciaBancaria
                {
                    Codigo = "14", Descricao = "Pagamento parcial",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "71", Descricao = "Baixa por recompra - com liquidação para a consultoria",
                    StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "72", Descricao = "Recompra parcial sem adiantamento",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "73", Descricao = "Recompra parcial com adiantamento",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "74", Descricao = "Baixa por recompra - com liquidação para o cedente",
                    StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>()
                },
                new OcorrenciaBancaria
                    {Codigo = "75", Descricao = "Vencimento alterado", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()},
                new OcorrenciaBancaria
                    {Codigo = "77", Descricao = "Baixa por depósito sacado", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>()},
                new OcorrenciaBancaria
                    {Codigo = "76", Descricao = "Baixa por depósito consultoria", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>()},
                new OcorrenciaBancaria
                {
                    Codigo = "80", Descricao = "Remessa - aquisição de títulos com liquidação para a consultoria",
                    StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "81", Descricao = "Entrada por recompra troca de títulos, com liquidação para a consultoria",
                    StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "84", Descricao = "Entrada por recompra troca de títulos, com liquidação para o cedente",
                    StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>()
                },
                new OcorrenciaBancaria
                    {Codigo = "87", Descricao = "Reativação", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()}
            };

            // A new list is returned each time, so callers can filter or change it without
            // affecting later calls.
            return ocorrenciasBanco;
        }
    }
}
