/*
 * Sources for a boleto's due date. Numbering starts at 1, so a default zero value matches no named
 * member.
 */
using System.ComponentModel;

namespace MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario
{
    public enum OrigemDeVencimentoDoBoletoEnum
    {
        [Description("Considerar a data de geração do boleto")] DataDaGeracaoDoBoleto = 1,

        [Description("Considerar um campo de usuário na parcela")] CampoDeUsuarioDaParcela = 2,

        [Description("Decidir na geração do boleto atrasado")] DecidirNaGeracaoDoBoletoAtrasado = 3
    }
}
