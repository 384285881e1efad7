using System;
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.ImportacoesBoletos
{
    /// <summary>
    /// Service that reads CSV boleto files into a header record and its lines, then validates and
    /// processes them.
    /// </summary>
    public interface IServicoImportacaoBoletos
    {
        /// <summary>
        /// Lines are left empty unless preencherLinhas is true, which avoids loading them when they
        /// are not needed.
        /// </summary>
        public List<BoletosImportacao> ObterTodosBoletosImportados(bool preencherLinhas = false);
        List<BoletosImportacao> ObterTodosBoletosImportadosPor(StatusBoletoImportacaoEnum statusBoletoImportacao);
        /// <summary>
        /// Finds an import by the name of its file.
        /// </summary>
        public BoletosImportacao ObterBoletosImportadosPor(string nomeArquivo);
        public BoletosImportacao ObterBoletosImportadosPor(int codigoBoletoImportacao);

        /// <summary>
        /// Faz a importação dos dados na tabela importacaoboletos e importacaoboletoslinha, 
        /// ler o arquivo csv
        /// </summary>
        /// <param name="nomeELocalArquivo"></param>
        void ImportaBoletosApartirDoArquivo(string nomeELocalArquivo);
        /// <summary>
        /// The progress callback is optional; it takes two counts and a message.
        /// </summary>
        void ValidarBoletosImportados(List<BoletosImportacaoLinha> boletosImportacaoLinhas, Action<int, int, string> progressoArgs = null);

        /// <summary>
        /// Processa a interface boletosimportacao do tipo pois:
        /// Cria o contrato 
        /// Altera a tabela boletoslinhas para validado ou invalidado
        /// Gera remessa
        /// </summary>
        /// <param name="boletosImportacao"></param>
        void ProcessarBoletosImportados(List<BoletosImportacao> boletosImportacao);

        /// <summary>
        /// Removes the given imports.
        /// </summary>
        void RemoverBoletosImportacaoPor(List<BoletosImportacao> boletosImportacao);
        /// <summary>
        /// Saves changes made to the import lines.
        /// </summary>
        void AtualizarBoletosImportacaoLinas(List<BoletosImportacaoLinha> boletosImportacaoLinhas);
    }
}
