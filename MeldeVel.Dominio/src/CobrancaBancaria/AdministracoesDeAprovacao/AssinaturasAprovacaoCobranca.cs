/*
 * Records one approval signature: which user signed, when they signed, and the document identifier
 * it applies to.
 */
using System;

namespace MeldeVel.Dominio.CobrancaBancaria.AdministracoesDeAprovacao
{
    public class AssinaturasAprovacaoCobranca
    {
        public int    Codigo        { get; set; }
        public string Usuario       { get; set; }
        public DateTime DataAssinatura  { get; set; }
        public string DocumentoId { get; set; }
    }
}
