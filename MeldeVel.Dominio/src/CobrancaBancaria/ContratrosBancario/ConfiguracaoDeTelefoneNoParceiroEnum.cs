/*
 * Describes how a partner's two phone fields are read: each field holds DDD plus number, or one
 * field holds the DDD and the other the number, in either order.
 */
using System.ComponentModel;

namespace MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario
{
    public enum ConfiguracaoDeTelefoneNoParceiroEnum
    {
        [Description("Ambos os campos como DDD + Telefone")] AmbosCamposDddMaisTelefone = 0,

        [Description("Campo Telefone 1 como DDD / Campo Telefone 2 como Telefone")]
        Telefone1MaisTelefone2 = 1,

        [Description("Campo Telefone 2 como DDD / Campo Telefone 1 como Telefone")]
        Telefone2MaisTelefone1 = 2
    }
}
