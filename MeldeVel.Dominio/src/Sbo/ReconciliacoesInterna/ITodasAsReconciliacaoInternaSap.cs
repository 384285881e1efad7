/*
 * Declares inclusion and cancellation of a ReconciliacaoInternaSap, neither returning a value.
 */
namespace MeldeVel.Dominio.Sbo.ReconciliacoesInterna
{
    public interface ITodasAsReconciliacaoInternaSap
    {
        void Incluir(ReconciliacaoInternaSap reconciliacaoInternaSap);

        void Cancelar(ReconciliacaoInternaSap reconciliacaoInternaSap);
    }
}
