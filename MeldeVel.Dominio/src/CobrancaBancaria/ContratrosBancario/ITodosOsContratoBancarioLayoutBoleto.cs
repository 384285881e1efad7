/*
 * Storage contract for boleto layouts, fetched by integer code, by format name, or as the list
 * belonging to one contract. ObterPor(string) returns a single item, and writes take lists.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario
{
    public interface ITodosOsContratoBancarioLayoutBoleto
    {
        ContratoBancarioLayoutBoleto ObterPor(int codigo);

        ContratoBancarioLayoutBoleto ObterPor(string nomeFormato);

        List<ContratoBancarioLayoutBoleto> ObterPorContrato(int contratoCodigo);

        void Incluir(List<ContratoBancarioLayoutBoleto> contratoBancarioLayoutBoleto);

        void Atualizar(List<ContratoBancarioLayoutBoleto> contratoBancarioLayoutBoleto);

        void Remover(List<ContratoBancarioLayoutBoleto> contratoBancarioLayoutBoleto);
    }
}
