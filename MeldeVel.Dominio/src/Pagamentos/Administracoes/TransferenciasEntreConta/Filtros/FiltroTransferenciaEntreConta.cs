/*
 * Holds search criteria for transfers between accounts. These are lists of contract codes, ids,
 * situation codes, status codes and protocols, plus optional launch and due date ranges and a
 * flag. The constructor starts every list empty rather than null, so a new filter can be filled by
 * adding items.
 */
using System;
using System.Collections.Generic;

namespace MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta.Filtros
{
    public class FiltroTransferenciaEntreConta
    {
        public FiltroTransferenciaEntreConta()
        {
            ContratosCodigo = new List<int>();
            ListaDeIds = new List<int>();
            ListaDeSituacao = new List<int>();
            ListaDeStatus = new List<int>();
            Protocolos = new List<string>();
        }

        public List<int> ContratosCodigo { get; set; }
        public List<int> ListaDeIds { get; set; }

        public DateTime? DataLancamentoDe { get; set; }
        public DateTime? DataLancamentoAte { get; set; }

        public List<int> ListaDeSituacao { get; set; }
        public List<int> ListaDeStatus { get; set; }
        
        public DateTime? DataVencimentoDe { get; set; }
        public DateTime? DataVencimentoAte { get; set; }

        public List<string> Protocolos { get; set; }

        public bool PreencherCombos { get; set; }
    }
}
