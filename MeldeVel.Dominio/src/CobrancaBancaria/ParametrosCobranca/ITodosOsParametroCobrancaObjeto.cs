using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.ParametrosCobranca
{
    /// <summary>
    /// Interface de domínio para operações de domínio da entidade <see cref="ParametroCobrancaObjeto"/>
    /// <para>Usualmente responsável pelo acesso ao mecanismo de persistência e manipulação de <see cref="ParametroCobrancaObjeto"/></para>
    /// </summary>
    public interface ITodosOsParametroCobrancaObjeto
    {

        /// <summary>
        /// Child objects of one parameter, found by its id.
        /// </summary>
        List<ParametroCobrancaObjeto> ObterPor(int parametroId);

        /// <summary>
        /// Batch lookup for several parameters.
        /// </summary>
        List<ParametroCobrancaObjeto> ObterPor(List<int> parametrosIds);

        /// <summary>
        /// There is no Atualizar, so a change has to be made by removing and then including.
        /// </summary>
        void Incluir(List<ParametroCobrancaObjeto> objetos);

        void Remover(List<ParametroCobrancaObjeto> objetos);
    }
}
