using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.InstrucoesDeProtesto
{
    /// <summary>
    /// Interface de domínio para operações de domínio da entidade <see cref="InstrucaoDeProtesto"/>
    /// <para>Usualmente responsável pelo acesso ao mecanismo de persistência e manipulação de <see cref="InstrucaoDeProtesto"/></para>
    /// </summary>
    public interface ITodasAsInstrucaoDeProtesto
    {
        /// <summary>
        /// Método responsável por obter todas as intruções de protesto.
        /// </summary>
        List<InstrucaoDeProtesto> ObterTodas();

        /// <summary>
        /// Método responsável por salvar instruções de protesto.
        /// </summary>
        /// <param name="instrucoes">Intrução do protesto</param>
        void Incluir(List<InstrucaoDeProtesto> instrucoes);

        /// <summary>
        /// Método responsável por atualizar as instruções de protestos.
        /// </summary>
        void Atualizar(List<InstrucaoDeProtesto> instrucoes);

        /// <summary>
        /// Método responsável por remover uma instrução de protesto.
        /// </summary>
        /// <param name="instrucoes">Intrução do protesto</param>
        void Remover(List<InstrucaoDeProtesto> instrucoes);

        /// <summary>
        /// Método responsável por retornar uma instrção de protesto.
        /// </summary>
        /// <param name="instrucaoProtestoId">Código do protesto</param>
        /// <returns>Dados da Instrução do Protesto</returns>
        InstrucaoDeProtesto ObterPor(int instrucaoProtestoId);
    }
}
