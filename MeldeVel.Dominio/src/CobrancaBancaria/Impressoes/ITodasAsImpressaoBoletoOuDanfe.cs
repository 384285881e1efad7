using System.Net.NetworkInformation;

namespace MeldeVel.Dominio.CobrancaBancaria.Impressoes
{
    /// <summary>
    /// Printing of boleto or DANFE files.
    /// </summary>
    public interface ITodasAsImpressaoBoletoOuDanfe
    {
        /// <summary>
        /// Imprimi todos os boleto que estão na pasta conforme o projeto
        /// </summary>
        void Imprimir(ImpressaoParametro parametro);

        /// <summary>
        /// Imprimi apenas os boleto que vem no ImpressaoParametro
        /// </summary>
        void ImprimirArquivos(ImpressaoParametro parametro);
    }
}
