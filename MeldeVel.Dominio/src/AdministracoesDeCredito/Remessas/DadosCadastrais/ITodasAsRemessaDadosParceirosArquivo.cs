/*
 * Repository contract for remittance files: list by remittance id, insert one, and remove by
 * remittance id.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.AdministracoesDeCredito.Remessas.DadosCadastrais
{
    public interface ITodasAsRemessaDadosParceirosArquivo
    {
        List<RemessaDadosParceirosArquivo> ObterPor(int remessaId);

        void Incluir(RemessaDadosParceirosArquivo remessaArquivo);

        void Remover(int remessaId);
    }
}
