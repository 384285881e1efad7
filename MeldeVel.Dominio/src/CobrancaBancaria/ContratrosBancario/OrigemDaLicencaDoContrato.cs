/*
 * Derives from BaseParaEnumerador over OrigemDaLicencaDoContratoEnum and adds no members.
 */
using MeldeVel.Dominio.Comum.Enumeradores;

namespace MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario
{
    public class OrigemDaLicencaDoContrato : BaseParaEnumerador<OrigemDaLicencaDoContratoEnum>
    {
    }
}
