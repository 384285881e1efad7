/*
 * Reads a bank return file into a ContaCorrente. LeiaArquivoDeRetorno calls
 * ObtenhaListaDeRegistros, which sets the FileHelpers engine inherited from
 * BaseServicosFileHelpers to the encoding chosen by GetEncoding and to throw on errors, then reads
 * every record. The raw record array then goes to the layout-specific
 * ConvertaListaDeRegistrosEmContaCorrente. A subclass supplies only that conversion, and the
 * record-building path used for writing is blocked.
 */
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Manipuladores;
using System.IO;
using System.Text;

namespace MeldeVel.Infra.Arquivos.Pagamento
{
    public abstract class BaseLeitorDeArquivosDeRetorno : BaseServicosFileHelpers
    {
        //  Esse método deverá ser implementado por cada layout
        protected abstract ContaCorrente ConvertaListaDeRegistrosEmContaCorrente(object[] listaDeRegistrosDoArquivoDeRetorno);

        // A reader only reads: it has no records to write.
        protected override System.Collections.IEnumerable CrieListaDeRegistros()
        {
            throw new System.NotSupportedException();
        }

        #region Métodos protegidos

        /// <summary>
        /// Changes the shared engine's Encoding and ErrorMode, so any later use of the same engine
        /// keeps these settings.
        /// </summary>
        protected object[] ObtenhaListaDeRegistros(string nomeDoArquivo)
        {
            //  Popular a Encoding agora, para a leitura do arquivo
            EngineDeGeracaoDoArquivo.Encoding = GetEncoding(nomeDoArquivo);
            // With ThrowException, a line that fails to parse stops the whole read, and the
            // exception reaches the caller of LeiaArquivoDeRetorno instead of the line being
            // skipped.
            EngineDeGeracaoDoArquivo.ErrorMode = FileHelpers.ErrorMode.ThrowException;

            return EngineDeGeracaoDoArquivo.ReadFile(nomeDoArquivo);
        }
        #endregion
        /// <summary>
        /// Tests the first four bytes against a fixed table, top to bottom, and the first match
        /// wins. Standard byte-order marks map to their Unicode encodings, several fixed leading
        /// sequences map to UTF-8, and anything else falls back to ASCII.
        /// </summary>
        public static Encoding GetEncoding(string filename)
        {
            // Read the BOM
            var bom = new byte[4];
            // A missing file makes FileStream throw before any check runs.
            using (var file = new FileStream(filename, FileMode.Open, FileAccess.Read))
            {
                // The count returned by Read is ignored. For a file shorter than four bytes, the
                // unread slots stay zero and are compared as zero.
                file.Read(bom, 0, 4);
            }

            // Analyze the BOM
            if (bom[0] == 0x2b && bom[1] == 0x2f && bom[2] == 0x76) return Encoding.UTF7;
            if (bom[0] == 0xef && bom[1] == 0xbb && bom[2] == 0xbf) return Encoding.UTF8;
            if (bom[0] == 0x30 && bom[1] == 0x32 && bom[2] == 0x52 && bom[3] == 0x65)  return Encoding.UTF8; // CNAB de FGTS
            if (bom[0] == 0x34 && bom[1] == 0x32 && bom[2] == 0x32 && bom[3] == 0x30) return Encoding.UTF8; // CNAB de Concessionária
            if (bom[0] == 0x34 && bom[1] == 0x35 && bom[2] == 0x36 && bom[3] == 0x30) return Encoding.UTF8; // CNAB - 4560
            if (bom[0] == 0x31 && bom[1] == 0x33 && bom[2] == 0x36 && bom[3] == 0x30) return Encoding.UTF8; // CNAB de Concessionária - 1360
            if (bom[0] == 0x30 && bom[1] == 0x33 && bom[2] == 0x37 && bom[3] == 0x30) return Encoding.UTF8; // CNAB de Concessionária - 0370
            if (bom[0] == 0x37 && bom[1] == 0x35 && bom[2] == 0x36 && bom[3] == 0x30) return Encoding.UTF8; // CNAB de Concessionária - 7560
            if (bom[0] == 0x37 && bom[1] == 0x35 && bom[2] == 0x32 && bom[3] == 0x30) return Encoding.UTF8; // CNAB gerado pelo CNAB de Concessionária - 7520
            if (bom[0] == 0x30 && bom[1] == 0x32 && bom[2] == 0x52 && bom[3] == 0x45) return Encoding.UTF8; // CNAB - 02RE
            if (bom[0] == 0x41 && bom[1] == 0x52 && bom[2] == 0x45 && bom[3] == 0x43) return Encoding.UTF8; // ARECOLHIMENTO DE ISS - AREC
            if (bom[0] == 0xff && bom[1] == 0xfe) return Encoding.Unicode; //UTF-16LE
            if (bom[0] == 0xfe && bom[1] == 0xff) return Encoding.BigEndianUnicode; //UTF-16BE
            if (bom[0] == 0 && bom[1] == 0 && bom[2] == 0xfe && bom[3] == 0xff) return Encoding.UTF32;
            return Encoding.ASCII;
        }

        /// <summary>
        /// Fails with the engine's exception on a malformed line, so no partial ContaCorrente is
        /// ever returned.
        /// </summary>
        public ContaCorrente LeiaArquivoDeRetorno(string nomeDoArquivo)
        {
            var listaDeRegistrosDoArquivoDeRetorno = ObtenhaListaDeRegistros(nomeDoArquivo);

            return ConvertaListaDeRegistrosEmContaCorrente(listaDeRegistrosDoArquivoDeRetorno);
        }
    }
}
