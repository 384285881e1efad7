/*
 * Partner placeholder whose default addresses and address list are empty objects instead of null,
 * so callers can read them without null checks.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.Parceiros
{
    public class ParceiroNulo:Parceiro
    {
        public ParceiroNulo()
        {
            EnderecoPadraoEntrega  = new EnderecoDoParceiro();
            EnderecoPadraoPagamento = new EnderecoDoParceiro();
            Enderecos = new List<EnderecoDoParceiro>();
        }
    }
}
