/*
 * Gives the source of a project: undefined (0, the enum default), the contract (1), or the
 * installment (2).
 */
using System.ComponentModel;

namespace MeldeVel.Dominio.CobrancaBancaria.ConfiguracoesGeral
{
    public enum OrigemDoProjetoEnum
    {
        [Description("Não definido")] NaoDefinido = 0,
        [Description("Através do Contrato")] OrigemContrato = 1,
        [Description("Através da Parcela")] OrigemParcela = 2
    }
}
