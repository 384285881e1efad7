/*
 * Moves archive records between the database and the file system. CreateFileIfNotExists writes a
 * record's bytes to a folder only when the file is missing or its creation time disagrees with
 * FileDate, then saves the new time on the record. LoadFileByPath builds an unsaved record from a
 * disk file, and RemoveIfExists deletes a record by key if it is found.
 */
using Obberel.Framework;
using System;
using System.Globalization;
using System.IO;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Archives
{
    public class ArchiveService
    {
        public static string CreateFile(ref Archive pFile, string pPath, bool pRemove, bool IdOnCreateFile = true)
        {
            return new ArchiveService().CreateFileIfNotExists(ref pFile, pPath, pRemove, IdOnCreateFile);
        }

        public string CreateFileIfNotExists(ref Archive pFile, string pPath, bool pRemove, bool IdOnCreateFile = true)
        {
            try
            {
                // With IdOnCreateFile, ID 42 and FileName "boleto.pdf" give "42_boleto.pdf" inside
                // pPath. Without it the bare name is used, so records with equal names share one
                // path.
                var pathFinal = Path.Combine(pPath, IdOnCreateFile ? $"{pFile.ID}_{pFile.FileName}" : $"{pFile.FileName}");
                var fileInfo = new FileInfo(pathFinal);
                if (pRemove && fileInfo.Exists)
                    File.Delete(pathFinal);

                // A fresh FileInfo is needed because the earlier one still reports the state from
                // before the delete.
                fileInfo = new FileInfo(pathFinal);

                // This is true when the two times differ. Both are formatted with the invariant
                // culture to whole seconds, so differences below one second do not force a
                // rewrite.
                var sameUploadDate = fileInfo.CreationTime.ToString(CultureInfo.InvariantCulture) != pFile.FileDate.ToString(CultureInfo.InvariantCulture);
                var needRecreateFile = (!fileInfo.Exists) || sameUploadDate;
                if (!needRecreateFile)
                    return pathFinal;

                // After the write, the file's own creation time is stored as FileDate, and Update
                // is called, so a later call with the same file finds matching times and returns
                // early.
                File.WriteAllBytes(pathFinal, pFile.File.ToArray());
                fileInfo = new FileInfo(pathFinal);
                pFile.FileDate = fileInfo.CreationTime;
                pFile.Update();
                pFile.WasUpdated = true;
                return pathFinal;
            }
            finally
            {
                // Runs on every exit, including exceptions: it forces a collection and then waits
                // with a 1000 ms timeout.
                GC.Collect();
                GC.WaitForFullGCApproach(1000);
            }
        }

        public static Archive LoadFileByPath(string pPathFileName)
        {
            if (!File.Exists(pPathFileName))
                throw new Exception("Arquivo não existe [{0}]".Fmt(pPathFileName));

            var archive = DbMeldeVel.CreateObject<Archive>();
            var fileInfo = new FileInfo(pPathFileName);
            archive.FileDate = fileInfo.CreationTime;
            // Extension keeps the leading dot, for example ".pdf". ID is left unset, and nothing
            // is saved here.
            archive.FileType = fileInfo.Extension;
            archive.FileName = fileInfo.Name;
            archive.File = new MemoryStream(File.ReadAllBytes(pPathFileName));
            return archive;
        }

        public static void RemoveIfExists(Int32 archiveLogoId)
        {
            var entity = DbMeldeVel.GetByKey<Archive>(archiveLogoId);
            if (entity == null)
                return;

            entity.Remove();
        }

    }
}
