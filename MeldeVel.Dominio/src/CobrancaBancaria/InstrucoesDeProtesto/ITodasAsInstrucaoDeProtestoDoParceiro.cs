using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.InstrucoesDeProtesto
{
    /// <summary>
    /// Interface que representa a definição de uma coleção de <see cref="InstrucaoDeProtestoDoParceiro"/>.
    /// </summary>
    public interface ITodasAsInstrucaoDeProtestoDoParceiro
    {
        /// <summary>
        /// Método responsável por obter todas as instruções pelo contratoId.
        /// </summary>
        List<InstrucaoDeProtestoDoParceiro> ObterTodasPor(int contratoId);

        /// <summary>
        /// Método responsável por retornar uma lista de instrução do parceiro com contratoId e instrucaoId 
        /// </summary>
        /// <param name="contratoId">Código do contrato em questão.</param>
        /// <param name="instrucaoId">Código da instrução de protesto para o parceiro.</param>
        /// <returns>Uma lista de instrução de protesto para o parceiro.</returns>
        List<InstrucaoDeProtestoDoParceiro> ObterTodasPor(int contratoId, int instrucaoId);

        /// <summary>
        /// Método responsável por inserir uma instrução de parceiro.
        /// </summary>
        /// <param name="instrucoesDoParceiro">Intrução do protesto para o parceiro.</param>
        void Incluir(List<InstrucaoDeProtestoDoParceiro> instrucoesDoParceiro);

        /// <summary>
        /// Método responsável por atualizar uma instrução do parceiro.
        /// </summary>
        /// <param name="instrucoesDoParceiro">Intrução do protesto para o parceiro.</param>
        void Atualizar(List<InstrucaoDeProtestoDoParceiro> instrucoesDoParceiro);

        /// <summary>
        /// Método responsável por remover uma intrução do parceiro.
        /// </summary>
        /// <param name="instrucoesDoParceiro">Intrução do protesto para o parceiro.</param>
        void Remover(List<InstrucaoDeProtestoDoParceiro> instrucoesDoParceiro);

        /// <summary>
        /// Método responsável por receber os dados de uma intrução de protesto do parceiro.
        /// </summary>
        /// <param name="contratoId">Código do contrato.</param>
        /// <param name="parceiroCodigo">Código do parceiro.</param>
        /// <returns>Dados da Instrução do Protesto do Parceiro</returns>
        List<InstrucaoDeProtestoDoParceiro> ObterTodasPor(int contratoId, string parceiroCodigo);
    }
}
