/*
 * Closes BaseParaEnumerador over TipoDeDescontoAvancadoEnum, adding no members; everything comes
 * from the base.
 */
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;

namespace MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario
{
    public class TipoDeDescontoAvancado : BaseParaEnumerador<TipoDeDescontoAvancadoEnum>
    {
    }
}
