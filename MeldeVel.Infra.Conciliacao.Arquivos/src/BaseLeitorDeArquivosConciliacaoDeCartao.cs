/*
 * Reads a card reconciliation return file into records with a FileHelpers engine and hands them to
 * a subclass for conversion. LeiaArquivoDeRetorno calls ObtenhaListaDeRegistros, which stores the
 * file name, picks an encoding from the file's first bytes and reads with the inherited engine;
 * the records then go to the abstract conversion step.
 */
using FileHelpers;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using System;
using System.IO;
using System.Text;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao
{
    public abstract class BaseLeitorDeArquivosConciliacaoDeCartao : BaseServicosFileHelpersConciliacaoDeCartao
    {
        private string _nomeDoArquivo;
        /// <summary>
        /// Opens the file only to read its first four bytes, then tests them against the patterns
        /// below in a fixed order. The first match decides the encoding, and anything unmatched
        /// falls back to ASCII. Bytes the read does not fill stay zero in the buffer.
        /// </summary>
        public static Encoding GetEncoding(string filename)
        {
            // Read the BOM
            var bom = new byte[4];
            using (var file = new FileStream(filename, FileMode.Open, FileAccess.Read))
            {
                file.Read(bom, 0, 4);
            }

            // Analyze the BOM
            if (bom[0] == 0x2b && bom[1] == 0x2f && bom[2] == 0x76) return Encoding.UTF7;
            if (bom[0] == 0xef && bom[1] == 0xbb && bom[2] == 0xbf) return Encoding.UTF8;
            if (bom[0] == 0x30 && bom[1] == 0x30 && bom[2] == 0x30 && bom[3] == 0x35) return Encoding.UTF8;
            if (bom[0] == 0x30 && bom[1] == 0x33 && bom[2] == 0x30 && bom[3] == 0x30) return Encoding.UTF8;
            if (bom[0] == 0xff && bom[1] == 0xfe) return Encoding.Unicode; //UTF-16LE
            if (bom[0] == 0xfe && bom[1] == 0xff) return Encoding.BigEndianUnicode; //UTF-16BE
            if (bom[0] == 0 && bom[1] == 0 && bom[2] == 0xfe && bom[3] == 0xff) return Encoding.UTF32;
            if (bom[0] == 0x41 && bom[1] == 0x30 && bom[2] == 0x30 && bom[3] == 0x30) return Encoding.UTF8;
            if (bom[0] == 0x30 && bom[1] == 0x30 && bom[2] == 0x30 && bom[3] == 0x30) return Encoding.UTF8;
            return Encoding.ASCII;
        }
        public IConciliacaoCartao LeiaArquivoDeRetorno(string nomeDoArquivo)
        {
            try
            {
                var listaDeRegistrosDoArquivoDeRetorno = ObtenhaListaDeRegistros(nomeDoArquivo);

                var conciliacaoCartao = ConvertaListaDeRegistrosEmTransacaoCartao(listaDeRegistrosDoArquivoDeRetorno);

                return conciliacaoCartao;
            }
            catch (Exception ex)
            {
                // Any failure from reading or converting is rethrown as a plain Exception. Its
                // message is the inner exception's message when one exists, otherwise the caught
                // exception's own message.
                var mensagemDeErro = ex.InnerException == null ? ex.Message : ex.InnerException.Message;

                throw new Exception(mensagemDeErro);
            }
        }

        protected abstract IConciliacaoCartao ConvertaListaDeRegistrosEmTransacaoCartao(Object[] listaDeRegistrosDoArquivoDeRetorno);

        protected Object[] ObtenhaListaDeRegistros(string nomeDoArquivo)
        {
            NomeDoArquivo = nomeDoArquivo;

            // Encoding and error mode are set on the shared engine before every read, so each file
            // gets its own detected encoding. ThrowException makes a malformed record abort
            // ReadFile with an exception, which LeiaArquivoDeRetorno catches.
            EngineDeGeracaoDoArquivo.Encoding = GetEncoding(nomeDoArquivo);
            EngineDeGeracaoDoArquivo.ErrorMode = ErrorMode.ThrowException;
            var listaDeRegistrosDoArquivoDeRetorno = EngineDeGeracaoDoArquivo.ReadFile(nomeDoArquivo);
            return listaDeRegistrosDoArquivoDeRetorno;
        }

        protected string NomeDoArquivo
        {
            get { return _nomeDoArquivo; }
            // Keeps only the file name part, so a path such as C:\in\ret.txt is stored as ret.txt.
            set { _nomeDoArquivo = Path.GetFileName(value); }
        }
    }
}
