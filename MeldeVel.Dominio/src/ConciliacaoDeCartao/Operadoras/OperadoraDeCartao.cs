/*
 * Holds a card operator's codes, name and external code as plain settable properties.
 */
namespace MeldeVel.Dominio.ConciliacaoDeCartao.Operadoras
{
    public class OperadoraDeCartao
    {
        public string ConsolidadorCodigo { get; set; }

        public string Codigo { get; set; }

        public string Nome { get; set; }

        public string CodigoExterno { get; set; }
    }
}
