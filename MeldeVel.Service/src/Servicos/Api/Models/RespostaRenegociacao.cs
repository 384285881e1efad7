/*
 * Pairs a renegotiation with a message text.
 */
using MeldeVel.Dominio.CobrancaBancaria.Renegociacoes;

namespace MeldeVel.Service.Servicos.Api.Models
{
    public class RespostaRenegociacao
    {
        public Renegociacao Renegociacao { get; set; }
        public string Mensagem { get; set; }
    }
}
