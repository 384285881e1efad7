/*
 * Holds a country code and name as a plain data object with no mapping attributes.
 */
namespace MeldeVel.Dominio.Localizacoes
{
    public class Pais
    {
        public string Codigo { get; set; }
        public string Nome { get; set; }
    }
}
