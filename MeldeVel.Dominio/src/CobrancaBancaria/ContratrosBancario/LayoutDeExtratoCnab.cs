/*
 * Derives from BaseParaEnumerador over LayoutDeExtratoCnabEnum and adds no members.
 */
using MeldeVel.Dominio.Comum.Enumeradores;

namespace MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario
{
    public class LayoutDeExtratoCnab : BaseParaEnumerador<LayoutDeExtratoCnabEnum>
    {
    }
}
