/*
 * Storage contract for ContratoBancarioLayout rows keyed by an integer id; removal works either by
 * object or by id.
 */
namespace MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario
{
    public interface ITodosOsContratoBancarioLayout
    {
        ContratoBancarioLayout ObterPor(int id);

        void Incluir(ContratoBancarioLayout contratoBancarioLayout);

        void Atualizar(ContratoBancarioLayout contratoBancarioLayout);

        void Remover(ContratoBancarioLayout contratoBancarioLayout);

        void Remover(int id);
    }
}
