/*
 * Storage contract for contract licence entries. Entries are found by file name or file id and
 * listed per contract code. They are written as lists or removed by contract id.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario
{
    public interface ITodosOsContratoBancarioLicenca
    {
        ContratoBancarioLicenca ObterLicenca(string arquivoNome);

        ContratoBancarioLicenca ObterLicenca(int arquivoId);

        List<ContratoBancarioLicenca> ObterPor(int contratoCodigo);

        void Incluir(List<ContratoBancarioLicenca> contratoBancarioLicencas);

        void Atualizar(List<ContratoBancarioLicenca> contratoBancarioLicencas);

        void Remover(List<ContratoBancarioLicenca> contratoBancarioLicencas);

        void Remover(int contratoId);
    }
}
