/*
 * One approval line pairs a user with a value limit and links back to its parent setup through
 * AdmAprovacaoCobrancaId.
 */
namespace MeldeVel.Dominio.CobrancaBancaria.AdministracoesDeAprovacao
{
    public class AdministracaoAprovacaoCobrancaLinha
    {
        public int     Codigo    { get; set; }
        public string  Usuario   { get; set; }
        public decimal ValorLimite  { get; set; }

        public int AdmAprovacaoCobrancaId { get; set; }
    }
}
