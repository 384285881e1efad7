/*
 * Exposes CustodiaDeChequeRetornoStatusEnum through the shared BaseParaEnumerador base, adding no
 * members.
 */
using MeldeVel.Dominio.Comum.Enumeradores;

namespace MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques.Retornos
{
    public class CustodiaDeChequeRetornoStatus : BaseParaEnumerador<CustodiaDeChequeRetornoStatusEnum>
    {
    }
}
