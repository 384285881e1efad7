/*
 * Lists document status codes 0 to 27, each with a Portuguese display description, covering issue,
 * cancellation, voiding and reversal states. Every member has an explicit number, so a new member
 * must take a fresh value and not shift the existing ones.
 */
using MeldeVel.Infra.Tipos;
using System.ComponentModel;

namespace MeldeVel.Dominio.Sbo.TaxOne
{
    public enum TaxOneDocumentoStatusEnum
    {
        /// <summary>
        /// Zero is the enum's default value, so an unset status reads as NaoInformado.
        /// </summary>
        [Description("Não Informado")]
        NaoInformado = 0,

        [Description("Em Processamento")]
        EmProcessamento = 1,

        [Description("Enviando")]
        Enviando = 2,

        [Description("Aguardando Retorno")]
        AguardandoRetorno = 3,

        /// <summary>
        /// Outcome states of the issue flow: 4 is authorised and 5 is rejected.
        /// </summary>
        [Description("Autorizado")]
        Autorizado = 4,

        [Description("Rejeitado")]
        Rejeitado = 5,

        [Description("Aguardando Retransmissão")]
        AguardandoRetransmissao = 6,

        [Description("Retransmitido")]
        Retransmitido = 7,

        /// <summary>
        /// Cancellation states take 8 to 11 and continue at 13 and 14, after ErroInterno.
        /// </summary>
        [Description("Pedido de Cancelamento")]
        PedidoDeCancelamento = 8,

        [Description("Aguardando Retorno (Cancelamento)")]
        AguardandoRetornoCancelamento = 9,

        [Description("Cancelado")]
        Cancelado = 10,

        [Description("Cancelamento Rejeitado")]
        CancelamentoRejeitado = 11,

        /// <summary>
        /// ErroInterno sits at 12 amid the cancellation states, so a range check cannot treat 8 to
        /// 14 as cancellation only.
        /// </summary>
        [Description("Erro Interno")]
        ErroInterno = 12,

        [Description("Aguardando Retransmissão (Cancelamento) ")]
        AguardandoRetransmissaoCancelamento = 13,

        [Description("Retransmitido (Cancelamento)")]
        RetransmitidoCancelamento = 14,

        /// <summary>
        /// Voiding states occupy 15 to 20 without gaps.
        /// </summary>
        [Description("Pedido de Inutilização")]
        PedidoDeInutilizacao = 15,

        [Description("Aguardando Retorno (Inutilização)")]
        AguardandoRetornoInutilizacao = 16,

        [Description("Inutilizado")]
        Inutilizado = 17,

        [Description("Inutilização Rejeitada")]
        InutilizacaoRejeitada = 18,

        [Description("Aguardando Retransmissão (Inutilização)")]
        AguardandoRetransmissaoInutilizacao = 19,

        [Description("Retransmitido (Inutilização)")]
        RetransmitidoInutilizacao = 20,

        /// <summary>
        /// Reversal states occupy 21 to 24 and resume at 26, with UsoDenegado at 25 between them.
        /// </summary>
        [Description("Pedido de Estorno")]
        PedidoDeEstorno = 21,

        [Description("Rejeitado (Estorno)")]
        RejeitadoEstorno = 22,

        [Description("Pedido de Estorno (Aguardando Estorno)")]
        PedidoDeEstornoAguardandoEstorno = 23,

        [Description("Estorno Autorizado")]
        EstornoAutorizado = 24,

        [Description("Uso Denegado")]
        UsoDenegado = 25,

        [Description("Aguardando Retransmissão (Estorno)")]
        AguardandoRetransmissaoEstorno = 26,

        /// <summary>
        /// Highest value, 27.
        /// </summary>
        [Description("Aguardando Transmissão Manual")]
        AguardandoTransmissaoManual = 27
    }
}
