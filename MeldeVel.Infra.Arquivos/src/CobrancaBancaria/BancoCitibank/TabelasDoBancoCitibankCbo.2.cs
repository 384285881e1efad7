using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCitibank
{
    /// <summary>
    /// Guarda alguns dicionários de dados usados na listagem de combos e outros pontos do sistema
    /// </summary>
    public class TabelasDoBancoCitibankCbo
    {
        /// <summary>
        /// Retorna um dicionário com dados de ocorrencias deste banco
        /// </summary>
        /// <returns></returns>
        public List<OcorrenciaBancaria> OcorrenciaBancarias()
        {
            // The list is empty, so no bank occurrence options are offered for this layout.
            return new List<OcorrenciaBancaria>()
                {

                };
        }

        /// <summary>
        /// Dicionário com espécies de documentos serão usados na geração dos arquivos CNAB400, aqui ficam as siglas usadas para 
        /// geração do arquivo
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, string> ObterEspeciesDeDocumentos()
        {
            // Key and value are both the species constant, so a selection here puts that same
            // value into the detail record's species field.
            return new Dictionary<string, string>()
                {
                    {TipoEspecieDocumentoCnab400Cbo.Duplicata, TipoEspecieDocumentoCnab400Cbo.Duplicata},
                    {TipoEspecieDocumentoCnab400Cbo.Escritura, TipoEspecieDocumentoCnab400Cbo.Escritura},
                    {TipoEspecieDocumentoCnab400Cbo.NotaDeDebito, TipoEspecieDocumentoCnab400Cbo.NotaDeDebito},
                    {TipoEspecieDocumentoCnab400Cbo.NotaPromissoria, TipoEspecieDocumentoCnab400Cbo.NotaPromissoria},
                    {TipoEspecieDocumentoCnab400Cbo.Recibo, TipoEspecieDocumentoCnab400Cbo.Recibo}
                };
        }
        /// <summary>
        /// Dicionário com espécies de documentos será usados na dropdonws de selecão na CGA serão carregadas a partir da chave e valor
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            // Maps the two-digit codes to their species names for the selection screens; entries
            // are not in numeric order, so callers that need an order must sort.
            return new Dictionary<string, string>()
            {
                {"01", TipoEspecieDocumentoCnab400Cbo.Duplicata},
                {"03", TipoEspecieDocumentoCnab400Cbo.Escritura},
                {"05", TipoEspecieDocumentoCnab400Cbo.NotaDeDebito},
                {"02", TipoEspecieDocumentoCnab400Cbo.NotaPromissoria},
                {"09", TipoEspecieDocumentoCnab400Cbo.Recibo}
            };
        }
        /// <summary>
        /// Dicionário com códigos de intruções que a empresa pode solicitar ao banco usar na confecção do arquivo CNAB400
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, string> ObterAcoesDaRemessa()
        {
            // Keys are display names and values the single-character wallet type, the reverse of
            // the code-to-name shape used by the species dictionaries.
            return new Dictionary<string, string>()
            {
                {"Cobrança Simples", "1"},
                {"Cobrança Caucionada", "5"}
            };
        }
    }
}
