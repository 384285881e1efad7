/*
 * Choices for handling an installment that is already closed, with five distinct values numbered 0
 * to 4.
 */
using System.ComponentModel;

namespace MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario
{
    public enum ComportamentoDaParcelaFechadaEnum
    {
        [Description("Não permitir prosseguir")]
        NaoPermitirProsseguir = 0,

        [Description("Gerar crédito para o cliente")]
        GerarCreditoParaOCliente = 1,

        [Description("Determinar no retorno")] DeterminarNoRetorno = 2,

        [Description("Gerar adiantamento para o cliente")]
        GerarAdiantamentoParaOCliente = 3,

        [Description("Não Gerar crédito para o cliente")]
        NaoGerarCreditoParaOCliente = 4,

        /// <summary>
        /// Bloquear, AjustarParaReceber, GerarCredito and CreditarContribuinte are aliases that
        /// reuse the values 0, 3, 1 and 1. Enum.ToString on such a value may return either name. A
        /// switch cannot list an alias next to its target, because the case labels would collide.
        /// </summary>
        [Description("Não permitir prosseguir")]
        Bloquear = NaoPermitirProsseguir,
        [Description("Gerar adiantamento para o cliente")]
        AjustarParaReceber = GerarAdiantamentoParaOCliente,
        [Description("Gerar crédito para o cliente")]
        GerarCredito = GerarCreditoParaOCliente,
        [Description("Gerar crédito para o cliente")]
        CreditarContribuinte = GerarCreditoParaOCliente
    }
}
