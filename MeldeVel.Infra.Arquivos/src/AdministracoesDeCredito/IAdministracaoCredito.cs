/*
 * Declares the contract for one credit-administration file: header data such as file and period
 * dates, the agreement code, sequence and remittance numbers, the credit-analysis transactions,
 * and the cedente with its account. A caller fills or reads these properties, then calls either
 * the return-file reader or the remittance writer with a full path and file name.
 */
using System;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.AdministracoesDeCredito
{
    /// <summary>
    /// One credit-administration file, read or generated.
    /// <seealso cref="AdministracaoCredito"/>
    /// </summary>
    public interface IAdministracaoCredito
    {
        string NomeArquivo { get; set; }
        DateTime DataDoArquivo { get; set; }
        string LayoutRemessa { get; set; }
        int CodigoConvenio { get; set; }
        string OutrasInformacoes1 { get; set; }
        string OutrasInformacoes2 { get; set; }
        string OutrasInformacoes3 { get; set; }
        DateTime DataGeracao { get; set; }
        DateTime DataInicioPeriodo { get; set; }
        DateTime DataFimPeriodo { get; set; }
        int NumeroRemessa { get; set; }
        int Periodicidade { get; set; }
        bool GerarRegistroComplementar { get; set; }
        int SequenciaArquivo { get; set; }
        List<TransacaoAnaliseCredito> TransacoesAnaliseCredito { get; set; }
        Bancos.IEntidadeBancaria Cedente { get; set; }
        Bancos.IIdentificacaoDaContaCorrente ContaCedente { get; set; }

        /// <summary>
        /// progresso defaults to null, so a caller may omit it.
        /// </summary>
        void LeiaArquivoDeRetorno(string nomeELocalDoArquivo, Action<int, int, string> progresso = null);

        void GeraArquivoDeRemessa(string nomeELocalDoArquivo);
    }
}
