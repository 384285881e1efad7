/*
 * Holds a code and description pair for one invoice usage.
 */
namespace MeldeVel.Dominio.Sbo.Utilizacoes
{
    public class UtilizacaoNotaFiscalSap
    {
        public string Codigo { get; set; }

        public string Descricao { get; set; }
    }
}
