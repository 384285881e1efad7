/*
 * Document type for a person (CPF) or a company (CNPJ). The upper-case members are aliases with
 * the same values, 1 and 2.
 */
using System.ComponentModel;

namespace MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario
{
    public enum TipoDeCpfCnpjEnum
    {
        [Description("Não Definido")] NaoDefinido = 0,

        [Description("CPF")] Cpf = 1,

        [Description("CNPJ")] Cnpj = 2,
        [Description("CPF")]
        CPF = Cpf,
        [Description("CNPJ")]
        CNPJ = Cnpj
    }
}
