/*
 * Wraps ProcessoDoServicoEnum through the shared BaseParaEnumerador base, adding no members.
 */
using MeldeVel.Dominio.Comum.Enumeradores;

namespace MeldeVel.Dominio.CobrancaBancaria.Servicos
{
    public class ProcessoDoServico : BaseParaEnumerador<ProcessoDoServicoEnum> { }
}
