/*
 * Base for statement readers. LeiaArquivo runs the base class's file correction, takes the text
 * encoding from the first bytes, parses every record with the inherited engine and hands the raw
 * record array to the subclass's ConvertaListaDeRegistrosEmExtratoArquivo. Subclasses supply that
 * conversion, and the factory finds them by their layout code.
 */
using System.IO;
using System.Text;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Arquivos.Manipuladores;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria
{
    public abstract class ExtratoBaseLeitorDeArquivos : BaseServicosFileHelpers
    {
        protected abstract ExtratoArquivo ConvertaListaDeRegistrosEmExtratoArquivo(object[] listaDeRegistrosDoArquivoDeExtrato);

        // A reader only reads: it has no records to write.
        protected override System.Collections.IEnumerable CrieListaDeRegistros()
        {
            throw new System.NotSupportedException();
        }

        protected object[] ObtenhaListaDeRegistros(string nomeDoArquivo)
        {
            EngineDeGeracaoDoArquivo.Encoding = GetEncoding(nomeDoArquivo);
            // A malformed line raises an exception instead of being skipped, so no partial record
            // array is returned.
            EngineDeGeracaoDoArquivo.ErrorMode = ErrorMode.ThrowException;
            return EngineDeGeracaoDoArquivo.ReadFile(nomeDoArquivo);
        }

        /// <summary>
        /// Picks the encoding from the first four bytes. Recognised byte-order marks map to their
        /// encodings, several fixed four-byte prefixes also map to UTF-8, and anything else falls
        /// back to ASCII. In a file shorter than four bytes the unread bytes stay zero.
        /// </summary>
        public static Encoding GetEncoding(string filename)
        {
            byte[] bom = new byte[4];

            using (var file = new FileStream(filename, FileMode.Open, FileAccess.Read))
            {
                file.Read(bom, 0, 4);
            }

            if (bom[0] == 0x2b && bom[1] == 0x2f && bom[2] == 0x76) return Encoding.UTF7;
            if (bom[0] == 0xef && bom[1] == 0xbb && bom[2] == 0xbf) return Encoding.UTF8;
            if (bom[0] == 0x30 && bom[1] == 0x20 && bom[2] == 0x20 && bom[3] == 0x20) return Encoding.UTF8;
            if (bom[0] == 0x37 && bom[1] == 0x34 && bom[2] == 0x38 && bom[3] == 0x30) return Encoding.UTF8;
            if (bom[0] == 0x37 && bom[1] == 0x35 && bom[2] == 0x36 && bom[3] == 0x30) return Encoding.UTF8;
            if (bom[0] == 0x34 && bom[1] == 0x32 && bom[2] == 0x32 && bom[3] == 0x30) return Encoding.UTF8;
            if (bom[0] == 0x30 && bom[1] == 0x38 && bom[2] == 0x34 && bom[3] == 0x30) return Encoding.UTF8;
            if (bom[0] == 0xff && bom[1] == 0xfe) return Encoding.Unicode; //UTF-16LE
            if (bom[0] == 0xfe && bom[1] == 0xff) return Encoding.BigEndianUnicode; //UTF-16BE
            if (bom[0] == 0 && bom[1] == 0 && bom[2] == 0xfe && bom[3] == 0xff) return Encoding.UTF32;

            return Encoding.ASCII;
        }

        public IExtratoArquivo LeiaArquivo(string nomeDoArquivo)
        {
            // Runs before the encoding is read and the records are parsed, so both see the file as
            // it is after this call.
            CorrigirArquivosQuandoNecessario(nomeDoArquivo);
            object[] listaDeRegistrosDoArquivoDeExtrato = ObtenhaListaDeRegistros(nomeDoArquivo);
            return ConvertaListaDeRegistrosEmExtratoArquivo(listaDeRegistrosDoArquivoDeExtrato);
        }
    }
}
