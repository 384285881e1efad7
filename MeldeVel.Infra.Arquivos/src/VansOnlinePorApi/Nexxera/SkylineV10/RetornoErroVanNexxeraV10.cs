/*
 * Error reply body: message comes from the service; ErroCodigo is set locally from the HTTP
 * status.
 */
namespace MeldeVel.Infra.Arquivos.VansOnlinePorApi.Nexxera.SkylineV10
{
    public class RetornoErroVanNexxeraV10
    {
        public string message { get; set; }
        public string ErroCodigo { get; set; }
    }
}
