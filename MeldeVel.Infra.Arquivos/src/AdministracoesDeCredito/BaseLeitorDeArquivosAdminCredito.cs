/*
 * Base for readers of credit-administration return files. LeiaArquivo first picks the text
 * encoding from the file's first bytes and loads every record through the engine inherited from
 * BaseServicosFileHelpers. It then passes the record array and the optional progress callback to
 * the subclass's conversion method.
 */
using MeldeVel.Infra.Arquivos.Manipuladores;
using System;
using System.IO;
using System.Text;

namespace MeldeVel.Infra.Arquivos.AdministracoesDeCredito
{
    public abstract class BaseLeitorDeArquivosAdminCredito : BaseServicosFileHelpers
    {
        protected BaseLeitorDeArquivosAdminCredito()
        {
        }

        /// <summary>
        /// Subclasses turn the parsed records into the result object. progresso may be null when
        /// the caller passed none.
        /// </summary>
        protected abstract AdministracaoCredito ConvertaListaDeRegistrosEmTransacaoAdminCredito(object[] listaDeRegistrosDoArquivo, Action<int, int, string> progresso);

        // A reader only reads: it has no records to write.
        protected override System.Collections.IEnumerable CrieListaDeRegistros()
        {
            throw new System.NotSupportedException();
        }

        protected object[] ObtenhaListaDeRegistros(string nomeDoArquivo)
        {
            // The encoding must be set before ReadFile, because the engine decodes the file as it
            // reads it. GetEncoding opens and closes the file once, on its own, before this read.
            EngineDeGeracaoDoArquivo.Encoding = GetEncoding(nomeDoArquivo);
            // With ThrowException, the FileHelpers engine throws at the first line it cannot
            // parse, so no partial record list is returned.
            EngineDeGeracaoDoArquivo.ErrorMode = FileHelpers.ErrorMode.ThrowException;
            var listaDeRegistrosDoArquivo = EngineDeGeracaoDoArquivo.ReadFile(nomeDoArquivo);
            return listaDeRegistrosDoArquivo;
        }

        /// <summary>
        /// Determines the encoding of a file from its first 4 bytes. 
        /// Falls back to ASCII when no known signature is found. 
        /// </summary>
        /// <param name="filename"></param>
        /// 
        /// <returns></returns>
        public static Encoding GetEncoding(string filename)
        {
            // Read the BOM
            var bom = new byte[4];

            // In a file shorter than four bytes, the unread positions stay zero. None of the
            // signatures below then match, and ASCII is returned.
            using (var file = new FileStream(filename, FileMode.Open, FileAccess.Read))
            {
                file.Read(bom, 0, 4);
            }

            // Analyze the BOM
            if (bom[0] == 0x2b && bom[1] == 0x2f && bom[2] == 0x76) return Encoding.UTF7;
            // Besides the standard byte-order marks, four fixed four-byte prefixes also map to
            // UTF-8, and each of them needs all four bytes to match.
            if (bom[0] == 0xef && bom[1] == 0xbb && bom[2] == 0xbf) return Encoding.UTF8;
            if (bom[0] == 0x34 && bom[1] == 0x32 && bom[2] == 0x32 && bom[3] == 0x30)
                return Encoding.UTF8;
            if (bom[0] == 0x30 && bom[1] == 0x32 && bom[2] == 0x52 && bom[3] == 0x65)
                return Encoding.UTF8;
            if (bom[0] == 0x34 && bom[1] == 0x35 && bom[2] == 0x36 && bom[3] == 0x30)
                return Encoding.UTF8;
            if (bom[0] == 0x30 && bom[1] == 0x32 && bom[2] == 0x52 && bom[3] == 0x45)
                return Encoding.UTF8;
            if (bom[0] == 0xff && bom[1] == 0xfe) return Encoding.Unicode; //UTF-16LE
            if (bom[0] == 0xfe && bom[1] == 0xff) return Encoding.BigEndianUnicode; //UTF-16BE
            if (bom[0] == 0 && bom[1] == 0 && bom[2] == 0xfe && bom[3] == 0xff) return Encoding.UTF32;
            return Encoding.ASCII;
        }

        public IAdministracaoCredito LeiaArquivo(string nomeDoArquivo, Action<int, int, string> progresso = null)
        {
            var listaDeRegistrosDoArquivo = ObtenhaListaDeRegistros(nomeDoArquivo);
            return ConvertaListaDeRegistrosEmTransacaoAdminCredito(listaDeRegistrosDoArquivo, progresso);
        }
    }
}
