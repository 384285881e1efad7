/*
 * The registration flow turns this reply into one "Codigo - MensagemErro" error entry.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoSantander.ApiV191.Retornos
{
    public class RetornoErroSantander
    {
        public string Codigo { get; set; }
        public string MensagemErro { get; set; }
    }
}
