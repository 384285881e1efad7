/*
 * Covariant in TT, which is allowed because TT appears only as a getter result.
 */
using MeldeVel.Dominio.ContextoDaAplicacao;

namespace MeldeVel.Dominio.Integridade
{
    public interface ISboCompany<out TT>
    {
        TT EmpresaSboLogada { get; }

        void Invalidate();
    }
}
