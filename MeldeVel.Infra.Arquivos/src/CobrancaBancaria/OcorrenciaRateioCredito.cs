/*
 * One entry of a credit split: control and number identifiers, destination bank, branch and
 * account, with the credited and charge amounts.
 */
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria
{
    public class OcorrenciaRateioCredito
    {
        public string NumeroControle { get; set; }

        public string NossoNumero { get; set; }

        public string Banco { get; set; }

        public string Agencia { get; set; }

        public string Conta { get; set; }

        public Decimal ValorCredito { get; set; }

        public Decimal ValorEncargo { get; set; }
    }
}
