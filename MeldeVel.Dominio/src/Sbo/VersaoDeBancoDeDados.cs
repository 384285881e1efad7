/*
 * Holds the code and version returned by ObterVersaoDoBancoDeDados.
 */
namespace MeldeVel.Dominio.Sbo
{
    public class VersaoDeBancoDeDados
    {
        public string Codigo { get; set; }

        public string Versao { get; set; }
    }
}
