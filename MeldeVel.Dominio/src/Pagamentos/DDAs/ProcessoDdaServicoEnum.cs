/*
 * Marks which service process a DDA belongs to: NaoInformado is 0 and the default, ServicoVinculo
 * is 1.
 */
using System.ComponentModel;

namespace MeldeVel.Dominio.Pagamentos.DDAs
{
   public enum ProcessoDdaServicoEnum
   {
       [Description("Não informado")]
       NaoInformado = 0,
       [Description("Serviço Vínculo")]
       ServicoVinculo
   }
}
