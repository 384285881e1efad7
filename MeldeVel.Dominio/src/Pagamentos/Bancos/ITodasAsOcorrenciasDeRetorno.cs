using System.Collections.Generic;

namespace MeldeVel.Dominio.Pagamentos.Bancos
{
    /// <summary>
    /// Repository for bank return occurrence codes, scoped by bank code.
    /// </summary>
    public interface ITodasAsOcorrenciasDeRetorno
    {
        /// <summary>
        /// Obtem todas as ocorrencias dos retornos.
        /// </summary>
        /// <returns></returns>
        List<OcorrenciaDeRetorno> ObterTodos();

        /// <summary>
        /// Obtem ocorrencias do retorno por banco
        /// </summary>
        /// <param name="codigoDoBanco"></param>
        /// <returns></returns>
        List<OcorrenciaDeRetorno> ObterPor(string codigoDoBanco);

        /// <summary>
        /// Obtem a ocorrencia do retorno pelo codigo do banco E o codigo da ocorrencia
        /// </summary>
        /// <param name="codigoDoBanco"></param>
        /// <param name="codigo"></param>
        /// <returns></returns>
        OcorrenciaDeRetorno ObterPor(string codigoDoBanco, string codigo);

        /// <summary>
        /// remove a ocorrencia de retorno da base de dados
        /// </summary>
        /// <param name="ocorrencia"></param>
        void Remover(OcorrenciaDeRetorno ocorrencia);

        /// <summary>
        /// remove a a lista de OcorrenciaDeRetorno da base de dados
        /// </summary>
        /// <param name="ocorrencias"></param>
        void Remover(List<OcorrenciaDeRetorno> ocorrencias);

        /// <summary>
        /// Remove as OcorrenciaDeRetorno que estão com os codigos de bancos passados no argumentos
        /// </summary>
        /// <param name="codigoDoBanco"></param>
        void RemoverPor(string codigoDoBanco);

        /// <summary>
        /// Inclui uma OcorrenciaDeRetorno no banco de dados
        /// </summary>
        /// <param name="ocorrencia"></param>
        void Incluir(OcorrenciaDeRetorno ocorrencia);

        /// <summary>
        /// Inclui uma lista de OcorrenciaDeRetorno no banco de dados
        /// </summary>
        /// <param name="ocorrencias"></param>
        void Incluir(List<OcorrenciaDeRetorno> ocorrencias);

        /// <summary>
        /// Atualiza uma OcorrenciaDeRetorno no banco de dados
        /// </summary>
        /// <param name="ocorrencia"></param>
        void Atualizar(OcorrenciaDeRetorno ocorrencia);
    }
}
