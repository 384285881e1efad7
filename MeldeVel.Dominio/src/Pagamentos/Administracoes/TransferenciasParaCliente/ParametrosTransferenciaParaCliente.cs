/*
 * Plain property bag with no logic that carries the settings for a transfer, including its
 * contract, date, grouping and due-date flags, DOC/TED purpose, form item, and Pix and
 * branch-default options.
 */
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.Bancos;
using System;

namespace MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente
{
    public class ParametrosTransferenciaParaCliente
    {
        /// <summary>
        /// Set independently of ContratoCodigo; nothing here keeps the two consistent.
        /// </summary>
        public ContratoBancarioDePagamento Contrato { get; set; }
        public int ContratoCodigo { get; set; }
        public DateTime DataDaTransferencia { get; set; }
        public bool AgrupaPorParceiro { get; set; }
        public bool PagarNaDataDeVencimentoDaParcela { get; set; }
        /// <summary>
        /// Set independently of CodigoFinalidadeDocOuTed; nothing here links the two.
        /// </summary>
        public FinalidadeDocOuTed FinalidadeDocOuTed { get; set; }
        public string CodigoFinalidadeDocOuTed { get; set; }
        public int ItemDeFormulario { get; set; }
        public bool GerarTodosComoPix { get; set; }
        public bool PagarNoContratoPadraoDaFilial { get; set; }
    }
}
