/*
 * Extracts boleto images from zip archives into folders under the system temp path and returns the
 * folder. Standard images come from a resource embedded in the assembly and go to BOEImages;
 * custom images for one arquivoId are exported through ITodosOsDeArquivosCobranca and go to a
 * folder named after that id. Both paths create the folder if needed, extract only entries whose
 * names are not already there, and then delete the temporary zip.
 */
using System.IO;
using MeldeVel.Dominio.CobrancaBancaria.Arquivos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Imagens;
using Ionic.Zip;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.Imagens
{
    public class TodasAsImagensCobranca : ITodasAsImagensCobranca
    {

        private readonly ITodosOsDeArquivosCobranca _todosOsDeArquivosCobranca;

        public TodasAsImagensCobranca(ITodosOsDeArquivosCobranca todosOsDeArquivosCobranca)
        {
            _todosOsDeArquivosCobranca = todosOsDeArquivosCobranca;
        }

        public string ObterCaminhoDasImagens()
        {
            // Every call shares this folder, so later calls only add images that are missing from
            // it; the returned path ends in a separator.
            string pastaTemporaria = Path.Combine(Path.GetTempPath(), "BOEImages\\");

            if (!Directory.Exists(pastaTemporaria))
                Directory.CreateDirectory(pastaTemporaria);

            ExtrairImagensPadraoParaOCaminho(pastaTemporaria);

            return pastaTemporaria;
        }

        public string ExtrairImagensCustomizadasERetornarCaminho(int arquivoId)
        {
            // Custom images of each arquivoId go to their own subfolder of Imagens; a name already
            // extracted there is not replaced.
            string pastaTemporaria = Path.Combine(Path.GetTempPath(), "Imagens\\" + arquivoId + "\\");

            if (!Directory.Exists(pastaTemporaria))
                Directory.CreateDirectory(pastaTemporaria);


            ExtrairImagensCustomizadasERetornarCaminho(pastaTemporaria, arquivoId);

            return pastaTemporaria;
        }

        #region Metodos Privados

        /// <summary>
        /// Exportar receives the target folder and returns the path of the zip, which is read and
        /// then deleted here.
        /// </summary>
        private void ExtrairImagensCustomizadasERetornarCaminho(string caminhoParaSalvar, int arquivoId)
        {
            var arquivo = _todosOsDeArquivosCobranca.ObterPor(arquivoId);
            var arquivoImagens = _todosOsDeArquivosCobranca.Exportar(arquivo, caminhoParaSalvar, true, true);

            using (var zip = ZipFile.Read(arquivoImagens))
            {
                foreach (var e in zip)
                {
                    var destino = Path.Combine(caminhoParaSalvar, e.FileName);

                    // Files that already exist are left as they are, matched by the entry's
                    // FileName under the target folder.
                    if (!File.Exists(destino))
                        e.Extract(caminhoParaSalvar, ExtractExistingFileAction.OverwriteSilently);
                }
                zip.Dispose();
                System.GC.Collect();
            }

            // The zip is deleted after the using block, once it is no longer held open.
            if (File.Exists(arquivoImagens))
                File.Delete(arquivoImagens);
        }

        private void ExtrairImagensPadraoParaOCaminho(string caminho)
        {
            // GetTempFileName creates an empty file with a unique name, and the resource bytes
            // then overwrite it.
            var arquivoImagens = Path.GetTempFileName();
            File.WriteAllBytes(arquivoImagens, MeldeVel.Infra.BancoDeDados.Linq2Db.Properties.Resources.ImagensBoleto);

            using (var zip = ZipFile.Read(arquivoImagens))
            {
                foreach (var e in zip)
                {
                    var destino = Path.Combine(caminho, e.FileName);

                    if (!File.Exists(destino))
                        e.Extract(caminho, ExtractExistingFileAction.OverwriteSilently);
                }
                zip.Dispose();
                System.GC.Collect();
            }

            if (File.Exists(arquivoImagens))
                File.Delete(arquivoImagens);
        }
        #endregion
    }
}
