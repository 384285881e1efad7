/*
 * Online boleto registration through an API is extended with flags for barcode updates and
 * parameters, a boleto modality and read-only API parameters.
 */
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline
{
  public interface IRegistroOnlineCobrancaApi : IProcessoOnlineApi
  {
    bool HabilitaAtualizarCodigoDeBarras { get; }

    ModalidadeDeBoletoEnum ModalidadeDeBoleto { get; }

    bool HabilitaParametros { get; }

    List<IParametroApi> ParametrosApi { get; }

  }
}
