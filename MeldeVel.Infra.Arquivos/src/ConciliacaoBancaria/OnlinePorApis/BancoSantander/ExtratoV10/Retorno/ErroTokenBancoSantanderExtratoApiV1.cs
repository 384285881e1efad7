/*
 * Holds the error and error_description fields of a failed token response.
 */
namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.OnlinePorApis.BancoSantander.ExtratoV10.Retorno
{
    public class ErroTokenBancoSantanderExtratoApiV1
    {
        public string error { get; set; }

        public string error_description { get; set; }
    }
}
