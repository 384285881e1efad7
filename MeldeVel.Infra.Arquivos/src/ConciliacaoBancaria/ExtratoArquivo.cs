/*
 * Holds one bank statement file's metadata and transactions, and loads them through a reader
 * chosen by layout. LeiaArquivoDeExtrato picks the layout whose code equals LayoutDeExtrato and
 * gets a matching reader from the shared factory. It points the reader back at this object and
 * copies the file name and date from what the reader returns. LayoutDeExtrato must therefore be
 * set before reading.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria
{
    public class ExtratoArquivo : IExtratoArquivo
    {
        public ExtratoArquivo()
        {
            ListaExtratoTransacao = new List<ExtratoTransacao>();
        }

        public string LayoutDeExtrato { get; set; }

        public List<ExtratoTransacao> ListaExtratoTransacao { get; internal set; }
        public string NomeArquivo { get; internal set; }
        public string NomeLocalDoArquivo { get; internal set; }
        public string Banco { get; internal set; }
        public DateTime DataDoArquivo { get; internal set; }
        public string BancoDoContrato { get; set; }

        public decimal SaldoInicial { get; set; }

        public void LeiaArquivoDeExtrato(string nomeELocalDoArquivo)
        {
            // Set before the reader runs, so the value is already in place while the reader holds
            // its back-reference to this object.
            NomeLocalDoArquivo = nomeELocalDoArquivo;
            var manipuladorDeArquivo = ObtenhaLeitorDeArquivoDeDda();

            IExtratoArquivo extratoArquivo = manipuladorDeArquivo.LeiaArquivo(nomeELocalDoArquivo);
            // Keeps only the name: extratos/ret.txt gives ret.txt.
            NomeArquivo = Path.GetFileName(nomeELocalDoArquivo);
            DataDoArquivo = extratoArquivo.DataDoArquivo;
        }

        private ExtratoBaseLeitorDeArquivos ObtenhaLeitorDeArquivoDeDda()
        {
            var fabrica = ExtratoFabricaDeLeitoresDeArquivos.ObtenhaInstancia();
            var layoutDeExtrato = new LayoutDeExtrato();
            var layout = layoutDeExtrato.ObterTodosOsLayouts().FirstOrDefault(c => c.CodigoDoLayout == LayoutDeExtrato);
            var extratoBaseLeitorDeArquivos = fabrica.CrieManipuladorDeArquivo(layout);
            extratoBaseLeitorDeArquivos.ExtratoArquivo = this;
            return extratoBaseLeitorDeArquivos;
        }

    }
}
