/*
 * Prepares folders of boleto images in the user's temp directory, from either a zip embedded in
 * the assembly resources or a zip stored as an Archive record. The built-in set is unpacked only
 * when its folder is missing. The custom set is unpacked whenever ArchiveService reports the
 * archive file as updated.
 */
using System.IO;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Archives;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Properties;
using Ionic.Zip;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.BillOfExchanges
{
    public class BillOfExchangeImages
    {

        public static string GetPathImages()
        {
            // Extraction runs only when the folder is absent, so a folder left by an earlier run
            // is reused as it is, even if its contents differ.
            var path = Path.Combine(Path.GetTempPath(), "BOEImages\\");
            if (!Directory.Exists(path))
                ExtractImagesToPath(path);
            return path;
        }


        public static string ExtractImagesCustomsAndGetPath(int archiveLogoId)
        {
            var path = Path.Combine(Path.GetTempPath(), "Imagens\\");
            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);
            ExtractImagesCustomsAndGetPath(path, archiveLogoId);
            return path;
        }

        public static void ExtractImagesCustomsAndGetPath(string path, int archiveLogoId)
        {
            Archive archive = DbMeldeVel.GetByKey<Archive>(archiveLogoId, "Arquivo");
            var fileName = ArchiveService.CreateFile(ref archive, path, false, true);
            // Returns without unpacking when the archive was not updated, which leaves the files
            // already in the folder in place.
            if (!archive.WasUpdated)
                return;
            using (ZipFile zip = ZipFile.Read(fileName))
                foreach (ZipEntry e in zip)                
                    e.Extract(path, ExtractExistingFileAction.OverwriteSilently);
            
        }

        public static void ExtractImagesToPath(string pPath)
        {
            // The resource bytes are written to a fresh temp file because ZipFile.Read is given a
            // file name here.
            var zipfileName = Path.GetTempFileName();
            File.WriteAllBytes(zipfileName, Resources.ImagensBoleto);
            using (ZipFile zip = ZipFile.Read(zipfileName))
                foreach (ZipEntry e in zip)
                    e.Extract(pPath, ExtractExistingFileAction.OverwriteSilently);
        }

    }
 
}
