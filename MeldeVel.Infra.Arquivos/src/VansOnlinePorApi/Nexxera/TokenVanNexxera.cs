/*
 * Plain holder for a URL, an HTTP method name and two integers, expires and limit. It contains no
 * logic.
 */
namespace MeldeVel.Infra.Arquivos.VansOnlinePorApi.Nexxera
{
    public class TokenVanNexxera
    {
        public string url    { get; set; }
        public string method { get; set; }
        public int expires   { get; set; }
        public int limit     { get; set; }
    }
}
