/*
 * Reads a collection return file into an account object. LeiaArquivo first calls
 * ObtenhaListaDeRegistros, which sets the inherited engine's encoding from the file's leading
 * bytes, makes parse errors throw and reads every record. It then hands the raw records and the
 * optional progress callback to the subclass's conversion method. A reader never writes, so asking
 * it to build records throws.
 */
using System;
using System.IO;
using System.Text;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria
{
    public abstract class BaseLeitorDeArquivosCobranca : Manipuladores.BaseServicosFileHelpers
    {
        /// <summary>
        /// Each concrete reader maps the raw records into one ContaCorrenteCobranca; progresso may
        /// be null because LeiaArquivo passes it through untouched.
        /// </summary>
        protected abstract ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(object[] listaDeRegistrosDoArquivo, Action<int, int, string> progresso);

        // A reader only reads: it has no records to write.
        protected override System.Collections.IEnumerable CrieListaDeRegistros()
        {
            throw new System.NotSupportedException();
        }
        protected object[] ObtenhaListaDeRegistros(string nomeDoArquivo)
        {
            // Encoding must be set before ReadFile, since the engine decodes the file with it.
            EngineDeGeracaoDoArquivo.Encoding = GetEncoding(nomeDoArquivo);
            // With ThrowException, a malformed line stops the read with an exception instead of
            // yielding a partial record list.
            EngineDeGeracaoDoArquivo.ErrorMode = FileHelpers.ErrorMode.ThrowException;
            return EngineDeGeracaoDoArquivo.ReadFile(nomeDoArquivo);
        }
        public static System.Text.Encoding GetEncoding(string filename)
        {
            // Read the BOM
            var bom = new byte[4];
            using (var file = new FileStream(filename, FileMode.Open, FileAccess.Read))
            {
                // The return value of Read is not checked, so a file shorter than four bytes
                // leaves the rest of the array at zero; such a file matches no pattern below and
                // falls through to ASCII.
                file.Read(bom, 0, 4);
            }

            // Analyze the BOM
            if (bom[0] == 0x2b && bom[1] == 0x2f && bom[2] == 0x76) return Encoding.UTF7;
            if (bom[0] == 0xef && bom[1] == 0xbb && bom[2] == 0xbf) return Encoding.UTF8;
            // These four-byte patterns are not byte order marks but fixed leading bytes; a file
            // starting with any of them is still read as UTF-8.
            if (bom[0] == 0x34 && bom[1] == 0x32 && bom[2] == 0x32 && bom[3] == 0x30) return Encoding.UTF8;
            if (bom[0] == 0x30 && bom[1] == 0x32 && bom[2] == 0x52 && bom[3] == 0x65) return Encoding.UTF8;
            if (bom[0] == 0x34 && bom[1] == 0x35 && bom[2] == 0x36 && bom[3] == 0x30) return Encoding.UTF8;
            if (bom[0] == 0x30 && bom[1] == 0x32 && bom[2] == 0x52 && bom[3] == 0x45) return Encoding.UTF8;
            if (bom[0] == 0xff && bom[1] == 0xfe) return Encoding.Unicode; //UTF-16LE  
            if (bom[0] == 0xfe && bom[1] == 0xff) return Encoding.BigEndianUnicode; //UTF-16BE  
            if (bom[0] == 0 && bom[1] == 0 && bom[2] == 0xfe && bom[3] == 0xff) return Encoding.UTF32;

            // Any file without a recognised leading pattern, including UTF-8 without a BOM, is
            // decoded as ASCII.
            return Encoding.ASCII;
        }

        public IContaCorrenteCobranca LeiaArquivo(string nomeDoArquivo, Action<int, int, string> progresso = null)
        {
            var listaDeRegistrosDoArquivo = ObtenhaListaDeRegistros(nomeDoArquivo);
            return ConvertaListaDeRegistrosEmOcorrenciaCobranca(listaDeRegistrosDoArquivo, progresso);
        }
    }

}
