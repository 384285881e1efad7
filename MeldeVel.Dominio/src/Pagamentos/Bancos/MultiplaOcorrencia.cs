/*
 * Pairs a numeric code with its description.
 */
namespace MeldeVel.Dominio.Pagamentos.Bancos
{
    public class MultiplaOcorrencia
    {
        public int Codigo { get; set; }
        public string Descricao { get; set; }
    }
}
