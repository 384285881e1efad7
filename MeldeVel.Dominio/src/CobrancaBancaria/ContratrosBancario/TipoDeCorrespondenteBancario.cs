/*
 * Closes BaseParaEnumerador over CorrespondenteBancarioEnum from the bank-collection enums, adding
 * no members.
 */
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;

namespace MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario
{
    public class TipoDeCorrespondenteBancario : BaseParaEnumerador<CorrespondenteBancarioEnum>
    {
    }
}
