/*
 * Reads a boleto import file and hands its records to a subclass for conversion. LeiaArquivo first
 * calls ObtenhaListaDeRegistros. That method picks the encoding with GetEncoding, configures the
 * FileHelpers engine shared through the base class, and reads the file. LeiaArquivo then stores
 * the bare file name on the attached LayoutLeitorBoletoImportacao. Finally it passes the records
 * and the progress callback to ConvertaListaDeRegistrosEmBoletoImportacao. The
 * LayoutLeitorBoletoImportacao property must be assigned before LeiaArquivo runs.
 */
using System;
using System.IO;
using System.Text;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.ImportacoesBoletos
{
    public abstract class BaseLeitorDeArquivosBoletoImportacao : BaseServicosFileHelpersImportacaoCsv
    {
        protected abstract ILayoutLeitorBoletoImportacao ConvertaListaDeRegistrosEmBoletoImportacao(
            object[] listaDeRegistrosDoArquivo, Action<int,int,string> progresso);

        protected object[] ObtenhaListaDeRegistros(string nomeDoArquivo)
        {
            EngineDeGeracaoDoArquivo.Encoding = GetEncoding(nomeDoArquivo);
            // With ThrowException, the first line that fails to parse or convert aborts the whole
            // read, so no partial record list comes back.
            EngineDeGeracaoDoArquivo.ErrorMode = FileHelpers.ErrorMode.ThrowException;
            return EngineDeGeracaoDoArquivo.ReadFile(nomeDoArquivo);
        }

        public static Encoding GetEncoding(string filename)
        {
            // Only the first four bytes are read, and positions the file does not fill stay zero.
            // A file too short for a pattern cannot match it, and the first test that matches
            // wins.
            var bom = new byte[4];
            using (var file = new FileStream(filename, FileMode.Open, FileAccess.Read))
            {
                file.Read(bom, 0, 4);
            }

            if (bom[0] == 0x2b && bom[1] == 0x2f && bom[2] == 0x76) return Encoding.UTF7;
            if (bom[0] == 0xef && bom[1] == 0xbb && bom[2] == 0xbf) return Encoding.UTF8;
            if (bom[0] == 0x34 && bom[1] == 0x32 && bom[2] == 0x32 && bom[3] == 0x30) return Encoding.UTF8; //UTF-8
            if (bom[0] == 0x30 && bom[1] == 0x32 && bom[2] == 0x52 && bom[3] == 0x65) return Encoding.UTF8; //UTF-8
            if (bom[0] == 0x34 && bom[1] == 0x35 && bom[2] == 0x36 && bom[3] == 0x30) return Encoding.UTF8; //UTF-8
            if (bom[0] == 0x30 && bom[1] == 0x32 && bom[2] == 0x52 && bom[3] == 0x45) return Encoding.UTF8; //UTF-8
            if (bom[0] == 0xff && bom[1] == 0xfe) return Encoding.Unicode; //UTF-16LE
            if (bom[0] == 0xfe && bom[1] == 0xff) return Encoding.BigEndianUnicode; //UTF-16BE
            if (bom[0] == 0 && bom[1] == 0 && bom[2] == 0xfe && bom[3] == 0xff) return Encoding.UTF32;
            // Anything unmatched is read with the system default code page, so accented characters
            // in files without a mark are kept.
            return Encoding.Default;
        }

        public ILayoutLeitorBoletoImportacao LeiaArquivo(string nomeDoArquivo, Action<int,int,string> progresso =null)
        {
            var listaDeRegistrosDoArquivo = ObtenhaListaDeRegistros(nomeDoArquivo);
            // FileInfo.Name drops the directory, so "in/boletos.csv" becomes "boletos.csv".
            LayoutLeitorBoletoImportacao.NomeAquivo = new FileInfo(nomeDoArquivo).Name;
            return ConvertaListaDeRegistrosEmBoletoImportacao(listaDeRegistrosDoArquivo,progresso);
        }

    }
}
