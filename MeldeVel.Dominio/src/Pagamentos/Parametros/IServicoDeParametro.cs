/*
 * Declares the service for the single Parametro instance: get, save or remove.
 */
namespace MeldeVel.Dominio.Pagamentos.Parametros
{
    public interface IServicoDeParametro
    {
        Parametro Obter();
        void Salvar(Parametro parametro);
        
        void Remover(Parametro parametro);
    }
}
