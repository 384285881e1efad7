/*
 * Declares one parameterless, void operation whose implementations decide for themselves whether
 * anything needs removing.
 */
namespace MeldeVel.Dominio.Sbo.Autorizacao
{
    public interface IAutorizacaoExclusao
    {
        void ExcluirAutorizacaoSeNecessario();
    }
}
