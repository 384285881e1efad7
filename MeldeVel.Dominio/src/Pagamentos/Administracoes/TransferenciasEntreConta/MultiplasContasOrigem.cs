/*
 * Holds one origin contract, its name and the amount it contributes to a transfer.
 */
using System;

namespace MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta
{
    public class MultiplasContasOrigem
    {
        public Int32 ContratoOrigemMultiplas { get; set; }

        public String NomeContratoOrigemMultiplas { get; set; }

        public Decimal ValorTransferenciaMultiplas { get; set; }
    }
}
