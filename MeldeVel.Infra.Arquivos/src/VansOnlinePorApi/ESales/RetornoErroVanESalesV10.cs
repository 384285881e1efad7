/*
 * Holds the error, details and stack fields of a failed API reply.
 */
namespace MeldeVel.Infra.Arquivos.VansOnlinePorApi.ESales
{
    public class RetornoErroVanESalesV10
    {
        public string error { get; set; }
        public string details { get; set; }
        public string stack { get; set; }
    }
}
