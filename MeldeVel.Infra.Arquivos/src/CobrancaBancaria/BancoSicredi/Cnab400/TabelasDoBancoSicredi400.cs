/*
 * Supplies Sicredi's CNAB 400 code tables by overriding TabelasDoBanco: return occurrences with
 * the boleto status each implies, document species with names and abbreviations, and remessa
 * action codes. Each member builds a new list or dictionary on every call, so a caller can change
 * what it gets without affecting later calls. The descriptions carry trailing spaces that line
 * them up, and callers receive those spaces as part of the text.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSicredi.Cnab400
{
    public partial class TabelasDoBancoSicredi400 : TabelasDoBanco
    {
        /// <summary>
        /// Sicredi's CNAB 400 return occurrences (columns 109-110). A code keeps the status the
        /// project's Sicredi CNAB 240 table gives the same occurrence; those it lacks (10, 15, 24,
        /// 29) take the one the Bradesco CNAB 400 table for Cresol gives the same code and meaning.
        /// The reasons (columns 319-328) are Sicredi's own codes and are not listed: the reader
        /// keeps them as they come.
        /// </summary>
        public override List<OcorrenciaBancaria> OcorrenciaBancarias() => new List<OcorrenciaBancaria>
        {
            new OcorrenciaBancaria { Codigo = "02", Descricao = "Entrada confirmada                                             ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
            new OcorrenciaBancaria { Codigo = "03", Descricao = "Entrada rejeitada                                              ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
            new OcorrenciaBancaria { Codigo = "06", Descricao = "Liquidação normal                                              ", StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>() },
            new OcorrenciaBancaria { Codigo = "09", Descricao = "Baixado automaticamente via arquivo                            ", StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>() },
            new OcorrenciaBancaria { Codigo = "10", Descricao = "Baixado conforme instruções da cooperativa de crédito          ", StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>() },
            new OcorrenciaBancaria { Codigo = "12", Descricao = "Abatimento concedido                                           ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() },
            new OcorrenciaBancaria { Codigo = "13", Descricao = "Abatimento cancelado                                           ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() },
            new OcorrenciaBancaria { Codigo = "14", Descricao = "Vencimento alterado                                            ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() },
            new OcorrenciaBancaria { Codigo = "15", Descricao = "Liquidação em cartório                                         ", StatusTitulo = StatusDeBoletoEnum.BaixaEmCartorio.To<int>() },
            new OcorrenciaBancaria { Codigo = "17", Descricao = "Liquidação após baixa                                          ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() },
            new OcorrenciaBancaria { Codigo = "19", Descricao = "Confirmação de recebimento de instrução de protesto            ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() },
            new OcorrenciaBancaria { Codigo = "20", Descricao = "Confirmação de recebimento de instrução de sustação de protesto", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() },
            new OcorrenciaBancaria { Codigo = "23", Descricao = "Entrada de título em cartório                                  ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() },
            new OcorrenciaBancaria { Codigo = "24", Descricao = "Entrada rejeitada por CEP irregular                            ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
            new OcorrenciaBancaria { Codigo = "27", Descricao = "Baixa rejeitada                                                ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
            new OcorrenciaBancaria { Codigo = "28", Descricao = "Tarifa                                                         ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() },
            new OcorrenciaBancaria { Codigo = "29", Descricao = "Rejeição do pagador                                            ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() },
            new OcorrenciaBancaria { Codigo = "30", Descricao = "Alteração rejeitada                                            ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() },
            new OcorrenciaBancaria { Codigo = "32", Descricao = "Instrução rejeitada                                            ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
            new OcorrenciaBancaria { Codigo = "33", Descricao = "Confirmação de pedido de alteração de outros dados             ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() },
            new OcorrenciaBancaria { Codigo = "34", Descricao = "Retirado de cartório e manutenção em carteira                  ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() }
        };

        /// <summary>
        /// The keys are single letters, sized for the one-column Especie field in the remessa and
        /// return details. Reading a letter that is not listed through the indexer throws
        /// KeyNotFoundException, which TryGetValue avoids.
        /// </summary>
        public override Dictionary<string, string> ObterEspeciesDeDocumentos() => new Dictionary<string, string>
        {
            { "A", "Duplicata Mercantil por Indicação  " },
            { "B", "Duplicata Rural                    " },
            { "C", "Nota Promissória                   " },
            { "D", "Nota Promissória Rural             " },
            { "E", "Nota de Seguros                    " },
            { "G", "Recibo                             " },
            { "H", "Letra de Câmbio                    " },
            { "I", "Nota de Débito                     " },
            { "J", "Duplicata de Serviço por Indicação " },
            { "K", "Outros                             " }
        };

        /// <summary>
        /// Uses the same keys as ObterEspeciesDeDocumentos, so a letter found in one is found in
        /// the other: A gives DMI here and Duplicata Mercantil por Indicação there.
        /// </summary>
        public override Dictionary<string, string> ObterSiglaEspeciesDeDocumentos() => new Dictionary<string, string>
        {
            { "A", "DMI" },
            { "B", "DR"  },
            { "C", "NP"  },
            { "D", "NR"  },
            { "E", "NS"  },
            { "G", "RC"  },
            { "H", "LC"  },
            { "I", "ND"  },
            { "J", "DSI" },
            { "K", "OS"  }
        };

        /// <summary>
        /// Two-digit keys that fit the Ocorrencia columns 109-110 of the remessa detail. The same
        /// code can mean something else in the return table: 02 asks for a baixa here but confirms
        /// an entry in OcorrenciaBancarias, so the caller must choose the table by direction.
        /// </summary>
        public override Dictionary<string, string> ObterAcoesDaRemessa() => new Dictionary<string, string>
        {
            { "01", "Cadastro de título                      " },
            { "02", "Pedido de baixa                         " },
            { "04", "Concessão de abatimento                 " },
            { "05", "Cancelamento de abatimento concedido    " },
            { "06", "Alteração de vencimento                 " },
            { "09", "Pedido de protesto                      " },
            { "18", "Sustar protesto e baixar título         " },
            { "19", "Sustar protesto e manter em carteira    " },
            { "31", "Alteração de outros dados               " },
            { "45", "Incluir Negativação                     " },
            { "75", "Excluir Negativação e Manter em Carteira" },
            { "76", "Excluir Negativação e Baixar título     " }
        };
    }
}
