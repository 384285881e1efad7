/*
 * Adds no members; all behaviour comes from BaseParaEnumerador over TipoCobrancaEnum.
 */
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Infra.Arquivos.Bancos;

namespace MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca
{
    public class TipoCobranca : BaseParaEnumerador<TipoCobrancaEnum>
    {
    }
}
