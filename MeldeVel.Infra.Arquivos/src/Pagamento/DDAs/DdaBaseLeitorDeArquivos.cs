/*
 * Base for DDA readers built on FileHelpers. LeiaArquivoDeDda first picks the file's text encoding
 * from its first bytes, then reads every record with the inherited engine. Turning those records
 * into a DdaArquivo is left to each subclass.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Manipuladores;
using System.IO;
using System.Text;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs
{
    public abstract class DdaBaseLeitorDeArquivos : BaseServicosFileHelpers
    {
        /// <summary>
        /// Each subclass maps the raw records the engine read into a DdaArquivo.
        /// </summary>
        protected abstract DdaArquivo ConvertaListaDeRegistrosEmDdaArquivo(object[] listaDeRegistrosDoArquivoDeDda);

        // A reader only reads: it has no records to write.
        protected override System.Collections.IEnumerable CrieListaDeRegistros()
        {
            throw new System.NotSupportedException();
        }

        protected object[] ObtenhaListaDeRegistros(string nomeDoArquivo)
        {
            EngineDeGeracaoDoArquivo.Encoding = GetEncoding(nomeDoArquivo);
            // A malformed line raises an exception instead of being skipped, so a read either
            // returns every record or fails.
            EngineDeGeracaoDoArquivo.ErrorMode = ErrorMode.ThrowException;

            var listaDeRegistrosDoArquivoDeDda = EngineDeGeracaoDoArquivo.ReadFile(nomeDoArquivo);
            return listaDeRegistrosDoArquivoDeDda;         
        }

        public static Encoding GetEncoding(string filename)
        {
            // At most four bytes are read; for a shorter file the unread slots stay zero, so only
            // prefixes that fit in the file can match.
            var bom = new byte[4];
            using (var file = new FileStream(filename, FileMode.Open, FileAccess.Read))
            {
                file.Read(bom, 0, 4);
            }

            // The checks run top to bottom and the first match wins: a file starting EF BB BF
            // returns UTF8, and one that matches no pattern falls through to ASCII.
            if (bom[0] == 0x2b && bom[1] == 0x2f && bom[2] == 0x76) return Encoding.UTF7;
            if (bom[0] == 0xef && bom[1] == 0xbb && bom[2] == 0xbf) return Encoding.UTF8;
            if (bom[0] == 0x30 && bom[1] == 0x32 && bom[2] == 0x52 && bom[3] == 0x65) return Encoding.UTF8;
            if (bom[0] == 0x34 && bom[1] == 0x32 && bom[2] == 0x32 && bom[3] == 0x30) return Encoding.UTF8;
            if (bom[0] == 0x34 && bom[1] == 0x35 && bom[2] == 0x36 && bom[3] == 0x30) return Encoding.UTF8;
            if (bom[0] == 0xff && bom[1] == 0xfe) return Encoding.Unicode; //UTF-16LE
            if (bom[0] == 0xfe && bom[1] == 0xff) return Encoding.BigEndianUnicode; //UTF-16BE
            if (bom[0] == 0 && bom[1] == 0 && bom[2] == 0xfe && bom[3] == 0xff) return Encoding.UTF32;
            return Encoding.ASCII;
        }

        public DdaArquivo LeiaArquivoDeDda(string nomeDoArquivo)
        {
            var listaDeRegistrosDoArquivoDeDda = ObtenhaListaDeRegistros(nomeDoArquivo);
            var arquivo = ConvertaListaDeRegistrosEmDdaArquivo(listaDeRegistrosDoArquivoDeDda);
            return arquivo;
        }
    }
}
