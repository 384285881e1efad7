/*
 * Specializes BaseParaEnumerador for EnumTipoAmbienteProcessoApi; its only member is an explicit,
 * empty parameterless constructor.
 */
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;

namespace MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario
{
    public class TipoAmbienteBoletoApi : BaseParaEnumerador<EnumTipoAmbienteProcessoApi>
    {
        public TipoAmbienteBoletoApi()
        {
        }
    }
}
