/*
 * Pairs a remessa movement code with its description.
 */
namespace MeldeVel.Dominio.Pagamentos.Contratos
{
    public class CodigoDeMovimentoDeRemessa
    {
        public int Codigo { get; set; }
        public string Descricao { get; set; }

    }
}
