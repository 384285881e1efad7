/*
 * Collects imported boletos and the source file name. LeiaArquivoCsv builds a reader bound to this
 * instance and runs it on the given file.
 */
using System;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.ImportacoesBoletos
{
    public class LayoutLeitorBoletoImportacao : ILayoutLeitorBoletoImportacao
    {
        public LayoutLeitorBoletoImportacao()
        {
            // The list is created here and the property has no setter, so BoletosImportacao is
            // never null and always the same list.
            BoletosImportacao = new List<BoletoCobracaImportacao>();
        }
        public List<BoletoCobracaImportacao> BoletosImportacao { get; }
        public string NomeAquivo { get ; set ; }

        public void LeiaArquivoCsv(string nomeELocalDoArquivo, Action<int,int,string> progresso = null)
        {
            var leitor = ObtenhaLeitorDeArquivo();
            var arquivoLido = leitor.LeiaArquivo(nomeELocalDoArquivo, progresso);
            NomeAquivo = arquivoLido.NomeAquivo;
        }

        private BaseLeitorDeArquivosBoletoImportacao ObtenhaLeitorDeArquivo()
        {
            // Binding the reader to this instance lets LeiaArquivo write the file name here;
            // LeiaArquivoCsv then copies NomeAquivo back from the returned layout.
            return new LeitorBoletoCobrancaImportacao() {LayoutLeitorBoletoImportacao = this};
        }
    }
}
