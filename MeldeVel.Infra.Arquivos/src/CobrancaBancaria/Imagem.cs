/*
 * Image record: file path, height, width, and the bytes CarregarLicenca reads from that file.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria
{
    public class Imagem : IImagem
    {
        public string Arquivo { get; set; }
        public int Altura { get; set; }
        public int Largura { get; set; }
        public byte[] Conteudo { get; set; }
    }
}
