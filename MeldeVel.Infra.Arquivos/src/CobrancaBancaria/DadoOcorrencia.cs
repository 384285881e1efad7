/*
 * Holds one named item with a decimal value and a text value.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria
{
    public class DadoOcorrencia
    {
        public string Nome { get; set; }
        public decimal ValorNumerico { get; set; }
        public string ValorTexto { get; set; }
    }
}
