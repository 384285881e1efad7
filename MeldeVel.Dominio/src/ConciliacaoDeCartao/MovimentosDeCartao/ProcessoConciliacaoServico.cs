/*
 * Declares no members; all behaviour comes from BaseParaEnumerador over
 * ProcessoConciliacaoServicoEnum.
 */
using MeldeVel.Dominio.Comum.Enumeradores;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao
{
    public class ProcessoConciliacaoServico : BaseParaEnumerador<ProcessoConciliacaoServicoEnum>
    {
    }
}
