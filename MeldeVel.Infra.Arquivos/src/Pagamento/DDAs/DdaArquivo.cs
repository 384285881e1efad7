/*
 * Holds one DDA file's data and reads it through a reader chosen by layout. LayoutDePagamento must
 * be set before LeiaArquivoDeDda is called. That method matches the layout code against every
 * known layout, asks the shared factory for a reader and hands the reader this instance. It then
 * copies the file name and date from the object the reader returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs
{
    public class DdaArquivo
    {
        public DdaArquivo()
        {
            ListaDdaTransacao = new List<DdaTransacao>();
        }

        public string LayoutDePagamento { get; set; }
        public List<DdaTransacao> ListaDdaTransacao { get; set; }
        public string NomeArquivo { get; set; }
        public DateTime DataDoArquivo { get; set; }

        public void LeiaArquivoDeDda(string nomeELocalDoArquivo)
        {
            var leitor = ObtenhaLeitorDeArquivoDeDda();

            var dda = leitor.LeiaArquivoDeDda(nomeELocalDoArquivo);

            NomeArquivo = System.IO.Path.GetFileName(nomeELocalDoArquivo);

            DataDoArquivo = dda.DataDoArquivo;
        }


        private DdaBaseLeitorDeArquivos ObtenhaLeitorDeArquivoDeDda()
        {
            var fabrica = DdaFabricaDeLeitoresDeArquivos.ObtenhaInstancia();

            var layoutPagamentos = new LayoutsDePagamento();

            // A code that matches no layout leaves layout null, and that null is what goes to the
            // factory.
            var layout = layoutPagamentos.ObterTodosOsLayouts().FirstOrDefault(c => c.CodigoDoLayout == LayoutDePagamento);

            var leitorDeArquivo = fabrica.CrieManipuladorDeArquivo(layout);

            leitorDeArquivo.DdaArquivo = this;

            return leitorDeArquivo;
        }
    }
}
