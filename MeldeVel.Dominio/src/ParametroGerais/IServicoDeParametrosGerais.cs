/*
 * Declares reading and saving the ParametroGeral, which Obter returns without any key.
 */
namespace MeldeVel.Dominio.ParametroGerais
{
    public interface IServicoDeParametrosGerais
    {
        ParametroGeral Obter();
        void Salvar(ParametroGeral parametroGeral);
    }
}
