/*
 * Holds an upload or download authorization; url is the address the following request is sent to.
 */
namespace MeldeVel.Infra.Arquivos.VansOnlinePorApi.Nexxera.SkylineV10
{
    public class RequisicaoDowloadUploadVanNexxeraV10
    {
        public int expires { get; set; }
        public int limit { get; set; }
        public string method { get; set; }
        public string url { get; set; }
    }
}
