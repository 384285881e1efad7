/*
 * Lists the credit administration statuses, each paired through the System.ComponentModel
 * Description attribute with its display label, so code that reads that attribute can show a
 * status without a separate lookup table.
 */
using System.ComponentModel;

namespace MeldeVel.Dominio.AdministracoesDeCredito
{
    /// <summary>
    /// Stored as int, so existing values must not be renumbered. Description texts are labels shown
    /// to the user.
    /// </summary>
    public enum AdminCreditoStatusEnum
    {
        /// <summary>
        /// Zero is the default value of any enum field, so a status that was never assigned reads
        /// as NaoInformado.
        /// </summary>
        [Description("Não Informado")]
        NaoInformado = 0,

        [Description("Em Aberto")]
        EmAberto = 1,

        [Description("Em Remessa")]
        EmRemessa = 2,

        [Description("Recebido pelo Convênio")]
        Recebido = 3,

        [Description("Negativado")]
        Negativado = 4,

        [Description("Devolvido")]
        Devolvido = 5,

        [Description("Rejeitado")]
        Rejeitado = 6,

        [Description("Cancelado")]
        Cancelado = 7,

        [Description("Confirmado")]
        Confirmado = 8,

        [Description("Remessa de Concilação")]
        RemessaDeConcilacao = 9,

        [Description("Retorno de Concilação")]
        RetornoDeConcilacao = 10,
        [Description("Ocorrência de Liquidação")]
        OcorrenciaLiquidacao = 11,
        [Description("Liquidado na Remessa")]
        LiquidadoRemessa = 12,
        [Description("Liquidado no Pagamento")]
        LiquidadoPagamento = 13,
        [Description("Ocorrência de Baixa")]
        OcorrenciaBaixa = 14,
        [Description("Aguardando Processamento")]
        AguardandoProcessamento = 15,
        /// <summary>
        /// Values run from 0 to 16 without gaps, so a new status can take 17 and leave every stored
        /// number with its current meaning.
        /// </summary>
        [Description("Remessa com Erro")]
        RemessaComErro = 16
    }
}
