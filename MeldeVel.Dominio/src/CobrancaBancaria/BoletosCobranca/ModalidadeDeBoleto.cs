/*
 * Specialises BaseParaEnumerador to ModalidadeDeBoletoEnum for boleto modalities, adding only an
 * empty parameterless constructor.
 */
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;

namespace MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca
{
  public class ModalidadeDeBoleto : BaseParaEnumerador<ModalidadeDeBoletoEnum>
  {
    public ModalidadeDeBoleto()
    {
    }
  }
}
