/*
 * Closes the generic enumerator base over OrigemProcessoMigracaoEnum as a concrete type.
 */
using MeldeVel.Dominio.Comum.Enumeradores;

namespace MeldeVel.Dominio.CobrancaBancaria.ProcessosDeMigracao
{
   public class OrigemProcessoMigracao : BaseParaEnumerador<OrigemProcessoMigracaoEnum> { }
}
