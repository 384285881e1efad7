/*
 * Holds the bank's error fields; the statement processor also builds one itself from an HTTP
 * status.
 */
namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.OnlinePorApis.BancoSantander.ExtratoV10.Retorno
{
    public class ErroResponseBancoSantanderExtratoApiV1
    {
        public string timestamp { get; set; }
        public string httpStatus { get; set; }
        public int errorCode { get; set; }
        public string trackingId { get; set; }
    }
}
