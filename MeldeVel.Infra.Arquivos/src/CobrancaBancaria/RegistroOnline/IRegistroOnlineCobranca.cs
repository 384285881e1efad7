/*
 * Online boleto registration extends the online process with the documents to register, the
 * collection account they belong to, a Pix QR code flag and API parameters.
 */
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline
{
  public interface IRegistroOnlineCobranca : IProcessoOnline
  {
    List<DocumentoCobranca> DocumentosDeCobranca { get; }

    IContaCorrenteCobranca ContaCorrenteCobranca { get; set; }

    bool GerarQrCodePix { get; set; }

    List<IParametroApi> ParametrosApi { get; set; }

  }
}
