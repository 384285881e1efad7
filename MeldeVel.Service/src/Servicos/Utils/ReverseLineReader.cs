using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace MeldeVel.Service.Servicos.Utils
{
    /// <summary>
    /// Reads the lines of a text file from the last to the first, in blocks from the end, so only
    /// the lines taken are read (the log screen shows the newest lines). The file is opened shared,
    /// as the service is still writing it. For encodings in which a line feed is the single byte
    /// 0x0A (UTF-8, ASCII, Latin-1).
    /// </summary>
    public sealed class ReverseLineReader : IEnumerable<string>
    {
        private const int TamanhoDoBloco = 4096;
        private readonly string _nomeDoArquivo;
        private readonly Encoding _encoding;

        public ReverseLineReader(string nomeDoArquivo, Encoding encoding)
        {
            _nomeDoArquivo = nomeDoArquivo;
            _encoding = encoding;
        }

        public IEnumerator<string> GetEnumerator()
        {
            using var stream = File.Open(_nomeDoArquivo, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete);
            var buffer = new byte[TamanhoDoBloco];
            // Bytes of the line being read, last byte first.
            var linha = new List<byte>();
            var posicao = stream.Length;
            var noFimDoArquivo = true;

            while (posicao > 0)
            {
                var tamanho = (int)System.Math.Min(TamanhoDoBloco, posicao);
                posicao -= tamanho;
                stream.Position = posicao;
                StreamUtil.ReadExactly(stream, buffer, tamanho);

                for (var i = tamanho - 1; i >= 0; i--)
                {
                    if (buffer[i] == (byte)'\n')
                    {
                        // The line feed that ends the file closes no line of its own.
                        if (!noFimDoArquivo)
                            yield return Decodificar(linha);
                        linha.Clear();
                    }
                    else
                    {
                        linha.Add(buffer[i]);
                    }

                    noFimDoArquivo = false;
                }
            }

            if (!noFimDoArquivo)
                yield return Decodificar(linha);
        }

        private string Decodificar(List<byte> linhaInvertida)
        {
            var bytes = linhaInvertida.ToArray();
            System.Array.Reverse(bytes);
            return _encoding.GetString(bytes).TrimStart('\uFEFF').TrimEnd('\r');
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
