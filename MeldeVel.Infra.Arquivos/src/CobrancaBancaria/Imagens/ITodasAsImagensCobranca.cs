/*
 * Returns the folder of boleto images, or extracts the custom images of a numbered file and
 * returns their path.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.Imagens
{
  public interface ITodasAsImagensCobranca
  {
    string ObterCaminhoDasImagens();

    string ExtrairImagensCustomizadasERetornarCaminho(int arquivoId );
  }
}
