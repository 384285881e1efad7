/*
 * Lists the stored integer situations of a slip. Later names alias earlier values, and each alias
 * repeats its target's description, so a description read from any name for a number gives the
 * same text.
 */
using System.ComponentModel;

namespace MeldeVel.Dominio.Pagamentos.Administracoes.Boletos
{
    /// <summary>
    /// AguardandoAprovacao is -1 and there is no 0, so a default of 0 matches no situation.
    /// </summary>
    public enum BoletoSituacao : int
    {
        [Description("Aguardando Aprovação")]
        AguardandoAprovacao = -1,
        [Description("Gerado")]
        Gerado = 1,
        [Description("Remessa")]
        Remessa = 2,
        [Description("Agendado")]
        Agendado = 3,
        [Description("Rejeitado")]
        Rejeitado = 4,
        [Description("Liquidado")]
        Liquidado = 5,
        [Description("Cancelado")]
        Cancelado = 6,
        /// <summary>
        /// Marks a slip tied to a payment order.
        /// </summary>
        [Description("Vinculado OP")]
        VinculadoOp = 7,
        [Description("Estorno")]
        Estorno = 8,
        /// <summary>
        /// Antecipado goes with the ehAntecipacao flag of ProcessarBoletoPagamento.
        /// </summary>
        [Description("Antecipado")]
        Antecipado = 9,
        [Description("Aprovado")]
        Aprovado = 10,
        [Description("Risco Sacado")]
        RiscoSacado = 11,
        [Description("Custódia")]
        Custodia = 12,
        [Description("Duplicidade")]
        Duplicidade = 13,
        [Description("Somente Registrar")]
        SomenteRegistrar = 14,
        [Description("Descontado")]
        Descontado = 15,
        /// <summary>
        /// From here the aliases reuse existing numbers, so converting 1 back to a name may give
        /// Gerado or AguardandoEnvio; code should compare values, not names.
        /// </summary>
        [Description("Gerado")]
        AguardandoEnvio = Gerado,
        [Description("Liquidado")]
        Baixado = Liquidado,
        [Description("Estorno")]
        Estornado = Estorno,
        [Description("Liquidado")]
        Pago = Liquidado,
        [Description("Liquidado")]
        Liquidada = Liquidado,
        [Description("Gerado")]
        AguardandoProcessamento = Gerado,
        [Description("Remessa")]
        EnviadoParaOBanco = Remessa,
        [Description("Agendado")]
        AguardandoProcessamentoDoBanco = Agendado,
        /// <summary>
        /// Declared ahead of 16 to 19, so the listing is not in numeric order; 1 to 20 are all
        /// taken, making 21 the next free value.
        /// </summary>
        [Description("Sem Informação")]
        SemInformacao = 20,
        /// <summary>
        /// Processado (16) through SituacaoAguardandoCriacao (19) fill the gap below SemInformacao.
        /// </summary>
        [Description("Processado")]
        Processado = 16,
        [Description("Erro")]
        Erro = 17,
        [Description("Em Transferência")]
        EmTransferencia = 18,
        [Description("Aguardando Criação")]
        SituacaoAguardandoCriacao = 19
    }
}
