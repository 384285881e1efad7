/*
 * A name/value pair implementing IParametroApi, with EhCredenciar carried alongside as a flag. It
 * holds data only.
 */
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;

namespace MeldeVel.Infra.Arquivos.ProcessamentoOnline
{
    public class ParametroApi : IParametroApi
    {
        public string Nome { get; set; }
        public string Valor { get; set; }
        public bool EhCredenciar { get; set; }
    }
}
