/*
 * An image is described by file name, height, width and raw byte content.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria
{
  public interface IImagem
  {
    string Arquivo { get; set; }

    int Altura { get; set; }

    int Largura { get; set; }

    byte[] Conteudo { get; set; }
  }
}
