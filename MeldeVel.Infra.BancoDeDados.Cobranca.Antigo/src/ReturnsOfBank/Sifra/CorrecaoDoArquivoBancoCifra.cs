/*
 * Rewrites the bank code in the header line of a return file in place. It leaves the file
 * unchanged when it is empty, when the header is not exactly 400 characters long, or when the code
 * read at index 76 is already "237". Otherwise it moves the original to a .BKP copy and writes a
 * new file with the changed header and all other lines.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Extensions;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.ReturnsOfBank.Sifra
{
    class CorrecaoDoArquivoBancoCifra
    {
        internal void CorrigirBancoDoArquivoDeRetorno(string pFileName)
        {
            var fLinesPath = File.ReadAllLines(pFileName);
            var fHeader = fLinesPath.FirstOrDefault();
            if (fHeader == null) return;
            // Only fixed 400-character headers are handled; anything else is left untouched.
            if (fHeader.Length != 400) return;
            var fBankCodePath = fHeader.Substring(76, 3);
            if (fBankCodePath == "237") return;

            fHeader = fHeader.InsertWithRemove(77, 79, "237");
            // The backup is taken after the new header is built and before writing, so the
            // original survives as .BKP when the rewrite follows.
            CrieUmBackupDoArquivo(pFileName);
            var fNewLinesPath = new List<string> { fHeader };
            fNewLinesPath.AddRange(fLinesPath.Skip(1));
            File.WriteAllLines(pFileName, fNewLinesPath);
        }

        static void CrieUmBackupDoArquivo(string pFileName)
        {
            string fFileBKP = pFileName + ".BKP";
            if (File.Exists(fFileBKP))
                File.Delete(fFileBKP);

            // Move takes the original away, so WriteAllLines then creates a fresh file under the
            // original name. An older .BKP is deleted first because Move fails when the target
            // exists.
            File.Move(pFileName, fFileBKP);
        }
    }
}
