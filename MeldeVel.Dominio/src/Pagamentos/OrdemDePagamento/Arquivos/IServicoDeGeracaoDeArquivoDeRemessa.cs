/*
 * Declares remittance file generation from a directory, payment order, contract and file sequence
 * number, returning a string.
 */
using MeldeVel.Dominio.Pagamentos.Contratos;

namespace MeldeVel.Dominio.Pagamentos.OrdemDePagamento.Arquivos
{
   public interface IServicoDeGeracaoDeArquivoDeRemessa
    {
        string GerarArquivoDeRemessa(string diretorioDeGeracao, Pagamentos.OrdemDePagamento.OrdemDePagamento ordemDePagamento, ContratoBancarioDePagamento contrato, int sequenciaDoArquivo);
    }
}
