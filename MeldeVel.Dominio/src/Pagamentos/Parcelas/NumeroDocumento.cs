/*
 * Wraps a single document number in a mutable integer property.
 */
using MeldeVel.Dominio.Pagamentos.Administracoes;

namespace MeldeVel.Dominio.Pagamentos.Parcelas
{
    public class NumeroDocumento
    {
        public int NumeroDoDocumento { get; set; }
    }
}
