using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.InstrucoesDeProtesto
{
    /// <summary>
    /// Serviço de domínio para operações de <see cref="InstrucaoDeProtesto"/>
    /// <para>Usualmente responsável pela execução de regras de validação e regras de negócio</para>
    /// <para>O serviço NÃO deve ser exposto para a camada de apresentação diretamente, para isto crie um serviço de aplicação e utilize-o através da camada de tela</para>
    /// </summary>
    public interface IServicoDeInstrucaoDeProtesto
    {
        /// <summary>
        /// Returns every protest instruction.
        /// </summary>
        List<InstrucaoDeProtesto> ObterTodas();

        /// <summary>
        /// serviço responsável por realizar salvar uma instrução de protesto.
        /// </summary>
        /// <param name="instrucoes">instrução de protesto</param>
        void Salvar(List<InstrucaoDeProtesto> instrucoes);

        /// <summary>
        /// Método de serviço responsável por obter instrução do parceiro através do código da instrução e do contrato.
        /// </summary>
        /// <param name="contratoId">Código do contrato em questão.</param>
        /// <param name="instrucaoId">Código da instrução.</param>
        /// <returns>Retorna uma lista de instrucoes do parceiro.</returns>
        List<InstrucaoDeProtestoDoParceiro> ObterInstrucaoDoParceiroPor(int contratoId, int instrucaoId);

        /// <summary>
        /// Método responsável por realizar a salvar uma instrução de protesto do parceiro.
        /// </summary>
        /// <param name="instrucoesDoParceiro">Instrução de protesto do parceiro.</param>
        /// <param name="contratoId">Código do contrato.</param>
        /// <param name="instrucaoId">Código da Instrução.</param>
        
        void SalvarInstrucaoDoParceiro(List<InstrucaoDeProtestoDoParceiro> instrucoesDoParceiro, int contratoId, int instrucaoId);
    }
}
