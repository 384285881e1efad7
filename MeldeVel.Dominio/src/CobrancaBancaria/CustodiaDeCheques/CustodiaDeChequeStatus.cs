/*
 * Status type built on BaseParaEnumerador for CustodiaDeChequeStatusEnum, adding only a
 * parameterless constructor.
 */
using MeldeVel.Dominio.Comum.Enumeradores;

namespace MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques
{
    public class CustodiaDeChequeStatus : BaseParaEnumerador<CustodiaDeChequeStatusEnum>
    {
        public CustodiaDeChequeStatus() { }
    }
}
